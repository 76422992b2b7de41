using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Sql.HostStatisticBulkDAL"/>.</summary>
	public interface IHostStatisticBulkDAL
	{
		void BulkInsertHostStatistic(IEnumerable<HostStatistic> items);
	}
}
