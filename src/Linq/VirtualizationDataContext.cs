/*
 * LINQ to SQL context for the VIM tables. It ties a connection to an attribute-based mapping, and
 * each property returns the Table<T> for one entity class, through which queries are built and
 * rows inserted or deleted. Queries built on these tables are translated to SQL and run only when
 * enumerated. The context must therefore stay undisposed until the results are read.
 */
namespace ValteMex.VIM.Data.Linq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using ValteMex.VIM.Common;
	using ValteMex.VIM.Data.Properties;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ValteMexOrion")]
	public class VirtualizationDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// One static AttributeMappingSource reads the Table and Column attributes on the entity
		/// classes. It is shared by every context created through the first three constructors.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Takes its connection string from the project settings. DALHelper.GetDataContext uses the
		/// string overload instead, with its own cached connection string.
		/// </summary>
		public VirtualizationDataContext() : 
				base(Settings.Default.ValteMexOrionConnectionString, mappingSource)
		{
		}
		
		public VirtualizationDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public VirtualizationDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The mappingSource parameter here hides the static field, so this overload and the next
		/// one use the caller's mapping rather than the shared one.
		/// </summary>
		public VirtualizationDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public VirtualizationDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The entity has the composite key ClusterID plus DateTime, so fetching a single row needs
		/// both values.
		/// </summary>
		public System.Data.Linq.Table<VIM_ClusterStatistics_Detail> VIM_ClusterStatistics_Details
		{
			get
			{
				return this.GetTable<VIM_ClusterStatistics_Detail>();
			}
		}
		
		public System.Data.Linq.Table<VIM_DiscoveredNode> VIM_DiscoveredNodes
		{
			get
			{
				return this.GetTable<VIM_DiscoveredNode>();
			}
		}
		
		public System.Data.Linq.Table<VIM_DataCenter> VIM_DataCenters
		{
			get
			{
				return this.GetTable<VIM_DataCenter>();
			}
		}
		
		public System.Data.Linq.Table<VIM_ResourcePool> VIM_ResourcePools
		{
			get
			{
				return this.GetTable<VIM_ResourcePool>();
			}
		}
		
		public System.Data.Linq.Table<VIM_HostScratch> VIM_HostScratches
		{
			get
			{
				return this.GetTable<VIM_HostScratch>();
			}
		}
		
		/// <summary>
		/// Queried by ServiceURIDAL.GetVMServiceURIs, which reads every row.
		/// </summary>
		public System.Data.Linq.Table<VIM_ServiceURI> VIM_ServiceURIs
		{
			get
			{
				return this.GetTable<VIM_ServiceURI>();
			}
		}
		
		public System.Data.Linq.Table<VIM_DiskFile> VIM_DiskFiles
		{
			get
			{
				return this.GetTable<VIM_DiskFile>();
			}
		}
		
		public System.Data.Linq.Table<VIM_VMStatistics_Detail> VIM_VMStatistics_Details
		{
			get
			{
				return this.GetTable<VIM_VMStatistics_Detail>();
			}
		}
		
		public System.Data.Linq.Table<VIM_Cluster> VIM_Clusters
		{
			get
			{
				return this.GetTable<VIM_Cluster>();
			}
		}
		
		public System.Data.Linq.Table<VIM_HostStatistics_Detail> VIM_HostStatistics_Details
		{
			get
			{
				return this.GetTable<VIM_HostStatistics_Detail>();
			}
		}
		
		public System.Data.Linq.Table<VIM_HostIPAddress> VIM_HostIPAddresses
		{
			get
			{
				return this.GetTable<VIM_HostIPAddress>();
			}
		}
		
		public System.Data.Linq.Table<VIM_VirtualMachine> VIM_VirtualMachines
		{
			get
			{
				return this.GetTable<VIM_VirtualMachine>();
			}
		}
		
		public System.Data.Linq.Table<VIM_Threshold> VIM_Thresholds
		{
			get
			{
				return this.GetTable<VIM_Threshold>();
			}
		}
		
		public System.Data.Linq.Table<VIM_PollingTaskType> VIM_PollingTaskTypes
		{
			get
			{
				return this.GetTable<VIM_PollingTaskType>();
			}
		}
		
		public System.Data.Linq.Table<VIM_Host> VIM_Hosts
		{
			get
			{
				return this.GetTable<VIM_Host>();
			}
		}
		
		public System.Data.Linq.Table<VIM_VCenter> VIM_VCenters
		{
			get
			{
				return this.GetTable<VIM_VCenter>();
			}
		}
		
		public System.Data.Linq.Table<VIM_PollingTask> VIM_PollingTasks
		{
			get
			{
				return this.GetTable<VIM_PollingTask>();
			}
		}
	}
}
