using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using LinqDataStore = ValteMex.VIM.Data.Linq;

namespace ValteMex.VIM.Data.Linq
{
	/// <summary>Data Access Layer of VIM_ThresholdType transactions.</summary>
	public class ThresholdDAL : IThresholdDAL
	{
		/// <summary>
		/// Yields one row per threshold type, with each stored value overriding the type default
		/// column by column. A type with no VIM_Thresholds row gets its TypeID as ThresholdID and
		/// the default values. This query must end without a WHERE clause, because
		/// GetThresholdByType appends one.
		/// </summary>
		private const string THRESHOLDS_QUERY = @"
            SELECT
                ISNULL(ThresholdID,tt.TypeID) as ThresholdID,
                tt.TypeID as TypeID,
                ISNULL(t.Warning, tt.Warning) AS Warning,
                ISNULL(t.High, tt.High) AS High,
                ISNULL(t.Maximum, tt.Maximum) AS Maximum
            FROM VIM_ThresholdTypes tt
            LEFT JOIN VIM_Thresholds t ON tt.TypeID = t.TypeID";

		private static void MapProperties(VIM_Threshold dbObject, Threshold threshold)
		{
			dbObject.ThresholdID = threshold.ThresholdId;
			dbObject.TypeID = threshold.TypeID;
			dbObject.Warning = threshold.Warning;
			dbObject.High = threshold.High;
			dbObject.Maximum = threshold.Maximum;
		}

		private static void MapProperties(Threshold threshold, VIM_Threshold dbObject)
		{
			threshold.ThresholdId = dbObject.ThresholdID;
			threshold.TypeID = dbObject.TypeID;
			threshold.Warning = (float)dbObject.Warning;
			threshold.High = (float)dbObject.High;
			threshold.Maximum = (float)dbObject.Maximum;
		}

		private Threshold CreateModel(VIM_Threshold dbObject)
		{
			Threshold result = new Threshold();
			MapProperties(result, dbObject);
			return result;
		}

		/// <summary>
		/// Gets threshold by typeId.
		/// </summary>
		/// <param name="typeID">Id.</param>
		/// <returns>Threshold.</returns>
		public Threshold GetThresholdByType(int typeID)
		{
			// ExecuteQuery turns {0} into a query parameter instead of pasting typeID into the
			// text.
			string query = ThresholdDAL.THRESHOLDS_QUERY + " WHERE tt.[TypeID] = {0}";
			using (var dataContext = DALHelper.GetDataContext())
			{
				// If a type has several VIM_Thresholds rows, only the first row returned is used.
				var threshold = dataContext.ExecuteQuery<VIM_Threshold>(query, typeID).FirstOrDefault();
				if (threshold == null)
				{
					return null;
				}
				return CreateModel(threshold);
			}
		}

		/// <summary>Gets all Thresholds.</summary>
		/// <returns>A list if Threshold instances.</returns>
		public List<Threshold> GetThresholds()
		{
			IEnumerable<VIM_Threshold> thresholds = null;
			List<Threshold> thresholdItems = new List<Threshold>();
			using (var dataContext = DALHelper.GetDataContext())
			{
				// ExecuteQuery reads lazily, so the loop must run inside the using block, before
				// the context is disposed.
				thresholds = dataContext.ExecuteQuery<VIM_Threshold>(ThresholdDAL.THRESHOLDS_QUERY);
				foreach (var item in thresholds)
				{
					thresholdItems.Add(CreateModel(item));
				}
				return thresholdItems;
			}
		}

		/// <summary>Updates an existing or inserts a new Threshold.</summary>
		/// <param name="entity">The Threshold to save.</param>
		/// <returns>A new/updated Threshold.</returns>
		public Threshold UpdateThreshold(Threshold entity)
		{
			if (entity == null)
			{
				throw new System.ArgumentNullException("Threshold");
			}

			using (var dataContext = DALHelper.GetDataContext())
			{
				// A threshold read from type defaults carries its TypeID as ThresholdId. The lookup
				// also matches TypeID, so another type's row with that ID is not taken, and the
				// threshold is inserted as a new row.
				var threshold = dataContext.VIM_Thresholds.FirstOrDefault(t => t.ThresholdID == entity.ThresholdId && t.TypeID == entity.TypeID);

                if (threshold == null)
                {
                    threshold = new VIM_Threshold();
                    MapProperties(threshold, entity);
                    dataContext.VIM_Thresholds.InsertOnSubmit(threshold);
                }
                else
                {
                    MapProperties(threshold, entity);
                }

				// Null means the save failed.
				if (!DALHelper.Save(dataContext))
				{
					return null;
				}

				return CreateModel(threshold);
			}
		}
	}
}
