/*
 * Maps one row of dbo.LotResults for LINQ to SQL, using the same column mapping and change
 * notification as LotLotto. Each setter checks for a real change, raises PropertyChanging, assigns
 * the backing field and then raises PropertyChanged.
 */
#pragma warning disable 1591

namespace Gambling.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// A draw result of the LotResults table: the prizes of a lottery on a date, space separated. The EF entity BrineRia.Model.Result maps the same table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LotResults")]
	public class LotResult : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared empty-name argument is reused for every PropertyChanging, so the event does
		/// not say which column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		/// <summary>
		/// LottoId is a bare Int NOT NULL column; no association is mapped here, so the matching
		/// lottery has to be loaded by a separate query on that id.
		/// </summary>
		private int _LottoId;
		
		private System.DateTime _Date;
		
		private string _Prizes;
		
		private byte _Status;
		
		private System.DateTime _CreationDate;
		
		private string _CreatedBy;
		
		private System.DateTime _ModifiedDate;
		
		private string _ModifiedBy;
		
		/// <summary>
		/// Sets nothing: LottoId is 0, and Date and the audit dates hold default(DateTime) until
		/// they are set.
		/// </summary>
		public LotResult()
		{
		}
		
		/// <summary>
		/// Identity key: the database assigns it on insert and AutoSync.OnInsert copies it back, so
		/// a new object reads 0 until SubmitChanges has run.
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
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LottoId", DbType="Int NOT NULL")]
		public int LottoId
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
		
		/// <summary>
		/// The column type is Date, not DateTime, so the time of day is not stored: 2:30 PM on a
		/// given day reads back as midnight of that day.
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
		/// Prizes is limited to 50 characters and may not be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prizes", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Prizes
		{
			get
			{
				return this._Prizes;
			}
			set
			{
				if ((this._Prizes != value))
				{
					this.SendPropertyChanging();
					this._Prizes = value;
					this.SendPropertyChanged("Prizes");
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
		
		/// <summary>
		/// CreationDate and ModifiedDate are DateTime NOT NULL and must hold a value that SQL
		/// Server's datetime accepts before an insert; default(DateTime) is not such a value.
		/// </summary>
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
		/// The audit user names are NVarChar(256) NOT NULL and must be set before submitting.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers; it is virtual so that a subclass can add
		/// work before each change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates a fresh argument naming the changed property on each call.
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
