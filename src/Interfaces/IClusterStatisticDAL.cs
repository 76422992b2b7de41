using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.ClusterStatisticDAL"/>.</summary>
	public interface IClusterStatisticDAL
	{
		void InsertClusterStatistic(ClusterStatistic cStatistic);
	}
}
