/*
 * Stores virtual machine models in the VIM_VirtualMachines table through a LINQ to SQL data
 * context, and maps rows back into models. Each public method opens its own context from
 * DALHelper, so calls share no state except the static logger. Writes go through MapProperties,
 * then DALHelper.Save, then a VirtualMachineIndication. The indication is reported only when the
 * save succeeds, and a failed report is logged rather than thrown. Insert and upsert methods
 * rebuild the returned model from the saved row, then copy back in-memory values the table does
 * not keep. A few methods run raw SQL for node lookup, counting and licensing flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Logging;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using ValteMex.VIM.Common.Notification;
using ValteMex.Orion.Core.Common.Indications;
using System.Data.SqlClient;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.VIM.Data.Linq
{
    public class VirtualMachineDAL : IVirtualMachineDAL
    {
        /// <summary>
        /// Static logger shared by all instances, used when an indication fails to report or an
        /// update target row is missing.
        /// </summary>
        static readonly Log log = new Log();
        #region DBObject-Model mapping

        /// <summary>
        /// Copies a model onto a database row before insert or update. VirtualMachineID is not
        /// written, so an update keeps the row's key and an insert gets its key from the database.
        /// Only the Avg of each usage statistic is stored. Rate and percent values become float and
        /// keep their fractions. CpuUsageMHz and MemoryUsageMB go through Convert.ToInt64, which
        /// rounds to nearest with ties to even, so 2047.5 becomes 2048 and 2046.5 becomes 2046.
        /// Guest and power state come from their DB-prefixed properties, and BootTime passes
        /// through DALHelper.CheckSqlDateTime first.
        /// </summary>
        static void MapProperties(VIM_VirtualMachine dbObject, VirtualMachine virtualMachine)
        {
            dbObject.UUID = virtualMachine.UUID;
            dbObject.ManagedObjectID = virtualMachine.ManagedObjectID;
            dbObject.HostID = virtualMachine.HostID;
            dbObject.NodeID = virtualMachine.NodeID;
            dbObject.ResourcePoolID = virtualMachine.ResourcePoolID;
            dbObject.VMConfigFile = virtualMachine.VMConfigFile;
            dbObject.MemoryConfigured = virtualMachine.MemoryConfigured;
            dbObject.MemoryShares = virtualMachine.MemoryShares;
            dbObject.CPUShares = virtualMachine.CPUShares;
            dbObject.GuestState = virtualMachine.DBGuestState;
            dbObject.IPAddress = virtualMachine.IPAddress;
            dbObject.LogDirectory = virtualMachine.LogDirectory;
            dbObject.GuestVmWareToolsStatus = virtualMachine.GuestVmWareToolsStatus;
            dbObject.GuestVmWareToolsVersion = virtualMachine.GuestVmWareToolsVersion;
            dbObject.Name = virtualMachine.Name;
            dbObject.GuestName = virtualMachine.GuestName;
            dbObject.GuestFamily = virtualMachine.GuestFamily;
            dbObject.GuestDnsName = virtualMachine.GuestDnsName;
            dbObject.NicCount = virtualMachine.NicCount;
            dbObject.VDisksCount = virtualMachine.VDisksCount;
            dbObject.ProcessorCount = virtualMachine.ProcessorCount;
            dbObject.PowerState = virtualMachine.DBPowerState;
            dbObject.BootTime = DALHelper.CheckSqlDateTime(virtualMachine.BootTime);
            dbObject.ConfigStatus = virtualMachine.ConfigStatus;
            dbObject.OverallStatus = virtualMachine.OverallStatus;
            // ManagedStatus is stored as its integer value; the reverse mapping reads it back with
            // VimManagedStatusHelper.ParseDatabaseValue.
            dbObject.ManagedStatus = (int)virtualMachine.ManagedStatus;
            dbObject.NetworkUsageRate = (float)virtualMachine.NetworkUsageRate.Avg;
            dbObject.NetworkTransmitRate = (float)virtualMachine.NetworkTransmitRate.Avg;
            dbObject.NetworkReceiveRate = (float)virtualMachine.NetworkReceiveRate.Avg;
            dbObject.CpuLoad = (float)virtualMachine.CpuUsage.Avg;
            dbObject.CpuUsageMHz = Convert.ToInt64(virtualMachine.CpuUsageMHz.Avg);
            dbObject.MemUsage = (float)virtualMachine.MemoryUsage.Avg;
            dbObject.MemUsageMB = Convert.ToInt64(virtualMachine.MemoryUsageMB.Avg);
            dbObject.TriggeredAlarmDescription = virtualMachine.TriggeredAlarmDescription;
        }

        /// <summary>
        /// Reverse mapping from row to model, including the row's ID. Guest and power state are
        /// rebuilt as GuestState and VirtualMachineState objects from the stored values. The usage
        /// statistics only receive an Avg, written into the statistic objects the model already
        /// holds; their other values are not touched here.
        /// </summary>
        static void MapProperties(VirtualMachine virtualMachine, VIM_VirtualMachine dbObject)
        {
            virtualMachine.ID = dbObject.VirtualMachineID;
            virtualMachine.UUID = dbObject.UUID;
            virtualMachine.ManagedObjectID = dbObject.ManagedObjectID;
            virtualMachine.HostID = dbObject.HostID;
            virtualMachine.NodeID = dbObject.NodeID;
            virtualMachine.ResourcePoolID = dbObject.ResourcePoolID;
            virtualMachine.VMConfigFile = dbObject.VMConfigFile;
            virtualMachine.MemoryConfigured = dbObject.MemoryConfigured;
            virtualMachine.MemoryShares = dbObject.MemoryShares;
            virtualMachine.CPUShares = dbObject.CPUShares;
            virtualMachine.GuestState = new GuestState(dbObject.GuestState);
            virtualMachine.IPAddress = dbObject.IPAddress;
            virtualMachine.LogDirectory = dbObject.LogDirectory;
            virtualMachine.GuestVmWareToolsStatus = dbObject.GuestVmWareToolsStatus;
            virtualMachine.GuestVmWareToolsVersion = dbObject.GuestVmWareToolsVersion;
            virtualMachine.Name = dbObject.Name;
            virtualMachine.GuestName = dbObject.GuestName;
            virtualMachine.GuestFamily = dbObject.GuestFamily;
            virtualMachine.GuestDnsName = dbObject.GuestDnsName;
            virtualMachine.NicCount = dbObject.NicCount;
            virtualMachine.VDisksCount = dbObject.VDisksCount;
            virtualMachine.ProcessorCount = dbObject.ProcessorCount;
            virtualMachine.PowerState = new VirtualMachineState(dbObject.PowerState);
            virtualMachine.BootTime = dbObject.BootTime;
            virtualMachine.ConfigStatus = dbObject.ConfigStatus;
            virtualMachine.OverallStatus = dbObject.OverallStatus;
            virtualMachine.ManagedStatus = VimManagedStatusHelper.ParseDatabaseValue(dbObject.ManagedStatus);
            virtualMachine.NetworkUsageRate.Avg = dbObject.NetworkUsageRate;
            virtualMachine.NetworkTransmitRate.Avg = dbObject.NetworkTransmitRate;
            virtualMachine.NetworkReceiveRate.Avg = dbObject.NetworkReceiveRate;
            virtualMachine.CpuUsage.Avg = dbObject.CpuLoad;
            virtualMachine.CpuUsageMHz.Avg = dbObject.CpuUsageMHz;
            virtualMachine.MemoryUsage.Avg = dbObject.MemUsage;
            virtualMachine.MemoryUsageMB.Avg = dbObject.MemUsageMB;
            virtualMachine.TriggeredAlarmDescription = dbObject.TriggeredAlarmDescription;
        }

        /// <summary>
        /// Builds a model from a row alone, so values the table does not store, such as file paths
        /// and MAC addresses, are not filled in from the row.
        /// </summary>
        static VirtualMachine CreateModel(VIM_VirtualMachine dbObject)
        {
            VirtualMachine model = new VirtualMachine();
            MapProperties(model, dbObject);
            return model;
        }

        /// <summary>
        /// Used by the batch upsert. When a matching input model is given, its in-memory extras are
        /// copied onto the model built from the row; with null this is the same as the one-argument
        /// form.
        /// </summary>
        static VirtualMachine CreateModel(VIM_VirtualMachine dbObject, VirtualMachine vm)
        {
            VirtualMachine model = CreateModel(dbObject);

            if (vm != null)
                RestoreExtraProperties(vm, model);

            return model;
        }

        #endregion
        #region IVirtualMachineDAL Members

        /// <summary>
        /// Looks up by primary key; returns null when no row has that ID.
        /// </summary>
        public VirtualMachine GetVirtualMachine(int virtualMachineId)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                VIM_VirtualMachine dbObject = dataContext.VIM_VirtualMachines.FirstOrDefault(record => record.VirtualMachineID == virtualMachineId);

                if (dbObject == null)
                    return null;

                return CreateModel(dbObject);
            }
        }

        /// <summary>
        /// The inner join to VIM_Hosts means a VM whose HostID has no matching host row is not
        /// found here, even if its UUID exists. FirstOrDefault returns a single row if several
        /// share the UUID.
        /// </summary>
        public VirtualMachine GetVirtualMachineByUUID(Guid uuid)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                VIM_VirtualMachine result = (from vm in dataContext.VIM_VirtualMachines
                                      join h in dataContext.VIM_Hosts on vm.HostID equals h.HostID
                                      where vm.UUID == uuid
                                      select vm).FirstOrDefault();
                return result == null ? null : CreateModel(result);
            }
        }

        /// <summary>
        /// Same host-joined lookup as the UUID variant, matched on the exact config file path
        /// string.
        /// </summary>
        public VirtualMachine GetVirtualMachineByConfigFilePath(String path)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
               VIM_VirtualMachine result = (from vm in dataContext.VIM_VirtualMachines
                                      join h in dataContext.VIM_Hosts on vm.HostID equals h.HostID
                                      where vm.VMConfigFile == path
                                      select vm).FirstOrDefault();
               return result == null ? null : CreateModel(result);
            }
        }

        /// <summary>
        /// Loads many VMs by UUID in one context. Each group yielded by Parts(1000) becomes its own
        /// IN query, which keeps the parameter list of each query bounded. Unlike the single UUID
        /// lookup, there is no host join. UUIDs with no row are simply absent from the result, and
        /// an empty input yields an empty dictionary.
        /// </summary>
        public Dictionary<Guid, VirtualMachine> GetVirtualMachinesByUUIDs(IEnumerable<Guid> uuids)
        {
            Dictionary<Guid, VirtualMachine> virtualMachinesByUUIDs = new Dictionary<Guid, VirtualMachine>();

            using (var dataContext = DALHelper.GetDataContext())
            {
                IQueryable<VIM_VirtualMachine> virtualMachines;

                foreach (var uuidGroup in uuids.Parts(1000))
                {
                    virtualMachines = dataContext.VIM_VirtualMachines.Where(vm => uuidGroup.Contains(vm.UUID));

                    foreach (var dbObject in virtualMachines)
                    {
                        // If several rows share a UUID, the first one read is kept and the later
                        // ones are skipped rather than making Add throw.
                        if (!virtualMachinesByUUIDs.ContainsKey(dbObject.UUID))
                        {
                            virtualMachinesByUUIDs.Add(dbObject.UUID, CreateModel(dbObject));
                        }
                    }
                }

                return virtualMachinesByUUIDs;
            }
        }

        /// <summary>
        /// ToList runs the query while the context is still open, so the returned list does not
        /// depend on the disposed context.
        /// </summary>
        public IEnumerable<VirtualMachine> GetVirtualMachinesByHost(Int32 hostId)
        {
            using (var dataContext = DALHelper.GetDataContext())
                return dataContext.VIM_VirtualMachines.Where(record => record.HostID == hostId).Select(item => CreateModel(item)).ToList();
        }

        /// <summary>
        /// Always inserts a new row, because the model's ID is not mapped; the key is assigned by
        /// the database on save. The indication is reported only if DALHelper.Save returns true,
        /// but the model is returned either way.
        /// </summary>
        public VirtualMachine InsertVirtualMachine(VirtualMachine virtualMachine)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                VIM_VirtualMachine dbObject = new VIM_VirtualMachine();

                // map properties
                MapProperties(dbObject, virtualMachine);

                // save
                dataContext.VIM_VirtualMachines.InsertOnSubmit(dbObject);

                if (DALHelper.Save(dataContext))
                {
                    try
                    {
                        VirtualMachineIndication vmIndication = new VirtualMachineIndication(IndicationType.Create, CreateModel(dbObject));

                        vmIndication.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }

                // The returned model is rebuilt from the saved row, so it carries the database ID.
                // RestoreExtraProperties then puts back the caller's file paths, MAC addresses,
                // host managed ID and usage statistic objects, which the row holds only as
                // averages or not at all.
                var model = CreateModel(dbObject);
                RestoreExtraProperties(virtualMachine, model);

                return model;
            }
        }

        /// <summary>
        /// Updates only an existing row matched by ID; a missing row is logged and ignored, not
        /// inserted.
        /// </summary>
        public void UpdateVirtualMachine(VirtualMachine virtualMachine)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                VIM_VirtualMachine dbObject = dataContext.VIM_VirtualMachines.FirstOrDefault(vm => vm.VirtualMachineID == virtualMachine.ID);

                if (dbObject == null)
                {
                    log.ErrorFormat("Unable to update virtual machine id: {0}, name: {1} because it doesn't exist.", virtualMachine.ID, virtualMachine.Name);
                    return;
                }

                // The snapshot must be taken before MapProperties, because mapping mutates the
                // tracked row. After mapping, the row holds only the new values, and the Update
                // indication could no longer carry the previous state.
                var oldObject = CreateModel(dbObject);

                // map properties
                MapProperties(dbObject, virtualMachine);

                // save
                if (DALHelper.Save(dataContext))
                {
                    try
                    {
                        VirtualMachineIndication vmIndication = new VirtualMachineIndication(IndicationType.Update, CreateModel(dbObject), oldObject);

                        vmIndication.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts if not exist, otherwise updates VM to database.
        /// </summary>
        /// <param name="virtualMachine"></param>
        /// <returns></returns>
        public VirtualMachine InsertUpdateVirtualMachine(VirtualMachine virtualMachine)
        {
            // Null is rejected up front because virtualMachine.ID is read inside the query below.
            if (virtualMachine == null)
                throw new ArgumentNullException("virtualMachine");

            using (var dataContext = DALHelper.GetDataContext())
            {
                // An ID that matches no row, such as 0 for a model never saved, selects the create
                // path.
                VIM_VirtualMachine dbObject = dataContext.VIM_VirtualMachines.FirstOrDefault(vm => vm.VirtualMachineID == virtualMachine.ID);
                // Stays null on the create path, and that null later selects a Create rather than
                // an Update indication.
                VirtualMachine oldObject = null;

                if (dbObject == null)
                {
                    // create
                    dbObject = new VIM_VirtualMachine();

                    // map properties
                    MapProperties(dbObject, virtualMachine);

                    // save
                    dataContext.VIM_VirtualMachines.InsertOnSubmit(dbObject);
                }
                else
                {
                    // update
                    oldObject = CreateModel(dbObject);

                    // map properties
                    MapProperties(dbObject, virtualMachine);
                }

                if (DALHelper.Save(dataContext))
                {
                    try
                    {
                        VirtualMachineIndication vmIndication;

                        if (oldObject == null)
                            vmIndication = new VirtualMachineIndication(IndicationType.Create, CreateModel(dbObject));
                        else
                            vmIndication = new VirtualMachineIndication(IndicationType.Update, CreateModel(dbObject), oldObject);

                        vmIndication.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }

                // As in InsertVirtualMachine, the result is rebuilt from the row after saving and
                // then given back the caller's in-memory extras.
                var model = CreateModel(dbObject);
                RestoreExtraProperties(virtualMachine, model);

                return model;
            }
        }

        /// <summary>
        /// Inserts if not exist, otherwise updates machines to database.
        /// </summary>
        /// <param name="virtualMachines"></param>
        /// <returns></returns>
        public IEnumerable<VirtualMachine> InsertUpdateVirtualMachines(IEnumerable<VirtualMachine> virtualMachines)
        {
            // if not exist, insert... otherwise update
            List<Tuple<VIM_VirtualMachine, VirtualMachine>> databaseModel = new List<Tuple<VIM_VirtualMachine, VirtualMachine>>();

            using (var dataContext = DALHelper.GetDataContext())
            {
                // Existing rows are fetched one block of IDs at a time, so each IN list stays
                // within DALHelper.SQL_PARAMETER_LIMIT. All blocks share one context, so every
                // insert and update is submitted together by the single Save below.
                foreach (var vmBlock in virtualMachines.Parts(DALHelper.SQL_PARAMETER_LIMIT))
                {
                    var ids = vmBlock.Select(vm => vm.ID);
                    // ToList loads the block's rows once, so the per-VM lookup below searches
                    // memory instead of querying once per machine.
                    var dbObjects = dataContext.VIM_VirtualMachines.Where(vm => ids.Contains(vm.VirtualMachineID)).ToList();

                    foreach (var virtualMachine in vmBlock)
                    {
                        var dbObject = dbObjects.FirstOrDefault(vm => vm.VirtualMachineID == virtualMachine.ID);
                        VirtualMachine oldObject = null;

                        if (dbObject == null)
                        {
                            // create
                            dbObject = new VIM_VirtualMachine();

                            // map properties
                            MapProperties(dbObject, virtualMachine);

                            // save
                            dataContext.VIM_VirtualMachines.InsertOnSubmit(dbObject);
                        }
                        else
                        {
                            // update
                            oldObject = CreateModel(dbObject);

                            // map properties
                            MapProperties(dbObject, virtualMachine);
                        }

                        // Pairs each tracked row with its pre-update snapshot, or with null for a
                        // new row. This lets the indications be built after saving, once new rows
                        // have their database IDs.
                        databaseModel.Add(new Tuple<VIM_VirtualMachine, VirtualMachine>(dbObject, oldObject));
                    }
                }

                // If the save fails, no indications are reported, but models built from the rows
                // are still returned. Each indication has its own try block, so one failing report
                // does not stop the rest.
                if (DALHelper.Save(dataContext))
                {
                    foreach(var item in databaseModel)
                    {
                        try
                        {
                            VirtualMachineIndication vmIndication;

                            if (item.Item2 == null)
                                vmIndication = new VirtualMachineIndication(IndicationType.Create, CreateModel(item.Item1));
                            else
                                vmIndication = new VirtualMachineIndication(IndicationType.Update, CreateModel(item.Item1), item.Item2);

                            vmIndication.ReportIndication();
                        }
                        catch (Exception ex)
                        {
                            log.Error("Unable to report indication.", ex);
                        }
                    }
                }

                // Each row is paired with the input model that has the same ManagedObjectID so its
                // extras can be restored. This also works for new rows, whose input ID matched
                // nothing. If several inputs share a ManagedObjectID the first wins, and if none
                // matches the model carries only what the row stores.
                return databaseModel.Select(o => CreateModel(o.Item1, virtualMachines.FirstOrDefault(vm => vm.ManagedObjectID == o.Item1.ManagedObjectID)));
            }
        }

        /// <summary>
        /// Deleting a missing ID is not an error; Save still runs. The Delete indication is sent
        /// only when a row was found and the save succeeded, and it carries just the ID because the
        /// row is gone.
        /// </summary>
        public void DeleteVirtualMachine(Int32 virtualMachineId)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                VIM_VirtualMachine dbObject = dataContext.VIM_VirtualMachines.FirstOrDefault(vm => vm.VirtualMachineID == virtualMachineId);

                if (dbObject != null)
                    dataContext.VIM_VirtualMachines.DeleteOnSubmit(dbObject);

                if (DALHelper.Save(dataContext) && dbObject != null)
                {
                    try
                    {
                        VirtualMachineIndication vmIndication = new VirtualMachineIndication(IndicationType.Delete, virtualMachineId);

                        vmIndication.ReportIndication(false);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }
            }
        }

        /// <summary>
        /// All blocks are queued for deletion in one context and removed by a single Save. After a
        /// successful save, a Delete indication is reported for every ID passed in, including IDs
        /// that matched no row, so the ids sequence is enumerated a second time.
        /// </summary>
        public void DeleteVirtualMachineList(IEnumerable<Int32> ids)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                foreach (IEnumerable<Int32> idsBlock in ids.Parts(DALHelper.SQL_PARAMETER_LIMIT))
                {
                    // Each block becomes one IN query, keeping its parameter count within
                    // DALHelper.SQL_PARAMETER_LIMIT.
                    var dbObjects = dataContext.VIM_VirtualMachines.Where(item => idsBlock.Contains(item.VirtualMachineID));

                    dataContext.VIM_VirtualMachines.DeleteAllOnSubmit(dbObjects);
                }

                if (DALHelper.Save(dataContext))
                {
                    foreach (Int32 vmId in ids)
                    {
                        try
                        {
                            VirtualMachineIndication vmIndication = new VirtualMachineIndication(IndicationType.Delete, vmId);

                            vmIndication.ReportIndication(false);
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
        /// Same pattern as the host lookup, filtered on NodeID; an unknown node gives an empty
        /// list.
        /// </summary>
        public IEnumerable<VirtualMachine> GetVirtualMachinesByNode(Int32 nodeId)
        {
            using (var dataContext = DALHelper.GetDataContext())
                return dataContext.VIM_VirtualMachines.Where(record => record.NodeID == nodeId).Select(item => CreateModel(item)).ToList();
        }

        /// <summary>
        /// Returns the NodeID that ExecuteScalar reads from the first row, or 0 when no node has
        /// exactly that IP_Address. DISTINCT only removes repeated IDs; if different nodes share
        /// the address, only one of them is returned. The address is passed as a SqlParameter
        /// rather than written into the SQL text.
        /// </summary>
        public Int32 GetNodeIDByIPAddress(String ipAddress)
        {
            String sql = @"select distinct n.NodeID from Nodes as n where IP_Address = @IPAddress";

            using (SqlCommand cmd = SqlHelper.GetTextCommand(sql))
            {
                cmd.Parameters.Add(new SqlParameter("@IPAddress", ipAddress));

                Object res = SqlHelper.ExecuteScalar(cmd);

                return (res == null) ? 0 : (Int32)res;
            }
        }

        /// <summary>
        /// Finds a node by matching the VM's interface MAC addresses against node interface
        /// physical addresses. The node is built through INodeDAL.CreateNode via the Collection
        /// helper. Returns its Id, or 0 when no interface matches.
        /// </summary>
        public Int32 GetNodeIDByVirtualMachineID(Int32 virtualMachineId)
        {
            String sql = @"select distinct I.NodeID from dbo.VMInterfaces as VMI  inner join dbo.Interfaces as I on (I.PhysicalAddress = VMI.MACAddress) where VMI.VirtualMachineID = @VirtualMachineID";

            Node node = Collection<Int32, Node>.GetCollectionItem<Nodes, bool>(ServiceLocator.GetService<INodeDAL>().CreateNode, sql, new SqlParameter[] { new SqlParameter("@VirtualMachineID", virtualMachineId) }, new bool[2]);
            if (node != null) return node.Id;
            return 0;
        }

        /// <summary>
        /// Copies values the table does not hold, or holds only as averages, from the caller's
        /// model onto a model rebuilt from the database. The four usage statistics listed here are
        /// replaced with the caller's objects. CpuUsageMHz and MemoryUsageMB are not restored, so
        /// they keep only the stored Avg.
        /// </summary>
        private static void RestoreExtraProperties(VirtualMachine originalVM, VirtualMachine newVM)
        {
            newVM.DataFilesPaths = originalVM.DataFilesPaths;
            newVM.SnapshotFilesPaths = originalVM.SnapshotFilesPaths;
            newVM.SwapFile = originalVM.SwapFile;
            newVM.CpuUsage = originalVM.CpuUsage;
            newVM.MemoryUsage = originalVM.MemoryUsage;
            newVM.NetworkUsageRate = originalVM.NetworkUsageRate;
            newVM.NetworkTransmitRate = originalVM.NetworkTransmitRate;
            newVM.NetworkReceiveRate = originalVM.NetworkReceiveRate;
            newVM.MACAddresses = originalVM.MACAddresses;
            newVM.HostManagedID = originalVM.HostManagedID;
        }

        /// <summary>
        /// Counts VMs in two groups. The first is VMs on hosts with PollingMethod 0 that join
        /// through VIM_DataCenters to a VIM_VCenters row. The second is VMs on hosts with
        /// PollingMethod 1, which need only the host join. For example, 5 VMs in the first group
        /// and 3 in the second give rows 5 and 3, summed to 8. VMs on method-0 hosts without that
        /// full chain are not counted.
        /// </summary>
        public Int32 GetVirtualMachinesCount()
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                string sql = @"
(
  SELECT COUNT(VM.VirtualMachineID) AS Cnt 
  FROM VIM_VirtualMachines VM
  INNER JOIN VIM_Hosts H ON VM.HostID = H.HostID
  INNER JOIN VIM_DataCenters DC ON H.DataCenterID = DC.DataCenterID
  INNER JOIN VIM_VCenters VC ON DC.VCenterID = VC.VCenterID
  WHERE H.PollingMethod = 0
)
UNION ALL
(
  SELECT COUNT(VM.VirtualMachineID) AS Cnt 
  FROM VIM_VirtualMachines VM
  INNER JOIN VIM_Hosts H ON VM.HostID = H.HostID
  WHERE H.PollingMethod = 1
)";

                var val = dataContext.ExecuteQuery<Int32>(sql);

                // UNION ALL keeps both rows, even when the two counts are equal; they are added
                // together.
                return val.Sum();
            }
        }

        /// <summary>
        /// Sends both UPDATE statements in one ExecuteCommand call. The first marks every VM
        /// unlicensed; the second licenses up to count VMs from the same two groups the count query
        /// uses. UNION removes duplicate IDs before TOP applies. With count 10 and 8 eligible VMs
        /// all 8 are licensed, with count 3 only 3 are, and with 0 none are. VMs outside both
        /// groups stay unlicensed. The count is formatted into the SQL text as an integer.
        /// </summary>
        public void SetVirtualMachinesLicensed(Int32 count)
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                string sql = String.Format(@"
UPDATE VIM_VirtualMachines
SET IsLicensed = 0;

UPDATE VIM_VirtualMachines
SET IsLicensed = 1
WHERE VirtualMachineID IN (
  SELECT TOP {0} VirtualMachineID FROM (
  (
	SELECT VM.VirtualMachineID
	FROM VIM_VirtualMachines VM
	INNER JOIN VIM_Hosts H ON VM.HostID = H.HostID
	INNER JOIN VIM_DataCenters DC ON H.DataCenterID = DC.DataCenterID
	INNER JOIN VIM_VCenters VC ON DC.VCenterID = VC.VCenterID
	WHERE H.PollingMethod = 0
  )
  UNION 
  (
    SELECT VM.VirtualMachineID
    FROM VIM_VirtualMachines VM
    INNER JOIN VIM_Hosts H ON VM.HostID = H.HostID
    WHERE H.PollingMethod = 1
  )) AS AllExistingVirtualMachines
)", count);

                dataContext.ExecuteCommand(sql);
            }
        }

        /// <summary>
        /// Licenses every VM currently marked unlicensed, with no limit and no host filter.
        /// String.Format gets no arguments here, so the text is used as written.
        /// </summary>
        public void SetVirtualMachinesLicensed()
        {
            using (var dataContext = DALHelper.GetDataContext())
            {
                string sql = String.Format(@"
UPDATE VIM_VirtualMachines
SET IsLicensed = 1
WHERE IsLicensed = 0");

                dataContext.ExecuteCommand(sql);
            }
        }

        #endregion
    }
}
