/*
 * Maps one row of dbo.VIM_ClusterStatistics_Detail for LINQ to SQL. Cluster ID and timestamp form
 * the composite key; the other columns hold minimum, maximum and average CPU and memory figures
 * plus an availability percentage. Every setter follows one pattern: compare with the stored
 * field, raise PropertyChanging, assign, then raise PropertyChanged with the property name. These
 * events are how the data context's change tracker learns an entity is dirty. Changes that bypass
 * the property setters are not seen and are not saved.
 */
namespace ValteMex.VIM.Data.Linq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using ValteMex.VIM.Common;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_ClusterStatistics_Detail")]
	public class VIM_ClusterStatistics_Detail: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument object with an empty property name serves every PropertyChanging
		/// raise, so no allocation is made per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ClusterID;
		
		private System.DateTime _DateTime;
		
		private float _MinCPULoad;
		
		private float _MaxCPULoad;
		
		private float _AvgCPULoad;
		
		private float _MinMemoryUsage;
		
		private float _MaxMemoryUsage;
		
		private float _AvgMemoryUsage;
		
		private float _PercentAvailability;
		
		private long _MinCPUUsageMHz;
		
		private long _MaxCPUUsageMHz;
		
		private long _AvgCPUUsageMHz;
		
		private long _MinMemoryUsageMB;
		
		private long _MaxMemoryUsageMB;
		
		private long _AvgMemoryUsageMB;
		
	   /// <summary>
	   /// A public parameterless constructor lets LINQ to SQL create instances when it materializes
	   /// query rows.
	   /// </summary>
	   public VIM_ClusterStatistics_Detail()
		{
		}
		
		/// <summary>
		/// Forms the key together with DateTime; a row is identified only by the pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClusterID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ClusterID
		{
			get
			{
				return this._ClusterID;
			}
			set
			{
				// Equal values return early, so no events fire and the entity is not marked as
				// changed.
				if ((this._ClusterID != value))
				{
					this.SendPropertyChanging();
					this._ClusterID = value;
					this.SendPropertyChanged("ClusterID");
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
				// DateTime equality compares ticks only, not Kind. Assigning the same instant with
				// a different Kind therefore raises no events and keeps the old Kind.
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
				}
			}
		}
		
		/// <summary>
		/// Real columns map to float. Since NaN never equals itself, assigning NaN always raises
		/// both events, even when NaN is already stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinCPULoad", DbType="Real NOT NULL")]
		public float MinCPULoad
		{
			get
			{
				return this._MinCPULoad;
			}
			set
			{
				if ((this._MinCPULoad != value))
				{
					this.SendPropertyChanging();
					this._MinCPULoad = value;
					this.SendPropertyChanged("MinCPULoad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxCPULoad", DbType="Real NOT NULL")]
		public float MaxCPULoad
		{
			get
			{
				return this._MaxCPULoad;
			}
			set
			{
				if ((this._MaxCPULoad != value))
				{
					this.SendPropertyChanging();
					this._MaxCPULoad = value;
					this.SendPropertyChanged("MaxCPULoad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgCPULoad", DbType="Real NOT NULL")]
		public float AvgCPULoad
		{
			get
			{
				return this._AvgCPULoad;
			}
			set
			{
				if ((this._AvgCPULoad != value))
				{
					this.SendPropertyChanging();
					this._AvgCPULoad = value;
					this.SendPropertyChanged("AvgCPULoad");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinMemoryUsage", DbType="Real NOT NULL")]
		public float MinMemoryUsage
		{
			get
			{
				return this._MinMemoryUsage;
			}
			set
			{
				if ((this._MinMemoryUsage != value))
				{
					this.SendPropertyChanging();
					this._MinMemoryUsage = value;
					this.SendPropertyChanged("MinMemoryUsage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxMemoryUsage", DbType="Real NOT NULL")]
		public float MaxMemoryUsage
		{
			get
			{
				return this._MaxMemoryUsage;
			}
			set
			{
				if ((this._MaxMemoryUsage != value))
				{
					this.SendPropertyChanging();
					this._MaxMemoryUsage = value;
					this.SendPropertyChanged("MaxMemoryUsage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgMemoryUsage", DbType="Real NOT NULL")]
		public float AvgMemoryUsage
		{
			get
			{
				return this._AvgMemoryUsage;
			}
			set
			{
				if ((this._AvgMemoryUsage != value))
				{
					this.SendPropertyChanging();
					this._AvgMemoryUsage = value;
					this.SendPropertyChanged("AvgMemoryUsage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercentAvailability", DbType="Real NOT NULL")]
		public float PercentAvailability
		{
			get
			{
				return this._PercentAvailability;
			}
			set
			{
				if ((this._PercentAvailability != value))
				{
					this.SendPropertyChanging();
					this._PercentAvailability = value;
					this.SendPropertyChanged("PercentAvailability");
				}
			}
		}
		
		/// <summary>
		/// BigInt columns map to long, so these figures are whole numbers, unlike the float columns
		/// above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinCPUUsageMHz", DbType="BigInt NOT NULL")]
		public long MinCPUUsageMHz
		{
			get
			{
				return this._MinCPUUsageMHz;
			}
			set
			{
				if ((this._MinCPUUsageMHz != value))
				{
					this.SendPropertyChanging();
					this._MinCPUUsageMHz = value;
					this.SendPropertyChanged("MinCPUUsageMHz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxCPUUsageMHz", DbType="BigInt NOT NULL")]
		public long MaxCPUUsageMHz
		{
			get
			{
				return this._MaxCPUUsageMHz;
			}
			set
			{
				if ((this._MaxCPUUsageMHz != value))
				{
					this.SendPropertyChanging();
					this._MaxCPUUsageMHz = value;
					this.SendPropertyChanged("MaxCPUUsageMHz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgCPUUsageMHz", DbType="BigInt NOT NULL")]
		public long AvgCPUUsageMHz
		{
			get
			{
				return this._AvgCPUUsageMHz;
			}
			set
			{
				if ((this._AvgCPUUsageMHz != value))
				{
					this.SendPropertyChanging();
					this._AvgCPUUsageMHz = value;
					this.SendPropertyChanged("AvgCPUUsageMHz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinMemoryUsageMB", DbType="BigInt NOT NULL")]
		public long MinMemoryUsageMB
		{
			get
			{
				return this._MinMemoryUsageMB;
			}
			set
			{
				if ((this._MinMemoryUsageMB != value))
				{
					this.SendPropertyChanging();
					this._MinMemoryUsageMB = value;
					this.SendPropertyChanged("MinMemoryUsageMB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxMemoryUsageMB", DbType="BigInt NOT NULL")]
		public long MaxMemoryUsageMB
		{
			get
			{
				return this._MaxMemoryUsageMB;
			}
			set
			{
				if ((this._MaxMemoryUsageMB != value))
				{
					this.SendPropertyChanging();
					this._MaxMemoryUsageMB = value;
					this.SendPropertyChanged("MaxMemoryUsageMB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgMemoryUsageMB", DbType="BigInt NOT NULL")]
		public long AvgMemoryUsageMB
		{
			get
			{
				return this._AvgMemoryUsageMB;
			}
			set
			{
				if ((this._AvgMemoryUsageMB != value))
				{
					this.SendPropertyChanging();
					this._AvgMemoryUsageMB = value;
					this.SendPropertyChanged("AvgMemoryUsageMB");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field changes, so listeners still see the old value in place. It is
		/// virtual, so derived classes can extend it.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one allocates a new argument each time to carry the
		/// property name.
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
