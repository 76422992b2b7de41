using System;
using System.Collections.Generic;
using System.Linq;

using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data.Linq
{
	public class PollingTaskDAL : IPollingTaskDAL
	{
		#region Mapping Methods


		/// <summary>
		/// Copies the model into the entity, so inserts and updates write exactly these columns.
		/// Any new PollingTask field must be added here and in the reverse overload, or it is
		/// silently dropped.
		/// </summary>
		private static void MapProperties(VIM_PollingTask dbObject, PollingTask pollingTask)
		{
			dbObject.PollingJobID = pollingTask.PollingJobID;
			dbObject.NodeID = pollingTask.NodeID;
			dbObject.PollingTaskTypeID = pollingTask.PollingTaskTypeID;
			dbObject.HostID = pollingTask.HostID;
			dbObject.VCenterID = pollingTask.VCenterID;
			dbObject.PollingInterval = pollingTask.PollingIntervalSec;
			dbObject.JobTimeout = pollingTask.JobTimeoutSec;
			dbObject.APITimeout = pollingTask.APITimeoutSec;
			dbObject.LastPoll = pollingTask.LastPoll;
			// The nullable cast keeps a missing status as null. A set status is stored as the
			// enum's integer value, so renumbering PollStatus changes the meaning of rows already
			// stored.
			dbObject.LastPollStatus = (int?)pollingTask.LastPollStatus;
			dbObject.LastPollStatusMessage = pollingTask.LastPollStatusMessage;
		}

		/// <summary>
		/// The argument order alone picks the copy direction. Swapping the arguments at a call site
		/// compiles but copies the wrong way.
		/// </summary>
		private static void MapProperties(PollingTask pollingTask, VIM_PollingTask dbObject)
		{
			pollingTask.PollingJobID = dbObject.PollingJobID;
			pollingTask.NodeID = dbObject.NodeID;
			pollingTask.PollingTaskTypeID = dbObject.PollingTaskTypeID;
			pollingTask.HostID = dbObject.HostID;
			pollingTask.VCenterID = dbObject.VCenterID;
			pollingTask.PollingIntervalSec = dbObject.PollingInterval;
			pollingTask.JobTimeoutSec = dbObject.JobTimeout;
			pollingTask.APITimeoutSec = dbObject.APITimeout;
			pollingTask.LastPoll = dbObject.LastPoll;
			pollingTask.LastPollStatus = (ValteMex.VIM.Common.Enums.PollStatus?)dbObject.LastPollStatus;
			pollingTask.LastPollStatusMessage = dbObject.LastPollStatusMessage;
		}

		/// <summary>
		/// Builds a detached model, so callers can use it after the data context is disposed.
		/// </summary>
		internal static PollingTask CreateModel(VIM_PollingTask dbObject)
		{
			PollingTask model = new PollingTask();
			MapProperties(model, dbObject);
			return model;
		}

		#endregion

		#region Get Methods

		/// <summary>
		/// Retrieve a polling task for the given Node ID and polling task type.
		/// </summary>
		/// <param name="nodeID"></param>
        /// <param name="pollingTaskTypeID"></param>
        /// <returns>PollingTask</returns>
		public PollingTask GetPollingTask(int nodeID, int pollingTaskTypeID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				// Node plus task type is the lookup key used throughout this class. If several
				// rows share it, whichever row the database returns first wins.
				VIM_PollingTask dbResult = db.VIM_PollingTasks
					.FirstOrDefault(pt => pt.NodeID == nodeID && pt.PollingTaskTypeID == pollingTaskTypeID);
				if (dbResult == null)
					return null;

				return CreateModel(dbResult);
			}
		}

		/// <summary>
		/// Retrieve a polling task by the given polling job ID.
		/// </summary>
		/// <param name="pollingJobID"></param>
        /// <returns>PollingTask</returns>
        public PollingTask GetPollingTaskByJob(Guid pollingJobID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				VIM_PollingTask dbResult = db.VIM_PollingTasks
					.FirstOrDefault(pt => pt.PollingJobID == pollingJobID);
				if (dbResult == null)
					return null;

				return CreateModel(dbResult);
			}
		}

		/// <summary>
		/// Retrieve a list of all running polling tasks for the given Node ID.
		/// </summary>
		/// <param name="nodeId"></param>
        /// <returns>IEnumerable of PollingTask</returns>
        public IEnumerable<PollingTask> GetPollingTasksByNode(int nodeId)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				IQueryable<VIM_PollingTask> dbResult = db.VIM_PollingTasks
					.Where(pt => pt.NodeID == nodeId);

				// ToList runs the query before the context is disposed. A deferred sequence
				// enumerated after the using block would fail.
				return dbResult.Select(item => CreateModel(item)).ToList();
			}
		}

		/// <summary>
		/// Retrieve a list of running polling tasks for the given host ID.
		/// </summary>
		/// <param name="hostID"></param>
        /// <returns>IEnumerable of PollingTask</returns>
        public IEnumerable<PollingTask> GetPollingTasksByHost(int hostID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				IQueryable<VIM_PollingTask> dbResult = db.VIM_PollingTasks.Where(pt => pt.HostID == hostID);
				return dbResult.Select(item => CreateModel(item)).ToList();
			}
		}

		/// <summary>
		/// Retrieve a list of running polling tasks for the given vCenter ID.
		/// </summary>
		/// <param name="vcenterID"></param>
        /// <returns>IEnumerable of PollingTask</returns>
        public IEnumerable<PollingTask> GetPollingTasksByVCenter(int vcenterID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				IQueryable<VIM_PollingTask> dbResult = db.VIM_PollingTasks.Where(pt => pt.VCenterID == vcenterID);
				return dbResult.Select(item => CreateModel(item)).ToList();
			}
		}

		/// <summary>
		/// Retrieve a list of PollingTask objects that are missing from the host with the given node ID and host ID.
		/// </summary>
		/// <param name="nodeID"></param>
		/// <param name="hostID"></param>
        /// <returns>IEnumerable of PollingTask</returns>
        public IEnumerable<PollingTask> GetMissingPollingTasksForHost(int nodeID, int hostID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				// This query is not run on its own. It is composed into the query below as a
				// single SQL subquery. Exclusion is by node ID, so a task type already present on
				// the node is treated as present whatever its host ID.
				var excludedPollingTaskTypeIDs =
					from item in db.VIM_PollingTasks
					where item.NodeID == nodeID
					select item.PollingTaskTypeID;
				var dbResult =
					from ptt in db.VIM_PollingTaskTypes
					where !excludedPollingTaskTypeIDs.Contains(ptt.PollingTaskTypeID)
					select new PollingTask()
					{
						// These objects are only built in memory and are not saved. Interval and
						// timeouts come from the task type's defaults. Job ID, poll time and
						// status stay null until the task is scheduled and polled.
						NodeID = nodeID,
						HostID = hostID,
						PollingJobID = null,
						PollingTaskTypeID = ptt.PollingTaskTypeID,
						VCenterID = null,
						PollingIntervalSec = ptt.PollingInterval,
						JobTimeoutSec = ptt.JobTimeout,
						APITimeoutSec = ptt.APITimeout,
						LastPoll = null,
						LastPollStatus = null,
						LastPollStatusMessage = null
					};
				return dbResult.ToList();
			}
		}


		/// <summary>
		/// Retrieve a list of PollingTask objects that are missing from the vCenter with the given node ID and vCenter ID.
		/// </summary>
		/// <param name="nodeID"></param>
		/// <param name="vcenterID"></param>
        /// <returns>IEnumerable of PollingTask</returns>
        public IEnumerable<PollingTask> GetMissingPollingTasksForVCenter(int nodeID, int vcenterID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				// Left join. Only task types with no task for this vCenter are kept. The joined
				// task is not used in the projection.
				var dbResult =
					from ptt in db.VIM_PollingTaskTypes
					join pt in db.VIM_PollingTasks on ptt.PollingTaskTypeID equals pt.PollingTaskTypeID into tempPollingTasks //SubSelect
					from pollingTask in tempPollingTasks.Where(tpt => tpt.VCenterID == vcenterID).DefaultIfEmpty()
					where pollingTask == null
					select new PollingTask()
					{
						// As with hosts, these objects are unsaved. Their settings come from the
						// task type.
						NodeID = nodeID,
						HostID = null,
						VCenterID = vcenterID,
						PollingJobID = null,
						PollingTaskTypeID = ptt.PollingTaskTypeID,
						JobTimeoutSec = ptt.JobTimeout,
						APITimeoutSec = ptt.APITimeout,
						LastPoll = null,
						LastPollStatus = null,
						LastPollStatusMessage = null,
						PollingIntervalSec = ptt.PollingInterval
					};
				return dbResult.ToList();
			}
		}
		#endregion

		#region Add, Update, Delete Methods

		/// <summary>
		/// Add a new PollingTask object to the database.
		/// </summary>
		/// <param name="pollingTask"></param>
        /// <returns>PollingTask</returns>
        public PollingTask InsertPollingTask(PollingTask pollingTask)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				VIM_PollingTask dbObject = new VIM_PollingTask();
				MapProperties(dbObject, pollingTask);

				db.VIM_PollingTasks.InsertOnSubmit(dbObject);
				// On a failed save the method returns null instead of a model.
				if (DALHelper.Save(db))
				{
					// The model is built after the save, so values the database set during the
					// insert are included.
					return CreateModel(dbObject);
				}
				return null;
			}
		}

		/// <summary>
		/// Update a PollingTask in the database.
		/// </summary>
		/// <param name="pollingTask"></param>
		public void UpdatePollingTask(PollingTask pollingTask)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				// The row is matched by node and task type, not by job ID. If no row matches, the
				// update is skipped without any signal to the caller.
				VIM_PollingTask dbObject = db.VIM_PollingTasks
					.FirstOrDefault(pt => pt.NodeID == pollingTask.NodeID && pt.PollingTaskTypeID == pollingTask.PollingTaskTypeID);
				if (dbObject == null)
					return;

				MapProperties(dbObject, pollingTask);
				// Passes OverwriteCurrentValues. Under LINQ to SQL, this mode lets database values
				// replace the in-memory ones when a conflict is refreshed.
				DALHelper.Save(db, true, System.Data.Linq.RefreshMode.OverwriteCurrentValues);
			}
		}

		/// <summary>
		/// Insert or update a PollingTask into the database.
		/// </summary>
		/// <param name="pollingTask"></param>
        /// <returns>PollingTask</returns>
        public PollingTask InsertUpdatePollingTask(PollingTask pollingTask)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				VIM_PollingTask dbObject = db.VIM_PollingTasks
					.FirstOrDefault(pt => pt.NodeID == pollingTask.NodeID && pt.PollingTaskTypeID == pollingTask.PollingTaskTypeID);
				// An upsert keyed on node and task type. Both branches copy every mapped field, so
				// an existing row takes all of the model's values, including nulls.
				if (dbObject == null)
				{
					dbObject = new VIM_PollingTask();
					MapProperties(dbObject, pollingTask);
					db.VIM_PollingTasks.InsertOnSubmit(dbObject);
				}
				else
				{
					MapProperties(dbObject, pollingTask);
				}
				// The result is built from the entity after the save, whichever branch ran.
				DALHelper.Save(db, true, System.Data.Linq.RefreshMode.OverwriteCurrentValues);
				return CreateModel(dbObject);
			}
		}

		/// <summary>
		/// Delete a polling task for the given node ID and polling task type.
		/// </summary>
		/// <param name="nodeID"></param>
		/// <param name="pollingTaskTypeID"></param>
		public void DeletePollingTask(int nodeID, int pollingTaskTypeID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				VIM_PollingTask dbObject = db.VIM_PollingTasks
					.FirstOrDefault(pt => pt.NodeID == nodeID && pt.PollingTaskTypeID == pollingTaskTypeID);
				if (dbObject != null)
				{
					// Only the first row matching node and type is removed. Any other row with the
					// same key stays.
					db.VIM_PollingTasks.DeleteOnSubmit(dbObject);
					DALHelper.Save(db);
				}
			}
		}

		/// <summary>
		/// Delete a polling task by the given polling job ID.
		/// </summary>
		/// <param name="pollingJobID"></param>
		public void DeletePollingTaskByJob(Guid pollingJobID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				VIM_PollingTask dbObject = db.VIM_PollingTasks
					.FirstOrDefault(pt => pt.PollingJobID == pollingJobID);
				if (dbObject != null)
				{
					// Only the first row with this job ID is removed.
					db.VIM_PollingTasks.DeleteOnSubmit(dbObject);
					DALHelper.Save(db);
				}
			}
		}

		/// <summary>
		/// Delete polling tasks for the given list of polling job IDs.
		/// </summary>
		/// <param name="pollingJobIDs"></param>
		public void DeletePollingTaskList(IEnumerable<Guid> pollingJobIDs)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				// Null job IDs are compared as Guid.Empty, so rows without a job are deleted only
				// when Guid.Empty is in the list. Contains becomes a SQL IN list, and an empty
				// list deletes nothing.
				var dbResult = db.VIM_PollingTasks.Where(item => pollingJobIDs.Contains(item.PollingJobID.GetValueOrDefault(Guid.Empty)));
				db.VIM_PollingTasks.DeleteAllOnSubmit(dbResult);
				DALHelper.Save(db);
			}
		}

		/// <summary>
		/// Delete polling tasks for the given node ID.
		/// </summary>
		/// <param name="nodeID"></param>
		public void DeletePollingTasksByNode(int nodeID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				var dbResult = db.VIM_PollingTasks.Where(item => item.NodeID == nodeID);
				// DeleteAllOnSubmit loads the matching rows and queues one delete per row. When
				// nothing matches, the save has nothing to send.
				db.VIM_PollingTasks.DeleteAllOnSubmit(dbResult);
				DALHelper.Save(db);
			}
		}

		/// <summary>
		/// Delete polling tasks for the given host ID.
		/// </summary>
		/// <param name="hostID"></param>
		public void DeletePollingTasksByHost(int hostID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				var dbResult = db.VIM_PollingTasks.Where(item => item.HostID == hostID);
				db.VIM_PollingTasks.DeleteAllOnSubmit(dbResult);
				DALHelper.Save(db);
			}
		}

		/// <summary>
		/// Delete polling tasks for the given vCenter ID.
		/// </summary>
		/// <param name="vcenterID"></param>
		public void DeletePollingTasksByVCenter(int vcenterID)
		{
			using (VirtualizationDataContext db = DALHelper.GetDataContext())
			{
				var dbResult = db.VIM_PollingTasks.Where(item => item.VCenterID == vcenterID);
				db.VIM_PollingTasks.DeleteAllOnSubmit(dbResult);
				DALHelper.Save(db);
			}
		}
		#endregion
	}
}
