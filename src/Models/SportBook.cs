namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [Serializable(), DataContract(IsReference = true), MetadataType(typeof(SportBookMetadata))]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="SportBook")]
    public class SportBook : EntityObject, BrineRia.Model.Tracking.ITrackable
    {
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static SportBook CreateSportBook(string name, string address, string phone, string contact, string email, decimal maximum, byte status, int id, global::System.DateTime creationDate, string createdBy, global::System.DateTime modifiedDate, string modifiedBy, int sportBookId, double lottoExchangeUnit)
        {
            SportBook sportBook = new SportBook();
            sportBook.Name = name;
            sportBook.Address = address;
            sportBook.Phone = phone;
            sportBook.Contact = contact;
            sportBook.Email = email;
            sportBook.Maximum = maximum;
            sportBook.Status = status;
            sportBook.Id = id;
            sportBook.CreationDate = creationDate;
            sportBook.CreatedBy = createdBy;
            sportBook.ModifiedDate = modifiedDate;
            sportBook.ModifiedBy = modifiedBy;
            sportBook.SportBookId = sportBookId;
            sportBook.LottoExchangeUnit = lottoExchangeUnit;
            return sportBook;
        }
        #region Propiedades Primitive

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Name;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Address");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Address;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Phone");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Phone;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Contact
        {
            get
            {
                return _Contact;
            }
            set
            {
                ReportPropertyChanging("Contact");
                _Contact = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Contact");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Contact;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Email");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Email;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public decimal Maximum
        {
            get
            {
                return _Maximum;
            }
            set
            {
                ReportPropertyChanging("Maximum");
                _Maximum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Maximum");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private decimal _Maximum;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private byte _Status;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<decimal> LottoMaximum
        {
            get
            {
                return _LottoMaximum;
            }
            set
            {
                ReportPropertyChanging("LottoMaximum");
                _LottoMaximum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LottoMaximum");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<decimal> _LottoMaximum;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _Id;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.DateTime _CreationDate;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _CreatedBy;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public global::System.DateTime ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private global::System.DateTime _ModifiedDate;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModifiedBy");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _ModifiedBy;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<double> SportPercent
        {
            get
            {
                return _SportPercent;
            }
            set
            {
                ReportPropertyChanging("SportPercent");
                _SportPercent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SportPercent");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<double> _SportPercent;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<double> LottoPercent
        {
            get
            {
                return _LottoPercent;
            }
            set
            {
                ReportPropertyChanging("LottoPercent");
                _LottoPercent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LottoPercent");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<double> _LottoPercent;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<double> ProfitPercent
        {
            get
            {
                return _ProfitPercent;
            }
            set
            {
                ReportPropertyChanging("ProfitPercent");
                _ProfitPercent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProfitPercent");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<double> _ProfitPercent;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public int SportBookId
        {
            get
            {
                return _SportBookId;
            }
            set
            {
                ReportPropertyChanging("SportBookId");
                _SportBookId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SportBookId");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _SportBookId;

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public double LottoExchangeUnit
        {
            get
            {
                return _LottoExchangeUnit;
            }
            set
            {
                ReportPropertyChanging("LottoExchangeUnit");
                _LottoExchangeUnit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LottoExchangeUnit");
            }
        }
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private double _LottoExchangeUnit;

        #endregion
        #region Propiedades Navigation

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportBooks_PartnershipsId", "Company")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Company Company
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanSportBooks_PartnershipsId", "Company").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanSportBooks_PartnershipsId", "Company").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<Company> CompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanSportBooks_PartnershipsId", "Company");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("Model.FKBanSportBooks_PartnershipsId", "Company", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportBooks_RoutesId", "Route")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Route Route
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Route>("Model.FKBanSportBooks_RoutesId", "Route").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Route>("Model.FKBanSportBooks_RoutesId", "Route").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<Route> RouteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Route>("Model.FKBanSportBooks_RoutesId", "Route");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Route>("Model.FKBanSportBooks_RoutesId", "Route", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTerminals_SportBooksId", "Terminal")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityCollection<Terminal> Terminals
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Terminal>("Model.FKBanTerminals_SportBooksId", "Terminal");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Terminal>("Model.FKBanTerminals_SportBooksId", "Terminal", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanUsers_SportBooksId", "User")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityCollection<User> Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("Model.FKBanUsers_SportBooksId", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("Model.FKBanUsers_SportBooksId", "User", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGamesBets_SportBooksId", "Bet")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityCollection<Bet> Bets
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bet>("Model.FKBanGamesBets_SportBooksId", "Bet");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bet>("Model.FKBanGamesBets_SportBooksId", "Bet", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTicketsbySportBooks_SportBooksId", "BanTicketsbySportBooks")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityCollection<SportBookTicketType> TicketsLimits
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SportBookTicketType>("Model.FKBanTicketsbySportBooks_SportBooksId", "BanTicketsbySportBooks");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SportBookTicketType>("Model.FKBanTicketsbySportBooks_SportBooksId", "BanTicketsbySportBooks", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "BanSportBooks_BanStoringCentersId", "StoringCenter")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public StoringCenter StoringCenter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.BanSportBooks_BanStoringCentersId", "StoringCenter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.BanSportBooks_BanStoringCentersId", "StoringCenter").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<StoringCenter> StoringCenterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.BanSportBooks_BanStoringCentersId", "StoringCenter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StoringCenter>("Model.BanSportBooks_BanStoringCentersId", "StoringCenter", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_BanSportBooks_LotValuePaymentProfiles", "LotValuePaymentProfiles")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanSportBooks_LotValuePaymentProfiles", "LotValuePaymentProfiles").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanSportBooks_LotValuePaymentProfiles", "LotValuePaymentProfiles").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanSportBooks_LotValuePaymentProfiles", "LotValuePaymentProfiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("Model.FK_BanSportBooks_LotValuePaymentProfiles", "LotValuePaymentProfiles", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportBooks_ConfCommissionProfileId", "CommissionProfile")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public CommissionProfile CommissionProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanSportBooks_ConfCommissionProfileId", "CommissionProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanSportBooks_ConfCommissionProfileId", "CommissionProfile").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanSportBooks_ConfCommissionProfileId", "CommissionProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("Model.FKBanSportBooks_ConfCommissionProfileId", "CommissionProfile", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportBooks_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanSportBooks_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanSportBooks_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanSportBooks_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("Model.FKBanSportBooks_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile", value);
                }
            }
        }

        #endregion
    }
}
