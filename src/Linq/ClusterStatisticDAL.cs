/*
 * Stores one cluster statistics sample as a new VIM_ClusterStatistics_Detail row.
 * InsertClusterStatistic creates an empty row and fills it through MapProperties. It then queues
 * the insert on a data context that it opens and disposes itself, and saves. Each call adds a new
 * row and never updates an existing one.
 */
using System;
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using LinqDataStore = ValteMex.VIM.Data.Linq;

namespace ValteMex.VIM.Data.Linq
{
	/// <summary>Data Access Layer of VIM_ClusterStatistics_Detail transactions.</summary>
	public class ClusterStatisticDAL : IClusterStatisticDAL
	{
		#region MapProperties
		private static void MapProperties(VIM_ClusterStatistics_Detail dbObject, ClusterStatistic cStatistic)
		{
			dbObject.ClusterID = cStatistic.ClusterId;
			dbObject.DateTime = cStatistic.SampleTime;
			dbObject.PercentAvailability = cStatistic.Availability;
			
			// The load and memory percentage values are narrowed with float casts. The MHz and MB
			// values go through Convert.ToInt64, which rounds fractional values to the nearest
			// integer, with halves going to the even neighbour: 1500.5 becomes 1500 and 1501.5
			// becomes 1502.
			dbObject.MinCPULoad = (float) cStatistic.CpuLoad.Min;
			dbObject.MaxCPULoad = (float) cStatistic.CpuLoad.Max;
			dbObject.AvgCPULoad = (float) cStatistic.CpuLoad.Avg;
			
			dbObject.MinCPUUsageMHz = Convert.ToInt64(cStatistic.CpuUsageMHz.Min);
			dbObject.MaxCPUUsageMHz = Convert.ToInt64(cStatistic.CpuUsageMHz.Max);
			dbObject.AvgCPUUsageMHz = Convert.ToInt64(cStatistic.CpuUsageMHz.Avg);
			
			dbObject.MinMemoryUsage = (float) cStatistic.MemUsage.Min;
			dbObject.MaxMemoryUsage = (float) cStatistic.MemUsage.Max;
			dbObject.AvgMemoryUsage = (float) cStatistic.MemUsage.Avg;
			
			dbObject.MinMemoryUsageMB = Convert.ToInt64(cStatistic.MemUsageMB.Min);
			dbObject.MaxMemoryUsageMB = Convert.ToInt64(cStatistic.MemUsageMB.Max);
			dbObject.AvgMemoryUsageMB = Convert.ToInt64(cStatistic.MemUsageMB.Avg);
		}
		#endregion

		#region PublicFunctions
		/// <summary>Inserts new ClusterStatistic.</summary>
		/// <param name="cStatistic">The ClusterStatistic to insert.</param>
		public void InsertClusterStatistic(ClusterStatistic cStatistic)
		{
			using (var dataContext = DALHelper.GetDataContext())
			{
				var statistic = new VIM_ClusterStatistics_Detail();
				MapProperties(statistic, cStatistic);
				// InsertOnSubmit only queues the row, and nothing reaches the database until
				// DALHelper.Save submits the context.
				dataContext.VIM_ClusterStatistics_Details.InsertOnSubmit(statistic);
				DALHelper.Save(dataContext);
			}
		}
		#endregion
	}
}
