/*
 * Maps rows of the dbo.BanUsers table to objects for LINQ to SQL and reports property changes so a
 * DataContext can track edits. Every column property follows one pattern. Its setter compares the
 * new value with the backing field and acts only when they differ: it raises PropertyChanging,
 * stores the value, then raises PropertyChanged with the property name. The LotBets collection
 * joins this row's Id to the UserId of LotBet rows. Its attach and detach callbacks keep each
 * bet's BanUser reference in step with whether the bet is in the set.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace Gambling.Models
{
	/// <summary>
	/// Both change interfaces are used. PropertyChanging lets a tracking context note the entity
	/// before an edit, and PropertyChanged informs listeners afterwards.
	/// </summary>
	[Table(Name="dbo.BanUsers")]
	public class BanUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing fields are named in each Column's Storage, so the mapper reads and writes them
		/// directly, bypassing the setters and their events. Renaming a field requires updating its
		/// Storage string.
		/// </summary>
		private int _Id;
		
		/// <summary>
		/// Nullable, and the lifted != in its setter treats two nulls as equal, so assigning null
		/// over null raises no events.
		/// </summary>
		private Guid? _UserId;
		
		private string _Name;
		
		private int? _PartnershipId;
		
		private int? _SportBookId;
		
		private int? _TerminalId;
		
		/// <summary>
		/// Stored as TinyInt, so as a byte it can only hold 0 to 255.
		/// </summary>
		private byte _Status;
		
		private bool _ForeignSaler;
		
		private decimal _MaximumSales;
		
		private decimal? _LottoMaximum;
		
		private DateTime? _CreationDate;
		
		private string _CreatedBy;
		
		private DateTime? _ModifiedDate;
		
		private string _ModifiedBy;
		
		private Nullable<int> _CommisProfile;
		
		private Nullable<int> _PricesProfile;
		
		private Nullable<int> _StoringCenterId;
		
		private Nullable<int> _LimitsProfile;
		
		private string _TokenId;
		
		private string _TokenPin;
		
		private string _DeviceId;
		
		private bool _ForceOTP;

        /// <summary>
        /// Shared by every instance and every property. The changing event carries an empty
        /// property name, so handlers learn that something is about to change but not which
        /// property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Created once in the constructor and never replaced; the LotBets setter copies items into
        /// it instead.
        /// </summary>
        private EntitySet<LotBet> _LotBets;

		public BanUser()
		{
			// Wiring the callbacks here means every LotBet added to or removed from the set has
			// its BanUser reference updated automatically.
			this._LotBets = new EntitySet<LotBet>(new Action<LotBet>(this.attach_LotBets), new Action<LotBet>(this.detach_LotBets));
		}

		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns the identity value,
		/// which is read back into Id after an insert. A new BanUser therefore holds 0 until it is
		/// saved.
		/// </summary>
		[Column(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// This guard keeps assignments of an unchanged value from firing either event.
				if ((this._Id != value))
				{
					// Changing is raised before the field is written so a tracker can capture the
					// original value first.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[Column(Storage="_UserId", DbType="UniqueIdentifier")]
		public Guid? UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so a null Name cannot be stored.
		/// </summary>
		[Column(Storage="_Name", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String != compares by value, so assigning an equal string held in another
				// instance raises nothing.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[Column(Storage="_PartnershipId", DbType="Int")]
		public int? PartnershipId
		{
			get
			{
				return this._PartnershipId;
			}
			set
			{
				if ((this._PartnershipId != value))
				{
					this.SendPropertyChanging();
					this._PartnershipId = value;
					this.SendPropertyChanged("PartnershipId");
				}
			}
		}
		
		[Column(Storage="_SportBookId", DbType="Int")]
		public int? SportBookId
		{
			get
			{
				return this._SportBookId;
			}
			set
			{
				if ((this._SportBookId != value))
				{
					this.SendPropertyChanging();
					this._SportBookId = value;
					this.SendPropertyChanged("SportBookId");
				}
			}
		}
		
		[Column(Storage="_TerminalId", DbType="Int")]
		public int? TerminalId
		{
			get
			{
				return this._TerminalId;
			}
			set
			{
				if ((this._TerminalId != value))
				{
					this.SendPropertyChanging();
					this._TerminalId = value;
					this.SendPropertyChanged("TerminalId");
				}
			}
		}
		
		[Column(Storage="_Status", DbType="TinyInt NOT NULL")]
		public byte Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		[Column(Storage="_ForeignSaler", DbType="Bit NOT NULL")]
		public bool ForeignSaler
		{
			get
			{
				return this._ForeignSaler;
			}
			set
			{
				if ((this._ForeignSaler != value))
				{
					this.SendPropertyChanging();
					this._ForeignSaler = value;
					this.SendPropertyChanged("ForeignSaler");
				}
			}
		}
		
		[Column(Storage="_MaximumSales", DbType="Money NOT NULL")]
		public decimal MaximumSales
		{
			get
			{
				return this._MaximumSales;
			}
			set
			{
				if ((this._MaximumSales != value))
				{
					this.SendPropertyChanging();
					this._MaximumSales = value;
					this.SendPropertyChanged("MaximumSales");
				}
			}
		}
		
		[Column(Storage="_LottoMaximum", DbType="Money")]
		public decimal? LottoMaximum
		{
			get
			{
				return this._LottoMaximum;
			}
			set
			{
				if ((this._LottoMaximum != value))
				{
					this.SendPropertyChanging();
					this._LottoMaximum = value;
					this.SendPropertyChanged("LottoMaximum");
				}
			}
		}
		
		[Column(Storage="_CreationDate", DbType="DateTime")]
		public DateTime? CreationDate
		{
			get
			{
				return this._CreationDate;
			}
			set
			{
				if ((this._CreationDate != value))
				{
					this.SendPropertyChanging();
					this._CreationDate = value;
					this.SendPropertyChanged("CreationDate");
				}
			}
		}
		
		[Column(Storage="_CreatedBy", DbType="NVarChar(256)")]
		public string CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if ((this._CreatedBy != value))
				{
					this.SendPropertyChanging();
					this._CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
				}
			}
		}
		
		[Column(Storage="_ModifiedDate", DbType="DateTime")]
		public DateTime? ModifiedDate
		{
			get
			{
				return this._ModifiedDate;
			}
			set
			{
				if ((this._ModifiedDate != value))
				{
					this.SendPropertyChanging();
					this._ModifiedDate = value;
					this.SendPropertyChanged("ModifiedDate");
				}
			}
		}
		
		[Column(Storage="_ModifiedBy", DbType="NVarChar(256)")]
		public string ModifiedBy
		{
			get
			{
				return this._ModifiedBy;
			}
			set
			{
				if ((this._ModifiedBy != value))
				{
					this.SendPropertyChanging();
					this._ModifiedBy = value;
					this.SendPropertyChanged("ModifiedBy");
				}
			}
		}
		
		[Column(Storage="_CommisProfile", DbType="Int")]
		public int? CommisProfile
		{
			get
			{
				return this._CommisProfile;
			}
			set
			{
				if ((this._CommisProfile != value))
				{
					this.SendPropertyChanging();
					this._CommisProfile = value;
					this.SendPropertyChanged("CommisProfile");
				}
			}
		}
		
		[Column(Storage="_PricesProfile", DbType="Int")]
		public int? PricesProfile
		{
			get
			{
				return this._PricesProfile;
			}
			set
			{
				if ((this._PricesProfile != value))
				{
					this.SendPropertyChanging();
					this._PricesProfile = value;
					this.SendPropertyChanged("PricesProfile");
				}
			}
		}
		
		[Column(Storage="_StoringCenterId", DbType="Int")]
		public int? StoringCenterId
		{
			get
			{
				return this._StoringCenterId;
			}
			set
			{
				if ((this._StoringCenterId != value))
				{
					this.SendPropertyChanging();
					this._StoringCenterId = value;
					this.SendPropertyChanged("StoringCenterId");
				}
			}
		}
		
		[Column(Storage="_LimitsProfile", DbType="Int")]
		public int? LimitsProfile
		{
			get
			{
				return this._LimitsProfile;
			}
			set
			{
				if ((this._LimitsProfile != value))
				{
					this.SendPropertyChanging();
					this._LimitsProfile = value;
					this.SendPropertyChanged("LimitsProfile");
				}
			}
		}
		
		[Column(Storage="_TokenId", DbType="VarChar(32)")]
		public string TokenId
		{
			get
			{
				return this._TokenId;
			}
			set
			{
				if ((this._TokenId != value))
				{
					this.SendPropertyChanging();
					this._TokenId = value;
					this.SendPropertyChanged("TokenId");
				}
			}
		}
		
		[Column(Storage="_TokenPin", DbType="VarChar(10)")]
		public string TokenPin
		{
			get
			{
				return this._TokenPin;
			}
			set
			{
				if ((this._TokenPin != value))
				{
					this.SendPropertyChanging();
					this._TokenPin = value;
					this.SendPropertyChanged("TokenPin");
				}
			}
		}
		
		[Column(Storage="_DeviceId", DbType="VarChar(40)")]
		public string DeviceId
		{
			get
			{
				return this._DeviceId;
			}
			set
			{
				if ((this._DeviceId != value))
				{
					this.SendPropertyChanging();
					this._DeviceId = value;
					this.SendPropertyChanged("DeviceId");
				}
			}
		}

		[Column(Storage="_ForceOTP", DbType="Bit NOT NULL")]
		public bool ForceOTP
		{
			get
			{
				return this._ForceOTP;
			}
			set
			{
				if ((this._ForceOTP != value))
				{
					this.SendPropertyChanging();
					this._ForceOTP = value;
					this.SendPropertyChanged("ForceOTP");
				}
			}
		}

        /// <summary>
        /// ThisKey Id and OtherKey UserId join this row's identity column to LotBet.UserId, not to
        /// this class's own UserId property.
        /// </summary>
        [Association(Name = "BanUser_LotBet", Storage = "_LotBets", ThisKey = "Id", OtherKey = "UserId")]
        public EntitySet<LotBet> LotBets
		{
			get
			{
				return this._LotBets;
			}
			set
			{
				// Assign replaces the set's contents with the given items but keeps the same
				// instance. The constructor's callbacks therefore still run for each bet added or
				// removed.
				this._LotBets.Assign(value);
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new event args on each call, unlike the changing event, because these carry
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a bet is added. Raising PropertyChanging first marks this
		/// user as changing before the bet is pointed back at it.
		/// </summary>
		private void attach_LotBets(LotBet entity)
		{
			this.SendPropertyChanging();
			entity.BanUser = this;
		}
		
		/// <summary>
		/// The counterpart for removal, which clears the bet's reference to this user.
		/// </summary>
		private void detach_LotBets(LotBet entity)
		{
			this.SendPropertyChanging();
			entity.BanUser = null;
		}
	}
}
