/*
 * Maps one row of dbo.VIM_HostIPAddresses, pairing a host ID with one address string, as a LINQ to
 * SQL entity. Its two setters raise PropertyChanging before and PropertyChanged after each real
 * change, through the protected Send methods.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace ValteMex.VIM.Data.Linq
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_HostIPAddresses")]
	public class VIM_HostIPAddress : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _HostID;
		
		private string _IPAddress;
		
    public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public VIM_HostIPAddress()
		{
		}
		
		/// <summary>
		/// HostID and IPAddress together form the composite primary key, so a host may have several
		/// rows but each address only once per host. Neither is database-generated, so both must be
		/// set before insert.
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
		/// String != compares contents exactly, so addresses differing only in letter case or
		/// spacing count as different values here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPAddress", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
