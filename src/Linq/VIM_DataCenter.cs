/*
 * Maps one row of the dbo.VIM_DataCenters table to an object for LINQ to SQL, and the Storage
 * setting in each column attribute names the private field the mapper reads and writes directly.
 * Every public setter follows one sequence: it compares the incoming value with the field and,
 * only when they differ, raises PropertyChanging, stores the value, then raises PropertyChanged
 * with the property name. A tracking DataContext uses the first event to keep the original values
 * before they change, so the order of these steps matters.
 */
using System; 
using System.ComponentModel;
using System.Data.Linq; 
using System.Data.Linq.Mapping;

namespace ValteMex.VIM.Data.Linq
{
    /// <summary>
    /// The Table attribute binds the class to dbo.VIM_DataCenters; no Association attributes are
    /// declared, so VCenterID is a plain integer and any related row must be joined explicitly.
    /// </summary>
    [Table(Name="dbo.VIM_DataCenters")]
    public class VIM_DataCenter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every object and every property. Its property name is empty,
        /// so a handler learns only that some column of this object is about to change, and no
        /// arguments object is allocated per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _DataCenterID;
        
        private string _ManagedObjectID;
        
        private int _VCenterID;
        
        private string _Name;
        
        private string _ConfigStatus;
        
        private string _OverallStatus;
        
        private int _ManagedStatus;
        
        private string _TriggeredAlarmDescription;
        
        /// <summary>
        /// The database assigns this identity value. On a new object it stays 0 until insert, and
        /// AutoSync.OnInsert then copies the generated key back into _DataCenterID.
        /// </summary>
        [Column(Storage="_DataCenterID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
                    // This event is raised before the field is written so a tracker can still
                    // capture the old value; raising it after the assignment would record the new
                    // value as the original.
                    this.SendPropertyChanging();
                    this._DataCenterID = value;
                    this.SendPropertyChanged("DataCenterID");
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false declares the column required, but the setter itself does not refuse
        /// null.
        /// </summary>
        [Column(Storage="_ManagedObjectID", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
        public string ManagedObjectID
        {
            get
            {
                return this._ManagedObjectID;
            }
            set
            {
                // String inequality compares content, so assigning another instance with the same
                // characters, such as a second "dc-1", raises no events.
                if ((this._ManagedObjectID != value))
                {
                    this.SendPropertyChanging();
                    this._ManagedObjectID = value;
                    this.SendPropertyChanged("ManagedObjectID");
                }
            }
        }
        
        [Column(Storage="_VCenterID", DbType="Int NOT NULL")]
        public int VCenterID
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
        
        [Column(Storage="_Name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
        
        [Column(Storage="_ConfigStatus", DbType="VarChar(30)")]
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
        
        [Column(Storage="_OverallStatus", DbType="VarChar(30)")]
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
        
        [Column(Storage="_ManagedStatus", DbType="Int NOT NULL")]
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
        
        [Column(Storage="_TriggeredAlarmDescription", DbType="NVarChar(1000)")]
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
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new args object is created on each call and carries the exact property name, unlike
        /// the shared changing arguments, so listeners can refresh just that property.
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
