/*
 * Converts VIM_DataCenter rows to and from DataCenter models and reads, inserts, updates and
 * deletes them through a LINQ to SQL data context. Each public method opens its own context from
 * DALHelper, works on tracked entities and commits with DALHelper.Save. The two MapProperties
 * overloads copy fields in each direction, and CreateModel builds a fresh model from a row. After
 * a successful save, write methods report a Create, Update or Delete DataCenterIndication, and any
 * error from that reporting is only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.Logging;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data.Linq
{
    /// <summary>
    /// Data access layer for VIM_DataCenter.
    /// </summary>
    public class DataCenterDAL : IDataCenterDAL
    {
        /// <summary>
        /// One logger shared by all instances; it records only failures to report indications,
        /// never database errors.
        /// </summary>
        private static readonly ValteMex.Logging.Log _log = new ValteMex.Logging.Log();
        /// <summary>
        /// Copies model fields onto a row for insert or update. The ID is not copied, so the row's
        /// key stays as the database or the existing row has it, and the enum ManagedStatus is
        /// stored as its integer value.
        /// </summary>
        private static void MapProperties(VIM_DataCenter dbObject, ValteMex.VIM.Common.Models.DataCenter dataCenter)
        {
            dbObject.ManagedObjectID = dataCenter.ManagedObjectID;
            dbObject.VCenterID = dataCenter.VCenterID;
            dbObject.Name = dataCenter.Name;
            dbObject.ConfigStatus = dataCenter.ConfigStatus;
            dbObject.OverallStatus = dataCenter.OverallStatus;
            dbObject.ManagedStatus = (int)dataCenter.ManagedStatus;
            dbObject.TriggeredAlarmDescription = dataCenter.TriggeredAlarmDescription;
        }

        /// <summary>
        /// Copies a row into a model, including the database key as ID. The stored integer
        /// ManagedStatus is turned back into the enum by VimManagedStatusHelper, which mirrors the
        /// int cast used when writing.
        /// </summary>
        private static void MapProperties(ValteMex.VIM.Common.Models.DataCenter dataCenter, VIM_DataCenter dbObject)
        {
            dataCenter.ID = dbObject.DataCenterID;
            dataCenter.ManagedObjectID = dbObject.ManagedObjectID;
            dataCenter.VCenterID = dbObject.VCenterID;
            dataCenter.Name = dbObject.Name;
            dataCenter.ConfigStatus = dbObject.ConfigStatus;
            dataCenter.OverallStatus = dbObject.OverallStatus;
            dataCenter.ManagedStatus = VimManagedStatusHelper.ParseDatabaseValue(dbObject.ManagedStatus);
            dataCenter.TriggeredAlarmDescription = dbObject.TriggeredAlarmDescription;
        }

        /// <summary>
        /// Builds a new, detached model, so later edits to the model do not touch the tracked row.
        /// </summary>
        private static ValteMex.VIM.Common.Models.DataCenter CreateModel(VIM_DataCenter dbObject)
        {
            var dataCenter = new ValteMex.VIM.Common.Models.DataCenter();
            MapProperties(dataCenter, dbObject);
            return dataCenter;
        }

        public ValteMex.VIM.Common.Models.DataCenter GetDataCenter(int id)
        {
            using (var db = DALHelper.GetDataContext())
            {

                var currentRecord = db.VIM_DataCenters.FirstOrDefault(record => record.DataCenterID == id);
                // Returns null when no row has this ID rather than throwing.
                return currentRecord == null ? null : CreateModel(currentRecord);
            }
        }

        public ValteMex.VIM.Common.Models.DataCenter GetDataCenterByMOID(int vCenterId, string moid)
        {
            using (var db = DALHelper.GetDataContext())
            {
                // A managed object ID is matched only within the given vCenter, so the same moid
                // under another vCenter is not found.
                var currentRecord = db.VIM_DataCenters.FirstOrDefault(dc => dc.ManagedObjectID == moid && dc.VCenterID == vCenterId);
                return currentRecord == null ? null : CreateModel(currentRecord);
            }
        }

        public Dictionary<string, ValteMex.VIM.Common.Models.DataCenter> GetDataCentersByMOIDs(int vCenterId, IEnumerable<string> moids)
        {
            using (var db = DALHelper.GetDataContext())
            {
                // Keys the result by ManagedObjectID; ToDictionary throws if two matching rows in
                // this vCenter share a moid, and moids with no row are simply absent.
                return db.VIM_DataCenters.Where(dc => moids.Contains(dc.ManagedObjectID) && dc.VCenterID == vCenterId).ToDictionary(o => o.ManagedObjectID, o => CreateModel(o));
            }
        }

        public IEnumerable<ValteMex.VIM.Common.Models.DataCenter> GetAllDataCentersByVCenter(int vCenterId)
        {
            using (var db = DALHelper.GetDataContext())
            {
                // ToList runs the query and builds the models before the context is disposed at
                // the end of the using block.
                return db.VIM_DataCenters.Where(record => record.VCenterID == vCenterId)
                                       .Select(item => CreateModel(item)).ToList();
            }
        }

        public ValteMex.VIM.Common.Models.DataCenter InsertDataCenter(ValteMex.VIM.Common.Models.DataCenter dataCenter)
        {
            using (var db = DALHelper.GetDataContext())
            {
                var dbObject = new VIM_DataCenter();
                // The new row gets every mapped field from the model, but not its ID.
                MapProperties(dbObject, dataCenter);

                db.VIM_DataCenters.InsertOnSubmit(dbObject);
                if (DALHelper.Save(db))
                {
                    // The model is built from the row after Save, so it holds the row's fields as
                    // they stand after the commit.
                    var newItem = CreateModel(dbObject);
                    try
                    {
                        // A failure to report the indication is caught and logged, so the insert
                        // stays committed and the new model is still returned.
                        var indication = new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Create, newItem);
                        indication.ReportIndication();
                    }
                    catch (Exception exc)
                    {
                        _log.Error("Unable to report indication.", exc);
                    }

                    return newItem;
                }
                // Null tells the caller that Save did not succeed.
                return null;
            }
        }

        public void UpdateDataCenter(ValteMex.VIM.Common.Models.DataCenter dataCenter)
        {
            using (var db = DALHelper.GetDataContext())
            {
                var dbObject = db.VIM_DataCenters.FirstOrDefault(dc => dc.DataCenterID == dataCenter.ID);
                // An ID with no matching row makes the update a silent no-op: nothing is saved and
                // no indication is sent.
                if (dbObject == null)
                    return;

                // The snapshot must come before MapProperties, because mapping changes the tracked
                // row in place and the old values would be lost for the Update indication.
                var oldEntity = CreateModel(dbObject);

                MapProperties(dbObject, dataCenter);

                if (DALHelper.Save(db))
                {
                    try
                    {
                        var indication = new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Update, CreateModel(dbObject), oldEntity);
                        indication.ReportIndication();
                    }
                    catch (Exception exc)
                    {
                        _log.Error("Unable to report indication.", exc);
                    }
                }
            }
        }

        public ValteMex.VIM.Common.Models.DataCenter InsertUpdateDataCenter(ValteMex.VIM.Common.Models.DataCenter dataCenter)
        {
            using (var db = DALHelper.GetDataContext())
            {
                // The choice between insert and update rests only on the model's ID; for example,
                // an ID of 0 with no row 0 takes the insert branch.
                var dbObject = db.VIM_DataCenters.FirstOrDefault(dc => dc.DataCenterID == dataCenter.ID);

                // Stays null on the insert path, and that null later picks the Create indication
                // over Update.
                ValteMex.VIM.Common.Models.DataCenter oldEntity = null;
                if (dbObject == null)
                {
                    dbObject = new VIM_DataCenter();
                    MapProperties(dbObject, dataCenter);
                    db.VIM_DataCenters.InsertOnSubmit(dbObject);
                }
                else
                {
                    oldEntity = CreateModel(dbObject);
                    MapProperties(dbObject, dataCenter);
                }

                if (DALHelper.Save(db))
                {
                    try
                    {
                        var newEntity = CreateModel(dbObject);
                        var indication = (oldEntity == null)
                                           ? new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Create, newEntity)
                                           : new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Update, newEntity, oldEntity);
                        indication.ReportIndication();
                    }
                    catch (Exception exc)
                    {
                        _log.Error("Unable to report indication.", exc);
                    }
                }

                // Returns the row's state even when Save fails, so unlike InsertDataCenter this
                // never returns null.
                return CreateModel(dbObject);
            }
        }

        public IEnumerable<ValteMex.VIM.Common.Models.DataCenter> InsertUpdateDataCenters(IEnumerable<ValteMex.VIM.Common.Models.DataCenter> dataCenters)
        {
            // Pairs each tracked row with its pre-change snapshot, or null for a new row, so
            // indications can be sent after a single save.
            var newOrUpdatedDataCenters = new List<Tuple<VIM_DataCenter, ValteMex.VIM.Common.Models.DataCenter>>();
            using (var db = DALHelper.GetDataContext())
            {
                var ids = dataCenters.Select(dc => dc.ID);
                // Loads every existing row for the given IDs in one query, so the loop below
                // matches in memory instead of querying once per model.
                var existingDataCenters = db.VIM_DataCenters.Where(dc => ids.Contains(dc.DataCenterID)).ToList();
                foreach (var dataCenter in dataCenters)
                {
                    // If the same existing ID appears twice in the input, both passes map onto the
                    // same tracked row, the later model's fields win, and two Update indications
                    // follow.
                    var dbObject = existingDataCenters.FirstOrDefault(dc => dc.DataCenterID == dataCenter.ID);

                    ValteMex.VIM.Common.Models.DataCenter oldEntity = null;
                    if (dbObject == null)
                    {
                        dbObject = new VIM_DataCenter();
                        MapProperties(dbObject, dataCenter);
                        db.VIM_DataCenters.InsertOnSubmit(dbObject);
                    }
                    else
                    {
                        oldEntity = CreateModel(dbObject);
                        MapProperties(dbObject, dataCenter);
                    }

                    newOrUpdatedDataCenters.Add(new Tuple<VIM_DataCenter, ValteMex.VIM.Common.Models.DataCenter>(dbObject, oldEntity));
                }

                // All inserts and updates are committed by one Save call; when it fails, no
                // indications are sent.
                if (DALHelper.Save(db))
                {
                    foreach (var record in newOrUpdatedDataCenters)
                    {
                        try
                        {
                            // Each indication is reported inside its own try block, so one failure
                            // does not stop the rest.
                            var indication = (record.Item2 == null)
                                                 ? new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Create, CreateModel(record.Item1))
                                                 : new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Update, CreateModel(record.Item1), record.Item2);
                            indication.ReportIndication();
                        }
                        catch (Exception exc)
                        {
                            _log.Error("Unable to report indication.", exc);
                        }
                    }
                }

                // This is a deferred projection over the in-memory rows, so each enumeration
                // builds new models; it reads no data from the disposed context.
                return newOrUpdatedDataCenters.Select(tpl => CreateModel(tpl.Item1));
            }
        }

        public void DeleteDataCenter(int id)
        {
            using (var db = DALHelper.GetDataContext())
            {
                // A missing ID makes the delete a no-op with no indication.
                var dataCenter = db.VIM_DataCenters.FirstOrDefault(dc => dc.DataCenterID == id);
                if (dataCenter != null)
                {
                    db.VIM_DataCenters.DeleteOnSubmit(dataCenter);
                    if (DALHelper.Save(db))
                    {
                        try
                        {
                            // Delete indications carry only the ID, since the row no longer exists
                            // to build a model from.
                            var indication = new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Delete, id);
                            indication.ReportIndication(false); // delete indication reported
                        }
                        catch (Exception exc)
                        {
                            _log.Error("Unable to report indication.", exc);
                        }
                    }
                }
            }
        }

        public void DeleteDataCenterList(IEnumerable<int> ids)
        {
            using (var db = DALHelper.GetDataContext())
            {
                // The query is not run here; LINQ to SQL runs it when DeleteAllOnSubmit enumerates
                // it.
                var deletedRecords = db.VIM_DataCenters.Where(item => ids.Contains(item.DataCenterID));
                db.VIM_DataCenters.DeleteAllOnSubmit(deletedRecords);
                if (DALHelper.Save(db))
                {
                    // Walks the caller's IDs, not the rows removed, so a Delete indication is sent
                    // for every ID passed, whether or not a row matched it.
                    foreach (var dataCenterId in ids)
                    {
                        try
                        {
                            var indication = new ValteMex.VIM.Common.Notification.DataCenterIndication(Orion.Core.Common.Indications.IndicationType.Delete, dataCenterId);
                            indication.ReportIndication(false); // delete indication reported
                        }
                        catch (Exception exc)
                        {
                            _log.Error("Unable to report indication.", exc);
                        }
                    }
                }
            }
        }
    }
}
