/*
 * Stores polling task type definitions: an ID, a name, a description and three durations. Models
 * hold the durations as TimeSpan values, while rows hold whole seconds. Writes go through the
 * model-to-row MapProperties and reads through CreateModel, which converts in the other direction.
 * Each public method opens its own data context, looks the row up by ID where needed, and saves
 * once. A lookup that misses returns null or does nothing rather than throwing.
 */
using System;
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using LinqDataStore = ValteMex.VIM.Data.Linq;

namespace ValteMex.VIM.Data.Linq
{
	/// <summary>
	/// Data Access Layer of VIM_PollingTaskType transactions.
	/// </summary>
	public class PollingTaskTypeDAL : IPollingTaskTypeDAL
	{
		/// <summary>
		/// The caller's ID is copied onto the row, so inserts use the supplied ID.
		/// </summary>
		private static void MapProperties(VIM_PollingTaskType dbObject, PollingTaskType pollingTaskType)
		{
			dbObject.PollingTaskTypeID = pollingTaskType.ID;
			dbObject.Name = pollingTaskType.Name;
			dbObject.Description = pollingTaskType.Description;
			// The int cast drops fractional seconds, so a 90.7 second interval is stored as 90.
			dbObject.PollingInterval = (int)pollingTaskType.PollingInterval.TotalSeconds;
			dbObject.JobTimeout = (int)pollingTaskType.JobTimeout.TotalSeconds;
			dbObject.APITimeout = (int)pollingTaskType.APITimeout.TotalSeconds;
		}

		private static void MapProperties(PollingTaskType pollingTaskType, VIM_PollingTaskType dbObject)
		{
			pollingTaskType.ID = dbObject.PollingTaskTypeID;
			pollingTaskType.Name = dbObject.Name;
			pollingTaskType.Description = dbObject.Description;
			pollingTaskType.PollingInterval = TimeSpan.FromSeconds(dbObject.PollingInterval);
			pollingTaskType.JobTimeout = TimeSpan.FromSeconds(dbObject.JobTimeout);
			pollingTaskType.APITimeout = TimeSpan.FromSeconds(dbObject.APITimeout);
		}

		private static PollingTaskType CreateModel(VIM_PollingTaskType dbObject)
		{
			PollingTaskType result = new PollingTaskType();
			MapProperties(result, dbObject);
			return result;
		}

		/// <summary>
		/// Gets the PollingTaskType by ID.
		/// </summary>
		/// <param name="pollingTaskTypeID">The PollingTaskType ID.</param>
		/// <returns>Instance of the PollingTaskType</returns>
		public PollingTaskType GetPollingTaskType(int pollingTaskTypeID)
		{
			using (var dataContext = DALHelper.GetDataContext())
			{
				var pollingTaskType = dataContext.VIM_PollingTaskTypes.FirstOrDefault(j => j.PollingTaskTypeID == pollingTaskTypeID);
				if (pollingTaskType == null)
				{
					return null;
				}
				return CreateModel(pollingTaskType);
			}
		}

		/// <summary>
		/// Inserts new pollingTaskType.
		/// </summary>
		/// <param name="pollingTaskType">The PollingTaskType to insert.</param>
		/// <returns>Inserted PollingTaskType.</returns>
		public PollingTaskType InsertPollingTaskType(PollingTaskType pollingTaskType)
		{
			using (var dataContext = DALHelper.GetDataContext())
			{
				var pollingTaskTypeToInsert = new VIM_PollingTaskType();
				MapProperties(pollingTaskTypeToInsert, pollingTaskType);
				dataContext.VIM_PollingTaskTypes.InsertOnSubmit(pollingTaskTypeToInsert);
				// On success the returned model is built from the saved row, so its durations
				// already show the whole-second truncation.
				if (DALHelper.Save(dataContext))
				{
					return CreateModel(pollingTaskTypeToInsert);
				}
				return null;
			}
		}

		/// <summary>
		/// Updates existing pollingTaskType.
		/// </summary>
		/// <param name="pollingTaskType">The PollingTaskType to update.</param>
		public void UpdatePollingTaskType(PollingTaskType pollingTaskType)
		{
			using (var dataContext = DALHelper.GetDataContext())
			{
				var pollingTaskDb = dataContext.VIM_PollingTaskTypes.FirstOrDefault(sj => sj.PollingTaskTypeID == pollingTaskType.ID);
				
				if (pollingTaskDb == null)
				{
					// An unknown ID is ignored without an insert, unlike
					// InsertUpdatePollingTaskType, which would create the row.
					return;
				}

				MapProperties(pollingTaskDb, pollingTaskType);
				DALHelper.Save(dataContext);
			}
		}

		/// <summary>
		/// Inserts or updates PollingTaskType
		/// </summary>
		/// <param name="pollingTaskType">New or updated pollingTaskType</param>
		public PollingTaskType InsertUpdatePollingTaskType(PollingTaskType pollingTaskType)
		{
			using (var dataContext = DALHelper.GetDataContext())
			{
				// This is an upsert keyed on the model's ID. A missing row is created with that
				// ID, and an existing row has every mapped field overwritten.
				var pollingTaskTypeDB = dataContext.VIM_PollingTaskTypes.FirstOrDefault(sj => sj.PollingTaskTypeID == pollingTaskType.ID);

				if (pollingTaskTypeDB == null)
				{
					pollingTaskTypeDB = new VIM_PollingTaskType();
					MapProperties(pollingTaskTypeDB, pollingTaskType);
					dataContext.VIM_PollingTaskTypes.InsertOnSubmit(pollingTaskTypeDB);
				}
				else
				{
					MapProperties(pollingTaskTypeDB, pollingTaskType);
				}

				// Null means the save failed, as in InsertPollingTaskType.
				if (!DALHelper.Save(dataContext))
				{
					return null;
				}

				return CreateModel(pollingTaskTypeDB);
			}
		}

		/// <summary>
		/// Deletes an existing PollingTaskType.
		/// </summary>
		/// <param name="pollingTaskTypeID">The ID of the PollingTaskType to delete.</param>
		public void DeletePollingTaskType(int pollingTaskTypeID)
		{
			using (var dataContext = DALHelper.GetDataContext())
			{
				var pollingTaskType = dataContext.VIM_PollingTaskTypes.FirstOrDefault(sj => sj.PollingTaskTypeID == pollingTaskTypeID);

				if (pollingTaskType != null)
				{
					// Deleting an ID that does not exist is a no-op and does not call Save.
					dataContext.VIM_PollingTaskTypes.DeleteOnSubmit(pollingTaskType);
					DALHelper.Save(dataContext);
				}
			}
		}
	}
}
