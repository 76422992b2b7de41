/*
 * Maps one row of dbo.VIM_PollingTasks for LINQ to SQL. Each column sits in a private field behind
 * a property. Only when the value differs does the setter raise PropertyChanging, write the field
 * and raise PropertyChanged, which is how the DataContext's change tracking learns of edits. The
 * VIM_PollingTaskType reference and the PollingTaskTypeID key are kept in step. Assigning the
 * reference copies its key and moves this row between the types' VIM_PollingTasks collections. The
 * key's own setter throws once the reference holds a value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace ValteMex.VIM.Data.Linq
{
	/// <summary>
	/// Row of dbo.VIM_PollingTasks: one polling job of a task type for a node, host or vCenter.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VIM_PollingTasks")]
	public class VIM_PollingTask : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument with an empty name serves every PropertyChanging raise, so setters
		/// do not allocate one per write. The changed property's name travels only in
		/// PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PollingTaskID;
		
		private System.Nullable<System.Guid> _PollingJobID;
		
		private int _NodeID;
		
		private int _PollingTaskTypeID;
		
		/// <summary>
		/// HostID and VCenterID are nullable like their columns, so a row can carry either, both or
		/// neither; nothing in this class requires one.
		/// </summary>
		private System.Nullable<int> _HostID;
		
		private System.Nullable<int> _VCenterID;
		
		private int _PollingInterval;
		
		private int _JobTimeout;
		
		private int _APITimeout;
		
		/// <summary>
		/// LastPoll, LastPollStatus and LastPollStatusMessage all allow null, which is their value
		/// on a new object.
		/// </summary>
		private System.Nullable<System.DateTime> _LastPoll;
		
		private System.Nullable<int> _LastPollStatus;
		
		private string _LastPollStatusMessage;
		
		/// <summary>
		/// Holds the parent VIM_PollingTaskType; its HasLoadedOrAssignedValue flag decides whether
		/// PollingTaskTypeID may still be set directly.
		/// </summary>
		private EntityRef<VIM_PollingTaskType> _VIM_PollingTaskType;
		
		public VIM_PollingTask()
		{
			// default(EntityRef) has no loaded or assigned value, so a new row's key can be set
			// freely until the reference is loaded or assigned.
			this._VIM_PollingTaskType = default(EntityRef<VIM_PollingTaskType>);
		}
		
		/// <summary>
		/// Neither node plus task type nor the job id is unique, so the row has an identity key
		/// of its own, read back into the field after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollingTaskID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PollingTaskID
		{
			get
			{
				return this._PollingTaskID;
			}
			set
			{
				// Equal values return early: no events fire and the field is untouched, so
				// re-setting a value is not reported as a change.
				if ((this._PollingTaskID != value))
				{
					this.SendPropertyChanging();
					this._PollingTaskID = value;
					this.SendPropertyChanged("PollingTaskID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollingJobID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PollingJobID
		{
			get
			{
				return this._PollingJobID;
			}
			set
			{
				// Lifted comparison of Nullable<Guid>: going from null to a Guid, or back, counts
				// as a change; null to null does not.
				if ((this._PollingJobID != value))
				{
					this.SendPropertyChanging();
					this._PollingJobID = value;
					this.SendPropertyChanged("PollingJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NodeID", DbType="Int NOT NULL")]
		public int NodeID
		{
			get
			{
				return this._NodeID;
			}
			set
			{
				if ((this._NodeID != value))
				{
					this.SendPropertyChanging();
					this._NodeID = value;
					this.SendPropertyChanged("NodeID");
				}
			}
		}
		
		/// <summary>
		/// Once the VIM_PollingTaskType reference has been loaded or assigned, the key can
		/// change only through that property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PollingTaskTypeID", DbType="Int NOT NULL")]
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
					// The check comes before any event, so a refused change leaves the field and
					// listeners untouched, and the exception reaches whoever called the setter.
					if (this._VIM_PollingTaskType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PollingTaskTypeID = value;
					this.SendPropertyChanged("PollingTaskTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HostID", DbType="Int")]
		public System.Nullable<int> HostID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCenterID", DbType="Int")]
		public System.Nullable<int> VCenterID
		{
			get
			{
				return this._VCenterID;
			}
			set
			{
				if ((this._VCenterID != value))
				{
					this.SendPropertyChanging();
					this._VCenterID = value;
					this.SendPropertyChanged("VCenterID");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPoll", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastPoll
		{
			get
			{
				return this._LastPoll;
			}
			set
			{
				if ((this._LastPoll != value))
				{
					this.SendPropertyChanging();
					this._LastPoll = value;
					this.SendPropertyChanged("LastPoll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPollStatus", DbType="Int")]
		public System.Nullable<int> LastPollStatus
		{
			get
			{
				return this._LastPollStatus;
			}
			set
			{
				if ((this._LastPollStatus != value))
				{
					this.SendPropertyChanging();
					this._LastPollStatus = value;
					this.SendPropertyChanged("LastPollStatus");
				}
			}
		}
		
		/// <summary>
		/// The column takes up to 1000 characters; the setter does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPollStatusMessage", DbType="NVarChar(1000)")]
		public string LastPollStatusMessage
		{
			get
			{
				return this._LastPollStatusMessage;
			}
			set
			{
				if ((this._LastPollStatusMessage != value))
				{
					this.SendPropertyChanging();
					this._LastPollStatusMessage = value;
					this.SendPropertyChanged("LastPollStatusMessage");
				}
			}
		}
		
		/// <summary>
		/// Child side of VIM_PollingTaskType's VIM_PollingTasks; the key is PollingTaskTypeID on both
		/// sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VIM_PollingTaskType_VIM_PollingTask", Storage="_VIM_PollingTaskType", ThisKey="PollingTaskTypeID", OtherKey="PollingTaskTypeID", IsForeignKey=true)]
		public VIM_PollingTaskType VIM_PollingTaskType
		{
			get
			{
				return this._VIM_PollingTaskType.Entity;
			}
			set
			{
				VIM_PollingTaskType previousValue = this._VIM_PollingTaskType.Entity;
				// Also runs for the same value when nothing has been loaded or assigned. So
				// assigning null to a new row still marks the reference as assigned, and after
				// that PollingTaskTypeID can no longer be set directly.
				if (((previousValue != value) 
							|| (this._VIM_PollingTaskType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared first, so this row no longer points at the old
						// parent while that parent's VIM_PollingTasks drops it.
						this._VIM_PollingTaskType.Entity = null;
						previousValue.VIM_PollingTasks.Remove(this);
					}
					this._VIM_PollingTaskType.Entity = value;
					if ((value != null))
					{
						value.VIM_PollingTasks.Add(this);
						// The key is written to the field directly, bypassing the
						// PollingTaskTypeID setter and its check. Example: assigning a type whose
						// PollingTaskTypeID is 7 sets this row's key to 7 and adds the row to that
						// type's VIM_PollingTasks.
						this._PollingTaskTypeID = value.PollingTaskTypeID;
					}
					else
					{
						// Assigning null resets the key to 0, the int default.
						this._PollingTaskTypeID = default(int);
					}
					// Only the association's name is reported; no PropertyChanged names
					// PollingTaskTypeID, even though the key changed too.
					this.SendPropertyChanged("VIM_PollingTaskType");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing without subscribers; virtual, so a derived class can act on every change
		/// notice.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new argument per raise, carrying the name the setter passes in.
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
