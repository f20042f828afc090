/*
 * Maps two database tables to LINQ to SQL entity classes: a bet header, LotBet, and its detail
 * rows, LotBetDetail. Each column property reads and writes the private field named by its Storage
 * setting. When a new value differs from the current one, the setter raises PropertyChanging
 * before writing and PropertyChanged after, so an attached DataContext can track the edit. The
 * header-to-detail link (LotBet.Id to LotBetDetail.BetId) is kept consistent from both ends: the
 * header's EntitySet callbacks set each detail's LotBet reference, and that reference's setter
 * adds or removes the detail from the header's set and copies the key. LotBet links to BanUser
 * through UserId in the same way.
 */
#pragma warning disable 1591

namespace Gambling.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// One row of dbo.LotBets. It owns a set of LotBetDetail rows matched by Id, and optionally
	/// references one BanUser through UserId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LotBets")]
	public class LotBet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// notification. Subscribers therefore learn that some property is about to change, but not
		/// which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, filled in by the database on insert (see the Id column mapping).
		/// </summary>
		private int _Id;
		
		private string _SecretCode;
		
		private decimal _TotalAmount;
		
		private System.DateTime _Date;
		
		private System.TimeSpan _Time;
		
		private System.DateTime _DateDrawing;
		
		private System.Nullable<decimal> _WinnerAmount;
		
		private byte _Status;
		
		private int _GamblerId;
		
		private int _TerminalId;
		
		private int _SportBookId;
		
		private int _UserId;
		
		private System.Nullable<System.DateTime> _CreationDate;
		
		private string _CreatedBy;
		
		private System.Nullable<System.DateTime> _ModifiedDate;
		
		private string _ModifiedBy;
		
		private int _StoringCenterId;
		
		private int _AuditNumber;
		
		private System.Nullable<bool> _AutoVoid;
		
		private bool _IsOffLine;
		
		private System.Nullable<byte> _TransactionSource;
		
		private decimal _TotalCommision;
		
		private int _AdditionalInfoId;
		
		private System.Nullable<decimal> _LottoHoldBackValue;
		
		/// <summary>
		/// Child rows whose BetId equals this Id. The constructor wires add and remove callbacks so
		/// both ends of the link stay in step.
		/// </summary>
		private EntitySet<LotBetDetail> _LotBetDetails;
		
		/// <summary>
		/// Starts in its default state, holding no entity and marked as neither loaded nor
		/// assigned. The UserId setter and the BanUser setter both test that mark.
		/// </summary>
		private EntityRef<BanUser> _BanUser;
		
		public LotBet()
		{
			// Adding a detail to this set runs attach_LotBetDetails, which points the detail's
			// LotBet back at this bet. Removing a detail runs detach_LotBetDetails, which clears
			// that reference.
			this._LotBetDetails = new EntitySet<LotBetDetail>(new Action<LotBetDetail>(this.attach_LotBetDetails), new Action<LotBetDetail>(this.detach_LotBetDetails));
			this._BanUser = default(EntityRef<BanUser>);
		}
		
		/// <summary>
		/// IsDbGenerated keeps this value out of the INSERT, since the identity column supplies it.
		/// AutoSync.OnInsert reads the generated value back into _Id after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Assigning the value already held does nothing, so no change events fire and the
				// entity is not marked as changed.
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// Nullable varchar column that holds at most 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecretCode", DbType="VarChar(20)")]
		public string SecretCode
		{
			get
			{
				return this._SecretCode;
			}
			set
			{
				if ((this._SecretCode != value))
				{
					this.SendPropertyChanging();
					this._SecretCode = value;
					this.SendPropertyChanged("SecretCode");
				}
			}
		}
		
		/// <summary>
		/// Money column that cannot be null. A new object holds decimal's default of 0 until it is
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money NOT NULL")]
		public decimal TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this.SendPropertyChanging();
					this._TotalAmount = value;
					this.SendPropertyChanged("TotalAmount");
				}
			}
		}
		
		/// <summary>
		/// Only the date part is stored. The time of day lives in the separate Time column below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="Date NOT NULL")]
		public System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
				}
			}
		}
		
		/// <summary>
		/// Stored as a SQL time value; the TimeSpan holds the time of day that goes with Date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Time", DbType="Time NOT NULL")]
		public System.TimeSpan Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				if ((this._Time != value))
				{
					this.SendPropertyChanging();
					this._Time = value;
					this.SendPropertyChanged("Time");
				}
			}
		}
		
		/// <summary>
		/// Also a date-only column, kept apart from Date and Time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateDrawing", DbType="Date NOT NULL")]
		public System.DateTime DateDrawing
		{
			get
			{
				return this._DateDrawing;
			}
			set
			{
				if ((this._DateDrawing != value))
				{
					this.SendPropertyChanging();
					this._DateDrawing = value;
					this.SendPropertyChanged("DateDrawing");
				}
			}
		}
		
		/// <summary>
		/// Nullable on the header, whereas LotBetDetail.WinnerAmount cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WinnerAmount", DbType="Money")]
		public System.Nullable<decimal> WinnerAmount
		{
			get
			{
				return this._WinnerAmount;
			}
			set
			{
				// Nullable comparison treats null and 0 as different. Changing from null to 0, for
				// example, raises both events and marks the row as changed.
				if ((this._WinnerAmount != value))
				{
					this.SendPropertyChanging();
					this._WinnerAmount = value;
					this.SendPropertyChanged("WinnerAmount");
				}
			}
		}
		
		/// <summary>
		/// TinyInt column, so it holds 0 to 255, matching byte's range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="TinyInt NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GamblerId", DbType="Int NOT NULL")]
		public int GamblerId
		{
			get
			{
				return this._GamblerId;
			}
			set
			{
				if ((this._GamblerId != value))
				{
					this.SendPropertyChanging();
					this._GamblerId = value;
					this.SendPropertyChanged("GamblerId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminalId", DbType="Int NOT NULL")]
		public int TerminalId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SportBookId", DbType="Int NOT NULL")]
		public int SportBookId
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
		
		/// <summary>
		/// Foreign key to BanUser.Id. It is kept in step by the BanUser setter, which writes
		/// _UserId directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int NOT NULL")]
		public int UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Once a BanUser has been loaded or assigned, the key can only change through
					// the BanUser property. Setting UserId to a different value throws instead, so
					// the key and the referenced object cannot disagree.
					if (this._BanUser.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreationDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreationDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="NVarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedBy", DbType="NVarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoringCenterId", DbType="Int NOT NULL")]
		public int StoringCenterId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditNumber", DbType="Int NOT NULL")]
		public int AuditNumber
		{
			get
			{
				return this._AuditNumber;
			}
			set
			{
				if ((this._AuditNumber != value))
				{
					this.SendPropertyChanging();
					this._AuditNumber = value;
					this.SendPropertyChanged("AuditNumber");
				}
			}
		}
		
		/// <summary>
		/// Nullable bit, so it holds three states: true, false or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoVoid", DbType="Bit")]
		public System.Nullable<bool> AutoVoid
		{
			get
			{
				return this._AutoVoid;
			}
			set
			{
				if ((this._AutoVoid != value))
				{
					this.SendPropertyChanging();
					this._AutoVoid = value;
					this.SendPropertyChanged("AutoVoid");
				}
			}
		}
		
		/// <summary>
		/// Non-null bit; a new object holds false until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOffLine", DbType="Bit NOT NULL")]
		public bool IsOffLine
		{
			get
			{
				return this._IsOffLine;
			}
			set
			{
				if ((this._IsOffLine != value))
				{
					this.SendPropertyChanging();
					this._IsOffLine = value;
					this.SendPropertyChanged("IsOffLine");
				}
			}
		}
		
		/// <summary>
		/// Nullable TinyInt: 0 to 255, or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionSource", DbType="TinyInt")]
		public System.Nullable<byte> TransactionSource
		{
			get
			{
				return this._TransactionSource;
			}
			set
			{
				if ((this._TransactionSource != value))
				{
					this.SendPropertyChanging();
					this._TransactionSource = value;
					this.SendPropertyChanged("TransactionSource");
				}
			}
		}
		
		/// <summary>
		/// Property and column share this spelling. A LINQ query must use the name exactly as
		/// written here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCommision", DbType="Money NOT NULL")]
		public decimal TotalCommision
		{
			get
			{
				return this._TotalCommision;
			}
			set
			{
				if ((this._TotalCommision != value))
				{
					this.SendPropertyChanging();
					this._TotalCommision = value;
					this.SendPropertyChanged("TotalCommision");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdditionalInfoId", DbType="Int NOT NULL")]
		public int AdditionalInfoId
		{
			get
			{
				return this._AdditionalInfoId;
			}
			set
			{
				if ((this._AdditionalInfoId != value))
				{
					this.SendPropertyChanging();
					this._AdditionalInfoId = value;
					this.SendPropertyChanged("AdditionalInfoId");
				}
			}
		}
		
		/// <summary>
		/// Nullable here, while LotBetDetail.LottoHoldbackValue (different casing) is a non-null
		/// money column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LottoHoldBackValue", DbType="Money")]
		public System.Nullable<decimal> LottoHoldBackValue
		{
			get
			{
				return this._LottoHoldBackValue;
			}
			set
			{
				if ((this._LottoHoldBackValue != value))
				{
					this.SendPropertyChanging();
					this._LottoHoldBackValue = value;
					this.SendPropertyChanged("LottoHoldBackValue");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: the details are the rows whose BetId equals this bet's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LotBet_LotBetDetail", Storage="_LotBetDetails", ThisKey="Id", OtherKey="BetId")]
		public EntitySet<LotBetDetail> LotBetDetails
		{
			get
			{
				return this._LotBetDetails;
			}
			set
			{
				// Replaces the contents of the existing set rather than the set object itself, so
				// the attach and detach callbacks run for the entries that come and go.
				this._LotBetDetails.Assign(value);
			}
		}
		
		/// <summary>
		/// Reference to the user whose Id equals this row's UserId. IsForeignKey marks this side as
		/// the one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="BanUser_LotBet", Storage="_BanUser", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
		public BanUser BanUser
		{
			get
			{
				return this._BanUser.Entity;
			}
			set
			{
				BanUser previousValue = this._BanUser.Entity;
				// The block also runs when the same value is assigned while nothing has been
				// loaded or assigned yet. For example, a first assignment of null still marks the
				// reference as assigned and sets _UserId to 0.
				if (((previousValue != value) 
							|| (this._BanUser.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this bet is removed from the old user's
						// LotBets, so the old link is already gone while that removal runs.
						this._BanUser.Entity = null;
						previousValue.LotBets.Remove(this);
					}
					this._BanUser.Entity = value;
					if ((value != null))
					{
						value.LotBets.Add(this);
						// The key is written to the field directly. Going through UserId would
						// throw here, because the reference now counts as assigned.
						this._UserId = value.Id;
					}
					else
					{
						// Clearing the user resets the key to 0 rather than leaving the old user's
						// Id behind.
						this._UserId = default(int);
					}
					this.SendPropertyChanged("BanUser");
				}
			}
		}
		
		/// <summary>
		/// Raised before a property's field is overwritten. The arguments never name the property.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, naming the property, or the association property for
		/// BanUser and LotBetDetails edits.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each field write, so listeners still see the old value. It does nothing
		/// when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new event arguments on each call, carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the EntitySet when a detail is added. Setting the detail's LotBet stores this
		/// bet in the detail, calls Add on this set from the detail's setter, and copies this Id
		/// into the detail's BetId.
		/// </summary>
		private void attach_LotBetDetails(LotBetDetail entity)
		{
			// Notifies listeners that this bet is changing, because its set of details is
			// changing.
			this.SendPropertyChanging();
			entity.LotBet = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when a detail is removed. Setting the detail's LotBet to null
		/// clears the detail's reference and sets its BetId to 0.
		/// </summary>
		private void detach_LotBetDetails(LotBetDetail entity)
		{
			this.SendPropertyChanging();
			entity.LotBet = null;
		}
	}

	/// <summary>
	/// One row of dbo.LotBetDetails. It belongs to a single LotBet through BetId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LotBetDetails")]
	public class LotBetDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name arguments, used the same way as in LotBet.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		/// <summary>
		/// Foreign key to LotBet.Id. The LotBet setter keeps it in step by writing the field
		/// directly.
		/// </summary>
		private int _BetId;
		
		private int _BetTypeId;
		
		private decimal _Prize;
		
		private decimal _Amount;
		
		/// <summary>
		/// Non-null on the detail, so a new object holds 0 until it is set.
		/// </summary>
		private decimal _WinnerAmount;
		
		private System.Nullable<short> _TicketOrder;
		
		private string _LottoId;
		
		/// <summary>
		/// Held as a nullable int, mapped to a TinyInt column.
		/// </summary>
		private System.Nullable<int> _Status;
		
		private System.Nullable<System.DateTime> _CreationDate;
		
		private string _CreatedBy;
		
		private System.Nullable<System.DateTime> _ModifiedDate;
		
		private string _ModifiedBy;
		
		private decimal _UserCommis;
		
		private decimal _TerminalCommis;
		
		private decimal _SportBookCommis;
		
		private decimal _StoringCtrCommis;
		
		private decimal _AmountFirst;
		
		private decimal _AmountSecond;
		
		private decimal _AmountThird;
		
		private decimal _AmountPrize;
		
		private decimal _AmountAlterPrize;
		
		private short _AmountDirects;
		
		private short _AmountCombineds;
		
		private string _Numbers;
		
		private System.Nullable<int> _LimitProfileId;
		
		private System.Nullable<int> _EntityCode;
		
		private decimal _LottoHoldbackValue;
		
		private System.Nullable<double> _ExchangeUnit;
		
		/// <summary>
		/// Starts with no entity and marked as neither loaded nor assigned. BetId and the LotBet
		/// setter both depend on that mark.
		/// </summary>
		private EntityRef<LotBet> _LotBet;
		
		public LotBetDetail()
		{
			this._LotBet = default(EntityRef<LotBet>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BetId", DbType="Int NOT NULL")]
		public int BetId
		{
			get
			{
				return this._BetId;
			}
			set
			{
				if ((this._BetId != value))
				{
					// Once the parent bet reference has been loaded or assigned, changing BetId to
					// a different value throws. Reassigning the LotBet property is the only way to
					// move the row to another bet.
					if (this._LotBet.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BetId = value;
					this.SendPropertyChanged("BetId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BetTypeId", DbType="Int NOT NULL")]
		public int BetTypeId
		{
			get
			{
				return this._BetTypeId;
			}
			set
			{
				if ((this._BetTypeId != value))
				{
					this.SendPropertyChanging();
					this._BetTypeId = value;
					this.SendPropertyChanged("BetTypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prize", DbType="Money NOT NULL")]
		public decimal Prize
		{
			get
			{
				return this._Prize;
			}
			set
			{
				if ((this._Prize != value))
				{
					this.SendPropertyChanging();
					this._Prize = value;
					this.SendPropertyChanged("Prize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Money NOT NULL")]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WinnerAmount", DbType="Money NOT NULL")]
		public decimal WinnerAmount
		{
			get
			{
				return this._WinnerAmount;
			}
			set
			{
				if ((this._WinnerAmount != value))
				{
					this.SendPropertyChanging();
					this._WinnerAmount = value;
					this.SendPropertyChanged("WinnerAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TicketOrder", DbType="SmallInt")]
		public System.Nullable<short> TicketOrder
		{
			get
			{
				return this._TicketOrder;
			}
			set
			{
				if ((this._TicketOrder != value))
				{
					this.SendPropertyChanging();
					this._TicketOrder = value;
					this.SendPropertyChanged("TicketOrder");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. The column holds at most 30 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LottoId", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string LottoId
		{
			get
			{
				return this._LottoId;
			}
			set
			{
				if ((this._LottoId != value))
				{
					this.SendPropertyChanging();
					this._LottoId = value;
					this.SendPropertyChanged("LottoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="TinyInt")]
		public System.Nullable<int> Status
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreationDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreationDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="NVarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedBy", DbType="NVarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCommis", DbType="Money NOT NULL")]
		public decimal UserCommis
		{
			get
			{
				return this._UserCommis;
			}
			set
			{
				if ((this._UserCommis != value))
				{
					this.SendPropertyChanging();
					this._UserCommis = value;
					this.SendPropertyChanged("UserCommis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminalCommis", DbType="Money NOT NULL")]
		public decimal TerminalCommis
		{
			get
			{
				return this._TerminalCommis;
			}
			set
			{
				if ((this._TerminalCommis != value))
				{
					this.SendPropertyChanging();
					this._TerminalCommis = value;
					this.SendPropertyChanged("TerminalCommis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SportBookCommis", DbType="Money NOT NULL")]
		public decimal SportBookCommis
		{
			get
			{
				return this._SportBookCommis;
			}
			set
			{
				if ((this._SportBookCommis != value))
				{
					this.SendPropertyChanging();
					this._SportBookCommis = value;
					this.SendPropertyChanged("SportBookCommis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoringCtrCommis", DbType="Money NOT NULL")]
		public decimal StoringCtrCommis
		{
			get
			{
				return this._StoringCtrCommis;
			}
			set
			{
				if ((this._StoringCtrCommis != value))
				{
					this.SendPropertyChanging();
					this._StoringCtrCommis = value;
					this.SendPropertyChanged("StoringCtrCommis");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountFirst", DbType="Money NOT NULL")]
		public decimal AmountFirst
		{
			get
			{
				return this._AmountFirst;
			}
			set
			{
				if ((this._AmountFirst != value))
				{
					this.SendPropertyChanging();
					this._AmountFirst = value;
					this.SendPropertyChanged("AmountFirst");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountSecond", DbType="Money NOT NULL")]
		public decimal AmountSecond
		{
			get
			{
				return this._AmountSecond;
			}
			set
			{
				if ((this._AmountSecond != value))
				{
					this.SendPropertyChanging();
					this._AmountSecond = value;
					this.SendPropertyChanged("AmountSecond");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountThird", DbType="Money NOT NULL")]
		public decimal AmountThird
		{
			get
			{
				return this._AmountThird;
			}
			set
			{
				if ((this._AmountThird != value))
				{
					this.SendPropertyChanging();
					this._AmountThird = value;
					this.SendPropertyChanged("AmountThird");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountPrize", DbType="Money NOT NULL")]
		public decimal AmountPrize
		{
			get
			{
				return this._AmountPrize;
			}
			set
			{
				if ((this._AmountPrize != value))
				{
					this.SendPropertyChanging();
					this._AmountPrize = value;
					this.SendPropertyChanged("AmountPrize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountAlterPrize", DbType="Money NOT NULL")]
		public decimal AmountAlterPrize
		{
			get
			{
				return this._AmountAlterPrize;
			}
			set
			{
				if ((this._AmountAlterPrize != value))
				{
					this.SendPropertyChanging();
					this._AmountAlterPrize = value;
					this.SendPropertyChanged("AmountAlterPrize");
				}
			}
		}
		
		/// <summary>
		/// SmallInt column held in a short, range -32768 to 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountDirects", DbType="SmallInt NOT NULL")]
		public short AmountDirects
		{
			get
			{
				return this._AmountDirects;
			}
			set
			{
				if ((this._AmountDirects != value))
				{
					this.SendPropertyChanging();
					this._AmountDirects = value;
					this.SendPropertyChanged("AmountDirects");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountCombineds", DbType="SmallInt NOT NULL")]
		public short AmountCombineds
		{
			get
			{
				return this._AmountCombineds;
			}
			set
			{
				if ((this._AmountCombineds != value))
				{
					this.SendPropertyChanging();
					this._AmountCombineds = value;
					this.SendPropertyChanged("AmountCombineds");
				}
			}
		}
		
		/// <summary>
		/// Required string that the column limits to 16 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numbers", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string Numbers
		{
			get
			{
				return this._Numbers;
			}
			set
			{
				if ((this._Numbers != value))
				{
					this.SendPropertyChanging();
					this._Numbers = value;
					this.SendPropertyChanged("Numbers");
				}
			}
		}
		
		/// <summary>
		/// Nullable int, so null is distinct from 0 in the change check below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitProfileId", DbType="Int")]
		public System.Nullable<int> LimitProfileId
		{
			get
			{
				return this._LimitProfileId;
			}
			set
			{
				if ((this._LimitProfileId != value))
				{
					this.SendPropertyChanging();
					this._LimitProfileId = value;
					this.SendPropertyChanged("LimitProfileId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntityCode", DbType="Int")]
		public System.Nullable<int> EntityCode
		{
			get
			{
				return this._EntityCode;
			}
			set
			{
				if ((this._EntityCode != value))
				{
					this.SendPropertyChanging();
					this._EntityCode = value;
					this.SendPropertyChanged("EntityCode");
				}
			}
		}
		
		/// <summary>
		/// Non-null money value on each detail. The casing differs from the header's
		/// LottoHoldBackValue property, and the two are mapped separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LottoHoldbackValue", DbType="Money NOT NULL")]
		public decimal LottoHoldbackValue
		{
			get
			{
				return this._LottoHoldbackValue;
			}
			set
			{
				if ((this._LottoHoldbackValue != value))
				{
					this.SendPropertyChanging();
					this._LottoHoldbackValue = value;
					this.SendPropertyChanged("LottoHoldbackValue");
				}
			}
		}
		
		/// <summary>
		/// SQL float maps to double. The nullable comparison in the setter treats null and 0.0 as
		/// different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchangeUnit", DbType="Float")]
		public System.Nullable<double> ExchangeUnit
		{
			get
			{
				return this._ExchangeUnit;
			}
			set
			{
				if ((this._ExchangeUnit != value))
				{
					this.SendPropertyChanging();
					this._ExchangeUnit = value;
					this.SendPropertyChanged("ExchangeUnit");
				}
			}
		}
		
		/// <summary>
		/// Same association as LotBet.LotBetDetails, seen from the child side. IsForeignKey marks
		/// this side as holding BetId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LotBet_LotBetDetail", Storage="_LotBet", ThisKey="BetId", OtherKey="Id", IsForeignKey=true)]
		public LotBet LotBet
		{
			get
			{
				return this._LotBet.Entity;
			}
			set
			{
				LotBet previousValue = this._LotBet.Entity;
				// The block runs when the bet really changes, or on the first assignment even if
				// it equals the current value. A first assignment of null still marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._LotBet.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old bet's set. That
						// removal runs the old bet's detach_LotBetDetails, which sets LotBet to
						// null again. In that nested call the previous value is already null and
						// the reference is marked assigned, so the condition fails and it returns
						// without recursing.
						this._LotBet.Entity = null;
						previousValue.LotBetDetails.Remove(this);
					}
					this._LotBet.Entity = value;
					if ((value != null))
					{
						// Add puts the detail in the new bet's set, and then that bet's Id is
						// copied into the key. For example, a bet not yet inserted still has Id 0,
						// so BetId becomes 0 at this point.
						value.LotBetDetails.Add(this);
						this._BetId = value.Id;
					}
					else
					{
						// With no parent bet, the key falls back to 0.
						this._BetId = default(int);
					}
					this.SendPropertyChanged("LotBet");
				}
			}
		}
		
		/// <summary>
		/// Raised before a field changes. As in LotBet, the arguments carry no property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before every field write in this class, including the LotBet reference swap.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates fresh arguments naming the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
