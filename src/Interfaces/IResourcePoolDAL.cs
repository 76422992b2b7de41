/*
 * Declares ResourcePool reads by id, and by a string MOID scoped to a VCenter or a host. Further
 * reads go by parent, VCenter, host, cluster or virtual machine. Writes and deletes come in single
 * and batch forms. The batch MOID lookups return dictionaries keyed by string, and the batch
 * insert-or-update returns a sequence.
 */
using System.Collections.Generic;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data
{
	/// <summary>The public operations of <see cref="Linq.ResourcePoolDAL"/>.</summary>
	public interface IResourcePoolDAL
	{
		ResourcePool GetResourcePool(int id);
		ResourcePool GetVCenterResourcePoolByMOID(int vCenterId, string moid);
		Dictionary<string, ResourcePool> GetVCenterResourcePoolsByMOIDs(int vCenterId, IEnumerable<string> moids);
		ResourcePool GetHostResourcePoolByMOID(int hostId, string moid);
		Dictionary<string, ResourcePool> GetHostResourcePoolsByMOIDs(int hostId, IEnumerable<string> moids);
		/// <summary>
		/// The parent id is nullable, so null is a legal argument here.
		/// </summary>
		IEnumerable<ResourcePool> GetResourcePoolsByParent(int? parentResourcePoolId);
		IEnumerable<ResourcePool> GetAllResourcePoolsByVCenter(int vCenterId);
		IEnumerable<ResourcePool> GetAllResourcePoolsByHost(int hostId);
		IEnumerable<ResourcePool> GetResourcePoolsByCluster(int clusterId);
		IEnumerable<ResourcePool> GetResourcePoolsByVirtualMachine(int virtualMachineId);
		ResourcePool InsertResourcePool(ResourcePool resourcePool);
		void UpdateResourcePool(ResourcePool resourcePool);
		ResourcePool InsertUpdateResourcePool(ResourcePool resourcePool);
		IEnumerable<ResourcePool> InsertUpdateResourcePools(IEnumerable<ResourcePool> resourcePools);
		void DeleteResourcePool(int id);
		void DeleteResourcePoolList(IEnumerable<int> ids);
	}
}
