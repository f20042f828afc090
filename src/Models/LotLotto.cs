#pragma warning disable 1591

namespace Gambling.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// A lottery (draw) of the LotLottos table; the EF entity BrineRia.Model.Lottery maps the same table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LotLottos")]
	public class LotLotto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument with an empty property name serves every change, so setters allocate
		/// nothing for PropertyChanging; listeners cannot tell from it which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The data context writes this field through Storage; it holds 0 until the row is inserted
		/// and the generated key is read back.
		/// </summary>
		private int _Id;
		
		private string _Name;
		
		private string _PrintName;
		
		private string _DisplayName;
		
		/// <summary>
		/// Both counts map Int NOT NULL columns and stay 0 in a newly built object unless they are
		/// set.
		/// </summary>
		private int _DigitsPerPrize;
		
		private int _PrizesNumber;
		
		/// <summary>
		/// Each weekday has its own nullable close time, and null maps to a database NULL in the
		/// Time column.
		/// </summary>
		private System.Nullable<System.TimeSpan> _CloseTimeMon;
		
		private System.Nullable<System.TimeSpan> _CloseTimeTue;
		
		private System.Nullable<System.TimeSpan> _CloseTimeWed;
		
		private System.Nullable<System.TimeSpan> _CloseTimeThu;
		
		private System.Nullable<System.TimeSpan> _CloseTimeFri;
		
		private System.Nullable<System.TimeSpan> _CloseTimeSat;
		
		private System.Nullable<System.TimeSpan> _CloseTimeSun;
		
		private string _LogoURL;
		
		/// <summary>
		/// A byte fits the TinyInt column exactly, so values range from 0 to 255.
		/// </summary>
		private byte _Status;
		
		/// <summary>
		/// The audit dates are DateTime NOT NULL; left at default(DateTime), in year one, they fall
		/// before the earliest value a SQL Server datetime column holds, so they must be set before
		/// an insert.
		/// </summary>
		private System.DateTime _CreationDate;
		
		private string _CreatedBy;
		
		private System.DateTime _ModifiedDate;
		
		private string _ModifiedBy;
		
		/// <summary>
		/// Sets nothing: strings start null, numbers 0, close times null and dates
		/// default(DateTime).
		/// </summary>
		public LotLotto()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps Id out of the insert, and AutoSync.OnInsert reads the identity value
		/// back into _Id once the insert has run.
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
				// Because of this equality check, assigning the current value raises no events and
				// the object is not marked as changed.
				if ((this._Id != value))
				{
					// PropertyChanging is raised before the field changes so that a tracker can
					// copy the original values first; swapping these lines would hand it the new
					// value.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false together with NOT NULL means Name needs a value before the row is
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String != compares text, not references, so setting an equal string raises
				// nothing.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// PrintName and DisplayName are nullable VarChar(50) columns, unlike Name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintName", DbType="VarChar(50)")]
		public string PrintName
		{
			get
			{
				return this._PrintName;
			}
			set
			{
				if ((this._PrintName != value))
				{
					this.SendPropertyChanging();
					this._PrintName = value;
					this.SendPropertyChanged("PrintName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayName", DbType="VarChar(50)")]
		public string DisplayName
		{
			get
			{
				return this._DisplayName;
			}
			set
			{
				if ((this._DisplayName != value))
				{
					this.SendPropertyChanging();
					this._DisplayName = value;
					this.SendPropertyChanged("DisplayName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DigitsPerPrize", DbType="Int NOT NULL")]
		public int DigitsPerPrize
		{
			get
			{
				return this._DigitsPerPrize;
			}
			set
			{
				if ((this._DigitsPerPrize != value))
				{
					this.SendPropertyChanging();
					this._DigitsPerPrize = value;
					this.SendPropertyChanged("DigitsPerPrize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrizesNumber", DbType="Int NOT NULL")]
		public int PrizesNumber
		{
			get
			{
				return this._PrizesNumber;
			}
			set
			{
				if ((this._PrizesNumber != value))
				{
					this.SendPropertyChanging();
					this._PrizesNumber = value;
					this.SendPropertyChanged("PrizesNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTimeMon", DbType="Time")]
		public System.Nullable<System.TimeSpan> CloseTimeMon
		{
			get
			{
				return this._CloseTimeMon;
			}
			set
			{
				// This is a lifted comparison on Nullable<TimeSpan>: null to null counts as equal,
				// while null to 18:00 or 18:00 to null counts as a change and raises both events.
				if ((this._CloseTimeMon != value))
				{
					this.SendPropertyChanging();
					this._CloseTimeMon = value;
					this.SendPropertyChanged("CloseTimeMon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTimeTue", DbType="Time")]
		public System.Nullable<System.TimeSpan> CloseTimeTue
		{
			get
			{
				return this._CloseTimeTue;
			}
			set
			{
				if ((this._CloseTimeTue != value))
				{
					this.SendPropertyChanging();
					this._CloseTimeTue = value;
					this.SendPropertyChanged("CloseTimeTue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTimeWed", DbType="Time")]
		public System.Nullable<System.TimeSpan> CloseTimeWed
		{
			get
			{
				return this._CloseTimeWed;
			}
			set
			{
				if ((this._CloseTimeWed != value))
				{
					this.SendPropertyChanging();
					this._CloseTimeWed = value;
					this.SendPropertyChanged("CloseTimeWed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTimeThu", DbType="Time")]
		public System.Nullable<System.TimeSpan> CloseTimeThu
		{
			get
			{
				return this._CloseTimeThu;
			}
			set
			{
				if ((this._CloseTimeThu != value))
				{
					this.SendPropertyChanging();
					this._CloseTimeThu = value;
					this.SendPropertyChanged("CloseTimeThu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTimeFri", DbType="Time")]
		public System.Nullable<System.TimeSpan> CloseTimeFri
		{
			get
			{
				return this._CloseTimeFri;
			}
			set
			{
				if ((this._CloseTimeFri != value))
				{
					this.SendPropertyChanging();
					this._CloseTimeFri = value;
					this.SendPropertyChanged("CloseTimeFri");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTimeSat", DbType="Time")]
		public System.Nullable<System.TimeSpan> CloseTimeSat
		{
			get
			{
				return this._CloseTimeSat;
			}
			set
			{
				if ((this._CloseTimeSat != value))
				{
					this.SendPropertyChanging();
					this._CloseTimeSat = value;
					this.SendPropertyChanged("CloseTimeSat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTimeSun", DbType="Time")]
		public System.Nullable<System.TimeSpan> CloseTimeSun
		{
			get
			{
				return this._CloseTimeSun;
			}
			set
			{
				if ((this._CloseTimeSun != value))
				{
					this.SendPropertyChanging();
					this._CloseTimeSun = value;
					this.SendPropertyChanged("CloseTimeSun");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogoURL", DbType="VarChar(255)")]
		public string LogoURL
		{
			get
			{
				return this._LogoURL;
			}
			set
			{
				if ((this._LogoURL != value))
				{
					this.SendPropertyChanging();
					this._LogoURL = value;
					this.SendPropertyChanged("LogoURL");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreationDate", DbType="DateTime NOT NULL")]
		public System.DateTime CreationDate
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
		
		/// <summary>
		/// CreatedBy and ModifiedBy are NVarChar(256) NOT NULL, so unlike the VarChar name columns
		/// they hold Unicode text, and both must be set before submitting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// ModifiedDate follows the same year-one rule as CreationDate; this class does not update
		/// it by itself when other properties change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedDate", DbType="DateTime NOT NULL")]
		public System.DateTime ModifiedDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedBy", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Raised with the shared empty-name argument before any column value changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column value changes, carrying that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscriber the call does nothing; it is virtual so that a derived class can act
		/// before every change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new PropertyChangedEventArgs on each call, unlike the changing side, since this
		/// event names the property.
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
