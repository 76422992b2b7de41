/*
 * Maps one row of dbo.VIM_ResourcePools to an object for LINQ to SQL: usage, reservation, limit
 * and share columns, status columns, and several nullable integer ID columns. The mapper fills the
 * private fields named in each Storage setting directly, so loading a row raises no events, while
 * code that sets a public property goes through a guarded setter. Each setter returns early when
 * the new value equals the stored one. Otherwise it raises PropertyChanging, assigns the value and
 * raises PropertyChanged with the property name, an order a tracking DataContext needs so it can
 * keep the original value.
 */
using System; 
using System.ComponentModel;
using System.Data.Linq; 
using System.Data.Linq.Mapping;

namespace ValteMex.VIM.Data.Linq
{
    /// <summary>
    /// Only column attributes are declared; the ID columns carry no Association mapping, so no
    /// related objects are loaded through this class, and any join on these IDs is written by the
    /// caller.
    /// </summary>
    [Table(Name="dbo.VIM_ResourcePools")]
    public class VIM_ResourcePool : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance serves every object and every property. Because its property name is empty,
        /// a PropertyChanging handler cannot tell which column is about to change, only that the
        /// object is.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ResourcePoolID;
        
        private string _ManagedObjectID;
        
        private string _Name;
        
        /// <summary>
        /// The usage and reservation fields below are nullable longs matching nullable BigInt
        /// columns, so a SQL NULL stays distinct from 0.
        /// </summary>
        private System.Nullable<long> _CpuMaxUsage;
        
        private System.Nullable<long> _CpuOverallUsage;
        
        private System.Nullable<long> _CpuReservationUsedForVM;
        
        private System.Nullable<long> _CpuReservationUsed;
        
        private System.Nullable<long> _MemMaxUsage;
        
        private System.Nullable<long> _MemOverallUsage;
        
        private System.Nullable<long> _MemReservationUsedForVM;
        
        private System.Nullable<long> _MemReservationUsed;
        
        /// <summary>
        /// Nullable because the column allows NULL, and a new object starts with null here.
        /// </summary>
        private System.Nullable<System.DateTime> _LastModifiedTime;
        
        /// <summary>
        /// A plain bool for a Bit NOT NULL column: it cannot hold a missing value, so a new object
        /// holds false and writes false unless the property is set.
        /// </summary>
        private bool _CpuExpandable;
        
        private System.Nullable<long> _CpuLimit;
        
        private System.Nullable<long> _CpuReservation;
        
        private string _CpuShareLevel;
        
        /// <summary>
        /// Share counts are nullable ints, while the share levels are free strings; nothing in the
        /// class ties a level to a count.
        /// </summary>
        private System.Nullable<int> _CpuShareCount;
        
        private bool _MemExpandable;
        
        private System.Nullable<long> _MemLimit;
        
        private System.Nullable<long> _MemReservation;
        
        private string _MemShareLevel;
        
        private System.Nullable<int> _MemShareCount;
        
        private string _ConfigStatus;
        
        private string _OverallStatus;
        
        private int _ManagedStatus;
        
        /// <summary>
        /// The four ID fields below are all nullable, unlike the required key and name columns
        /// above.
        /// </summary>
        private System.Nullable<int> _ClusterID;
        
        private System.Nullable<int> _VCenterID;
        
        private System.Nullable<int> _ParentResourcePoolID;
        
        private System.Nullable<int> _HostID;
        
        /// <summary>
        /// The database generates this identity key. It stays 0 on a new object, and
        /// AutoSync.OnInsert reads the generated value back into _ResourcePoolID after insert, so
        /// the value is only meaningful once changes are submitted.
        /// </summary>
        [Column(Storage="_ResourcePoolID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ResourcePoolID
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
                // String != compares the characters case-sensitively: replacing "Pool" with
                // another "Pool" raises nothing, while "pool" counts as a change and raises both
                // events.
                if ((this._ManagedObjectID != value))
                {
                    this.SendPropertyChanging();
                    this._ManagedObjectID = value;
                    this.SendPropertyChanged("ManagedObjectID");
                }
            }
        }
        
        /// <summary>
        /// This column is NVarChar, unlike the VarChar ManagedObjectID, so Unicode names keep their
        /// characters; the class does not check the 255 limit.
        /// </summary>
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
        
        /// <summary>
        /// Each BigInt column maps to long?, so the full 64-bit range loads without overflow.
        /// </summary>
        [Column(Storage="_CpuMaxUsage", DbType="BigInt")]
        public System.Nullable<long> CpuMaxUsage
        {
            get
            {
                return this._CpuMaxUsage;
            }
            set
            {
                // The nullable != is lifted: null to null and 5 to 5 are not changes, while null
                // to 5 and 5 to null are, so clearing a value still raises both events.
                if ((this._CpuMaxUsage != value))
                {
                    this.SendPropertyChanging();
                    this._CpuMaxUsage = value;
                    this.SendPropertyChanged("CpuMaxUsage");
                }
            }
        }
        
        [Column(Storage="_CpuOverallUsage", DbType="BigInt")]
        public System.Nullable<long> CpuOverallUsage
        {
            get
            {
                return this._CpuOverallUsage;
            }
            set
            {
                if ((this._CpuOverallUsage != value))
                {
                    this.SendPropertyChanging();
                    this._CpuOverallUsage = value;
                    this.SendPropertyChanged("CpuOverallUsage");
                }
            }
        }
        
        /// <summary>
        /// This value is kept separate from CpuReservationUsed; the class does not relate the two,
        /// and either may be null while the other holds a value.
        /// </summary>
        [Column(Storage="_CpuReservationUsedForVM", DbType="BigInt")]
        public System.Nullable<long> CpuReservationUsedForVM
        {
            get
            {
                return this._CpuReservationUsedForVM;
            }
            set
            {
                if ((this._CpuReservationUsedForVM != value))
                {
                    this.SendPropertyChanging();
                    this._CpuReservationUsedForVM = value;
                    this.SendPropertyChanged("CpuReservationUsedForVM");
                }
            }
        }
        
        [Column(Storage="_CpuReservationUsed", DbType="BigInt")]
        public System.Nullable<long> CpuReservationUsed
        {
            get
            {
                return this._CpuReservationUsed;
            }
            set
            {
                if ((this._CpuReservationUsed != value))
                {
                    this.SendPropertyChanging();
                    this._CpuReservationUsed = value;
                    this.SendPropertyChanged("CpuReservationUsed");
                }
            }
        }
        
        [Column(Storage="_MemMaxUsage", DbType="BigInt")]
        public System.Nullable<long> MemMaxUsage
        {
            get
            {
                return this._MemMaxUsage;
            }
            set
            {
                if ((this._MemMaxUsage != value))
                {
                    this.SendPropertyChanging();
                    this._MemMaxUsage = value;
                    this.SendPropertyChanged("MemMaxUsage");
                }
            }
        }
        
        [Column(Storage="_MemOverallUsage", DbType="BigInt")]
        public System.Nullable<long> MemOverallUsage
        {
            get
            {
                return this._MemOverallUsage;
            }
            set
            {
                if ((this._MemOverallUsage != value))
                {
                    this.SendPropertyChanging();
                    this._MemOverallUsage = value;
                    this.SendPropertyChanged("MemOverallUsage");
                }
            }
        }
        
        [Column(Storage="_MemReservationUsedForVM", DbType="BigInt")]
        public System.Nullable<long> MemReservationUsedForVM
        {
            get
            {
                return this._MemReservationUsedForVM;
            }
            set
            {
                if ((this._MemReservationUsedForVM != value))
                {
                    this.SendPropertyChanging();
                    this._MemReservationUsedForVM = value;
                    this.SendPropertyChanged("MemReservationUsedForVM");
                }
            }
        }
        
        [Column(Storage="_MemReservationUsed", DbType="BigInt")]
        public System.Nullable<long> MemReservationUsed
        {
            get
            {
                return this._MemReservationUsed;
            }
            set
            {
                if ((this._MemReservationUsed != value))
                {
                    this.SendPropertyChanging();
                    this._MemReservationUsed = value;
                    this.SendPropertyChanged("MemReservationUsed");
                }
            }
        }
        
        /// <summary>
        /// SQL Server datetime has a narrower range and coarser precision than System.DateTime, so
        /// a value read back after saving can differ slightly from the one assigned.
        /// </summary>
        [Column(Storage="_LastModifiedTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> LastModifiedTime
        {
            get
            {
                return this._LastModifiedTime;
            }
            set
            {
                // The DateTime comparison is exact to the tick, so a value differing by only a
                // fraction of a millisecond still counts as a change and marks the object
                // modified.
                if ((this._LastModifiedTime != value))
                {
                    this.SendPropertyChanging();
                    this._LastModifiedTime = value;
                    this.SendPropertyChanged("LastModifiedTime");
                }
            }
        }
        
        /// <summary>
        /// A non-nullable bool: the setter compares plain values, and the pair of events fires only
        /// when the value flips between true and false.
        /// </summary>
        [Column(Storage="_CpuExpandable", DbType="Bit NOT NULL")]
        public bool CpuExpandable
        {
            get
            {
                return this._CpuExpandable;
            }
            set
            {
                if ((this._CpuExpandable != value))
                {
                    this.SendPropertyChanging();
                    this._CpuExpandable = value;
                    this.SendPropertyChanged("CpuExpandable");
                }
            }
        }
        
        [Column(Storage="_CpuLimit", DbType="BigInt")]
        public System.Nullable<long> CpuLimit
        {
            get
            {
                return this._CpuLimit;
            }
            set
            {
                if ((this._CpuLimit != value))
                {
                    this.SendPropertyChanging();
                    this._CpuLimit = value;
                    this.SendPropertyChanged("CpuLimit");
                }
            }
        }
        
        [Column(Storage="_CpuReservation", DbType="BigInt")]
        public System.Nullable<long> CpuReservation
        {
            get
            {
                return this._CpuReservation;
            }
            set
            {
                if ((this._CpuReservation != value))
                {
                    this.SendPropertyChanging();
                    this._CpuReservation = value;
                    this.SendPropertyChanged("CpuReservation");
                }
            }
        }
        
        /// <summary>
        /// This column allows 10 characters, while MemShareLevel allows 50. The class checks
        /// neither length, so text that fits one may fail for the other when changes are submitted.
        /// </summary>
        [Column(Storage="_CpuShareLevel", DbType="VarChar(10)")]
        public string CpuShareLevel
        {
            get
            {
                return this._CpuShareLevel;
            }
            set
            {
                if ((this._CpuShareLevel != value))
                {
                    this.SendPropertyChanging();
                    this._CpuShareLevel = value;
                    this.SendPropertyChanged("CpuShareLevel");
                }
            }
        }
        
        /// <summary>
        /// The share counts are nullable ints rather than the longs used for usage and limit
        /// columns.
        /// </summary>
        [Column(Storage="_CpuShareCount", DbType="Int")]
        public System.Nullable<int> CpuShareCount
        {
            get
            {
                return this._CpuShareCount;
            }
            set
            {
                if ((this._CpuShareCount != value))
                {
                    this.SendPropertyChanging();
                    this._CpuShareCount = value;
                    this.SendPropertyChanged("CpuShareCount");
                }
            }
        }
        
        [Column(Storage="_MemExpandable", DbType="Bit NOT NULL")]
        public bool MemExpandable
        {
            get
            {
                return this._MemExpandable;
            }
            set
            {
                if ((this._MemExpandable != value))
                {
                    this.SendPropertyChanging();
                    this._MemExpandable = value;
                    this.SendPropertyChanged("MemExpandable");
                }
            }
        }
        
        /// <summary>
        /// The class does not compare this limit with MemReservation or MemMaxUsage; any relation
        /// between them is not enforced here.
        /// </summary>
        [Column(Storage="_MemLimit", DbType="BigInt")]
        public System.Nullable<long> MemLimit
        {
            get
            {
                return this._MemLimit;
            }
            set
            {
                if ((this._MemLimit != value))
                {
                    this.SendPropertyChanging();
                    this._MemLimit = value;
                    this.SendPropertyChanged("MemLimit");
                }
            }
        }
        
        [Column(Storage="_MemReservation", DbType="BigInt")]
        public System.Nullable<long> MemReservation
        {
            get
            {
                return this._MemReservation;
            }
            set
            {
                if ((this._MemReservation != value))
                {
                    this.SendPropertyChanging();
                    this._MemReservation = value;
                    this.SendPropertyChanged("MemReservation");
                }
            }
        }
        
        [Column(Storage="_MemShareLevel", DbType="VarChar(50)")]
        public string MemShareLevel
        {
            get
            {
                return this._MemShareLevel;
            }
            set
            {
                if ((this._MemShareLevel != value))
                {
                    this.SendPropertyChanging();
                    this._MemShareLevel = value;
                    this.SendPropertyChanged("MemShareLevel");
                }
            }
        }
        
        [Column(Storage="_MemShareCount", DbType="Int")]
        public System.Nullable<int> MemShareCount
        {
            get
            {
                return this._MemShareCount;
            }
            set
            {
                if ((this._MemShareCount != value))
                {
                    this.SendPropertyChanging();
                    this._MemShareCount = value;
                    this.SendPropertyChanged("MemShareCount");
                }
            }
        }
        
        /// <summary>
        /// Nullable VarChar(30) status text: null, the value a new object starts with, is accepted
        /// and saved as NULL.
        /// </summary>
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
        
        /// <summary>
        /// Int NOT NULL maps to a plain int, so a new object writes 0 unless the property is set.
        /// </summary>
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
        
        /// <summary>
        /// Nullable: null means this row has no value in the column, and the class enforces no
        /// foreign key on it.
        /// </summary>
        [Column(Storage="_ClusterID", DbType="Int")]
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
        
        /// <summary>
        /// Declared explicitly as Int NULL and typed int?, so a pool can be saved without this
        /// value.
        /// </summary>
        [Column(Storage="_VCenterID", DbType="Int NULL")]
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
        
        /// <summary>
        /// A nullable integer with no check of its own: the class neither validates it nor loads
        /// any pool object from it.
        /// </summary>
        [Column(Storage="_ParentResourcePoolID", DbType="Int")]
        public System.Nullable<int> ParentResourcePoolID
        {
            get
            {
                return this._ParentResourcePoolID;
            }
            set
            {
                if ((this._ParentResourcePoolID != value))
                {
                    this.SendPropertyChanging();
                    this._ParentResourcePoolID = value;
                    this.SendPropertyChanged("ParentResourcePoolID");
                }
            }
        }
        
        [Column(Storage="_HostID", DbType="int NULL")]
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

        /// <summary>
        /// The class attaches no handlers itself; a tracking DataContext or a data binding
        /// subscribes from outside.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called before every real assignment with the shared empty-name args. It does nothing
        /// when no handler has subscribed, and because it is virtual a subclass can hook every
        /// column change in one place.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds fresh args holding the exact property name on each call, so listeners can refresh
        /// just that property after the new value is already in the field.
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
