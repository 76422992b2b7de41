/*
 * Maps three SQL Server tables to LINQ to SQL entity classes: virtual machine inventory and
 * performance rows, threshold rows, and polling task type rows that own a set of polling tasks.
 * Each class keeps one private field per column, and each column attribute's Storage names that
 * field, so the DataContext reads and writes the field directly when it loads rows instead of
 * going through the setters. Each scalar setter compares the new value with the field, raises
 * PropertyChanging, stores the value, then raises PropertyChanged. The change tracker relies on
 * those events to decide which entities SubmitChanges must update. The one relationship shown,
 * polling task type to polling tasks, is kept consistent from both ends through attach and detach
 * callbacks on an EntitySet.
 */
namespace ValteMex.VIM.Data.Linq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// One row of dbo.VIM_VirtualMachines. It mixes inventory columns (IDs, names, guest details,
	/// counts) with usage figures (network rates, CPU, memory) and alarm text. Nothing in the class
	/// checks values or ties fields to each other; any value the setters accept is kept as given.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_VirtualMachines")]
	public class VIM_VirtualMachine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter, so a property change allocates no new args
		/// object. The empty name tells a listener that the entity as a whole is about to change
		/// rather than one named property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields hold exactly what was read or assigned. Fields for NOT NULL columns use
		/// non-nullable value types and default to 0, or Guid.Empty for _UUID, until a row is
		/// loaded or a setter runs.
		/// </summary>
		private int _VirtualMachineID;
		
		private System.Guid _UUID;
		
		private string _ManagedObjectID;
		
		private int _HostID;
		
		/// <summary>
		/// Nullable fields match nullable Int, BigInt and DateTime columns, so a database NULL
		/// comes back as null rather than 0.
		/// </summary>
		private System.Nullable<int> _NodeID;
		
		private System.Nullable<int> _ResourcePoolID;
		
		private string _VMConfigFile;
		
		private System.Nullable<long> _MemoryConfigured;
		
		private System.Nullable<long> _MemoryShares;
		
		private System.Nullable<int> _CPUShares;
		
		private string _GuestState;
		
		private string _IPAddress;
		
		private string _LogDirectory;
		
		private string _GuestVmWareToolsVersion;
		
		private string _GuestVmWareToolsStatus;
		
		private string _Name;
		
		private string _GuestName;
		
		private string _GuestFamily;
		
		private string _GuestDnsName;
		
		private System.Nullable<int> _NicCount;
		
		private System.Nullable<int> _VDisksCount;
		
		private System.Nullable<int> _ProcessorCount;
		
		private string _PowerState;
		
		private System.Nullable<System.DateTime> _BootTime;
		
		private string _ConfigStatus;
		
		private string _OverallStatus;
		
		private int _ManagedStatus;
		
		/// <summary>
		/// The Real columns map to single-precision float, so a double computed elsewhere is
		/// rounded when it is stored here.
		/// </summary>
		private float _NetworkUsageRate;
		
		private float _NetworkTransmitRate;
		
		private float _NetworkReceiveRate;
		
		private float _CpuLoad;
		
		private long _CpuUsageMHz;
		
		private float _MemUsage;
		
		private long _MemUsageMB;
		
		private string _TriggeredAlarmDescription;

		/// <summary>
		/// The constructor sets nothing, so a new instance starts with default field values and an
		/// identity of 0 until an insert fills it in.
		/// </summary>
		public VIM_VirtualMachine()
		{
		}
		
		/// <summary>
		/// VirtualMachineID is an IDENTITY key. With IsDbGenerated the DataContext leaves it out of
		/// the INSERT, and AutoSync.OnInsert writes the generated value back into _VirtualMachineID
		/// once the insert succeeds. Setting it by hand on a new entity does not choose the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VirtualMachineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int VirtualMachineID
		{
			get
			{
				return this._VirtualMachineID;
			}
			set
			{
				// The equality guard keeps a no-op assignment silent. Setting HostID from 5 to 5
				// raises no events, so the tracker records no change and no UPDATE is sent for it.
				if ((this._VirtualMachineID != value))
				{
					// PropertyChanging has to fire before the field is overwritten. The tracker
					// uses that moment to capture the original values it later compares against.
					this.SendPropertyChanging();
					this._VirtualMachineID = value;
					this.SendPropertyChanged("VirtualMachineID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UUID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid UUID
		{
			get
			{
				return this._UUID;
			}
			set
			{
				if ((this._UUID != value))
				{
					this.SendPropertyChanging();
					this._UUID = value;
					this.SendPropertyChanged("UUID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as non-nullable for LINQ to SQL, but the setter still
		/// stores null without complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManagedObjectID", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string ManagedObjectID
		{
			get
			{
				return this._ManagedObjectID;
			}
			set
			{
				// String != compares content, not references, so assigning a different string
				// object with the same characters raises no events.
				if ((this._ManagedObjectID != value))
				{
					this.SendPropertyChanging();
					this._ManagedObjectID = value;
					this.SendPropertyChanged("ManagedObjectID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostID", DbType="Int NOT NULL")]
		public int HostID
		{
			get
			{
				return this._HostID;
			}
			set
			{
				if ((this._HostID != value))
				{
					this.SendPropertyChanging();
					this._HostID = value;
					this.SendPropertyChanged("HostID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NodeID", DbType="Int")]
		public System.Nullable<int> NodeID
		{
			get
			{
				return this._NodeID;
			}
			set
			{
				// Lifted nullable comparison: null compared with null counts as equal and raises
				// nothing, while null to 3 or 3 to null counts as a change and raises both events.
				if ((this._NodeID != value))
				{
					this.SendPropertyChanging();
					this._NodeID = value;
					this.SendPropertyChanged("NodeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResourcePoolID", DbType="Int")]
		public System.Nullable<int> ResourcePoolID
		{
			get
			{
				return this._ResourcePoolID;
			}
			set
			{
				if ((this._ResourcePoolID != value))
				{
					this.SendPropertyChanging();
					this._ResourcePoolID = value;
					this.SendPropertyChanged("ResourcePoolID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VMConfigFile", DbType="NVarChar(1024)")]
		public string VMConfigFile
		{
			get
			{
				return this._VMConfigFile;
			}
			set
			{
				if ((this._VMConfigFile != value))
				{
					this.SendPropertyChanging();
					this._VMConfigFile = value;
					this.SendPropertyChanged("VMConfigFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemoryConfigured", DbType="BigInt")]
		public System.Nullable<long> MemoryConfigured
		{
			get
			{
				return this._MemoryConfigured;
			}
			set
			{
				if ((this._MemoryConfigured != value))
				{
					this.SendPropertyChanging();
					this._MemoryConfigured = value;
					this.SendPropertyChanged("MemoryConfigured");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemoryShares", DbType="BigInt")]
		public System.Nullable<long> MemoryShares
		{
			get
			{
				return this._MemoryShares;
			}
			set
			{
				if ((this._MemoryShares != value))
				{
					this.SendPropertyChanging();
					this._MemoryShares = value;
					this.SendPropertyChanged("MemoryShares");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPUShares", DbType="Int")]
		public System.Nullable<int> CPUShares
		{
			get
			{
				return this._CPUShares;
			}
			set
			{
				if ((this._CPUShares != value))
				{
					this.SendPropertyChanging();
					this._CPUShares = value;
					this.SendPropertyChanged("CPUShares");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestState", DbType="VarChar(50)")]
		public string GuestState
		{
			get
			{
				return this._GuestState;
			}
			set
			{
				if ((this._GuestState != value))
				{
					this.SendPropertyChanging();
					this._GuestState = value;
					this.SendPropertyChanged("GuestState");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPAddress", DbType="NVarChar(50)")]
		public string IPAddress
		{
			get
			{
				return this._IPAddress;
			}
			set
			{
				if ((this._IPAddress != value))
				{
					this.SendPropertyChanging();
					this._IPAddress = value;
					this.SendPropertyChanged("IPAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogDirectory", DbType="NVarChar(MAX)")]
		public string LogDirectory
		{
			get
			{
				return this._LogDirectory;
			}
			set
			{
				if ((this._LogDirectory != value))
				{
					this.SendPropertyChanging();
					this._LogDirectory = value;
					this.SendPropertyChanged("LogDirectory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestVmWareToolsVersion", DbType="VarChar(50)")]
		public string GuestVmWareToolsVersion
		{
			get
			{
				return this._GuestVmWareToolsVersion;
			}
			set
			{
				if ((this._GuestVmWareToolsVersion != value))
				{
					this.SendPropertyChanging();
					this._GuestVmWareToolsVersion = value;
					this.SendPropertyChanged("GuestVmWareToolsVersion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestVmWareToolsStatus", DbType="VarChar(50)")]
		public string GuestVmWareToolsStatus
		{
			get
			{
				return this._GuestVmWareToolsStatus;
			}
			set
			{
				if ((this._GuestVmWareToolsStatus != value))
				{
					this.SendPropertyChanging();
					this._GuestVmWareToolsStatus = value;
					this.SendPropertyChanged("GuestVmWareToolsStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestName", DbType="NVarChar(255)")]
		public string GuestName
		{
			get
			{
				return this._GuestName;
			}
			set
			{
				if ((this._GuestName != value))
				{
					this.SendPropertyChanging();
					this._GuestName = value;
					this.SendPropertyChanged("GuestName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestFamily", DbType="NVarChar(255)")]
		public string GuestFamily
		{
			get
			{
				return this._GuestFamily;
			}
			set
			{
				if ((this._GuestFamily != value))
				{
					this.SendPropertyChanging();
					this._GuestFamily = value;
					this.SendPropertyChanged("GuestFamily");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestDnsName", DbType="NVarChar(255)")]
		public string GuestDnsName
		{
			get
			{
				return this._GuestDnsName;
			}
			set
			{
				if ((this._GuestDnsName != value))
				{
					this.SendPropertyChanging();
					this._GuestDnsName = value;
					this.SendPropertyChanged("GuestDnsName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NicCount", DbType="Int")]
		public System.Nullable<int> NicCount
		{
			get
			{
				return this._NicCount;
			}
			set
			{
				if ((this._NicCount != value))
				{
					this.SendPropertyChanging();
					this._NicCount = value;
					this.SendPropertyChanged("NicCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VDisksCount", DbType="Int")]
		public System.Nullable<int> VDisksCount
		{
			get
			{
				return this._VDisksCount;
			}
			set
			{
				if ((this._VDisksCount != value))
				{
					this.SendPropertyChanging();
					this._VDisksCount = value;
					this.SendPropertyChanged("VDisksCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessorCount", DbType="Int")]
		public System.Nullable<int> ProcessorCount
		{
			get
			{
				return this._ProcessorCount;
			}
			set
			{
				if ((this._ProcessorCount != value))
				{
					this.SendPropertyChanging();
					this._ProcessorCount = value;
					this.SendPropertyChanged("ProcessorCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PowerState", DbType="VarChar(50)")]
		public string PowerState
		{
			get
			{
				return this._PowerState;
			}
			set
			{
				if ((this._PowerState != value))
				{
					this.SendPropertyChanging();
					this._PowerState = value;
					this.SendPropertyChanged("PowerState");
				}
			}
		}
		
		/// <summary>
		/// BootTime maps to SQL DateTime, and the DateTimeKind is not adjusted anywhere in the
		/// class. The value is saved exactly as it was assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BootTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> BootTime
		{
			get
			{
				return this._BootTime;
			}
			set
			{
				if ((this._BootTime != value))
				{
					this.SendPropertyChanging();
					this._BootTime = value;
					this.SendPropertyChanged("BootTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigStatus", DbType="VarChar(30)")]
		public string ConfigStatus
		{
			get
			{
				return this._ConfigStatus;
			}
			set
			{
				if ((this._ConfigStatus != value))
				{
					this.SendPropertyChanging();
					this._ConfigStatus = value;
					this.SendPropertyChanged("ConfigStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverallStatus", DbType="VarChar(30)")]
		public string OverallStatus
		{
			get
			{
				return this._OverallStatus;
			}
			set
			{
				if ((this._OverallStatus != value))
				{
					this.SendPropertyChanging();
					this._OverallStatus = value;
					this.SendPropertyChanged("OverallStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManagedStatus", DbType="Int NOT NULL")]
		public int ManagedStatus
		{
			get
			{
				return this._ManagedStatus;
			}
			set
			{
				if ((this._ManagedStatus != value))
				{
					this.SendPropertyChanging();
					this._ManagedStatus = value;
					this.SendPropertyChanged("ManagedStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetworkUsageRate", DbType="Real NOT NULL")]
		public float NetworkUsageRate
		{
			get
			{
				return this._NetworkUsageRate;
			}
			set
			{
				if ((this._NetworkUsageRate != value))
				{
					this.SendPropertyChanging();
					this._NetworkUsageRate = value;
					this.SendPropertyChanged("NetworkUsageRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetworkTransmitRate", DbType="Real NOT NULL")]
		public float NetworkTransmitRate
		{
			get
			{
				return this._NetworkTransmitRate;
			}
			set
			{
				if ((this._NetworkTransmitRate != value))
				{
					this.SendPropertyChanging();
					this._NetworkTransmitRate = value;
					this.SendPropertyChanged("NetworkTransmitRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetworkReceiveRate", DbType="Real NOT NULL")]
		public float NetworkReceiveRate
		{
			get
			{
				return this._NetworkReceiveRate;
			}
			set
			{
				if ((this._NetworkReceiveRate != value))
				{
					this.SendPropertyChanging();
					this._NetworkReceiveRate = value;
					this.SendPropertyChanged("NetworkReceiveRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CpuLoad", DbType="Real NOT NULL")]
		public float CpuLoad
		{
			get
			{
				return this._CpuLoad;
			}
			set
			{
				if ((this._CpuLoad != value))
				{
					this.SendPropertyChanging();
					this._CpuLoad = value;
					this.SendPropertyChanged("CpuLoad");
				}
			}
		}
		
		/// <summary>
		/// CpuUsageMHz and MemUsageMB are 64-bit and NOT NULL, so an unset value is written as 0,
		/// not NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CpuUsageMHz", DbType="BigInt NOT NULL")]
		public long CpuUsageMHz
		{
			get
			{
				return this._CpuUsageMHz;
			}
			set
			{
				if ((this._CpuUsageMHz != value))
				{
					this.SendPropertyChanging();
					this._CpuUsageMHz = value;
					this.SendPropertyChanged("CpuUsageMHz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemUsage", DbType="Real NOT NULL")]
		public float MemUsage
		{
			get
			{
				return this._MemUsage;
			}
			set
			{
				if ((this._MemUsage != value))
				{
					this.SendPropertyChanging();
					this._MemUsage = value;
					this.SendPropertyChanged("MemUsage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemUsageMB", DbType="BigInt NOT NULL")]
		public long MemUsageMB
		{
			get
			{
				return this._MemUsageMB;
			}
			set
			{
				if ((this._MemUsageMB != value))
				{
					this.SendPropertyChanging();
					this._MemUsageMB = value;
					this.SendPropertyChanged("MemUsageMB");
				}
			}
		}
		
		/// <summary>
		/// The column is NVarChar(1000), but the setter does not check length. Any limit is applied
		/// only when the row is sent to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TriggeredAlarmDescription", DbType="NVarChar(1000)")]
		public string TriggeredAlarmDescription
		{
			get
			{
				return this._TriggeredAlarmDescription;
			}
			set
			{
				if ((this._TriggeredAlarmDescription != value))
				{
					this.SendPropertyChanging();
					this._TriggeredAlarmDescription = value;
					this.SendPropertyChanged("TriggeredAlarmDescription");
				}
			}
		}

		/// <summary>
		/// The DataContext subscribes to PropertyChanging when it starts tracking an entity.
		/// Without a subscriber, both Send methods do nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can hook or extend notification. Every setter goes through here,
		/// and so do the association callbacks of VIM_PollingTaskType.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is built for each change, carrying the property name each
		/// setter passes as a literal. Those literals must match the property names for name-based
		/// binding to work.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// One row of dbo.VIM_Thresholds: an identity key, an integer type reference and three double
	/// limits. Nothing in the class keeps Warning, High and Maximum in any order relative to each
	/// other.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_Thresholds")]
	public class VIM_Threshold : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ThresholdID;
		
		private int _TypeID;
		
		private double _Warning;
		
		private double _High;
		
		private double _Maximum;

		public VIM_Threshold()
		{
		}
		
		/// <summary>
		/// Unlike the VM key this identity is BigInt, so the property is long. It is still
		/// generated by the database and read back after insert through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThresholdID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ThresholdID
		{
			get
			{
				return this._ThresholdID;
			}
			set
			{
				if ((this._ThresholdID != value))
				{
					this.SendPropertyChanging();
					this._ThresholdID = value;
					this.SendPropertyChanged("ThresholdID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID", DbType="Int NOT NULL")]
		public int TypeID
		{
			get
			{
				return this._TypeID;
			}
			set
			{
				if ((this._TypeID != value))
				{
					this.SendPropertyChanging();
					this._TypeID = value;
					this.SendPropertyChanged("TypeID");
				}
			}
		}
		
		/// <summary>
		/// SQL Float is double precision, so these three values keep full double precision, unlike
		/// the Real columns of VIM_VirtualMachine.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warning", DbType="Float NOT NULL")]
		public double Warning
		{
			get
			{
				return this._Warning;
			}
			set
			{
				if ((this._Warning != value))
				{
					this.SendPropertyChanging();
					this._Warning = value;
					this.SendPropertyChanged("Warning");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_High", DbType="Float NOT NULL")]
		public double High
		{
			get
			{
				return this._High;
			}
			set
			{
				if ((this._High != value))
				{
					this.SendPropertyChanging();
					this._High = value;
					this.SendPropertyChanged("High");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maximum", DbType="Float NOT NULL")]
		public double Maximum
		{
			get
			{
				return this._Maximum;
			}
			set
			{
				if ((this._Maximum != value))
				{
					this.SendPropertyChanging();
					this._Maximum = value;
					this.SendPropertyChanged("Maximum");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// One row of dbo.VIM_PollingTaskTypes: name, description, timing settings, and the collection
	/// of VIM_PollingTask rows that point to this type.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_PollingTaskTypes")]
	public class VIM_PollingTaskType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PollingTaskTypeID;
		
		private string _Name;
		
		private string _Description;
		
		private int _PollingInterval;
		
		private int _JobTimeout;
		
		private int _APITimeout;
		
		/// <summary>
		/// Holds the child rows of the association. LINQ to SQL can fill it on first enumeration
		/// when the parent came from a DataContext with deferred loading enabled.
		/// </summary>
		private EntitySet<VIM_PollingTask> _VIM_PollingTasks;

		public VIM_PollingTaskType()
		{
			// The set has to exist before any access. Here it is created with callbacks that fire
			// when an entity is added to or removed from it, which is how adding a task to this
			// collection also sets the task's own reference back to this type.
			this._VIM_PollingTasks = new EntitySet<VIM_PollingTask>(new Action<VIM_PollingTask>(this.attach_VIM_PollingTasks), new Action<VIM_PollingTask>(this.detach_VIM_PollingTasks));
		}
		
		/// <summary>
		/// This key is not marked IsDbGenerated, so the value in _PollingTaskTypeID is what gets
		/// inserted. A new type must have its ID assigned before SubmitChanges, or it goes in as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollingTaskTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PollingTaskTypeID
		{
			get
			{
				return this._PollingTaskTypeID;
			}
			set
			{
				if ((this._PollingTaskTypeID != value))
				{
					this.SendPropertyChanging();
					this._PollingTaskTypeID = value;
					this.SendPropertyChanged("PollingTaskTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(500)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// PollingInterval, JobTimeout and APITimeout are plain NOT NULL ints. The class attaches
		/// no unit to them and does not check that they are positive.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollingInterval", DbType="Int NOT NULL")]
		public int PollingInterval
		{
			get
			{
				return this._PollingInterval;
			}
			set
			{
				if ((this._PollingInterval != value))
				{
					this.SendPropertyChanging();
					this._PollingInterval = value;
					this.SendPropertyChanged("PollingInterval");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTimeout", DbType="Int NOT NULL")]
		public int JobTimeout
		{
			get
			{
				return this._JobTimeout;
			}
			set
			{
				if ((this._JobTimeout != value))
				{
					this.SendPropertyChanging();
					this._JobTimeout = value;
					this.SendPropertyChanged("JobTimeout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APITimeout", DbType="Int NOT NULL")]
		public int APITimeout
		{
			get
			{
				return this._APITimeout;
			}
			set
			{
				if ((this._APITimeout != value))
				{
					this.SendPropertyChanging();
					this._APITimeout = value;
					this.SendPropertyChanged("APITimeout");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey both name PollingTaskTypeID: a child belongs to this type when its
		/// PollingTaskTypeID equals this entity's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VIM_PollingTaskType_VIM_PollingTask", Storage="_VIM_PollingTasks", ThisKey="PollingTaskTypeID", OtherKey="PollingTaskTypeID")]
		public EntitySet<VIM_PollingTask> VIM_PollingTasks
		{
			get
			{
				return this._VIM_PollingTasks;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the set
				// object. The attach and detach callbacks therefore still run, and the getter
				// never returns a different instance.
				this._VIM_PollingTasks.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a task is added. It first notifies the tracker that this
		/// parent is changing, then points the task back at this type so both ends of the
		/// relationship agree.
		/// </summary>
		private void attach_VIM_PollingTasks(VIM_PollingTask entity)
		{
			this.SendPropertyChanging();
			entity.VIM_PollingTaskType = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when a task is removed. It clears the task's reference to its
		/// type after the same changing notification. What that does to the task's foreign key is
		/// decided by the VIM_PollingTaskType property of VIM_PollingTask.
		/// </summary>
		private void detach_VIM_PollingTasks(VIM_PollingTask entity)
		{
			this.SendPropertyChanging();
			entity.VIM_PollingTaskType = null;
		}
	}
}
