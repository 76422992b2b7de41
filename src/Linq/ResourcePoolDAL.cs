/*
 * Stores and loads resource pool records through a LINQ to SQL data context, converting between
 * the VIM_ResourcePool row entity and the ResourcePool model. Each public method opens its own
 * context from DALHelper, reads or stages changes, and disposes the context before returning, so
 * query results are turned into lists or models inside the using block. The two MapProperties
 * overloads copy fields in each direction, and CreateModel wraps the row-to-model one. Writes go
 * through DALHelper.Save. Lookups filter by row ID, by managed object ID within a vCenter or host,
 * or by parent pool, cluster or virtual machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValteMex.VIM.Common;
using ValteMex.VIM.Common.Models;

namespace ValteMex.VIM.Data.Linq
{
	public class ResourcePoolDAL : IResourcePoolDAL
	{
		/// <summary>
		/// Copies the model onto a row entity; the argument order picks the direction.
		/// ResourcePoolID is never assigned here, so an update keeps the existing row's key and an
		/// insert leaves the key to the database.
		/// </summary>
		private static void MapProperties(VIM_ResourcePool dbObject, ResourcePool resourcePool)
		{
			dbObject.ManagedObjectID = resourcePool.ManagedObjectID;
			dbObject.Name = resourcePool.Name;
			dbObject.CpuMaxUsage = resourcePool.CpuMaxUsage;
			dbObject.CpuOverallUsage = resourcePool.CpuOverallUsage;
			dbObject.CpuReservationUsed = resourcePool.CpuReservationUsed;
			dbObject.CpuReservationUsedForVM = resourcePool.CpuReservationUsedForVM;
			dbObject.MemMaxUsage = resourcePool.MemMaxUsage;
			dbObject.MemOverallUsage = resourcePool.MemOverallUsage;
			dbObject.MemReservationUsed = resourcePool.MemReservationUsed;
			dbObject.MemReservationUsedForVM = resourcePool.MemReservationUsedForVM;
			// The time passes through DALHelper.CheckSqlDateTime before it is stored, unlike the
			// other fields, which are copied as they are.
			dbObject.LastModifiedTime = DALHelper.CheckSqlDateTime(resourcePool.LastModifiedTime);
			dbObject.CpuExpandable = resourcePool.CpuExpandable;
			dbObject.CpuLimit = resourcePool.CpuLimit;
			dbObject.CpuReservation = resourcePool.CpuReservation;
			dbObject.CpuShareLevel = resourcePool.CpuShareLevel;
			dbObject.CpuShareCount = resourcePool.CpuShareCount;
			dbObject.MemExpandable = resourcePool.MemExpandable;
			dbObject.MemLimit = resourcePool.MemLimit;
			dbObject.MemReservation = resourcePool.MemReservation;
			dbObject.MemShareLevel = resourcePool.MemShareLevel;
			dbObject.MemShareCount = resourcePool.MemShareCount;
			dbObject.ConfigStatus = resourcePool.ConfigStatus;
			dbObject.OverallStatus = resourcePool.OverallStatus;
			// The enum is stored as its integer value; the reverse overload turns it back through
			// VimManagedStatusHelper.ParseDatabaseValue.
			dbObject.ManagedStatus = (int)resourcePool.ManagedStatus;
			dbObject.ClusterID = resourcePool.ClusterId;
			dbObject.VCenterID = resourcePool.VCenterId;
			dbObject.HostID = resourcePool.HostId;
			dbObject.ParentResourcePoolID = resourcePool.ParentResourcePoolID;
		}

		/// <summary>
		/// Copies a row entity onto the model, including the row's ResourcePoolID as the model ID.
		/// </summary>
		private static void MapProperties(ResourcePool resourcePool, VIM_ResourcePool dbObject)
		{
			resourcePool.ID = dbObject.ResourcePoolID;
			resourcePool.ManagedObjectID = dbObject.ManagedObjectID;
			resourcePool.Name = dbObject.Name;
			resourcePool.CpuMaxUsage = dbObject.CpuMaxUsage;
			resourcePool.CpuOverallUsage = dbObject.CpuOverallUsage;
			resourcePool.CpuReservationUsed = dbObject.CpuReservationUsed;
			resourcePool.CpuReservationUsedForVM = dbObject.CpuReservationUsedForVM;
			resourcePool.MemMaxUsage = dbObject.MemMaxUsage;
			resourcePool.MemOverallUsage = dbObject.MemOverallUsage;
			resourcePool.MemReservationUsed = dbObject.MemReservationUsed;
			resourcePool.MemReservationUsedForVM = dbObject.MemReservationUsedForVM;
			resourcePool.LastModifiedTime = dbObject.LastModifiedTime;
			resourcePool.CpuExpandable = dbObject.CpuExpandable;
			resourcePool.CpuLimit = dbObject.CpuLimit;
			resourcePool.CpuReservation = dbObject.CpuReservation;
			resourcePool.CpuShareLevel = dbObject.CpuShareLevel;
			resourcePool.CpuShareCount = dbObject.CpuShareCount;
			resourcePool.MemExpandable = dbObject.MemExpandable;
			resourcePool.MemLimit = dbObject.MemLimit;
			resourcePool.MemReservation = dbObject.MemReservation;
			resourcePool.MemShareLevel = dbObject.MemShareLevel;
			resourcePool.MemShareCount = dbObject.MemShareCount;
			resourcePool.ConfigStatus = dbObject.ConfigStatus;
			resourcePool.OverallStatus = dbObject.OverallStatus;
            resourcePool.ManagedStatus = VimManagedStatusHelper.ParseDatabaseValue(dbObject.ManagedStatus);
			resourcePool.ClusterId = dbObject.ClusterID;
			resourcePool.VCenterId = dbObject.VCenterID;
			resourcePool.HostId = dbObject.HostID;
			resourcePool.ParentResourcePoolID = dbObject.ParentResourcePoolID;
		}

		private static ResourcePool CreateModel(VIM_ResourcePool dbObject)
		{
			var item = new ResourcePool();
			MapProperties(item, dbObject);
			return item;
		}

		public ResourcePool GetResourcePool(int id)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				var item = dbContext.VIM_ResourcePools.FirstOrDefault(record => record.ResourcePoolID == id);
				if (item == null)
					return null;

                return CreateModel(item);
			}
		}

		public ResourcePool GetVCenterResourcePoolByMOID(int vCenterId, string moid)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// Managed object IDs are matched only within one vCenter, so the same MOID under
				// another vCenter is not returned.
				var item = dbContext.VIM_ResourcePools.FirstOrDefault((rp) => rp.ManagedObjectID == moid && rp.VCenterID == vCenterId);
				if (item == null)
					return null;

                return CreateModel(item);
			}
		}

		public Dictionary<string, ResourcePool> GetVCenterResourcePoolsByMOIDs(int vCenterId, IEnumerable<string> moids)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// The local moids collection is sent as an SQL IN list, so an empty collection
				// gives an empty dictionary. ToDictionary throws if two matching rows share a
				// ManagedObjectID.
				return dbContext.VIM_ResourcePools.Where((rp) => moids.Contains(rp.ManagedObjectID) && rp.VCenterID == vCenterId).ToDictionary((o) => o.ManagedObjectID, (o) => CreateModel(o));
			}
		}

		public ResourcePool GetHostResourcePoolByMOID(int hostId, string moid)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				var item = dbContext.VIM_ResourcePools.FirstOrDefault((rp) => rp.ManagedObjectID == moid && rp.HostID == hostId);
				if (item == null)
					return null;

				return CreateModel(item);
			}
		}

		public Dictionary<string, ResourcePool> GetHostResourcePoolsByMOIDs(int hostId, IEnumerable<string> moids)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// Same as the vCenter version but scoped by HostID; duplicate MOIDs for one host
				// make ToDictionary throw.
				return dbContext.VIM_ResourcePools.Where((rp) => moids.Contains(rp.ManagedObjectID) && rp.HostID == hostId).ToDictionary((o) => o.ManagedObjectID, (o) => CreateModel(o));
			}
		}

		public IEnumerable<ResourcePool> GetResourcePoolsByParent(int? parentResourcePoolId)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// A null parent is handled in its own branch because the literal null comparison
				// becomes IS NULL in SQL. With a parent of 5, only rows whose ParentResourcePoolID
				// is 5 are returned; with null, only top-level pools are returned.
				if (parentResourcePoolId.HasValue)
				{
					// ToList runs the query while the context is still open; a lazy query returned
					// from here would run against a disposed context.
					return dbContext.VIM_ResourcePools.Where(record => record.ParentResourcePoolID == parentResourcePoolId.Value).Select(item => CreateModel(item)).ToList();
				}
				else
				{
					return dbContext.VIM_ResourcePools.Where(record => record.ParentResourcePoolID == null).Select(item => CreateModel(item)).ToList();
				}
			}
		}

        public IEnumerable<ResourcePool> GetAllResourcePoolsByVCenter(int vCenterId)
        {
            using (var dbContext = DALHelper.GetDataContext())
            {
                return dbContext.VIM_ResourcePools.Where(record => record.VCenterID == vCenterId).Select(item => CreateModel(item)).ToList();
            }
        }

        public IEnumerable<ResourcePool> GetAllResourcePoolsByHost(int hostId)
        {
            using (var dbContext = DALHelper.GetDataContext())
            {
                return dbContext.VIM_ResourcePools.Where(record => record.HostID == hostId).Select(item => CreateModel(item)).ToList();
            }
        }

		public IEnumerable<ResourcePool> GetResourcePoolsByCluster(int clusterId)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				return dbContext.VIM_ResourcePools.Where(record => record.ClusterID == clusterId).Select(item => CreateModel(item)).ToList();
			}
		}

		public IEnumerable<ResourcePool> GetResourcePoolsByVirtualMachine(int virtualMachineId)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// The two from clauses with a where clause work as an inner join. They return the
				// pools whose ID equals the ResourcePoolID of the given virtual machine.
				var list = from rp in dbContext.VIM_ResourcePools
						   from vm in dbContext.VIM_VirtualMachines
						   where rp.ResourcePoolID == vm.ResourcePoolID && vm.VirtualMachineID == virtualMachineId
						   select rp;

				// ToList runs the SQL inside the using block; the following Select only converts
				// entities already in memory, so running it later is fine.
				return list.ToList().Select(item => CreateModel(item));
			}
		}

		public ResourcePool InsertResourcePool(ResourcePool resourcePool)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				var item = new VIM_ResourcePool();

				MapProperties(item, resourcePool);
				// InsertOnSubmit only stages the row; nothing reaches the database until
				// DALHelper.Save submits the context.
				dbContext.VIM_ResourcePools.InsertOnSubmit(item);

				// Null means the save failed.
				if (!DALHelper.Save(dbContext))
				{
					return null;
				}

				// The model is built from the entity after the save rather than from the input, so
				// it reflects whatever the save wrote back into the entity.
				return CreateModel(item);
			}
		}

		public void UpdateResourcePool(ResourcePool resourcePool)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// A model whose ID matches no row is ignored without error.
				var existingItem = dbContext.VIM_ResourcePools.FirstOrDefault(rp => rp.ResourcePoolID == resourcePool.ID);
				if (existingItem == null)
					return;

				MapProperties(existingItem, resourcePool);
				// The result of Save is not checked, so the caller cannot tell whether the update
				// was stored.
				DALHelper.Save(dbContext);
			}
		}

		public ResourcePool InsertUpdateResourcePool(ResourcePool resourcePool)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// An ID that matches no row leads to an insert; otherwise the tracked row is
				// overwritten field by field.
				var item = dbContext.VIM_ResourcePools.FirstOrDefault(rp => rp.ResourcePoolID == resourcePool.ID);
				if (item == null)
				{
					item = new VIM_ResourcePool();
					MapProperties(item, resourcePool);

					dbContext.VIM_ResourcePools.InsertOnSubmit(item);
				}
				else
				{
					MapProperties(item, resourcePool);
				}

				// Null means the save failed.
				if (!DALHelper.Save(dbContext))
				{
					return null;
				}
				return CreateModel(item);
			}
		}

		/// <summary>
		/// Upserts every model in one context with a single save at the end. Each model costs one
		/// lookup query before that save.
		/// </summary>
		public IEnumerable<ResourcePool> InsertUpdateResourcePools(IEnumerable<ResourcePool> resourcePools)
		{
			var list = new List<VIM_ResourcePool>();

			using (var dbContext = DALHelper.GetDataContext())
			{
				foreach (var resourcePool in resourcePools)
				{
					// Within one context, a repeated ID returns the same tracked entity. Two
					// inputs with the same existing ID both write to one row, the later values
					// win, and that row appears twice in the result.
					var item = dbContext.VIM_ResourcePools.FirstOrDefault(c => c.ResourcePoolID == resourcePool.ID);
					if (item == null)
					{
						item = new VIM_ResourcePool();
						MapProperties(item, resourcePool);

						dbContext.VIM_ResourcePools.InsertOnSubmit(item);
					}
					else
					{
						MapProperties(item, resourcePool);
					}

					list.Add(item);
				}

				DALHelper.Save(dbContext);
				// The Select is lazy, so CreateModel runs when the caller enumerates, after the
				// context is disposed, using only the in-memory entities. The result of Save is
				// ignored here.
				return list.Select(CreateModel);
			}
		}

		public void DeleteResourcePool(int id)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// An unknown ID does nothing and makes no save call.
				var item = dbContext.VIM_ResourcePools.FirstOrDefault(rp => rp.ResourcePoolID == id);
				if (item != null)
				{
					dbContext.VIM_ResourcePools.DeleteOnSubmit(item);
					DALHelper.Save(dbContext);
				}
			}
		}


		public void DeleteResourcePoolList(IEnumerable<int> ids)
		{
			using (var dbContext = DALHelper.GetDataContext())
			{
				// The ids are sent as an IN list; an empty collection matches no rows, so nothing
				// is deleted.
				var itemsToRemove = dbContext.VIM_ResourcePools.Where(item => ids.Contains(item.ResourcePoolID));
				// DeleteAllOnSubmit enumerates the query, so matching rows are loaded before they
				// are staged for deletion.
				dbContext.VIM_ResourcePools.DeleteAllOnSubmit(itemsToRemove);

				DALHelper.Save(dbContext);
			}
		}
	}
}
