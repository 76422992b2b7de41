/*
 * Reads and writes vCenter rows in VIM_VCenters through a LINQ to SQL data context and converts
 * them to and from the VCenter model with the two MapProperties overloads. Every public method
 * opens its own context from DALHelper and disposes it before returning, so returned models are
 * detached copies. Write methods stage their changes and commit them with one DALHelper.Save call.
 * Only when that call returns true do they raise Created, Updated or Deleted indications. Updates
 * first take a snapshot of the row as a model, so the Updated indication carries both the new and
 * the old state. A failure to report an indication is logged and does not undo the save.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ValteMex.Logging;

namespace ValteMex.VIM.Data.Linq
{
	public class VCenterDAL : IVCenterDAL
	{
		private static readonly Log log = new Log();

		/// <summary>
		/// Copies model values onto a database row for insert or update. Enum statuses are stored
		/// as their int values, and VCenterID is not written, so the row key is never taken from
		/// the model.
		/// </summary>
		private static void MapProperties(VIM_VCenter dbObject, Common.Models.VCenter vCenter)
		{
			// ignore: VCenterID
			dbObject.NodeID = vCenter.NodeID;
			dbObject.Name = vCenter.Name;
			dbObject.VMwareProductName = vCenter.VMwareProductName;
			dbObject.VMwareProductVersion = vCenter.VMwareProductVersion;
			dbObject.ServiceURIID = vCenter.ServiceURIID;
			dbObject.CredentialID = vCenter.CredentialID;
			dbObject.HostStatus = (int) vCenter.HostStatus;
		    dbObject.Model = vCenter.Model;
		    dbObject.Vendor = vCenter.Vendor;
		    dbObject.BuildNumber = vCenter.BuildNumber;
		    dbObject.BiosSerial = vCenter.BiosSerial;
		    dbObject.IPAddress = vCenter.IPAddress;
		    dbObject.ConnectionState = vCenter.ConnectionState;
		    dbObject.ManagedStatus = (int) vCenter.ManagedStatus;
		    dbObject.ManagedStatusMessage = vCenter.ManagedStatusMessage;
		    dbObject.TriggeredAlarmDescription = vCenter.TriggeredAlarmDescription;
		}

		/// <summary>
		/// Copies a database row back into a model, with the row key becoming ID. HostStatus is
		/// cast straight back to the enum, while ManagedStatus goes through
		/// VimManagedStatusHelper.ParseDatabaseValue instead of a cast.
		/// </summary>
		private static void MapProperties(Common.Models.VCenter vCenter, VIM_VCenter dbObject)
		{
			vCenter.ID = dbObject.VCenterID;
			vCenter.Name = dbObject.Name;
			vCenter.NodeID = dbObject.NodeID;
			vCenter.VMwareProductName = dbObject.VMwareProductName;
			vCenter.VMwareProductVersion = dbObject.VMwareProductVersion;
			vCenter.ServiceURIID = dbObject.ServiceURIID;
			vCenter.CredentialID = dbObject.CredentialID;
			vCenter.HostStatus = (Common.Models.HostStatus) dbObject.HostStatus;
		    vCenter.Model = dbObject.Model;
		    vCenter.Vendor = dbObject.Vendor;
		    vCenter.BuildNumber = dbObject.BuildNumber;
		    vCenter.BiosSerial = dbObject.BiosSerial;
		    vCenter.IPAddress = dbObject.IPAddress;
		    vCenter.ConnectionState = dbObject.ConnectionState;
		    vCenter.ManagedStatus = Common.VimManagedStatusHelper.ParseDatabaseValue(dbObject.ManagedStatus);
		    vCenter.ManagedStatusMessage = dbObject.ManagedStatusMessage;
		    vCenter.TriggeredAlarmDescription = dbObject.TriggeredAlarmDescription;
		}

        /// <summary>
        /// Builds a new detached model from a row. It is used for every model returned and for
        /// every snapshot taken before a change.
        /// </summary>
        private static Common.Models.VCenter CreateModel(VIM_VCenter dbObject)
        {
            var model = new Common.Models.VCenter();
            MapProperties(model, dbObject);
            return model;
        }

        public Common.Models.VCenter GetVCenter(int id)
        {
            using (var dc = DALHelper.GetDataContext())
            {
                // Returns null when no row has this VCenterID.
                VIM_VCenter dbObject = dc.VIM_VCenters.FirstOrDefault(vc => vc.VCenterID == id);
                if (dbObject == null)
                    return null;
                return CreateModel(dbObject);
            }
        }

        public Common.Models.VCenter GetVCenterByNode(int nodeId)
        {
            using (var dc = DALHelper.GetDataContext())
            {
                // If several rows share the node, FirstOrDefault returns only one of them.
                VIM_VCenter dbObject = dc.VIM_VCenters.FirstOrDefault(vc => vc.NodeID == nodeId);
                if (dbObject == null)
                    return null;
                return CreateModel(dbObject);
            }
        }

        public Common.Models.VCenter GetVCenterByNodeIPAddress(string ipAddress)
        {
            using (var dc = DALHelper.GetDataContext())
            {
                // get node id by node IP Address
                var node = dc.ExecuteQuery<NodeWrapper>("SELECT n.NodeID FROM VIM_VCenters vc INNER JOIN Nodes n ON vc.NodeID = n.NodeID WHERE n.IP_Address = {0}", ipAddress).FirstOrDefault();
                // ExecuteQuery turns {0} into a SQL parameter. The inner join limits matches to
                // nodes that back a vCenter, so null here means no vCenter node has this IP
                // address.
                if (node == null)
                    return null;

                // get vCenter by node id
                VIM_VCenter dbObject = dc.VIM_VCenters.FirstOrDefault(vc => vc.NodeID == node.NodeID);
                return CreateModel(dbObject);
            }
        }

        public Common.Models.VCenter GetVCenterByJob(Guid pollingJobId)
        {
            using (var dc = DALHelper.GetDataContext())
            {
                // Finds the vCenter through the polling task that owns this job ID, and gives null
                // when no task has that job.
                VIM_VCenter dbObject = (from vc in dc.VIM_VCenters
                                        join pt in dc.VIM_PollingTasks
                                        on vc.VCenterID equals pt.VCenterID
                                        where pt.PollingJobID == pollingJobId
                                        select vc).FirstOrDefault();

                return dbObject == null ? null : CreateModel(dbObject);
            }
        }

        /// <summary>
        /// Returns null when DALHelper.Save reports failure. On success, the returned model is
        /// built from the saved row, not from the input model.
        /// </summary>
        public Common.Models.VCenter InsertVCenter(Common.Models.VCenter vCenter)
        {
            using (var dc = DALHelper.GetDataContext())
            {
                VIM_VCenter dbVCenter = new VIM_VCenter();
                MapProperties(dbVCenter, vCenter);
                dc.VIM_VCenters.InsertOnSubmit(dbVCenter);

                if (DALHelper.Save(dc))
                {
                    Common.Models.VCenter result = CreateModel(dbVCenter);

                    //notification
                    try
                    {
                        // The Created indication carries the same model instance that is returned
                        // to the caller.
                        Common.Notification.VCenterIndication notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Created, result);
                        notification.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }

                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// A null model, or an ID with no matching row, is ignored silently; nothing is saved or
        /// reported.
        /// </summary>
        public void UpdateVCenter(Common.Models.VCenter vCenter)
        {
            if (vCenter == null)
                return;

            using (var dc = DALHelper.GetDataContext())
            {
                VIM_VCenter dbObject = dc.VIM_VCenters.FirstOrDefault(vc => vc.VCenterID == vCenter.ID);
                if (dbObject == null)
                    return;

                // The snapshot must be taken before MapProperties overwrites the tracked row;
                // otherwise the old and new states in the Updated indication would be identical.
                Common.Models.VCenter oldVCenter = CreateModel(dbObject);

                MapProperties(dbObject, vCenter);

                if (DALHelper.Save(dc))
                {
                    //notification
                    try
                    {
                        Common.Notification.VCenterIndication notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Updated, CreateModel(dbObject), oldVCenter);
                        notification.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }
            }

        }

        /// <summary>
        /// Unlike UpdateVCenter, a null model throws here. The ID picks the path: a model with ID 0
        /// and no row 0 is inserted and reported as Created, while a model with an existing ID is
        /// updated and reported as Updated along with its prior state.
        /// </summary>
        public Common.Models.VCenter InsertUpdateVCenter(Common.Models.VCenter vCenter)
        {
            if (vCenter == null)
                throw new ArgumentNullException("vCenter");

            using (var dc = DALHelper.GetDataContext())
            {
                var dbObject = dc.VIM_VCenters.FirstOrDefault(vc => vc.VCenterID == vCenter.ID);
                Common.Models.VCenter oldVCenter = null;

                if (dbObject == null)
                {
                    dbObject = new VIM_VCenter();
                    MapProperties(dbObject, vCenter);
                    dc.VIM_VCenters.InsertOnSubmit(dbObject);
                }
                else
                {
                    oldVCenter = CreateModel(dbObject);
                    MapProperties(dbObject, vCenter);
                }

                if (DALHelper.Save(dc))
                {
                    //notification
                    try
                    {
                        Common.Notification.VCenterIndication notification;

                        // oldVCenter stays null only on the insert path, so it also serves as the
                        // created-or-updated flag.
                        if (oldVCenter == null)
                        {
                            notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Created, CreateModel(dbObject));
                        }
                        else
                        {
                            notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Updated, CreateModel(dbObject), oldVCenter);
                        }

                        notification.ReportIndication();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Unable to report indication.", ex);
                    }
                }

                // The model is returned whether or not the save succeeded.
                return CreateModel(dbObject);
            }
        }

        /// <summary>
        /// An ID with no row does nothing. The Deleted indication is built from the ID alone
        /// because the row no longer exists after the save.
        /// </summary>
        public void DeleteVCenter(int id)
        {
            using (var dc = DALHelper.GetDataContext())
            {
                VIM_VCenter dbObject = dc.VIM_VCenters.FirstOrDefault(c => c.VCenterID == id);
                if (dbObject != null)
                {
                    dc.VIM_VCenters.DeleteOnSubmit(dbObject);
                    if (DALHelper.Save(dc))
                    {
                        //notification
                        try
                        {
                            Common.Notification.VCenterIndication notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Deleted, id);
                            notification.ReportIndication(false);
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
        /// Sets credentialID on every vCenter whose NodeID is in nodeIds. For example, nodeIds {5,
        /// 7} updates the rows on nodes 5 and 7 and skips rows whose NodeID is null. A null or
        /// empty array returns before any database access.
        /// </summary>
        public void AssignCredential(int[] nodeIds, long credentialID)
        {
            if (nodeIds == null || nodeIds.Length == 0)
                return;

            // Pairs each tracked row with its snapshot from before the change, so the Updated
            // indications can be raised after the single save.
            List<Tuple<VIM_VCenter, Common.Models.VCenter>> updatedItems = new List<Tuple<VIM_VCenter, Common.Models.VCenter>>();
            using (var dc = DALHelper.GetDataContext())
            {
                var dbObjects = dc.VIM_VCenters.Where(vc => vc.NodeID != null && nodeIds.Contains(vc.NodeID.Value));
                foreach (var dbObject in dbObjects)
                {
                    var oldObject = CreateModel(dbObject);
                    dbObject.CredentialID = credentialID;

                    updatedItems.Add(new Tuple<VIM_VCenter, Common.Models.VCenter>(dbObject, oldObject));
                }

                if (DALHelper.Save(dc))
                {
                    //notification
                    foreach (var item in updatedItems)
                    {
                        // Each indication has its own try, so one failed report does not stop the
                        // rest.
                        try
                        {
                            Common.Notification.VCenterIndication notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Updated, CreateModel(item.Item1), item.Item2);
                            notification.ReportIndication();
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
        /// Clears CredentialID on every vCenter that uses one of the given credentials, then
        /// reports each cleared row as Updated, following the same pattern as AssignCredential.
        /// </summary>
        public void RemoveCredentialAssignment(long[] credentialIDs)
        {
            if (credentialIDs == null || credentialIDs.Length == 0)
                return;

            List<Tuple<VIM_VCenter, Common.Models.VCenter>> updatedItems = new List<Tuple<VIM_VCenter, Common.Models.VCenter>>();
            using (var dc = DALHelper.GetDataContext())
            {
                var dbObjects = dc.VIM_VCenters.Where(vc => vc.CredentialID != null && credentialIDs.Contains(vc.CredentialID.Value));
                foreach (var dbObject in dbObjects)
                {
                    var oldObject = CreateModel(dbObject);
                    dbObject.CredentialID = null;

                    updatedItems.Add(new Tuple<VIM_VCenter, Common.Models.VCenter>(dbObject, oldObject));
                }

                if (DALHelper.Save(dc))
                {
                    //notification
                    foreach (var item in updatedItems)
                    {
                        try
                        {
                            Common.Notification.VCenterIndication notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Updated, CreateModel(item.Item1), item.Item2);
                            notification.ReportIndication();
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
		/// Null nodeIds throws, and an empty array gives an empty result. With managedOnly false,
		/// all rows on those nodes are returned; with true, rows whose HostStatus is ManageLater
		/// are left out. ToList runs the query before the context is disposed.
		/// </summary>
		public IEnumerable<Common.Models.VCenter> GetVCentersByNodeIds(int[] nodeIds, bool managedOnly)
		{
			if (nodeIds == null)
				throw new ArgumentNullException("nodeIds");

			using (var dc = DALHelper.GetDataContext())
			{
				return dc.VIM_VCenters
					.Where(v => v.NodeID != null && nodeIds.Contains(v.NodeID.Value)
						&& (!managedOnly || (managedOnly && v.HostStatus != (int)Common.Models.HostStatus.ManageLater)))
					.Select(v => CreateModel(v))
					.ToList();
			}
		}

        /// <summary>
        /// Rows are loaded for the IDs of the given models, and models whose ID has no row are
        /// skipped without any log entry. If two models share an ID, FirstOrDefault applies only
        /// the first of them to that row.
        /// </summary>
        public void UpdateVCenters(IEnumerable<Common.Models.VCenter> vCenters)
        {
            if (vCenters == null)
                throw new ArgumentNullException("vCenters");

			var updatedItems = new List<Tuple<VIM_VCenter, Common.Models.VCenter>>();
			using (var dc = DALHelper.GetDataContext())
			{
			    var ids = vCenters.Select(v => v.ID);
				var dbObjects = dc.VIM_VCenters.Where(vimVCenter => ids.Contains(vimVCenter.VCenterID));
				foreach (var dbObject in dbObjects)
				{
					var vc = vCenters.FirstOrDefault(h => h.ID == dbObject.VCenterID);
					if (vc == null)
					{
					    log.WarnFormat("Unable to update vCenter id: {0}, name: {1} because it doesn't exist.", dbObject.VCenterID, dbObject.Name);
						continue;
					}

					var oldObject = CreateModel(dbObject);
					MapProperties(dbObject, vc);

					updatedItems.Add(new Tuple<VIM_VCenter, Common.Models.VCenter>(dbObject, oldObject));
				}

				// All matched rows are committed by one save, and indications are sent only if it
				// succeeds.
				if (DALHelper.Save(dc))
				{
					//notification
					foreach (var item in updatedItems)
					{
						try
						{
							Common.Notification.VCenterIndication notification = new Common.Notification.VCenterIndication(Orion.Core.Common.Indications.IndicationType.Updated, CreateModel(item.Item1), item.Item2);
							notification.ReportIndication();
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
	    /// Counts the rows whose stored HostStatus int equals the enum value.
	    /// </summary>
	    public int GetVCentersCountByStatus(Common.Models.HostStatus hostStatus)
	    {
            using (var dc = DALHelper.GetDataContext())
            {
                return dc.VIM_VCenters.Where(record => record.HostStatus == (int)hostStatus).Count();
            }
	    }

	    private class NodeWrapper
        {
            public int NodeID { get; set; }
        }

    	/// <summary>
    	/// Loads every vCenter that has a NodeID, then keeps those for which INodeDAL.GetNode
    	/// returns null. The list is built inside the using block, but the Where filter is
    	/// deferred, so the node lookups run each time the returned sequence is enumerated.
    	/// </summary>
    	public IEnumerable<Common.Models.VCenter> GetOrphanedVCenters()
		{
			using (var dc = DALHelper.GetDataContext())
			{
				var vCenters = dc.VIM_VCenters
					.Where(v => v.NodeID != null)
					.Select(v => CreateModel(v))
					.ToList();

				//only include vCenters that have a node id, but the node doesn't exist anymore
				return vCenters.Where(v => Common.ServiceLocator.GetService<INodeDAL>().GetNode(v.NodeID.Value) == null);
			}
		}
    }
}
