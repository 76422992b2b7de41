/*
 * Maps one row of the dbo.VIM_Clusters table to a LINQ to SQL entity with one property per column,
 * which a DataContext fills and saves through the ColumnAttribute mappings. Each setter follows
 * the same sequence: it compares the new value against the stored field, and only on a real change
 * raises PropertyChanging, writes the field, then raises PropertyChanged with the property's name.
 * The two protected Send methods are the single path those events take, so a subclass can override
 * them to see every change. NOT NULL columns use non-nullable CLR types apart from the two
 * strings, while every other value-type column uses Nullable so a database NULL round-trips as
 * null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace ValteMex.VIM.Data.Linq
{
	/// <summary>
	/// Binds the class to dbo.VIM_Clusters. Every property below with a ColumnAttribute is one
	/// column of that table, and Storage points LINQ to SQL at the backing field, so rows loaded
	/// from the database are written straight into the fields without running the setters or
	/// raising events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_Clusters")]
	public class VIM_Cluster : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance is passed with every PropertyChanging call from every property,
		/// so a handler cannot learn from these args which property is about to change. Being
		/// static and never replaced, it also avoids an allocation per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ClusterID;
		
		private string _ManagedObjectID;
		
		private int _DataCenterID;
		
		private string _Name;
		
		private System.Nullable<long> _TotalMemory;
		
		private System.Nullable<long> _TotalCpu;
		
		private System.Nullable<int> _CpuCoreCount;
		
		private System.Nullable<int> _CpuThreadCount;
		
		private System.Nullable<long> _EffectiveCpu;
		
		private System.Nullable<long> _EffectiveMemory;
		
		private string _DrsBehaviour;
		
		private System.Nullable<bool> _DrsStatus;
		
		private System.Nullable<int> _DrsVmotionRate;
		
		private System.Nullable<bool> _HaAdmissionControlStatus;
		
		private System.Nullable<bool> _HaStatus;
		
		private System.Nullable<int> _HaFailoverLevel;
		
		private string _ConfigStatus;
		
		private string _OverallStatus;
		
		private int _ManagedStatus;
		
		private float _CPULoad;
		
		private long _CPUUsageMHz;
		
		private float _MemoryUsage;
		
		private long _MemoryUsageMB;
		
		private string _TriggeredAlarmDescription;
		
    /// <summary>
    /// Raised before a field is overwritten, and never when the new value equals the old one. LINQ
    /// to SQL change tracking can subscribe here to note that the entity is about to become
    /// modified.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field already holds the new value, carrying the property's name as a
		/// string literal that must be kept in step if the property is renamed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Leaves every field at its CLR default: 0 for ints, longs and floats, and null for
		/// strings and Nullable columns. The NOT NULL string columns therefore start as null until
		/// assigned.
		/// </summary>
		public VIM_Cluster()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value. IsDbGenerated keeps it out of the INSERT, and
		/// AutoSync.OnInsert copies the generated key back into _ClusterID once the insert is
		/// submitted, so a new entity reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClusterID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ClusterID
		{
			get
			{
				return this._ClusterID;
			}
			set
			{
				// Every setter starts with this guard, so assigning the value already held raises
				// neither event and leaves the entity untouched as far as change tracking is
				// concerned.
				if ((this._ClusterID != value))
				{
					// Changing must fire while the field still holds the old value, so listeners
					// that snapshot the entity before an edit see the original. Swapping this call
					// with the assignment would hand them the new value instead.
					this.SendPropertyChanging();
					this._ClusterID = value;
					// The literal must match the property name exactly, because binding code
					// compares this string against property names.
					this.SendPropertyChanged("ClusterID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL describe the column only. The setter itself accepts null,
		/// so nothing in this class stops a null from reaching submit.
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
				// String != compares contents, not references, so assigning an equal string built
				// elsewhere raises no events. The VarChar(255) length is not checked here either.
				if ((this._ManagedObjectID != value))
				{
					this.SendPropertyChanging();
					this._ManagedObjectID = value;
					this.SendPropertyChanged("ManagedObjectID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCenterID", DbType="Int NOT NULL")]
		public int DataCenterID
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
		
		/// <summary>
		/// Like ManagedObjectID, this column is declared non-nullable but is not null-checked by
		/// the setter, and its 255-character limit is likewise left to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMemory", DbType="BigInt")]
		public System.Nullable<long> TotalMemory
		{
			get
			{
				return this._TotalMemory;
			}
			set
			{
				// This is a lifted comparison on Nullable<long>. Going from null to 5 or from 5 to
				// null counts as a change and raises both events, while null to null does not.
				// Every other Nullable setter in this class behaves the same way.
				if ((this._TotalMemory != value))
				{
					this.SendPropertyChanging();
					this._TotalMemory = value;
					this.SendPropertyChanged("TotalMemory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCpu", DbType="BigInt")]
		public System.Nullable<long> TotalCpu
		{
			get
			{
				return this._TotalCpu;
			}
			set
			{
				if ((this._TotalCpu != value))
				{
					this.SendPropertyChanging();
					this._TotalCpu = value;
					this.SendPropertyChanged("TotalCpu");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CpuThreadCount", DbType="Int")]
		public System.Nullable<int> CpuThreadCount
		{
			get
			{
				return this._CpuThreadCount;
			}
			set
			{
				if ((this._CpuThreadCount != value))
				{
					this.SendPropertyChanging();
					this._CpuThreadCount = value;
					this.SendPropertyChanged("CpuThreadCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectiveCpu", DbType="BigInt")]
		public System.Nullable<long> EffectiveCpu
		{
			get
			{
				return this._EffectiveCpu;
			}
			set
			{
				if ((this._EffectiveCpu != value))
				{
					this.SendPropertyChanging();
					this._EffectiveCpu = value;
					this.SendPropertyChanged("EffectiveCpu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectiveMemory", DbType="BigInt")]
		public System.Nullable<long> EffectiveMemory
		{
			get
			{
				return this._EffectiveMemory;
			}
			set
			{
				if ((this._EffectiveMemory != value))
				{
					this.SendPropertyChanging();
					this._EffectiveMemory = value;
					this.SendPropertyChanged("EffectiveMemory");
				}
			}
		}
		
		/// <summary>
		/// One of the free-text columns, along with ConfigStatus and OverallStatus, that may hold
		/// null. Values longer than VarChar(100) are neither trimmed nor rejected by the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrsBehaviour", DbType="VarChar(100)")]
		public string DrsBehaviour
		{
			get
			{
				return this._DrsBehaviour;
			}
			set
			{
				if ((this._DrsBehaviour != value))
				{
					this.SendPropertyChanging();
					this._DrsBehaviour = value;
					this.SendPropertyChanged("DrsBehaviour");
				}
			}
		}
		
		/// <summary>
		/// Bit maps to Nullable&lt;bool&gt;, which gives three states: true, false, and null for a
		/// database NULL. Callers testing it must handle null rather than treat it as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrsStatus", DbType="Bit")]
		public System.Nullable<bool> DrsStatus
		{
			get
			{
				return this._DrsStatus;
			}
			set
			{
				if ((this._DrsStatus != value))
				{
					this.SendPropertyChanging();
					this._DrsStatus = value;
					this.SendPropertyChanged("DrsStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrsVmotionRate", DbType="Int")]
		public System.Nullable<int> DrsVmotionRate
		{
			get
			{
				return this._DrsVmotionRate;
			}
			set
			{
				if ((this._DrsVmotionRate != value))
				{
					this.SendPropertyChanging();
					this._DrsVmotionRate = value;
					this.SendPropertyChanged("DrsVmotionRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HaAdmissionControlStatus", DbType="Bit")]
		public System.Nullable<bool> HaAdmissionControlStatus
		{
			get
			{
				return this._HaAdmissionControlStatus;
			}
			set
			{
				if ((this._HaAdmissionControlStatus != value))
				{
					this.SendPropertyChanging();
					this._HaAdmissionControlStatus = value;
					this.SendPropertyChanged("HaAdmissionControlStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HaStatus", DbType="Bit")]
		public System.Nullable<bool> HaStatus
		{
			get
			{
				return this._HaStatus;
			}
			set
			{
				if ((this._HaStatus != value))
				{
					this.SendPropertyChanging();
					this._HaStatus = value;
					this.SendPropertyChanged("HaStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HaFailoverLevel", DbType="Int")]
		public System.Nullable<int> HaFailoverLevel
		{
			get
			{
				return this._HaFailoverLevel;
			}
			set
			{
				if ((this._HaFailoverLevel != value))
				{
					this.SendPropertyChanging();
					this._HaFailoverLevel = value;
					this.SendPropertyChanged("HaFailoverLevel");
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
		
		/// <summary>
		/// This is a NOT NULL int, so a new entity carries 0 here unless a value is assigned before
		/// insert.
		/// </summary>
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
		
		/// <summary>
		/// Real maps to a single-precision float. Since float.NaN never equals itself, assigning
		/// NaN passes the guard every time and raises both events even when NaN is already stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPULoad", DbType="Real NOT NULL")]
		public float CPULoad
		{
			get
			{
				return this._CPULoad;
			}
			set
			{
				if ((this._CPULoad != value))
				{
					this.SendPropertyChanging();
					this._CPULoad = value;
					this.SendPropertyChanged("CPULoad");
				}
			}
		}
		
		/// <summary>
		/// BigInt NOT NULL maps to a plain long, so unlike TotalCpu and EffectiveCpu this value
		/// cannot be null and defaults to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPUUsageMHz", DbType="BigInt NOT NULL")]
		public long CPUUsageMHz
		{
			get
			{
				return this._CPUUsageMHz;
			}
			set
			{
				if ((this._CPUUsageMHz != value))
				{
					this.SendPropertyChanging();
					this._CPUUsageMHz = value;
					this.SendPropertyChanged("CPUUsageMHz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemoryUsage", DbType="Real NOT NULL")]
		public float MemoryUsage
		{
			get
			{
				return this._MemoryUsage;
			}
			set
			{
				if ((this._MemoryUsage != value))
				{
					this.SendPropertyChanging();
					this._MemoryUsage = value;
					this.SendPropertyChanged("MemoryUsage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemoryUsageMB", DbType="BigInt NOT NULL")]
		public long MemoryUsageMB
		{
			get
			{
				return this._MemoryUsageMB;
			}
			set
			{
				if ((this._MemoryUsageMB != value))
				{
					this.SendPropertyChanging();
					this._MemoryUsageMB = value;
					this.SendPropertyChanged("MemoryUsageMB");
				}
			}
		}
		
		/// <summary>
		/// This is the widest text column at NVarChar(1000), and it may be null.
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
		/// This is the single path for the before-change notification. With no subscribers the null
		/// check makes the call do nothing, and being protected virtual lets a subclass add work
		/// before each field write.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the shared changing args, this allocates fresh args on each call, because each
		/// one carries the specific property name.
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
