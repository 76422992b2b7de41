/*
 * Declares the cluster reads, writes and deletes, either for one cluster or for many at once.
 * ServiceLocator hands out its single shared implementation.
 */
using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.ClusterDAL"/>.</summary>
	public interface IClusterDAL
	{
		Cluster GetCluster(int id);
		IEnumerable<Cluster> GetClustersByDataCenter(int dataCenterId);
		IEnumerable<Cluster> GetClustersByDataCenters(IEnumerable<int> dataCenterIds);
		Cluster InsertCluster(Cluster cluster);
		void UpdateCluster(Cluster cluster);
		Cluster InsertUpdateCluster(Cluster cluster);
		IEnumerable<Cluster> InsertUpdateClusters(IEnumerable<Cluster> clusters);
		void DeleteCluster(int id);
		void DeleteClusterList(IEnumerable<int> ids);
	}
}
