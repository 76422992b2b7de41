/*
 * Maps one timestamped sample of per-host statistics in dbo.VIM_HostStatistics_Detail to a LINQ to
 * SQL entity: VM counts, plus minimum, maximum and average figures for four network measures. Each
 * row is identified by the host and the sample time together. Every setter compares the new value
 * with its field and, only on a change, raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property name through the two protected Send methods. All columns are
 * NOT NULL, so no property is nullable, and a new instance starts with zeros and
 * DateTime.MinValue.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace ValteMex.VIM.Data.Linq
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_HostStatistics_Detail")]
	public class VIM_HostStatistics_Detail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This instance is shared by every PropertyChanging call, so its args never identify which
		/// statistic is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _HostID;
		
		/// <summary>
		/// Declared as System.DateTime because, inside this class, the bare name DateTime refers to
		/// the property below rather than the type.
		/// </summary>
		private System.DateTime _DateTime;
		
		private int _VmCount;
		
		private int _VmRunningCount;
		
		private float _MinNetworkUtilization;
		
		private float _MaxNetworkUtilization;
		
		private float _AvgNetworkUtilization;
		
		private float _MinNetworkUsageRate;
		
		private float _MaxNetworkUsageRate;
		
		private float _AvgNetworkUsageRate;
		
		private float _MinNetworkTransmitRate;
		
		private float _MaxNetworkTransmitRate;
		
		private float _AvgNetworkTransmitRate;
		
		private float _MinNetworkReceiveRate;
		
		private float _MaxNetworkReceiveRate;
		
		private float _AvgNetworkReceiveRate;
		
    /// <summary>
    /// No setter raises this when the assigned value equals the stored one.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public VIM_HostStatistics_Detail()
		{
		}
		
		/// <summary>
		/// This is the first half of the composite key, together with DateTime, so a host has one
		/// row per sample time. Neither part is generated, so both must be assigned before an
		/// insert.
		/// </summary>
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
					this.SendPropertyChanging();
					this._HostID = value;
					this.SendPropertyChanged("HostID");
				}
			}
		}
		
		/// <summary>
		/// The SQL datetime type rounds to steps of .000, .003 or .007 seconds. Two samples for one
		/// host taken at .000 and .001 seconds past the same second therefore both store as .000
		/// and collide on the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTime", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime DateTime
		{
			get
			{
				return this._DateTime;
			}
			set
			{
				// DateTime != compares ticks only, so two values with the same ticks but different
				// Kind count as equal and raise no events.
				if ((this._DateTime != value))
				{
					this.SendPropertyChanging();
					this._DateTime = value;
					this.SendPropertyChanged("DateTime");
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
		
		/// <summary>
		/// Nothing ties this value to VmCount. The setter stores any int, including a negative
		/// number or one above VmCount.
		/// </summary>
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
		
		/// <summary>
		/// Each network measure comes as a Min, Max and Avg trio of Real columns. The setters store
		/// each value independently and do not enforce Min &lt;= Avg &lt;= Max.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinNetworkUtilization", DbType="Real NOT NULL")]
		public float MinNetworkUtilization
		{
			get
			{
				return this._MinNetworkUtilization;
			}
			set
			{
				// Float comparison means NaN never equals itself, so assigning NaN raises both
				// events on every call, while 0.0 and -0.0 compare equal and raise none.
				if ((this._MinNetworkUtilization != value))
				{
					this.SendPropertyChanging();
					this._MinNetworkUtilization = value;
					this.SendPropertyChanged("MinNetworkUtilization");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxNetworkUtilization", DbType="Real NOT NULL")]
		public float MaxNetworkUtilization
		{
			get
			{
				return this._MaxNetworkUtilization;
			}
			set
			{
				if ((this._MaxNetworkUtilization != value))
				{
					this.SendPropertyChanging();
					this._MaxNetworkUtilization = value;
					this.SendPropertyChanged("MaxNetworkUtilization");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgNetworkUtilization", DbType="Real NOT NULL")]
		public float AvgNetworkUtilization
		{
			get
			{
				return this._AvgNetworkUtilization;
			}
			set
			{
				if ((this._AvgNetworkUtilization != value))
				{
					this.SendPropertyChanging();
					this._AvgNetworkUtilization = value;
					this.SendPropertyChanged("AvgNetworkUtilization");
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
					this.SendPropertyChanging();
					this._MinNetworkUsageRate = value;
					this.SendPropertyChanged("MinNetworkUsageRate");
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
					this.SendPropertyChanging();
					this._MaxNetworkUsageRate = value;
					this.SendPropertyChanged("MaxNetworkUsageRate");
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
					this.SendPropertyChanging();
					this._AvgNetworkUsageRate = value;
					this.SendPropertyChanged("AvgNetworkUsageRate");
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
					this.SendPropertyChanging();
					this._MinNetworkTransmitRate = value;
					this.SendPropertyChanged("MinNetworkTransmitRate");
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
					this.SendPropertyChanging();
					this._MaxNetworkTransmitRate = value;
					this.SendPropertyChanged("MaxNetworkTransmitRate");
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
					this.SendPropertyChanging();
					this._AvgNetworkTransmitRate = value;
					this.SendPropertyChanged("AvgNetworkTransmitRate");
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
					this.SendPropertyChanging();
					this._MinNetworkReceiveRate = value;
					this.SendPropertyChanged("MinNetworkReceiveRate");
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
					this.SendPropertyChanging();
					this._MaxNetworkReceiveRate = value;
					this.SendPropertyChanged("MaxNetworkReceiveRate");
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
					this.SendPropertyChanging();
					this._AvgNetworkReceiveRate = value;
					this.SendPropertyChanged("AvgNetworkReceiveRate");
				}
			}
		}
		
		/// <summary>
		/// With no subscribers this does nothing. It is protected virtual so a subclass can act
		/// before any statistic's field is overwritten.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args on each call because each carries the changed property's name, which
		/// handlers compare as a string.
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
