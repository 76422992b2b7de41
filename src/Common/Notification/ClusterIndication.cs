/*
 * Builds cluster indications. The first two constructors read the ID from the cluster, so passing
 * a null cluster throws there. Only the constructor that takes an original cluster lets a change
 * report include its differing values.
 */
using ValteMex.Orion.Core.Common.Indications;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Common.Notification
{
	public class ClusterIndication : VimIndication<Cluster>
	{
		public ClusterIndication(IndicationType indicationType, Cluster cluster)
			: base(indicationType, cluster, null, cluster.ID)
		{
		}

		public ClusterIndication(IndicationType indicationType, Cluster cluster, Cluster originalCluster)
			: base(indicationType, cluster, originalCluster, cluster.ID)
		{
		}

		/// <summary>For an entity whose row is gone: only its ID is known.</summary>
		public ClusterIndication(IndicationType indicationType, int id)
			: base(indicationType, null, null, id)
		{
		}
	}
}
