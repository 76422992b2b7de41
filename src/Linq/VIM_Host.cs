/*
 * Maps one row of the dbo.VIM_Hosts table to an object through LINQ to SQL, with one property for
 * each column and one for the parent VIM_ServiceURI row. Every column setter follows the same
 * steps. It compares the new value with its backing field, raises PropertyChanging, stores the
 * value, then raises PropertyChanged with the property's name, so LINQ to SQL change tracking can
 * see the entity is about to change. The ServiceURIID foreign key and the VIM_ServiceURI reference
 * share state. Once the reference is loaded or assigned, the key can only move through the
 * reference setter, which also keeps the parent's VIM_Hosts collection in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace ValteMex.VIM.Data.Linq
{
	/// <summary>
	/// Each instance stands for one host row. The Storage names in the column attributes point at
	/// the private fields below, so LINQ to SQL fills and reads those fields directly rather than
	/// going through the setters.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_Hosts")]
	public class VIM_Host : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object with an empty property name is passed to every
		/// PropertyChanging handler. Handlers learn that something on this host is about to change,
		/// but not which property, and no new argument object is made per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backs the identity primary key; it stays 0 on a new instance until the database assigns
		/// a value.
		/// </summary>
		private int _HostID;
		
		private System.Nullable<int> _NodeID;
		
		private System.Nullable<int> _DataCenterID;
		
		private System.Nullable<int> _ClusterID;
		
		private string _ManagedObjectID;
		
		private string _HostName;
		
		private string _VMwareProductName;
		
		private string _VMwareProductVersion;
		
		/// <summary>
		/// Holds the foreign key to the parent service URI row. It is written both by the
		/// ServiceURIID setter and directly by the VIM_ServiceURI setter, which skips that setter's
		/// guard and events.
		/// </summary>
		private System.Nullable<long> _ServiceURIID;
		
		private System.Nullable<long> _CredentialID;
		
		private int _HostStatus;
		
		private int _PollingMethod;
		
		private string _Model;
		
		private string _Vendor;
		
		private string _ProcessorType;
		
		private System.Nullable<int> _CpuCoreCount;
		
		private System.Nullable<int> _CpuPkgCount;
		
		private int _CpuMhz;
		
		private System.Nullable<int> _NicCount;
		
		private System.Nullable<int> _HbaCount;
		
		private System.Nullable<int> _HbaFcCount;
		
		private System.Nullable<int> _HbaScsiCount;
		
		private System.Nullable<int> _HbaIscsiCount;
		
		private long _MemorySize;
		
		private string _BuildNumber;
		
		private string _BiosSerial;
		
		private string _IPAddress;
		
		private string _ConnectionState;
		
		private string _ConfigStatus;
		
		private string _OverallStatus;
		
		private int _ManagedStatus;
		
		private string _ManagedStatusMessage;
		
		private float _NetworkUtilization;
		
		private float _NetworkUsageRate;
		
		private float _NetworkTransmitRate;
		
		private float _NetworkReceiveRate;
		
		private int _NetworkCapacityKbps;
		
		private float _CpuLoad;
		
		private long _CpuUsageMHz;
		
		private float _MemUsage;
		
		private long _MemUsageMB;
		
		private int _VmCount;
		
		private int _VmRunningCount;
		
		private string _TriggeredAlarmDescription;
		
		/// <summary>
		/// Backs the PlatformID property; the field and property names differ, and the Storage
		/// setting on PlatformID refers to this field name.
		/// </summary>
		private int _Platform;
		
		/// <summary>
		/// Holds the parent VIM_ServiceURI entity, either loaded from the database or assigned in
		/// code; its HasLoadedOrAssignedValue flag drives the foreign-key guard and the association
		/// setter.
		/// </summary>
		private EntityRef<VIM_ServiceURI> _VIM_ServiceURI;
		
		public VIM_Host()
		{
			// The default struct value means no parent has been loaded or assigned yet, so
			// ServiceURIID can still be set directly on a fresh instance.
			this._VIM_ServiceURI = default(EntityRef<VIM_ServiceURI>);
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database produces this value and LINQ to
		/// SQL reads it back into _HostID after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int HostID
		{
			get
			{
				return this._HostID;
			}
			set
			{
				// The inequality test turns a set that changes nothing into a no-op. Setting
				// HostID to 7 when it already holds 7 raises no events and marks nothing as
				// changed.
				if ((this._HostID != value))
				{
					// PropertyChanging must be raised before the field is overwritten, so that a
					// listener can still read the old value; moving it after the assignment would
					// hand listeners the new value instead.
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
				// This compares nullable ints by value and by null state. Going from null to null
				// is equal and raises nothing, while going from null to 3 or from 3 to null raises
				// both events.
				if ((this._NodeID != value))
				{
					this.SendPropertyChanging();
					this._NodeID = value;
					this.SendPropertyChanged("NodeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCenterID", DbType="Int")]
		public System.Nullable<int> DataCenterID
		{
			get
			{
				return this._DataCenterID;
			}
			set
			{
				if ((this._DataCenterID != value))
				{
					this.SendPropertyChanging();
					this._DataCenterID = value;
					this.SendPropertyChanged("DataCenterID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClusterID", DbType="Int")]
		public System.Nullable<int> ClusterID
		{
			get
			{
				return this._ClusterID;
			}
			set
			{
				if ((this._ClusterID != value))
				{
					this.SendPropertyChanging();
					this._ClusterID = value;
					this.SendPropertyChanged("ClusterID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManagedObjectID", DbType="VarChar(255)")]
		public string ManagedObjectID
		{
			get
			{
				return this._ManagedObjectID;
			}
			set
			{
				// The string != operator compares contents, so assigning a different string object
				// with the same text raises no events. A null and an empty string count as
				// different.
				if ((this._ManagedObjectID != value))
				{
					this.SendPropertyChanging();
					this._ManagedObjectID = value;
					this.SendPropertyChanged("ManagedObjectID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostName", DbType="NVarChar(255)")]
		public string HostName
		{
			get
			{
				return this._HostName;
			}
			set
			{
				if ((this._HostName != value))
				{
					this.SendPropertyChanging();
					this._HostName = value;
					this.SendPropertyChanged("HostName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VMwareProductName", DbType="NVarChar(255)")]
		public string VMwareProductName
		{
			get
			{
				return this._VMwareProductName;
			}
			set
			{
				if ((this._VMwareProductName != value))
				{
					this.SendPropertyChanging();
					this._VMwareProductName = value;
					this.SendPropertyChanged("VMwareProductName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VMwareProductVersion", DbType="NVarChar(50)")]
		public string VMwareProductVersion
		{
			get
			{
				return this._VMwareProductVersion;
			}
			set
			{
				if ((this._VMwareProductVersion != value))
				{
					this.SendPropertyChanging();
					this._VMwareProductVersion = value;
					this.SendPropertyChanged("VMwareProductVersion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceURIID", DbType="BigInt")]
		public System.Nullable<long> ServiceURIID
		{
			get
			{
				return this._ServiceURIID;
			}
			set
			{
				if ((this._ServiceURIID != value))
				{
					// Once the parent reference has been loaded or assigned, the key may not be
					// changed on its own, because the two would disagree. The setter throws
					// ForeignKeyReferenceAlreadyHasValueException; the key should be changed by
					// assigning VIM_ServiceURI. The check runs only when the new key differs, so
					// re-assigning the current key never throws.
					if (this._VIM_ServiceURI.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ServiceURIID = value;
					this.SendPropertyChanged("ServiceURIID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CredentialID", DbType="BigInt")]
		public System.Nullable<long> CredentialID
		{
			get
			{
				return this._CredentialID;
			}
			set
			{
				if ((this._CredentialID != value))
				{
					this.SendPropertyChanging();
					this._CredentialID = value;
					this.SendPropertyChanged("CredentialID");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL integer columns map to non-nullable ints, so a new instance holds 0 here until
		/// it is set or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostStatus", DbType="Int NOT NULL")]
		public int HostStatus
		{
			get
			{
				return this._HostStatus;
			}
			set
			{
				if ((this._HostStatus != value))
				{
					this.SendPropertyChanging();
					this._HostStatus = value;
					this.SendPropertyChanged("HostStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollingMethod", DbType="Int NOT NULL")]
		public int PollingMethod
		{
			get
			{
				return this._PollingMethod;
			}
			set
			{
				if ((this._PollingMethod != value))
				{
					this.SendPropertyChanging();
					this._PollingMethod = value;
					this.SendPropertyChanged("PollingMethod");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Model", DbType="NVarChar(255)")]
		public string Model
		{
			get
			{
				return this._Model;
			}
			set
			{
				if ((this._Model != value))
				{
					this.SendPropertyChanging();
					this._Model = value;
					this.SendPropertyChanged("Model");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vendor", DbType="NVarChar(255)")]
		public string Vendor
		{
			get
			{
				return this._Vendor;
			}
			set
			{
				if ((this._Vendor != value))
				{
					this.SendPropertyChanging();
					this._Vendor = value;
					this.SendPropertyChanged("Vendor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessorType", DbType="NVarChar(255)")]
		public string ProcessorType
		{
			get
			{
				return this._ProcessorType;
			}
			set
			{
				if ((this._ProcessorType != value))
				{
					this.SendPropertyChanging();
					this._ProcessorType = value;
					this.SendPropertyChanged("ProcessorType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CpuCoreCount", DbType="Int")]
		public System.Nullable<int> CpuCoreCount
		{
			get
			{
				return this._CpuCoreCount;
			}
			set
			{
				if ((this._CpuCoreCount != value))
				{
					this.SendPropertyChanging();
					this._CpuCoreCount = value;
					this.SendPropertyChanged("CpuCoreCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CpuPkgCount", DbType="Int")]
		public System.Nullable<int> CpuPkgCount
		{
			get
			{
				return this._CpuPkgCount;
			}
			set
			{
				if ((this._CpuPkgCount != value))
				{
					this.SendPropertyChanging();
					this._CpuPkgCount = value;
					this.SendPropertyChanged("CpuPkgCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CpuMhz", DbType="Int NOT NULL")]
		public int CpuMhz
		{
			get
			{
				return this._CpuMhz;
			}
			set
			{
				if ((this._CpuMhz != value))
				{
					this.SendPropertyChanging();
					this._CpuMhz = value;
					this.SendPropertyChanged("CpuMhz");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HbaCount", DbType="Int")]
		public System.Nullable<int> HbaCount
		{
			get
			{
				return this._HbaCount;
			}
			set
			{
				if ((this._HbaCount != value))
				{
					this.SendPropertyChanging();
					this._HbaCount = value;
					this.SendPropertyChanged("HbaCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HbaFcCount", DbType="Int")]
		public System.Nullable<int> HbaFcCount
		{
			get
			{
				return this._HbaFcCount;
			}
			set
			{
				if ((this._HbaFcCount != value))
				{
					this.SendPropertyChanging();
					this._HbaFcCount = value;
					this.SendPropertyChanged("HbaFcCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HbaScsiCount", DbType="Int")]
		public System.Nullable<int> HbaScsiCount
		{
			get
			{
				return this._HbaScsiCount;
			}
			set
			{
				if ((this._HbaScsiCount != value))
				{
					this.SendPropertyChanging();
					this._HbaScsiCount = value;
					this.SendPropertyChanged("HbaScsiCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HbaIscsiCount", DbType="Int")]
		public System.Nullable<int> HbaIscsiCount
		{
			get
			{
				return this._HbaIscsiCount;
			}
			set
			{
				if ((this._HbaIscsiCount != value))
				{
					this.SendPropertyChanging();
					this._HbaIscsiCount = value;
					this.SendPropertyChanged("HbaIscsiCount");
				}
			}
		}
		
		/// <summary>
		/// BigInt NOT NULL maps to long, so values beyond the Int32 range fit without overflow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemorySize", DbType="BigInt NOT NULL")]
		public long MemorySize
		{
			get
			{
				return this._MemorySize;
			}
			set
			{
				if ((this._MemorySize != value))
				{
					this.SendPropertyChanging();
					this._MemorySize = value;
					this.SendPropertyChanged("MemorySize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildNumber", DbType="VarChar(255)")]
		public string BuildNumber
		{
			get
			{
				return this._BuildNumber;
			}
			set
			{
				if ((this._BuildNumber != value))
				{
					this.SendPropertyChanging();
					this._BuildNumber = value;
					this.SendPropertyChanged("BuildNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BiosSerial", DbType="VarChar(255)")]
		public string BiosSerial
		{
			get
			{
				return this._BiosSerial;
			}
			set
			{
				if ((this._BiosSerial != value))
				{
					this.SendPropertyChanging();
					this._BiosSerial = value;
					this.SendPropertyChanged("BiosSerial");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConnectionState", DbType="VarChar(50)")]
		public string ConnectionState
		{
			get
			{
				return this._ConnectionState;
			}
			set
			{
				if ((this._ConnectionState != value))
				{
					this.SendPropertyChanging();
					this._ConnectionState = value;
					this.SendPropertyChanged("ConnectionState");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManagedStatusMessage", DbType="NVarChar(1000)")]
		public string ManagedStatusMessage
		{
			get
			{
				return this._ManagedStatusMessage;
			}
			set
			{
				if ((this._ManagedStatusMessage != value))
				{
					this.SendPropertyChanging();
					this._ManagedStatusMessage = value;
					this.SendPropertyChanged("ManagedStatusMessage");
				}
			}
		}
		
		/// <summary>
		/// Real columns map to float, and float != is an exact comparison. A change from 0.5f to
		/// 0.50000006f counts as a change, and assigning NaN raises events every time because NaN
		/// never equals itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetworkUtilization", DbType="Real NOT NULL")]
		public float NetworkUtilization
		{
			get
			{
				return this._NetworkUtilization;
			}
			set
			{
				if ((this._NetworkUtilization != value))
				{
					this.SendPropertyChanging();
					this._NetworkUtilization = value;
					this.SendPropertyChanged("NetworkUtilization");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetworkCapacityKbps", DbType="Int NOT NULL")]
		public int NetworkCapacityKbps
		{
			get
			{
				return this._NetworkCapacityKbps;
			}
			set
			{
				if ((this._NetworkCapacityKbps != value))
				{
					this.SendPropertyChanging();
					this._NetworkCapacityKbps = value;
					this.SendPropertyChanged("NetworkCapacityKbps");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VmCount", DbType="Int NOT NULL")]
		public int VmCount
		{
			get
			{
				return this._VmCount;
			}
			set
			{
				if ((this._VmCount != value))
				{
					this.SendPropertyChanging();
					this._VmCount = value;
					this.SendPropertyChanged("VmCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VmRunningCount", DbType="Int NOT NULL")]
		public int VmRunningCount
		{
			get
			{
				return this._VmRunningCount;
			}
			set
			{
				if ((this._VmRunningCount != value))
				{
					this.SendPropertyChanging();
					this._VmRunningCount = value;
					this.SendPropertyChanged("VmRunningCount");
				}
			}
		}
		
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
		/// The property is called PlatformID while its field is _Platform. The event carries the
		/// property name "PlatformID", so listeners keyed on property names must use that name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Platform", DbType="Int NOT NULL")]
		public int PlatformID
		{
			get
			{
				return this._Platform;
			}
			set
			{
				if ((this._Platform != value))
				{
					this.SendPropertyChanging();
					this._Platform = value;
					this.SendPropertyChanged("PlatformID");
				}
			}
		}
		
		/// <summary>
		/// This side holds the foreign key (IsForeignKey). ServiceURIID on this host matches
		/// ServiceURIID on the parent, and the parent exposes the reverse side as its VIM_Hosts
		/// collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VIM_ServiceURI_VIM_Host", Storage="_VIM_ServiceURI", ThisKey="ServiceURIID", OtherKey="ServiceURIID", IsForeignKey=true)]
		public VIM_ServiceURI VIM_ServiceURI
		{
			get
			{
				return this._VIM_ServiceURI.Entity;
			}
			set
			{
				// Reading Entity here may load the parent from the database if it has not been
				// fetched yet, so the old parent is known before anything is replaced.
				VIM_ServiceURI previousValue = this._VIM_ServiceURI.Entity;
				// The body also runs when the reference was never loaded or assigned, even if the
				// value is equal. Assigning null to an untouched reference therefore still marks
				// it as assigned and clears the key.
				if (((previousValue != value) 
							|| (this._VIM_ServiceURI.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this host is removed from the old
						// parent's VIM_Hosts collection, so during that removal the host no longer
						// points at the old parent.
						this._VIM_ServiceURI.Entity = null;
						previousValue.VIM_Hosts.Remove(this);
					}
					// The new parent is stored before it is told about this host, so the reference
					// is already set when its collection changes.
					this._VIM_ServiceURI.Entity = value;
					if ((value != null))
					{
						// The key is copied straight into the field rather than through the
						// ServiceURIID setter. That setter would throw now that a value is
						// assigned, and it would raise a second pair of events. For example, a
						// parent whose ServiceURIID is 42 leaves _ServiceURIID at 42.
						value.VIM_Hosts.Add(this);
						this._ServiceURIID = value.ServiceURIID;
					}
					else
					{
						// Detaching the parent also clears the foreign key to null, so the row no
						// longer points at any service URI.
						this._ServiceURIID = default(Nullable<long>);
					}
					// Only a VIM_ServiceURI change is announced. No separate PropertyChanged is
					// raised for ServiceURIID, even though its field was changed above.
					this.SendPropertyChanged("VIM_ServiceURI");
				}
			}
		}
		
		/// <summary>
		/// Raised just before any mapped property changes, always with the shared empty-name
		/// arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a property has changed, carrying that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The handler field is checked for null because invoking an event with no subscribers
		/// would throw. The method is virtual, so a derived class can replace how the change notice
		/// is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notice, a new argument object is built on every call so that each
		/// carries the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
