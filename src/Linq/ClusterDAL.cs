/*
 * Stores cluster models in the VIM_Clusters table through a data context opened per call, and
 * converts between the Cluster model and the VIM_Cluster row with two MapProperties overloads.
 * Reads map rows into new models. Writes map a model onto a row, save through DALHelper.Save, and
 * only after a successful save report a ClusterIndication: Created, Updated with the prior state,
 * or Deleted by id. Any exception raised while reporting is logged and swallowed, so the saved
 * change stands and the caller sees no error. Updates take a snapshot of the row before
 * overwriting it, so the indication carries both the old and the new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ValteMex.Logging;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;
using ValteMex.VIM.Common.Notification;

namespace ValteMex.VIM.Data.Linq
{
	public class ClusterDAL : IClusterDAL
	{
		/// <summary>
		/// A shared static logger, used here only when reporting an indication fails.
		/// </summary>
		private static readonly Log _log = new Log();

		/// <summary>
		/// Copies the model onto the row. It never sets ClusterID, so an update keeps the row's
		/// identity and an insert leaves the identity to the store. Of each performance statistic,
		/// only the average is kept.
		/// </summary>
		private static void MapProperties(VIM_Cluster dbObject, Cluster cluster)
		{
			dbObject.ManagedObjectID = cluster.ManagedObjectID;
			dbObject.DataCenterID = cluster.DataCenterID;
			dbObject.Name = cluster.Name;
			dbObject.TotalMemory = cluster.TotalMemory;
			dbObject.TotalCpu = cluster.TotalCPU;
			dbObject.CpuCoreCount = cluster.CpuCoreCount;
			dbObject.CpuThreadCount = cluster.CpuThreadCount;
			dbObject.EffectiveCpu = cluster.EffectiveCpu;
			dbObject.EffectiveMemory = cluster.EffectiveMemory;
			dbObject.DrsBehaviour = cluster.DrsBehaviour;
			dbObject.DrsStatus = cluster.DrsStatus;
			dbObject.DrsVmotionRate = cluster.DrsVmotionRate;
			dbObject.HaAdmissionControlStatus = cluster.HaAdmissionControlStatus;
			dbObject.HaStatus = cluster.HaStatus;
			dbObject.HaFailoverLevel = cluster.HaFailoverLevel;
			dbObject.ConfigStatus = cluster.ConfigStatus;
			dbObject.OverallStatus = cluster.OverallStatus;
			// The enum is stored as its integer value; the reverse overload turns it back with
			// VimManagedStatusHelper.ParseDatabaseValue.
			dbObject.ManagedStatus = (int) cluster.ManagedStatus;
			dbObject.CPULoad = (float) cluster.CpuLoad.Avg;
			// For a fractional average, Convert.ToInt64 rounds to the nearest value with ties to
			// even, so 1500.5 becomes 1500 and 1501.5 becomes 1502, rather than dropping the
			// fraction.
			dbObject.CPUUsageMHz = Convert.ToInt64(cluster.CpuUsageMHz.Avg);
			dbObject.MemoryUsage = (float) cluster.MemUsage.Avg;
			dbObject.MemoryUsageMB = Convert.ToInt64(cluster.MemUsageMB.Avg);
		    dbObject.TriggeredAlarmDescription = cluster.TriggeredAlarmDescription;
		}

		/// <summary>
		/// Copies the row onto the model, including the ID. It writes only Avg into the statistic
		/// objects the model already holds, so a model built this way carries averages and nothing
		/// else of those statistics.
		/// </summary>
		private static void MapProperties(Cluster cluster, VIM_Cluster dbObject)
		{
			cluster.ID = dbObject.ClusterID;
			cluster.ManagedObjectID = dbObject.ManagedObjectID;
			cluster.DataCenterID = dbObject.DataCenterID;
			cluster.Name = dbObject.Name;
			cluster.TotalMemory = dbObject.TotalMemory;
			cluster.TotalCPU = dbObject.TotalCpu;
			cluster.CpuCoreCount = dbObject.CpuCoreCount;
			cluster.CpuThreadCount = dbObject.CpuThreadCount;
			cluster.EffectiveCpu = dbObject.EffectiveCpu;
			cluster.EffectiveMemory = dbObject.EffectiveMemory;
			cluster.DrsBehaviour = dbObject.DrsBehaviour;
			cluster.DrsStatus = dbObject.DrsStatus;
			cluster.DrsVmotionRate = dbObject.DrsVmotionRate;
			cluster.HaAdmissionControlStatus = dbObject.HaAdmissionControlStatus;
			cluster.HaStatus = dbObject.HaStatus;
			cluster.HaFailoverLevel = dbObject.HaFailoverLevel;
			cluster.ConfigStatus = dbObject.ConfigStatus;
			cluster.OverallStatus = dbObject.OverallStatus;
			cluster.ManagedStatus = VimManagedStatusHelper.ParseDatabaseValue(dbObject.ManagedStatus);
			cluster.CpuLoad.Avg = dbObject.CPULoad;
			cluster.CpuUsageMHz.Avg = dbObject.CPUUsageMHz;
			cluster.MemUsage.Avg = dbObject.MemoryUsage;
			cluster.MemUsageMB.Avg = dbObject.MemoryUsageMB;
            cluster.TriggeredAlarmDescription = dbObject.TriggeredAlarmDescription;
		}

		private static Cluster CreateModel(VIM_Cluster dbObject)
		{
			var c = new Cluster();
			MapProperties(c, dbObject);
			return c;
		}

		/// <summary>
		/// When a source model is given, its full statistic objects replace the averages-only ones
		/// read back from the row.
		/// </summary>
		private static Cluster CreateModel(VIM_Cluster dbObject, Cluster cluster)
		{
			var c = CreateModel(dbObject);
			if (cluster != null)
			{
				RestoreExtraProperties(cluster, c);
			}
			return c;
		}

		public Cluster GetCluster(int id)
		{
			using (var dc = DALHelper.GetDataContext())
			{
				// FirstOrDefault yields null when no row has this ID, and the method then returns
				// null instead of throwing.
				var cluster = (from record in dc.VIM_Clusters where record.ClusterID == id select record).FirstOrDefault();
				return cluster != null ? CreateModel(cluster) : null;
			}
		}

		public IEnumerable<Cluster> GetClustersByDataCenter(int dataCenterId)
		{
			using (var dc = DALHelper.GetDataContext())
			{
				// The first ToList runs the query while the context is still open. The second
				// ToList builds the models right away, so the result does not depend on the
				// context after it is disposed.
				return (from record in dc.VIM_Clusters where record.DataCenterID == dataCenterId select record).ToList().Select(item => CreateModel(item)).ToList();
			}
		}

		public IEnumerable<Cluster> GetClustersByDataCenters(IEnumerable<int> dataCenterIds)
		{
			using (var dc = DALHelper.GetDataContext())
			{
				return (from record in dc.VIM_Clusters where dataCenterIds.Contains(record.DataCenterID) select record).ToList().Select(item => CreateModel(item)).ToList();
			}
		}

        /// <summary>
        /// Returns null when the save fails. The model is built after the save, so it reflects the
        /// row as stored and not the caller's input object.
        /// </summary>
        public Cluster InsertCluster(Cluster cluster)
        {
            using (var dc = DALHelper.GetDataContext())
                {
                    var dbcluster = new VIM_Cluster();
                    MapProperties(dbcluster, cluster);
                    dc.VIM_Clusters.InsertOnSubmit(dbcluster);
                    if (DALHelper.Save(dc))
                    {
                        var clusterModel = CreateModel(dbcluster);
                        try
                        {
                            var indication = new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Created, clusterModel);
                            indication.ReportIndication();
                        }
                        catch (Exception ex)
                        {
                            _log.Error("Unable to report indication.", ex);
                        }
                        return clusterModel;
                    }
                }
            return null;
        }

		/// <summary>
		/// Does nothing when no row matches cluster.ID. The snapshot is taken before MapProperties
		/// because the mapping overwrites the tracked row.
		/// </summary>
		public void UpdateCluster(Cluster cluster)
		{
			using (var dc = DALHelper.GetDataContext())
			{
				var dbCluster = dc.VIM_Clusters.FirstOrDefault(c => c.ClusterID == cluster.ID);

				if (dbCluster == null) return;

				var originalCluster = CreateModel(dbCluster);

				MapProperties(dbCluster, cluster);
				if (DALHelper.Save(dc))
				{
					try
					{
						var indication = new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Updated,  CreateModel(dbCluster), originalCluster);
						indication.ReportIndication();
					}
					catch (Exception ex)
					{
						_log.Error("Unable to report indication.", ex);
					}
				}
			}
		}

		/// <summary>
		/// Updates the row whose ID matches, or inserts a new one if none does. A null snapshot
		/// later marks the insert case. The result is built even when the save fails, so a returned
		/// model is no proof that the row was stored.
		/// </summary>
		public Cluster InsertUpdateCluster(Cluster cluster)
		{
		    using (var dc = DALHelper.GetDataContext())
		    {
		        var dbCluster = dc.VIM_Clusters.FirstOrDefault(c => c.ClusterID == cluster.ID);
		        Cluster originalModel = null;
		        if (dbCluster == null)
		        {
		            dbCluster = new VIM_Cluster();
		            MapProperties(dbCluster, cluster);
		            dc.VIM_Clusters.InsertOnSubmit(dbCluster);
		        }
		        else
		        {
		            originalModel = CreateModel(dbCluster);
		            MapProperties(dbCluster, cluster);
		        }

		        if (DALHelper.Save(dc))
		        {
		            try
		            {
		                var indication = originalModel == null
		                    ? new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Created, CreateModel(dbCluster))
		                    : new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Updated, CreateModel(dbCluster), originalModel);
		                indication.ReportIndication();
		            }
		            catch (Exception ex)
		            {
		                _log.Error("Unable to report indication.", ex);
		            }
		        }

		        var result = CreateModel(dbCluster);

		        // Gives the caller's full statistic objects back to the result, because the row
		        // holds only their averages.
		        RestoreExtraProperties(cluster, result);

		        return result;
		    }
		}

	    /// <summary>
	    /// Does the same as InsertUpdateCluster for many clusters with a single lookup query and a
	    /// single save. The clusters sequence is enumerated several times, so it must yield the
	    /// same items each time. Two inputs with the same existing ID both map onto one row and
	    /// produce two Updated indications.
	    /// </summary>
	    public IEnumerable<Cluster> InsertUpdateClusters(IEnumerable<Cluster> clusters)
	    {
	        // Each tuple pairs a row with its snapshot from before the update; a null Item2 marks
	        // a row queued for insert.
	        List<Tuple<VIM_Cluster, Cluster>> realClusters = new List<Tuple<VIM_Cluster, Cluster>>();

	        using (var dc = DALHelper.GetDataContext())
	        {
	            var ids = clusters.Select(c => c.ID);
	            var matchedClusters = dc.VIM_Clusters.Where(c => ids.Contains(c.ClusterID)).ToList();

	            foreach (Cluster cluster in clusters)
	            {
	                VIM_Cluster dbCluster = matchedClusters.FirstOrDefault(c => c.ClusterID == cluster.ID);
	                Cluster originalModel;
	                if (dbCluster == null)
	                {
	                    dbCluster = new VIM_Cluster();
	                    MapProperties(dbCluster, cluster);
	                    dc.VIM_Clusters.InsertOnSubmit(dbCluster);
	                    originalModel = null;
	                }
	                else
	                {
	                    originalModel = CreateModel(dbCluster);
	                    MapProperties(dbCluster, cluster);
	                }
	                realClusters.Add(new Tuple<VIM_Cluster, Cluster>(dbCluster, originalModel));
	            }

	            // One save covers every insert and update. If it fails, no indication is sent for
	            // any of them.
	            if (DALHelper.Save(dc))
	            {
	                foreach (var tuple in realClusters)
	                {
	                    try
	                    {
	                        var indication = tuple.Item2 == null
	                            ? new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Created, CreateModel(tuple.Item1))
	                            : new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Updated, CreateModel(tuple.Item1), tuple.Item2);
	                        indication.ReportIndication();
	                    }
	                    catch (Exception ex)
	                    {
	                        _log.Error("Unable to report indication.", ex);
	                    }
	                }
	            }

	            // The projection is deferred, so it runs after the context is disposed and again
	            // each time the result is enumerated. Each row is matched back to the first input
	            // with the same ManagedObjectID to restore its statistics. Inputs that share a
	            // ManagedObjectID all receive the first one's statistics.
	            return realClusters.Select(o => CreateModel(o.Item1, clusters.FirstOrDefault(c => c.ManagedObjectID == o.Item1.ManagedObjectID)));
	        }
	    }

	    /// <summary>
	    /// Returns silently when no row has this ID. The Deleted indication carries only the id,
	    /// because the row is gone after the save.
	    /// </summary>
	    public void DeleteCluster(int id)
		{
			using (var dc = DALHelper.GetDataContext())
			{
				var cluster = dc.VIM_Clusters.FirstOrDefault(c => c.ClusterID == id);
				if (cluster == null)
					return;

				dc.VIM_Clusters.DeleteOnSubmit(cluster);
				if (DALHelper.Save(dc))
				{
					try
					{
                        var indication = new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Deleted, id);
						indication.ReportIndication(false);
					}
					catch (Exception ex)
					{
						_log.Error("Unable to report indication.", ex);
					}
				}
			}
		}

		public void DeleteClusterList(IEnumerable<int> ids)
		{
			using (var dc = DALHelper.GetDataContext())
			{
				// The query is not run here; DeleteAllOnSubmit enumerates it, and the store
				// filters the rows against the ids.
				var clusters = from item in dc.VIM_Clusters where ids.Contains(item.ClusterID) select item;
				dc.VIM_Clusters.DeleteAllOnSubmit(clusters);

				if (DALHelper.Save(dc))
				{
					// A Deleted indication is reported for every requested id, including ids that
					// matched no row.
					foreach (var id in ids)
					{
						try
						{
							var indication = new ClusterIndication(Orion.Core.Common.Indications.IndicationType.Deleted, id);
							indication.ReportIndication(false);
						}
						catch (Exception ex)
						{
							_log.Error("Unable to report indication.", ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Assigns the statistic objects by reference, so newCluster shares them with
		/// originalCluster and a change through one shows through the other.
		/// </summary>
		private static void RestoreExtraProperties(Cluster originalCluster, Cluster newCluster)
		{
			newCluster.CpuLoad = originalCluster.CpuLoad;
			newCluster.CpuUsageMHz = originalCluster.CpuUsageMHz;
			newCluster.MemUsage = originalCluster.MemUsage;
			newCluster.MemUsageMB = originalCluster.MemUsageMB;
		}
	}
}
