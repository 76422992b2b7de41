/*
 * Declares data center operations, reached through ServiceLocator. In the example,
 * InsertDataCenter returns the stored object, and its ID then serves as a host's DataCenterID.
 */
using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.DataCenterDAL"/>.</summary>
	public interface IDataCenterDAL
	{
		DataCenter GetDataCenter(int id);
		/// <summary>
		/// Lookups by managed object ID also take the vCenter's ID.
		/// </summary>
		DataCenter GetDataCenterByMOID(int vCenterId, string moid);
		Dictionary<string, DataCenter> GetDataCentersByMOIDs(int vCenterId, IEnumerable<string> moids);
		IEnumerable<DataCenter> GetAllDataCentersByVCenter(int vCenterId);
		DataCenter InsertDataCenter(DataCenter dataCenter);
		void UpdateDataCenter(DataCenter dataCenter);
		DataCenter InsertUpdateDataCenter(DataCenter dataCenter);
		IEnumerable<DataCenter> InsertUpdateDataCenters(IEnumerable<DataCenter> dataCenters);
		void DeleteDataCenter(int id);
		void DeleteDataCenterList(IEnumerable<int> ids);
	}
}
