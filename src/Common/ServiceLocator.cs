/*
 * Maps each DAL interface and the notifications manager to one shared instance, and all of them
 * are created together when the class is first used. Callers get services only through GetService,
 * by exact interface type, so every caller shares the same object.
 */
using System;
using System.Collections.Generic;
using ValteMex.VIM.Data;
using ValteMex.VIM.Data.Db;
using ValteMex.VIM.Data.Linq;
using ValteMex.VIM.Data.Notifications;
using ValteMex.VIM.Data.Sql;

namespace ValteMex.VIM.Common
{
	/// <summary>Gives the module's services by interface; each DAL interface maps to its class in this library.</summary>
	public static class ServiceLocator
	{
		/// <summary>
		/// If any constructor here throws, the type initializer fails and every later use of
		/// ServiceLocator throws TypeInitializationException.
		/// </summary>
		private static readonly Dictionary<Type, object> Services = new Dictionary<Type, object>
		{
			{ typeof(INodeDAL), new NodeDAL() },
			{ typeof(IJobEngineDAL), new JobEngineDAL() },
			{ typeof(IMaintenanceDAL), new MaintenanceDAL() },
			{ typeof(IMigrationDAL), new MigrationDAL() },
			{ typeof(IOrionCoreDAL), new OrionCoreDAL() },
			{ typeof(IVimDiscoveryDAL), new VimDiscoveryDAL() },
			{ typeof(IHostStatisticBulkDAL), new HostStatisticBulkDAL() },
			{ typeof(IServiceURIDAL), new ServiceURIDAL() },
			{ typeof(IClusterDAL), new ClusterDAL() },
			{ typeof(IClusterStatisticDAL), new ClusterStatisticDAL() },
			{ typeof(IDataCenterDAL), new DataCenterDAL() },
			{ typeof(IDiscoveredNodeDAL), new DiscoveredNodeDAL() },
			{ typeof(IHostDAL), new HostDAL() },
			{ typeof(IHostScratchDAL), new HostScratchDAL() },
			{ typeof(IPollingTaskDAL), new PollingTaskDAL() },
			{ typeof(IPollingTaskTypeDAL), new PollingTaskTypeDAL() },
			{ typeof(IResourcePoolDAL), new ResourcePoolDAL() },
			{ typeof(IThresholdDAL), new ThresholdDAL() },
			{ typeof(IVCenterDAL), new VCenterDAL() },
			{ typeof(IVirtualMachineDAL), new VirtualMachineDAL() },
			{ typeof(INotificationsManager), new NotificationsManager() }
		};

		public static T GetService<T>()
		{
			// Asking for a type that is not registered, including a concrete class such as
			// HostDAL, throws KeyNotFoundException.
			return (T)Services[typeof(T)];
		}
	}
}
