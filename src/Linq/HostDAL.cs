/*
 * Reads and writes virtualization host records through a LINQ to SQL data context. The two
 * MapProperties overloads convert between stored VIM_Host rows and the Host model in each
 * direction, and CreateModel builds a model that also carries the host's secondary IP addresses.
 * Each call that works with the database opens a context from DALHelper.GetDataContext and
 * disposes it before returning. Updates capture the old model, map the new values onto the tracked
 * row, save, and raise a HostIndication only when DALHelper.Save reports success; indication
 * failures are logged, never rethrown. When a stored NodeID is replaced, cleared or deleted, the
 * old Orion node is passed to OrionNodeHelper.ConvertOrionNodeBackToNormalNode after the database
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Notification;
using ValteMex.VIM.Common.Models;
using ValteMex.VIM.Strings;
using ValteMex.Logging;

namespace ValteMex.VIM.Data.Linq
{
    /// <summary>
    /// Implements the DAL using LINQ.
    /// </summary>
    public class HostDAL : IHostDAL
    {
        /// <summary>
        /// Static, so every instance shares it; it records indication failures and hosts that
        /// cannot be updated.
        /// </summary>
        private static readonly Log log = new Log();

        /// <summary>
        /// Copies model values onto a database row for insert or update. The row's HostID is never
        /// assigned here, so mapping cannot re-key an existing row, and a new row takes its key
        /// from the database. Enums are stored as their int values. For each performance statistic
        /// only its Avg is kept. Convert.ToInt64 rounds a fractional average to the nearest whole
        /// number, so 1500.6 becomes 1501 where a plain cast would truncate.
        /// </summary>
        private static void MapProperties(VIM_Host dbObjectTarget, Host hostSource)
        {
            dbObjectTarget.ManagedObjectID = hostSource.ManagedObjectID;
            dbObjectTarget.NodeID = hostSource.NodeID;
            dbObjectTarget.DataCenterID = hostSource.DataCenterID;
            dbObjectTarget.ClusterID = hostSource.ClusterID;
            dbObjectTarget.VMwareProductName = hostSource.VMwareProductName;
            dbObjectTarget.HostName = hostSource.HostName;
            dbObjectTarget.VMwareProductVersion = hostSource.VMwareProductVersion;
            dbObjectTarget.ServiceURIID = hostSource.ServiceURIID;
            dbObjectTarget.CredentialID = hostSource.CredentialID;
            dbObjectTarget.HostStatus = (int)hostSource.HostStatus;
            dbObjectTarget.PollingMethod = (int)hostSource.PollingMethod;
            dbObjectTarget.Model = hostSource.Model;
            dbObjectTarget.Vendor = hostSource.Vendor;
            dbObjectTarget.CpuMhz = hostSource.CpuMhz;
            dbObjectTarget.ProcessorType = hostSource.ProcessorType;
            dbObjectTarget.CpuCoreCount = hostSource.CpuCoreCount;
            dbObjectTarget.CpuPkgCount = hostSource.CpuPkgCount;
            dbObjectTarget.NicCount = hostSource.NicCount;
            dbObjectTarget.HbaCount = hostSource.HbaCount;
            dbObjectTarget.HbaFcCount = hostSource.HbaFcCount;
            dbObjectTarget.HbaScsiCount = hostSource.HbaScsiCount;
            dbObjectTarget.HbaIscsiCount = hostSource.HbaIscsiCount;
            dbObjectTarget.MemorySize = hostSource.MemorySize;
            dbObjectTarget.BuildNumber = hostSource.BuildNumber;
            dbObjectTarget.BiosSerial = hostSource.BiosSerial;
            dbObjectTarget.IPAddress = hostSource.IPAddress;
            dbObjectTarget.ConnectionState = hostSource.ConnectionState;
            dbObjectTarget.ConfigStatus = hostSource.ConfigStatus;
            dbObjectTarget.OverallStatus = hostSource.OverallStatus;
            dbObjectTarget.ManagedStatus = (int)hostSource.ManagedStatus;
            dbObjectTarget.ManagedStatusMessage = hostSource.ManagedStatusMessage;
            // The float casts narrow each average, and only Avg survives the round trip, which is
            // why RestoreExtraProperties later puts the caller's full statistics back.
            dbObjectTarget.NetworkUtilization = (float)hostSource.NetworkUtilization.Avg;
            dbObjectTarget.NetworkUsageRate = (float)hostSource.NetworkUsageRate.Avg;
            dbObjectTarget.NetworkTransmitRate = (float)hostSource.NetworkTransmitRate.Avg;
            dbObjectTarget.NetworkReceiveRate = (float)hostSource.NetworkReceiveRate.Avg;
            dbObjectTarget.NetworkCapacityKbps = hostSource.NetworkCapacityKbps;
            dbObjectTarget.CpuLoad = (float)hostSource.CpuLoad.Avg;
            dbObjectTarget.CpuUsageMHz = Convert.ToInt64(hostSource.CpuUsageMHz.Avg);
            dbObjectTarget.MemUsage = (float)hostSource.MemUsage.Avg;
            dbObjectTarget.MemUsageMB = Convert.ToInt64(hostSource.MemUsageMB.Avg);
            dbObjectTarget.VmCount = hostSource.VmCount;
            dbObjectTarget.VmRunningCount = hostSource.VmRunningCount;
            dbObjectTarget.TriggeredAlarmDescription = hostSource.TriggeredAlarmDescription;
            dbObjectTarget.PlatformID = (int)hostSource.Platform;
        }

        /// <summary>
        /// Builds a model from a row, the inverse of the overload above, with HostID becoming the
        /// model's ID. ManagedStatus goes through VimManagedStatusHelper.ParseDatabaseValue, while
        /// the other enums are cast directly from their stored ints. Statistics receive only their
        /// Avg, written into the objects the model already holds. IPAddresses is not touched here.
        /// </summary>
        private static void MapProperties(Host hostTarget, VIM_Host dbObjectSource)
        {
            hostTarget.ID = dbObjectSource.HostID;
            hostTarget.NodeID = dbObjectSource.NodeID;
            hostTarget.DataCenterID = dbObjectSource.DataCenterID;
            hostTarget.ClusterID = dbObjectSource.ClusterID;
            hostTarget.ManagedObjectID = dbObjectSource.ManagedObjectID;
            hostTarget.HostName = dbObjectSource.HostName;
            hostTarget.VMwareProductName = dbObjectSource.VMwareProductName;
            hostTarget.VMwareProductVersion = dbObjectSource.VMwareProductVersion;
            hostTarget.ServiceURIID = dbObjectSource.ServiceURIID;
            hostTarget.CredentialID = dbObjectSource.CredentialID;
            hostTarget.HostStatus = (HostStatus)dbObjectSource.HostStatus;
            hostTarget.PollingMethod = (HostPollingMethod)dbObjectSource.PollingMethod;
            hostTarget.Model = dbObjectSource.Model;
            hostTarget.Vendor = dbObjectSource.Vendor;
            hostTarget.ProcessorType = dbObjectSource.ProcessorType;
            hostTarget.CpuCoreCount = dbObjectSource.CpuCoreCount;
            hostTarget.CpuPkgCount = dbObjectSource.CpuPkgCount;
            hostTarget.CpuMhz = dbObjectSource.CpuMhz;
            hostTarget.NicCount = dbObjectSource.NicCount;
            hostTarget.HbaCount = dbObjectSource.HbaCount;
            hostTarget.HbaFcCount = dbObjectSource.HbaFcCount;
            hostTarget.HbaScsiCount = dbObjectSource.HbaScsiCount;
            hostTarget.HbaIscsiCount = dbObjectSource.HbaIscsiCount;
            hostTarget.MemorySize = dbObjectSource.MemorySize;
            hostTarget.BuildNumber = dbObjectSource.BuildNumber;
            hostTarget.BiosSerial = dbObjectSource.BiosSerial;
            hostTarget.IPAddress = dbObjectSource.IPAddress;
            hostTarget.ConnectionState = dbObjectSource.ConnectionState;
            hostTarget.OverallStatus = dbObjectSource.OverallStatus;
            hostTarget.ConfigStatus = dbObjectSource.ConfigStatus;
            hostTarget.ManagedStatus = VimManagedStatusHelper.ParseDatabaseValue(dbObjectSource.ManagedStatus);
            hostTarget.ManagedStatusMessage = dbObjectSource.ManagedStatusMessage;
            hostTarget.NetworkUtilization.Avg = dbObjectSource.NetworkUtilization;
            hostTarget.NetworkUsageRate.Avg = dbObjectSource.NetworkUsageRate;
            hostTarget.NetworkTransmitRate.Avg = dbObjectSource.NetworkTransmitRate;
            hostTarget.NetworkReceiveRate.Avg = dbObjectSource.NetworkReceiveRate;
            hostTarget.NetworkCapacityKbps = dbObjectSource.NetworkCapacityKbps;
            hostTarget.CpuLoad.Avg = dbObjectSource.CpuLoad;
            hostTarget.CpuUsageMHz.Avg = dbObjectSource.CpuUsageMHz;
            hostTarget.MemUsage.Avg = dbObjectSource.MemUsage;
            hostTarget.MemUsageMB.Avg = dbObjectSource.MemUsageMB;
            hostTarget.VmCount = dbObjectSource.VmCount;
            hostTarget.VmRunningCount = dbObjectSource.VmRunningCount;
            hostTarget.TriggeredAlarmDescription = dbObjectSource.TriggeredAlarmDescription;
            hostTarget.Platform = (VirtualizationPlatform)dbObjectSource.PlatformID;
        }

        /// <summary>
        /// Maps the row, then queries VIM_HostIPAddresses for that host's extra addresses, so each
        /// model costs one additional query. List methods that call this per row therefore issue
        /// one such query per host. The lookup uses model.ID, so the row must already have its
        /// database key; this is why the insert paths save before calling here.
        /// </summary>
        private static Host CreateModel(VIM_Host dbObject, VirtualizationDataContext dbContext)
        {
            Host model = new Host();
            MapProperties(model, dbObject);

            // Only the secondary addresses are read here; the primary IPAddress column was already
            // copied by MapProperties.
            model.IPAddresses.AddRange(from r in dbContext.VIM_HostIPAddresses
                                       where r.HostID == model.ID
                                       select r.IPAddress);

            return model;
        }

        /// <summary>
        /// Works like the two-argument overload. When a caller-supplied host is given, the rebuilt
        /// statistics and address list are replaced with that host's. With null it returns the
        /// plain database view.
        /// </summary>
        private static Host CreateModel(VIM_Host dbObject, Host host, VirtualizationDataContext dbContext)
        {
            Host model = CreateModel(dbObject, dbContext);

            if (host != null)
            {
                RestoreExtraProperties(host, model);
            }

            return model;
        }

        /// <summary>
        /// Gets the host by it's unique identifier.
        /// </summary>
        /// <returns></returns>
        public Host GetHost(int hostId)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                var dbResult = dbContext.VIM_Hosts.FirstOrDefault(record => record.HostID == hostId);

                // An unknown ID gives null rather than an exception.
                if (dbResult == null)
                    return null;

                return CreateModel(dbResult, dbContext);
            }
        }

        /// <summary>
        /// Gets the host by specified Orion NodeID.
        /// </summary>
        /// <param name="nodeId">Represents Orion Node identifier</param>
        /// <returns></returns>
        public Host GetHostByNode(int nodeId)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // NodeID is matched with FirstOrDefault and no ordering, so if several rows share
                // a node only one of them is returned.
                var dbResult = dbContext.VIM_Hosts.FirstOrDefault(record => record.NodeID == nodeId);

                if (dbResult == null)
                    return null;

                return CreateModel(dbResult, dbContext);
            }
        }

        /// <summary>
        /// Gets the host by ip address.
        /// </summary>
        /// <param name="ipAddress">Address for hosts primary network</param>
        /// <returns></returns>
        public Host GetHostByIpAddress(string ipAddress)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // The context is already open here, but a null or empty address returns null
                // before any query runs.
                if (string.IsNullOrEmpty(ipAddress))
                    return null;

                // The primary IPAddress column is tried first, and the secondary addresses are
                // searched only if no host has this as its primary address.
                var dbResult = dbContext.VIM_Hosts.FirstOrDefault(record => record.IPAddress == ipAddress);
                if (dbResult == null)
                {
                    // The join with VIM_Hosts skips address rows whose host no longer exists, and
                    // the matching host is then loaded by HostID. For example, an address stored
                    // only in VIM_HostIPAddresses for host 7 returns host 7.
                    var address = (from addrs in dbContext.VIM_HostIPAddresses
                                   join h in dbContext.VIM_Hosts on addrs.HostID equals h.HostID
                                   where addrs.IPAddress == ipAddress
                                   select addrs).FirstOrDefault();
                    if (address != null)
                        dbResult = dbContext.VIM_Hosts.FirstOrDefault(record => record.HostID == address.HostID);
                }

                if (dbResult == null)
                    return null;

                return CreateModel(dbResult, dbContext);
            }
        }

        /// <summary>
        /// Gets the host by unique Managed Object ID.
        /// </summary>
        /// <param name="vCenterId">The vCenter unique identifier containing the host object.</param>
        /// <param name="moid">The host Managed Object ID.</param>
        /// <returns></returns>
        public Host GetHostByMOID(int vCenterId, string moid)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Managed Object IDs are looked up within one vCenter by joining through the
                // host's data center. Hosts whose DataCenterID is null, or has no VIM_DataCenters
                // row, are therefore never found.
                var dbResult = (from h in dbContext.VIM_Hosts
                                join dc in dbContext.VIM_DataCenters on h.DataCenterID equals dc.DataCenterID
                                where h.ManagedObjectID == moid && dc.VCenterID == vCenterId
                                select h).FirstOrDefault();

                if (dbResult == null)
                    return null;

                // populate IP address property
                return CreateModel(dbResult, dbContext);
            }
        }


        /// <summary>
        /// Returns the hosts of one vCenter whose Managed Object ID appears in moids, keyed by that
        /// ID; requested IDs with no host are simply absent. ToDictionary throws ArgumentException
        /// if two of the vCenter's returned hosts share a Managed Object ID.
        /// </summary>
        public Dictionary<string, Host> GetHostsByMOIDs(int vCenterId, IEnumerable<string> moids)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                return (from h in dbContext.VIM_Hosts
                        join dc in dbContext.VIM_DataCenters on h.DataCenterID equals dc.DataCenterID
                        where moids.Contains(h.ManagedObjectID) && dc.VCenterID == vCenterId
                        select h)
                        .ToDictionary(o => o.ManagedObjectID, o => CreateModel(o, dbContext));
            }
        }


        /// <summary>
        /// Gets the hosts for a specified vCenter.
        /// </summary>
        /// <param name="vCenterId">The vCenter unique identifier.</param>
        /// <returns></returns>
        public IEnumerable<Host> GetAllHostsByVCenter(int vCenterId)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Uses the same data center join as GetHostByMOID, so hosts without a matching
                // data center are left out of the list.
                IQueryable<VIM_Host> result = from h in dbContext.VIM_Hosts
                                              join dc in dbContext.VIM_DataCenters on h.DataCenterID equals dc.DataCenterID
                                              where dc.VCenterID == vCenterId
                                              select h;

                // ToList runs the query and every CreateModel call, including the per-host address
                // queries, while the context is still open. The returned list no longer depends on
                // the disposed context.
                return (result.Select(item => CreateModel(item, dbContext)).ToList());
            }
        }

        /// <summary>
        /// Gets the hosts for a specified vCenter.
        /// </summary>
        /// <param name="vCenterId">The vCenter unique identifier.</param>
        /// <returns></returns>
        public IEnumerable<Host> GetAllManagedHostsByVCenter(int vCenterId)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Here "managed" means only that the host is bound to a node (NodeID not null);
                // HostStatus is not checked, unlike GetHostsByNodeIds.
                IQueryable<VIM_Host> result = from h in dbContext.VIM_Hosts
                                              join dc in dbContext.VIM_DataCenters on h.DataCenterID equals dc.DataCenterID
                                              where dc.VCenterID == vCenterId && h.NodeID != null
                                              select h;

                return (result.Select(item => CreateModel(item, dbContext)).ToList());
            }
        }

        /// <summary>
        /// Gets the hosts for the specified cluster.
        /// </summary>
        /// <param name="clusterId">The cluster identifier.</param>
        /// <returns></returns>
        public IEnumerable<Host> GetHostsByCluster(int clusterId)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Cluster membership comes straight from the ClusterID column, with no join.
                return (from record in dbContext.VIM_Hosts
                        where record.ClusterID == clusterId
                        select record).Select(item => CreateModel(item, dbContext)).ToList();
            }
        }

        /// <summary>
        /// Rows with a null DataCenterID are excluded before the Contains test, and an empty id
        /// list matches nothing.
        /// </summary>
        public IEnumerable<Host> GetHostsByDatacenters(IEnumerable<int> datacenterIds)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                return (from record in dbContext.VIM_Hosts
                        where record.DataCenterID.HasValue && datacenterIds.Contains(record.DataCenterID.Value)
                        select record).Select(item => CreateModel(item, dbContext)).ToList();
            }

        }

        /// <summary>
        /// Gets Host that is assigned to polling job specified by pollingJobId.
        /// </summary>
        /// <param name="pollingJobId">Unique identifier of polling job.</param>
        /// <returns></returns>
        public Host GetHostByJob(Guid pollingJobId)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // The host is reached through VIM_PollingTasks. If several tasks of the job point
                // at different hosts, only the first row returned is used.
                var dbResult =
                    (from h in dbContext.VIM_Hosts
                     join pt in dbContext.VIM_PollingTasks on h.HostID equals pt.HostID
                     where pt.PollingJobID == pollingJobId
                     select h).FirstOrDefault();

                if (dbResult == null)
                    return null;

                return CreateModel(dbResult, dbContext);
            }
        }

        /// <summary>
        /// Inserts the specified host.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <returns></returns>
        public Host InsertHost(Host host)
        {
            if (host == null)
                throw new ArgumentNullException("host");

            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // The new row is mapped and saved first, so that dbHost holds its
                // database-assigned HostID before the model and its address rows are built from
                // it.
                VIM_Host dbHost = new VIM_Host();
                MapProperties(dbHost, host);
                dbContext.VIM_Hosts.InsertOnSubmit(dbHost);
                DALHelper.Save(dbContext);
                // newHost carries the new ID. RestoreExtraProperties then gives it the caller's
                // statistics and IP addresses, so InsertHostIPAddresses writes the caller's list.
                Host newHost = CreateModel(dbHost, dbContext);
                RestoreExtraProperties(host, newHost);
                InsertHostIPAddresses(newHost, dbContext);

                // The second save commits the address rows. The add indication is raised only when
                // that save succeeds, and a failing indication is logged while the insert stays in
                // place.
                if (DALHelper.Save(dbContext))
                {
                    try
                    {
                        // The indication gets a fresh model read from the row, so it carries
                        // database values and the stored addresses, not the caller's restored
                        // statistics.
                        HostIndication hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementAdd,
                            CreateModel(dbHost, dbContext));
                        hi.ReportIndication();
                    }
                    catch (Exception ex)
                        {
                        log.Error("Unable to report indication.", ex);
                        }
                }

                // The returned host is the one with the caller's statistics, not the one sent with
                // the indication.
                return newHost;
            }
        }

        /// <summary>
        /// Updates the specified host.
        /// </summary>
        /// <param name="host">The host.</param>
        public void UpdateHost(Host host)
        {
            if (host == null)
                throw new ArgumentNullException("host");

            // Set inside the context but used only after the context is disposed.
            int? nodeIdToConvert = null;

            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // A missing row is logged and the method returns normally, even though nothing was
                // written.
                var affectedHost = dbContext.VIM_Hosts.FirstOrDefault(hn => hn.HostID == host.ID);
                if (affectedHost == null)
                {
                    log.ErrorFormat("Unable to update host id: {0}, name: {1} because it doesn't exist.", host.ID, host.HostName);
                    return;
                }

                // The old model must be taken before mapping, because MapProperties overwrites the
                // tracked row in place.
                var oldState = CreateModel(affectedHost, dbContext);

                // A stored node that is being replaced or cleared is remembered. For example,
                // stored NodeID 12 with host.NodeID null or 15 gives nodeIdToConvert 12; a stored
                // null, or an unchanged 12, leaves it null.
                if (affectedHost.NodeID != null && affectedHost.NodeID != host.NodeID)
                    nodeIdToConvert = affectedHost.NodeID.Value;

                MapProperties(affectedHost, host);
                // The caller's IPAddresses replace all stored secondary addresses for host.ID, so
                // an empty list removes them all.
                InsertHostIPAddresses(host, dbContext);

                if (DALHelper.Save(dbContext))
                {
                    try
                    {
                        // The changed indication pairs the saved state with the state captured
                        // before mapping.
                        HostIndication hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementChanged,
                            CreateModel(affectedHost, dbContext), oldState);
                        hi.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }
            }

            // The conversion runs after the context is disposed, whether DALHelper.Save returned
            // true or false, and uses the caller's platform.
            if (nodeIdToConvert != null)
                OrionNodeHelper.ConvertOrionNodeBackToNormalNode(nodeIdToConvert.Value, host.Platform);
        }

        /// <summary>
        /// Inserts or updates the specified host.
        /// </summary>
        /// <remarks>
        /// If some other component add new host to the database, <see cref="InsertUpdateHost" /> method should be used. This method should be used only in component
        /// that is supposed to be responsible for host data manipulation in the database.
        /// </remarks>
        /// <param name="host">The host.</param>
        public Host InsertUpdateHost(Host host)
        {
            if (host == null)
                throw new ArgumentNullException("host");

            int? nodeIdToConvert = null;

            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Any host whose ID matches no row is inserted as new and gets a
                // database-generated ID, which can differ from host.ID.
                var dbHost = dbContext.VIM_Hosts.FirstOrDefault(hn => hn.HostID == host.ID);
                Host oldState = null;

                if (dbHost == null)
                {
                    dbHost = new VIM_Host();
                    MapProperties(dbHost, host);
                    dbContext.VIM_Hosts.InsertOnSubmit(dbHost);
                    // Only the insert branch saves here, so the new row has its HostID before
                    // CreateModel and the address rows use it; an existing row already has its
                    // key.
                    DALHelper.Save(dbContext);
                }
                else
                {
                    // Uses the same node-change rule as UpdateHost: a stored NodeID that differs
                    // from the incoming one is queued for conversion.
                    if (dbHost.NodeID != null && dbHost.NodeID != host.NodeID)
                        nodeIdToConvert = dbHost.NodeID.Value;

                    // oldState stays null for inserts, and that null later selects the add
                    // indication instead of the changed one.
                    oldState = CreateModel(dbHost, dbContext);
                    MapProperties(dbHost, host);
                }

                // newState is built from the row after mapping and then given the caller's
                // statistics and addresses. InsertHostIPAddresses rewrites the stored address rows
                // from that list.
                Host newState = CreateModel(dbHost, dbContext);

                RestoreExtraProperties(host, newState);
                InsertHostIPAddresses(newState, dbContext);

                if (DALHelper.Save(dbContext))
                {
                    try
                    {
                        HostIndication hi;

                        if (oldState == null)
                        {
                            // Both branches give the indication a fresh model read after the save.
                            hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementAdd,
                                CreateModel(dbHost, dbContext));
                        }
                        else
                        {
                            hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementChanged,
                                CreateModel(dbHost, dbContext), oldState);
                        }

                        hi.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }

                // Unlike UpdateHost, the conversion here runs while the context is still open,
                // just before returning, and it does not depend on the save result.
                if (nodeIdToConvert != null)
                    OrionNodeHelper.ConvertOrionNodeBackToNormalNode(nodeIdToConvert.Value, host.Platform);

                return newState;
            }
        }

        /// <summary>
        /// Uses VMwareVim as the platform for any node conversion.
        /// </summary>
        public IEnumerable<Host> InsertUpdateHosts(IEnumerable<Host> hosts)
        {
            return InsertUpdateHosts(hosts, VirtualizationPlatform.VMwareVim);
        }

        /// <summary>
        /// Batch form of InsertUpdateHost. It loads all matching rows in one query and maps every
        /// host. It then saves twice: first so inserted rows get their HostIDs, then for the
        /// address rows. Indications follow only after all hosts are processed, in the order of
        /// hosts, and node conversions come last. hosts is enumerated several times, so it must
        /// yield the same items each time for rows and caller hosts to line up.
        /// </summary>
        public IEnumerable<Host> InsertUpdateHosts(IEnumerable<Host> hosts, VirtualizationPlatform platform)
        {
            List<VIM_Host> updatedHosts = new List<VIM_Host>();
            List<int> convertedNodeIds = new List<int>();
            List<Tuple<VIM_Host, Host>> recordStates = new List<Tuple<VIM_Host, Host>>();

            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // ids is lazy; it is enumerated when the query below is translated.
                var ids = hosts.Select(h => h.ID);
                var vimHosts = dbContext.VIM_Hosts.Where(h => ids.Contains(h.HostID)).ToList();

                foreach (var host in hosts)
                {
                    // Rows are matched by HostID, and a host with no stored row gets a new row. If
                    // two hosts share an existing ID, both are mapped onto the same row, the later
                    // one's values remain, and that row appears twice in the results.
                    var vimHost = vimHosts.FirstOrDefault(h => h.HostID == host.ID);
                    Host oldState = null;

                    if (vimHost == null)
                    {
                        vimHost = new VIM_Host();
                        MapProperties(vimHost, host);
                        dbContext.VIM_Hosts.InsertOnSubmit(vimHost);
                    }
                    else
                    {
                        if (vimHost.NodeID != null && vimHost.NodeID != host.NodeID)
                            convertedNodeIds.Add(vimHost.NodeID.Value);

                        oldState = CreateModel(vimHost, dbContext);
                        MapProperties(vimHost, host);
                    }

                    // updatedHosts keeps the rows in input order, so newStates follows the order
                    // of hosts.
                    updatedHosts.Add(vimHost);
                    recordStates.Add(new Tuple<VIM_Host, Host>(vimHost, oldState));
                }

                // This first save gives inserted rows their HostIDs, which CreateModel and
                // InsertHostIPAddresses below depend on.
                DALHelper.Save(dbContext);

                List<Host> newStates = new List<Host>(updatedHosts.Count);

                foreach (var dbObject in updatedHosts)
                {
                    // The caller's host is found again by ManagedObjectID, because inserted rows
                    // had no known HostID when the batch came in. If no host matches, CreateModel
                    // returns the database view and the stored addresses are written back as they
                    // were. Hosts sharing a Managed Object ID all take the first one's statistics
                    // and addresses.
                    var newState = CreateModel(dbObject, hosts.FirstOrDefault(c => c.ManagedObjectID == dbObject.ManagedObjectID), dbContext);
                    InsertHostIPAddresses(newState, dbContext);
                    newStates.Add(newState);
                }

                // The second save commits the address changes, and indications are raised only if
                // it succeeds.
                if (DALHelper.Save(dbContext))
                {
                    foreach (var recordState in recordStates)
                    {
                        try
                        {
                            HostIndication hi;

                            // A null old state marks a row inserted in this batch.
                            if (recordState.Item2 == null)
                            {
                                hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementAdd,
                                    CreateModel(recordState.Item1, dbContext));
                            }
                            else
                            {
                                hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementChanged,
                                    CreateModel(recordState.Item1, dbContext), recordState.Item2);
                            }

                            hi.ReportIndication();
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report indication.", ex);
                        }
                    }
                }

                // Conversions run for every replaced or cleared NodeID, whether or not the second
                // save succeeded. They use the platform argument, not each host's own Platform.
                foreach (var nodeId in convertedNodeIds)
                    OrionNodeHelper.ConvertOrionNodeBackToNormalNode(nodeId, platform);

                return newStates;
            }
        }

        /// <summary>
        /// Inserts host ip addresses.
        /// </summary>
        /// <param name="host">The host.</param>
        /// <param name="dbContext">The dbContext.</param>
        private void InsertHostIPAddresses(Host host, VirtualizationDataContext dbContext)
        {
            // Shared by the insert and update paths. It only queues changes, so nothing is written
            // until the caller's next DALHelper.Save.
            if (host == null)
                throw new ArgumentNullException("host");
            // After these checks, every stored row for the host is queued for deletion and the
            // model's list is queued for insertion, so the stored set ends equal to
            // host.IPAddresses. For example, stored {A, B} with model {B, C} ends as {B, C}.
            if (dbContext == null)
                throw new ArgumentNullException("dbContext");

            //delete all ip addresses
            dbContext.VIM_HostIPAddresses.DeleteAllOnSubmit(dbContext.VIM_HostIPAddresses
                .Where(record => record.HostID == host.ID));

            //insert new ip addresses
            dbContext.VIM_HostIPAddresses.InsertAllOnSubmit(host.IPAddresses.Select(ip => new VIM_HostIPAddress
                {
                    HostID = host.ID,
                    IPAddress = ip
                }));
        }


        /// <summary>
        /// Gets the number of hosts with a specified status.
        /// </summary>
        /// <param name="hostStatus">The host status.</param>
        /// <returns></returns>
        public int GetHostsCountByStatus(HostStatus hostStatus)
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Compares against the enum's int value, the same form MapProperties stores.
                return (from record in dbContext.VIM_Hosts
                        where record.HostStatus == (int)hostStatus
                        select record).Count();
            }
        }


        /// <summary>
        /// Deletes the host by it's unique identifier.
        /// </summary>
        /// <param name="id">The host unique identifier.</param>
        public void DeleteHost(int id)
        {
            // Converts the host's Orion node back by default, using the VMwareVim platform.
            DeleteHost(id, true);
        }

        /// <summary>
        /// Deletes the host by it's unique identifier.
        /// </summary>
        /// <param name="id">The host unique identifier.</param>
        /// <param name="convertNode">Convert Orion node.</param>
        public void DeleteHost(int id, bool convertNode)
        {
            DeleteHost(id, convertNode, VirtualizationPlatform.VMwareVim);
        }

        /// <summary>
        /// Deletes the host by it's unique identifier.
        /// </summary>
        /// <param name="id">The host unique identifier.</param>
        /// <param name="platform">The host platform.</param>
        public void DeleteHost(int id, VirtualizationPlatform platform)
        {
            DeleteHost(id, true, platform);
        }

        /// <summary>
        /// Removes the host row, its secondary addresses, its virtual machines and its polling
        /// tasks in one save. It then raises delete indications for the host and for each of those
        /// virtual machines. A missing ID does nothing: no save, no indications and no conversion.
        /// </summary>
        internal void DeleteHost(int id, bool convertNode, VirtualizationPlatform platform)
        {
            int? convertNodeId = null;
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                var dbHost = dbContext.VIM_Hosts.FirstOrDefault((h) => h.HostID == id);
                if (dbHost != null)
                {
                    // The NodeID is kept before the row is deleted, so the node can still be
                    // converted afterwards.
                    convertNodeId = dbHost.NodeID;
                    dbContext.VIM_Hosts.DeleteOnSubmit(dbHost);

                    dbContext.VIM_HostIPAddresses.DeleteAllOnSubmit(dbContext.VIM_HostIPAddresses
                        .Where(record => record.HostID == id));

                    var vms = dbContext.VIM_VirtualMachines.Where(vm => vm.HostID == id);
                    // VM IDs are read into a list now, because after the save the rows are gone
                    // and the delete indications still need their IDs.
                    var vmIds = vms.Select(vm => vm.VirtualMachineID).ToList();
                    dbContext.VIM_VirtualMachines.DeleteAllOnSubmit(vms);

                    var pollingTasks = dbContext.VIM_PollingTasks.Where(item => item.HostID == id);
                    dbContext.VIM_PollingTasks.DeleteAllOnSubmit(pollingTasks);

                    // All deletes go through one save. Indications follow only if it succeeds, and
                    // each is wrapped separately so one failure does not stop the rest.
                    if (DALHelper.Save(dbContext))
                    {
                        try
                        {
                            HostIndication hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementDelete, id);
                            hi.ReportIndication(false);
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report host indication.", ex);
                        }

                        foreach (var vmId in vmIds)
                        {
                            try
                            {
                                VirtualMachineIndication vmi = new VirtualMachineIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementDelete, vmId);
                                vmi.ReportIndication(false);
                            }
                            catch (Exception ex)
                            {
                                log.Error("Unable to report virtual machine indication.", ex);
                            }
                        }
                    }

                }
            }

            // The conversion happens after the context is disposed, only when the host had a node
            // and convertNode is true, and whether or not the save succeeded.
            if (convertNodeId != null)
            {
                if (convertNode)
                {
                    OrionNodeHelper.ConvertOrionNodeBackToNormalNode(convertNodeId.Value, platform);
                }
            }
        }

        /// <summary>
        /// Deletes the hosts specified by provided list of ids.
        /// </summary>
        /// <param name="ids">List of host ids.</param>
        public void DeleteHostList(IEnumerable<int> ids)
        {
            DeleteHostList(ids, VirtualizationPlatform.VMwareVim);
        }

        /// <summary>
        /// Deletes the hosts specified by provided list of ids.
        /// </summary>
        /// <param name="ids">List of host ids.</param>
        /// <param name="platform">Virtualization platform</param>
        public void DeleteHostList(IEnumerable<int> ids, VirtualizationPlatform platform)
        {
            // Batch form of the single delete, using one save for all IDs. ids feeds several
            // queries, so it is enumerated more than once.
            List<int> convertNodeIds = null;
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                var dbHosts = dbContext.VIM_Hosts.Where(item => ids.Contains(item.HostID));
                // Node IDs are collected before deleting so they can be converted afterwards;
                // hosts without a node contribute nothing.
                convertNodeIds =
                    dbHosts.Where(item => item.NodeID != null).Select(item => item.NodeID.Value).ToList();

                // Host indications use dbHostIds, the IDs that actually matched rows, rather than
                // every requested ID.
                var dbHostIds = dbHosts.Select(host => host.HostID).ToList();

                dbContext.VIM_Hosts.DeleteAllOnSubmit(dbHosts);

                dbContext.VIM_HostIPAddresses.DeleteAllOnSubmit(dbContext.VIM_HostIPAddresses
                    .Where(addrs => ids.Contains(addrs.HostID)));

                // Virtual machines, addresses and polling tasks are selected by the requested ids
                // directly, so child rows of an ID with no host row are deleted too.
                var vms = dbContext.VIM_VirtualMachines.Where(vm => ids.Contains(vm.HostID));
                List<int> vmIds = vms.Select(vm => vm.VirtualMachineID).ToList();
                dbContext.VIM_VirtualMachines.DeleteAllOnSubmit(vms);

                // HostID on polling tasks is nullable here, so null is excluded before Contains.
                dbContext.VIM_PollingTasks.DeleteAllOnSubmit(dbContext.VIM_PollingTasks
                    .Where(item => item.HostID != null && ids.Contains(item.HostID.Value)));

                if (DALHelper.Save(dbContext))
                {
                    foreach (var id in dbHostIds)
                    {
                        try
                        {
                            HostIndication hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementDelete, id);
                            hi.ReportIndication(false);
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report host indication.", ex);
                        }
                    }

                    foreach (var vmId in vmIds)
                    {
                        try
                        {
                            VirtualMachineIndication vmi = new VirtualMachineIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementDelete, vmId);
                            vmi.ReportIndication(false);
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report virtual machine indication.", ex);
                        }
                    }
                }
            }

            // As in the single delete, the conversions run after the context closes and do not
            // depend on the save result.
            foreach (var id in convertNodeIds)
                OrionNodeHelper.ConvertOrionNodeBackToNormalNode(id, platform);
        }

        /// <summary>
        /// Restores extra properties, that are not mapped to database.
        /// </summary>
        /// <param name="originalHost">Original host</param>
        /// <param name="newHost">Host representation obtained from database.</param>
        private static void RestoreExtraProperties(Host originalHost, Host newHost)
        {
            // The database keeps only each statistic's Avg, and the addresses come from a separate
            // table. These nine properties are therefore taken from the caller's host over the
            // ones rebuilt from the row, and everything else stays as read from the database.
            newHost.CpuLoad = originalHost.CpuLoad;
            newHost.CpuUsageMHz = originalHost.CpuUsageMHz;
            newHost.MemUsage = originalHost.MemUsage;
            newHost.MemUsageMB = originalHost.MemUsageMB;
            newHost.NetworkUtilization = originalHost.NetworkUtilization;
            newHost.NetworkUsageRate = originalHost.NetworkUsageRate;
            newHost.NetworkTransmitRate = originalHost.NetworkTransmitRate;
            newHost.NetworkReceiveRate = originalHost.NetworkReceiveRate;
            newHost.IPAddresses = originalHost.IPAddresses;
        }

        /// <summary>
        /// Sets CredentialID on every host bound to one of the given Orion node IDs and raises a
        /// changed indication for each. A null or empty array returns before any context is opened.
        /// </summary>
        public void AssignCredential(int[] nodeIds, long credentialID)
        {
            if (nodeIds == null || nodeIds.Length == 0)
            {
                return;
            }

            List<Tuple<VIM_Host, Host>> recordStates = new List<Tuple<VIM_Host, Host>>();
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Hosts without a node are excluded, and node IDs that match no host are ignored.
                var affectedHosts = dbContext.VIM_Hosts
                    .Where(h => h.NodeID.HasValue && nodeIds.Contains(h.NodeID.Value));

                foreach (var h in affectedHosts)
                {
                    // The old state is captured before CredentialID changes, so the indication can
                    // carry both states.
                    var oldState = CreateModel(h, dbContext);
                    h.CredentialID = credentialID;
                    recordStates.Add(new Tuple<VIM_Host, Host>(h, oldState));
                }

                if (DALHelper.Save(dbContext))
                {
                    foreach (var recordState in recordStates)
                    {
                        try
                        {
                            HostIndication hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementChanged,
                                CreateModel(recordState.Item1, dbContext), recordState.Item2);
                            hi.ReportIndication();
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report indication.", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears CredentialID on every host that uses any of the given credentials. It has the
        /// same null-or-empty early return and indication pattern as AssignCredential.
        /// </summary>
        public void RemoveCredentialAssignment(long[] credentialIDs)
        {
            if (credentialIDs == null || credentialIDs.Length == 0)
            {
                return;
            }

            List<Tuple<VIM_Host, Host>> recordStates = new List<Tuple<VIM_Host, Host>>();
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                // Hosts with no credential are excluded before Contains, and credential IDs used
                // by no host are ignored.
                var affectedHosts = dbContext.VIM_Hosts
                    .Where(h => h.CredentialID != null && credentialIDs.Contains(h.CredentialID.Value));

                foreach (var h in affectedHosts)
                {
                    var oldState = CreateModel(h, dbContext);
                    h.CredentialID = null;
                    recordStates.Add(new Tuple<VIM_Host, Host>(h, oldState));
                }

                if (DALHelper.Save(dbContext))
                {
                    foreach (var recordState in recordStates)
                    {
                        try
                        {
                            HostIndication hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementChanged,
                                CreateModel(recordState.Item1, dbContext), recordState.Item2);
                            hi.ReportIndication();
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report indication.", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the credential methods, a null array throws here; an empty array just yields an
        /// empty list. With managedOnly, the condition reduces to HostStatus not being NotManaged.
        /// Without it, every host bound to one of the node IDs is returned.
        /// </summary>
        public IEnumerable<Host> GetHostsByNodeIds(int[] nodeIds, bool managedOnly)
        {
            if (nodeIds == null)
                throw new ArgumentNullException("nodeIds");

            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                return
                    (from h in dbContext.VIM_Hosts
                     where h.NodeID.HasValue && nodeIds.Contains(h.NodeID.Value) && (!managedOnly || (managedOnly && h.HostStatus != (int)HostStatus.NotManaged))
                     select h).Select(h => CreateModel(h, dbContext)).ToList();
            }
        }

        /// <summary>
        /// Updates existing rows only: hosts whose ID has no row are skipped silently. No inserts,
        /// address rewrites or node conversions happen, and one save covers all hosts.
        /// </summary>
        public void UpdateHosts(IEnumerable<Host> hosts)
        {
            if (hosts == null)
                throw new ArgumentNullException("hosts");

            List<Tuple<VIM_Host, Host>> recordStates = new List<Tuple<VIM_Host, Host>>();

            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                var ids = hosts.Select(h => h.ID);
                var vimHosts = dbContext.VIM_Hosts.Where(vh => ids.Contains(vh.HostID));

                foreach (var vimHost in vimHosts)
                {
                    // Each row is paired with the first caller host having its ID. The old state
                    // is taken before mapping so the changed indication can compare the two.
                    var host = hosts.FirstOrDefault(h => h.ID == vimHost.HostID);
                    if (host == null)
                    {
                        log.WarnFormat("Unable to update host id: {0}, name: {1} because it doesn't exist.", vimHost.HostID, vimHost.HostName);
                        continue;
                    }

                    var oldState = CreateModel(vimHost, dbContext);

                    MapProperties(vimHost, host);

                    recordStates.Add(new Tuple<VIM_Host, Host>(vimHost, oldState));
                }

                if (DALHelper.Save(dbContext))
                {
                    foreach (var recordState in recordStates)
                    {
                        try
                        {
                            HostIndication hi = new HostIndication(ValteMex.Orion.Core.Common.Indications.IndicationType.VirtualElementChanged,
                                CreateModel(recordState.Item1, dbContext), recordState.Item2);
                            hi.ReportIndication();
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report indication.", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns hosts whose NodeID has no node according to INodeDAL.GetNode. The host list is
        /// read inside the context, but the Where is lazy. One GetNode call per host therefore runs
        /// each time the result is enumerated, after this context is gone.
        /// </summary>
        public IEnumerable<Host> GetOrphanedHosts()
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                var result = (from h in dbContext.VIM_Hosts
                              where h.NodeID != null
                              select h).Select(h => CreateModel(h, dbContext)).ToList();

                return result.Where((h) => ServiceLocator.GetService<INodeDAL>().GetNode(h.NodeID.Value) == null);
            }
        }

        /// <summary>
        /// Returns hosts whose node still exists but whose data center or cluster reference points
        /// at a record that cannot be loaded; a null DataCenterID or ClusterID never counts as
        /// missing. For example, NodeID 5 found with DataCenterID 3 and GetDataCenter(3) null is a
        /// match, while both IDs null is not. As in GetOrphanedHosts, the service lookups run
        /// lazily on each enumeration.
        /// </summary>
        public IEnumerable<Host> GetUnboundHosts()
        {
            using (VirtualizationDataContext dbContext = DALHelper.GetDataContext())
            {
                var result = (from h in dbContext.VIM_Hosts
                              where h.NodeID != null
                              select h).Select(h => CreateModel(h, dbContext)).ToList();

                return result.Where(h =>
                    ServiceLocator.GetService<INodeDAL>().GetNode(h.NodeID.Value) != null &&
                   ((h.DataCenterID != null && ServiceLocator.GetService<IDataCenterDAL>().GetDataCenter(h.DataCenterID.Value) == null) ||
                   (h.ClusterID != null && ServiceLocator.GetService<IClusterDAL>().GetCluster(h.ClusterID.Value) == null)));
            }
        }
    }
}
