#pragma warning disable 1591

namespace ValteMex.VIM.Data.Linq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_HostScratch")]
	public partial class VIM_HostScratch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _HostID;
		
		private System.DateTime _SampleTime;
		
		private System.Nullable<float> _ifinOctetsTotal;
		
		private System.Nullable<float> _ifoutOctetsTotal;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnHostIDChanging(int value);
    partial void OnHostIDChanged();
    partial void OnSampleTimeChanging(System.DateTime value);
    partial void OnSampleTimeChanged();
    partial void OnifinOctetsTotalChanging(System.Nullable<float> value);
    partial void OnifinOctetsTotalChanged();
    partial void OnifoutOctetsTotalChanging(System.Nullable<float> value);
    partial void OnifoutOctetsTotalChanged();
    #endregion
		
		public VIM_HostScratch()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnHostIDChanging(value);
					this.SendPropertyChanging();
					this._HostID = value;
					this.SendPropertyChanged("HostID");
					this.OnHostIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SampleTime", DbType="DateTime NOT NULL")]
		public System.DateTime SampleTime
		{
			get
			{
				return this._SampleTime;
			}
			set
			{
				if ((this._SampleTime != value))
				{
					this.OnSampleTimeChanging(value);
					this.SendPropertyChanging();
					this._SampleTime = value;
					this.SendPropertyChanged("SampleTime");
					this.OnSampleTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifinOctetsTotal", DbType="Real")]
		public System.Nullable<float> ifinOctetsTotal
		{
			get
			{
				return this._ifinOctetsTotal;
			}
			set
			{
				if ((this._ifinOctetsTotal != value))
				{
					this.OnifinOctetsTotalChanging(value);
					this.SendPropertyChanging();
					this._ifinOctetsTotal = value;
					this.SendPropertyChanged("ifinOctetsTotal");
					this.OnifinOctetsTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifoutOctetsTotal", DbType="Real")]
		public System.Nullable<float> ifoutOctetsTotal
		{
			get
			{
				return this._ifoutOctetsTotal;
			}
			set
			{
				if ((this._ifoutOctetsTotal != value))
				{
					this.OnifoutOctetsTotalChanging(value);
					this.SendPropertyChanging();
					this._ifoutOctetsTotal = value;
					this.SendPropertyChanged("ifoutOctetsTotal");
					this.OnifoutOctetsTotalChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_ServiceURIs")]
	public partial class VIM_ServiceURI : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ServiceURIID;
		
		private string _ServiceURI;
		
		private EntitySet<VIM_Host> _VIM_Hosts;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnServiceURIIDChanging(long value);
    partial void OnServiceURIIDChanged();
    partial void OnServiceURIChanging(string value);
    partial void OnServiceURIChanged();
    #endregion
		
		public VIM_ServiceURI()
		{
			this._VIM_Hosts = new EntitySet<VIM_Host>(new Action<VIM_Host>(this.attach_VIM_Hosts), new Action<VIM_Host>(this.detach_VIM_Hosts));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceURIID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ServiceURIID
		{
			get
			{
				return this._ServiceURIID;
			}
			set
			{
				if ((this._ServiceURIID != value))
				{
					this.OnServiceURIIDChanging(value);
					this.SendPropertyChanging();
					this._ServiceURIID = value;
					this.SendPropertyChanged("ServiceURIID");
					this.OnServiceURIIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceURI", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ServiceURI
		{
			get
			{
				return this._ServiceURI;
			}
			set
			{
				if ((this._ServiceURI != value))
				{
					this.OnServiceURIChanging(value);
					this.SendPropertyChanging();
					this._ServiceURI = value;
					this.SendPropertyChanged("ServiceURI");
					this.OnServiceURIChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VIM_ServiceURI_VIM_Host", Storage="_VIM_Hosts", ThisKey="ServiceURIID", OtherKey="ServiceURIID")]
		public EntitySet<VIM_Host> VIM_Hosts
		{
			get
			{
				return this._VIM_Hosts;
			}
			set
			{
				this._VIM_Hosts.Assign(value);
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

		private void attach_VIM_Hosts(VIM_Host entity)
		{
			this.SendPropertyChanging();
			entity.VIM_ServiceURI = this;
		}
		
		private void detach_VIM_Hosts(VIM_Host entity)
		{
			this.SendPropertyChanging();
			entity.VIM_ServiceURI = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_DiskFile")]
	public partial class VIM_DiskFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DiskFileID;
		
		private int _VirtualMachineID;
		
		private int _DataStoreID;
		
		private string _FileName;
		
		private string _FolderPath;
		
		private System.Nullable<System.DateTime> _LastModifiedTime;
		
		private System.Nullable<long> _FileSize;
		
		private bool _IsSnapshot;
		
		private string _FileType;
		
		private string _SnapshotID;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnDiskFileIDChanging(int value);
    partial void OnDiskFileIDChanged();
    partial void OnVirtualMachineIDChanging(int value);
    partial void OnVirtualMachineIDChanged();
    partial void OnDataStoreIDChanging(int value);
    partial void OnDataStoreIDChanged();
    partial void OnFileNameChanging(string value);
    partial void OnFileNameChanged();
    partial void OnFolderPathChanging(string value);
    partial void OnFolderPathChanged();
    partial void OnLastModifiedTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnLastModifiedTimeChanged();
    partial void OnFileSizeChanging(System.Nullable<long> value);
    partial void OnFileSizeChanged();
    partial void OnIsSnapshotChanging(bool value);
    partial void OnIsSnapshotChanged();
    partial void OnFileTypeChanging(string value);
    partial void OnFileTypeChanged();
    partial void OnSnapshotIDChanging(string value);
    partial void OnSnapshotIDChanged();
    #endregion
		
		public VIM_DiskFile()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiskFileID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DiskFileID
		{
			get
			{
				return this._DiskFileID;
			}
			set
			{
				if ((this._DiskFileID != value))
				{
					this.OnDiskFileIDChanging(value);
					this.SendPropertyChanging();
					this._DiskFileID = value;
					this.SendPropertyChanged("DiskFileID");
					this.OnDiskFileIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VirtualMachineID", DbType="Int NOT NULL")]
		public int VirtualMachineID
		{
			get
			{
				return this._VirtualMachineID;
			}
			set
			{
				if ((this._VirtualMachineID != value))
				{
					this.OnVirtualMachineIDChanging(value);
					this.SendPropertyChanging();
					this._VirtualMachineID = value;
					this.SendPropertyChanged("VirtualMachineID");
					this.OnVirtualMachineIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataStoreID", DbType="Int NOT NULL")]
		public int DataStoreID
		{
			get
			{
				return this._DataStoreID;
			}
			set
			{
				if ((this._DataStoreID != value))
				{
					this.OnDataStoreIDChanging(value);
					this.SendPropertyChanging();
					this._DataStoreID = value;
					this.SendPropertyChanged("DataStoreID");
					this.OnDataStoreIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this.OnFileNameChanging(value);
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
					this.OnFileNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FolderPath", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string FolderPath
		{
			get
			{
				return this._FolderPath;
			}
			set
			{
				if ((this._FolderPath != value))
				{
					this.OnFolderPathChanging(value);
					this.SendPropertyChanging();
					this._FolderPath = value;
					this.SendPropertyChanged("FolderPath");
					this.OnFolderPathChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastModifiedTime
		{
			get
			{
				return this._LastModifiedTime;
			}
			set
			{
				if ((this._LastModifiedTime != value))
				{
					this.OnLastModifiedTimeChanging(value);
					this.SendPropertyChanging();
					this._LastModifiedTime = value;
					this.SendPropertyChanged("LastModifiedTime");
					this.OnLastModifiedTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileSize", DbType="BigInt")]
		public System.Nullable<long> FileSize
		{
			get
			{
				return this._FileSize;
			}
			set
			{
				if ((this._FileSize != value))
				{
					this.OnFileSizeChanging(value);
					this.SendPropertyChanging();
					this._FileSize = value;
					this.SendPropertyChanged("FileSize");
					this.OnFileSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSnapshot", DbType="Bit NOT NULL")]
		public bool IsSnapshot
		{
			get
			{
				return this._IsSnapshot;
			}
			set
			{
				if ((this._IsSnapshot != value))
				{
					this.OnIsSnapshotChanging(value);
					this.SendPropertyChanging();
					this._IsSnapshot = value;
					this.SendPropertyChanged("IsSnapshot");
					this.OnIsSnapshotChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileType", DbType="VarChar(8) NOT NULL", CanBeNull=false)]
		public string FileType
		{
			get
			{
				return this._FileType;
			}
			set
			{
				if ((this._FileType != value))
				{
					this.OnFileTypeChanging(value);
					this.SendPropertyChanging();
					this._FileType = value;
					this.SendPropertyChanged("FileType");
					this.OnFileTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SnapshotID", DbType="VarChar(255)")]
		public string SnapshotID
		{
			get
			{
				return this._SnapshotID;
			}
			set
			{
				if ((this._SnapshotID != value))
				{
					this.OnSnapshotIDChanging(value);
					this.SendPropertyChanging();
					this._SnapshotID = value;
					this.SendPropertyChanged("SnapshotID");
					this.OnSnapshotIDChanged();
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_VMStatistics_Detail")]
	public partial class VIM_VMStatistics_Detail : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _VirtualMachineID;

		private System.DateTime _DateTime;

		private System.Nullable<float> _MinCPULoad;

		private System.Nullable<float> _MaxCPULoad;

		private System.Nullable<float> _AvgCPULoad;

		private System.Nullable<float> _MinMemoryUsage;

		private System.Nullable<float> _MaxMemoryUsage;

		private System.Nullable<float> _AvgMemoryUsage;

		private System.Nullable<float> _Availability;

		private float _MinNetworkUsageRate;

		private float _MaxNetworkUsageRate;

		private float _AvgNetworkUsageRate;

		private float _MinNetworkTransmitRate;

		private float _MaxNetworkTransmitRate;

		private float _AvgNetworkTransmitRate;

		private float _MinNetworkReceiveRate;

		private float _MaxNetworkReceiveRate;

		private float _AvgNetworkReceiveRate;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnVirtualMachineIDChanging(int value);
    partial void OnVirtualMachineIDChanged();
    partial void OnDateTimeChanging(System.DateTime value);
    partial void OnDateTimeChanged();
    partial void OnMinCPULoadChanging(System.Nullable<float> value);
    partial void OnMinCPULoadChanged();
    partial void OnMaxCPULoadChanging(System.Nullable<float> value);
    partial void OnMaxCPULoadChanged();
    partial void OnAvgCPULoadChanging(System.Nullable<float> value);
    partial void OnAvgCPULoadChanged();
    partial void OnMinMemoryUsageChanging(System.Nullable<float> value);
    partial void OnMinMemoryUsageChanged();
    partial void OnMaxMemoryUsageChanging(System.Nullable<float> value);
    partial void OnMaxMemoryUsageChanged();
    partial void OnAvgMemoryUsageChanging(System.Nullable<float> value);
    partial void OnAvgMemoryUsageChanged();
    partial void OnAvailabilityChanging(System.Nullable<float> value);
    partial void OnAvailabilityChanged();
    partial void OnMinNetworkUsageRateChanging(float value);
    partial void OnMinNetworkUsageRateChanged();
    partial void OnMaxNetworkUsageRateChanging(float value);
    partial void OnMaxNetworkUsageRateChanged();
    partial void OnAvgNetworkUsageRateChanging(float value);
    partial void OnAvgNetworkUsageRateChanged();
    partial void OnMinNetworkTransmitRateChanging(float value);
    partial void OnMinNetworkTransmitRateChanged();
    partial void OnMaxNetworkTransmitRateChanging(float value);
    partial void OnMaxNetworkTransmitRateChanged();
    partial void OnAvgNetworkTransmitRateChanging(float value);
    partial void OnAvgNetworkTransmitRateChanged();
    partial void OnMinNetworkReceiveRateChanging(float value);
    partial void OnMinNetworkReceiveRateChanged();
    partial void OnMaxNetworkReceiveRateChanging(float value);
    partial void OnMaxNetworkReceiveRateChanged();
    partial void OnAvgNetworkReceiveRateChanging(float value);
    partial void OnAvgNetworkReceiveRateChanged();
    #endregion
		
		public VIM_VMStatistics_Detail()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VirtualMachineID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VirtualMachineID
		{
			get
			{
				return this._VirtualMachineID;
			}
			set
			{
				if ((this._VirtualMachineID != value))
				{
					this.OnVirtualMachineIDChanging(value);
					this.SendPropertyChanging();
					this._VirtualMachineID = value;
					this.SendPropertyChanged("VirtualMachineID");
					this.OnVirtualMachineIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				if ((this._DateTime != value))
				{
					this.OnDateTimeChanging(value);
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
					this.OnDateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinCPULoad", DbType="Real")]
		public System.Nullable<float> MinCPULoad
		{
			get
			{
				return this._MinCPULoad;
			}
			set
			{
				if ((this._MinCPULoad != value))
				{
					this.OnMinCPULoadChanging(value);
					this.SendPropertyChanging();
					this._MinCPULoad = value;
					this.SendPropertyChanged("MinCPULoad");
					this.OnMinCPULoadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxCPULoad", DbType="Real")]
		public System.Nullable<float> MaxCPULoad
		{
			get
			{
				return this._MaxCPULoad;
			}
			set
			{
				if ((this._MaxCPULoad != value))
				{
					this.OnMaxCPULoadChanging(value);
					this.SendPropertyChanging();
					this._MaxCPULoad = value;
					this.SendPropertyChanged("MaxCPULoad");
					this.OnMaxCPULoadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgCPULoad", DbType="Real")]
		public System.Nullable<float> AvgCPULoad
		{
			get
			{
				return this._AvgCPULoad;
			}
			set
			{
				if ((this._AvgCPULoad != value))
				{
					this.OnAvgCPULoadChanging(value);
					this.SendPropertyChanging();
					this._AvgCPULoad = value;
					this.SendPropertyChanged("AvgCPULoad");
					this.OnAvgCPULoadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinMemoryUsage", DbType="Real")]
		public System.Nullable<float> MinMemoryUsage
		{
			get
			{
				return this._MinMemoryUsage;
			}
			set
			{
				if ((this._MinMemoryUsage != value))
				{
					this.OnMinMemoryUsageChanging(value);
					this.SendPropertyChanging();
					this._MinMemoryUsage = value;
					this.SendPropertyChanged("MinMemoryUsage");
					this.OnMinMemoryUsageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxMemoryUsage", DbType="Real")]
		public System.Nullable<float> MaxMemoryUsage
		{
			get
			{
				return this._MaxMemoryUsage;
			}
			set
			{
				if ((this._MaxMemoryUsage != value))
				{
					this.OnMaxMemoryUsageChanging(value);
					this.SendPropertyChanging();
					this._MaxMemoryUsage = value;
					this.SendPropertyChanged("MaxMemoryUsage");
					this.OnMaxMemoryUsageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgMemoryUsage", DbType="Real")]
		public System.Nullable<float> AvgMemoryUsage
		{
			get
			{
				return this._AvgMemoryUsage;
			}
			set
			{
				if ((this._AvgMemoryUsage != value))
				{
					this.OnAvgMemoryUsageChanging(value);
					this.SendPropertyChanging();
					this._AvgMemoryUsage = value;
					this.SendPropertyChanged("AvgMemoryUsage");
					this.OnAvgMemoryUsageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Availability", DbType="Real")]
		public System.Nullable<float> Availability
		{
			get
			{
				return this._Availability;
			}
			set
			{
				if ((this._Availability != value))
				{
					this.OnAvailabilityChanging(value);
					this.SendPropertyChanging();
					this._Availability = value;
					this.SendPropertyChanged("Availability");
					this.OnAvailabilityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinNetworkUsageRate", DbType="Real NOT NULL")]
		public float MinNetworkUsageRate
		{
			get
			{
				return this._MinNetworkUsageRate;
			}
			set
			{
				if ((this._MinNetworkUsageRate != value))
				{
					this.OnMinNetworkUsageRateChanging(value);
					this.SendPropertyChanging();
					this._MinNetworkUsageRate = value;
					this.SendPropertyChanged("MinNetworkUsageRate");
					this.OnMinNetworkUsageRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxNetworkUsageRate", DbType="Real NOT NULL")]
		public float MaxNetworkUsageRate
		{
			get
			{
				return this._MaxNetworkUsageRate;
			}
			set
			{
				if ((this._MaxNetworkUsageRate != value))
				{
					this.OnMaxNetworkUsageRateChanging(value);
					this.SendPropertyChanging();
					this._MaxNetworkUsageRate = value;
					this.SendPropertyChanged("MaxNetworkUsageRate");
					this.OnMaxNetworkUsageRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgNetworkUsageRate", DbType="Real NOT NULL")]
		public float AvgNetworkUsageRate
		{
			get
			{
				return this._AvgNetworkUsageRate;
			}
			set
			{
				if ((this._AvgNetworkUsageRate != value))
				{
					this.OnAvgNetworkUsageRateChanging(value);
					this.SendPropertyChanging();
					this._AvgNetworkUsageRate = value;
					this.SendPropertyChanged("AvgNetworkUsageRate");
					this.OnAvgNetworkUsageRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinNetworkTransmitRate", DbType="Real NOT NULL")]
		public float MinNetworkTransmitRate
		{
			get
			{
				return this._MinNetworkTransmitRate;
			}
			set
			{
				if ((this._MinNetworkTransmitRate != value))
				{
					this.OnMinNetworkTransmitRateChanging(value);
					this.SendPropertyChanging();
					this._MinNetworkTransmitRate = value;
					this.SendPropertyChanged("MinNetworkTransmitRate");
					this.OnMinNetworkTransmitRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxNetworkTransmitRate", DbType="Real NOT NULL")]
		public float MaxNetworkTransmitRate
		{
			get
			{
				return this._MaxNetworkTransmitRate;
			}
			set
			{
				if ((this._MaxNetworkTransmitRate != value))
				{
					this.OnMaxNetworkTransmitRateChanging(value);
					this.SendPropertyChanging();
					this._MaxNetworkTransmitRate = value;
					this.SendPropertyChanged("MaxNetworkTransmitRate");
					this.OnMaxNetworkTransmitRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgNetworkTransmitRate", DbType="Real NOT NULL")]
		public float AvgNetworkTransmitRate
		{
			get
			{
				return this._AvgNetworkTransmitRate;
			}
			set
			{
				if ((this._AvgNetworkTransmitRate != value))
				{
					this.OnAvgNetworkTransmitRateChanging(value);
					this.SendPropertyChanging();
					this._AvgNetworkTransmitRate = value;
					this.SendPropertyChanged("AvgNetworkTransmitRate");
					this.OnAvgNetworkTransmitRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinNetworkReceiveRate", DbType="Real NOT NULL")]
		public float MinNetworkReceiveRate
		{
			get
			{
				return this._MinNetworkReceiveRate;
			}
			set
			{
				if ((this._MinNetworkReceiveRate != value))
				{
					this.OnMinNetworkReceiveRateChanging(value);
					this.SendPropertyChanging();
					this._MinNetworkReceiveRate = value;
					this.SendPropertyChanged("MinNetworkReceiveRate");
					this.OnMinNetworkReceiveRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxNetworkReceiveRate", DbType="Real NOT NULL")]
		public float MaxNetworkReceiveRate
		{
			get
			{
				return this._MaxNetworkReceiveRate;
			}
			set
			{
				if ((this._MaxNetworkReceiveRate != value))
				{
					this.OnMaxNetworkReceiveRateChanging(value);
					this.SendPropertyChanging();
					this._MaxNetworkReceiveRate = value;
					this.SendPropertyChanged("MaxNetworkReceiveRate");
					this.OnMaxNetworkReceiveRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgNetworkReceiveRate", DbType="Real NOT NULL")]
		public float AvgNetworkReceiveRate
		{
			get
			{
				return this._AvgNetworkReceiveRate;
			}
			set
			{
				if ((this._AvgNetworkReceiveRate != value))
				{
					this.OnAvgNetworkReceiveRateChanging(value);
					this.SendPropertyChanging();
					this._AvgNetworkReceiveRate = value;
					this.SendPropertyChanged("AvgNetworkReceiveRate");
					this.OnAvgNetworkReceiveRateChanged();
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
}

#pragma warning restore 1591
