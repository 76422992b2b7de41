/*
 * Maps one row of dbo.VIM_VCenters for LINQ to SQL as a flat set of column properties with no
 * associations. Each setter compares the new value with its field and acts only when they differ.
 * It then raises PropertyChanging, writes the field and raises PropertyChanged with the property's
 * name, so the DataContext's change tracking learns of each edit. Setters check neither ranges nor
 * lengths: HostStatus and ManagedStatus take any int, and text beyond a column's declared size is
 * not caught here.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace ValteMex.VIM.Data.Linq
{
	/// <summary>
	/// Row of dbo.VIM_VCenters, one per vCenter server.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_VCenters")]
	public class VIM_VCenter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name argument for every PropertyChanging raise, saving an allocation per
		/// write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VCenterID;
		
		/// <summary>
		/// Nullable like its column, so a row can exist with no node id.
		/// </summary>
		private System.Nullable<int> _NodeID;
		
		private string _Name;
		
		private string _VMwareProductName;
		
		private string _VMwareProductVersion;
		
		/// <summary>
		/// ServiceURIID and CredentialID are nullable longs matching BigInt columns that allow
		/// NULL; null is stored as SQL NULL.
		/// </summary>
		private System.Nullable<long> _ServiceURIID;
		
		private System.Nullable<long> _CredentialID;
		
		/// <summary>
		/// Stored as a plain int, not an enum.
		/// </summary>
		private int _HostStatus;
		
		private string _Model;
		
		private string _Vendor;
		
		private string _BuildNumber;
		
		private string _BiosSerial;
		
		private string _IPAddress;
		
		private string _ConnectionState;
		
		private int _ManagedStatus;
		
		private string _ManagedStatusMessage;
		
		private string _TriggeredAlarmDescription;
		
		/// <summary>
		/// There are no EntityRef fields to set up, so each field starts at its default: 0 for the
		/// ints, null for the strings and nullables.
		/// </summary>
		public VIM_VCenter()
		{
		}
		
		/// <summary>
		/// The database assigns this value, and AutoSync.OnInsert reads it back into the field
		/// after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCenterID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int VCenterID
		{
			get
			{
				return this._VCenterID;
			}
			set
			{
				// Equal values return early, so re-setting a value raises no events and is not
				// reported as a change.
				if ((this._VCenterID != value))
				{
					this.SendPropertyChanging();
					this._VCenterID = value;
					this.SendPropertyChanged("VCenterID");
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
				// Lifted comparison: going from null to a number, or back, is a change; null to
				// null is not.
				if ((this._NodeID != value))
				{
					this.SendPropertyChanging();
					this._NodeID = value;
					this.SendPropertyChanged("NodeID");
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
				// String != compares contents, so assigning an equal string held in a different
				// instance is not a change.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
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
		/// NOT NULL int: a new row that never sets it is inserted with 0, the field's default.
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
		
		/// <summary>
		/// VarChar rather than NVarChar, so characters outside the database's code page may be lost
		/// when the value is stored.
		/// </summary>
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
		
		/// <summary>
		/// Also VarChar, with the same code-page limit as BuildNumber.
		/// </summary>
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
		
		/// <summary>
		/// Text of up to 50 characters; the setter does no address format check.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(50): at most 50 characters, limited to the database's code page.
		/// </summary>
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
		
		/// <summary>
		/// NOT NULL int like HostStatus, so an unset value is inserted as 0.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing without subscribers; virtual, so a derived class can observe every change
		/// before it happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument is allocated per raise, carrying the property name.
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
