namespace Gambling.Models
{
    #region Entities

    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using BrineRia.Model.Tracking;

    [Serializable]
    [EdmEntityType(NamespaceName = "Model", Name = "User")]
    [DataContract(IsReference = true)]
    [MetadataType(typeof(UserMetadata))]
    public class User : EntityObject, ITrackable
    {
        #region Fields

        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Name;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private byte _Status;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private bool _ForeignSaler;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private decimal _MaximumSales;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<decimal> _LottoMaximum;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _Id;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private Nullable<Guid> _UserId;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private DateTime _CreationDate;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _CreatedBy;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private DateTime _ModifiedDate;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _ModifiedBy;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _TokenId;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _TokenPin;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _DeviceId;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private bool _ForceOTP;

        #endregion

        #region Factory Method

        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static User CreateUser(string name, byte status, bool foreignSaler, decimal maximumSales, int id, DateTime creationDate, string createdBy, DateTime modifiedDate, string modifiedBy, bool forceOTP)
        {
            User user = new User();
            user.Name = name;
            user.Status = status;
            user.ForeignSaler = foreignSaler;
            user.MaximumSales = maximumSales;
            user.Id = id;
            user.CreationDate = creationDate;
            user.CreatedBy = createdBy;
            user.ModifiedDate = modifiedDate;
            user.ModifiedBy = modifiedBy;
            user.ForceOTP = forceOTP;
            return user;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public byte Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public bool ForeignSaler
        {
            get { return _ForeignSaler; }
            set
            {
                ReportPropertyChanging("ForeignSaler");
                _ForeignSaler = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForeignSaler");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public decimal MaximumSales
        {
            get { return _MaximumSales; }
            set
            {
                ReportPropertyChanging("MaximumSales");
                _MaximumSales = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaximumSales");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<decimal> LottoMaximum
        {
            get { return _LottoMaximum; }
            set
            {
                ReportPropertyChanging("LottoMaximum");
                _LottoMaximum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LottoMaximum");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public int Id
        {
            get { return _Id; }
            set
            {
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public Nullable<Guid> UserId
        {
            get { return _UserId; }
            set
            {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public DateTime CreationDate
        {
            get { return _CreationDate; }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set
            {
                ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModifiedBy");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string TokenId
        {
            get { return _TokenId; }
            set
            {
                ReportPropertyChanging("TokenId");
                _TokenId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TokenId");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string TokenPin
        {
            get { return _TokenPin; }
            set
            {
                ReportPropertyChanging("TokenPin");
                _TokenPin = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TokenPin");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string DeviceId
        {
            get { return _DeviceId; }
            set
            {
                ReportPropertyChanging("DeviceId");
                _DeviceId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeviceId");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public bool ForceOTP
        {
            get { return _ForceOTP; }
            set
            {
                ReportPropertyChanging("ForceOTP");
                _ForceOTP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForceOTP");
            }
        }

        #endregion

        #region Navigation Properties

        [EdmRelationshipNavigationProperty("Model", "FKBanGamesBets_UsersId", "Bet")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<Bet> GameBets
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bet>("Model.FKBanGamesBets_UsersId", "Bet");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bet>("Model.FKBanGamesBets_UsersId", "Bet", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanUsers_PartnershipsId", "Company")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public Company Company
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanUsers_PartnershipsId", "Company").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanUsers_PartnershipsId", "Company").Value = value;
            }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<Company> CompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanUsers_PartnershipsId", "Company");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("Model.FKBanUsers_PartnershipsId", "Company", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanUsers_SportBooksId", "SportBook")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public SportBook SportBook
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanUsers_SportBooksId", "SportBook").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanUsers_SportBooksId", "SportBook").Value = value;
            }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<SportBook> SportBookReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanUsers_SportBooksId", "SportBook");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SportBook>("Model.FKBanUsers_SportBooksId", "SportBook", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanUsers_TerminalsId", "Terminal")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public Terminal Terminal
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Terminal>("Model.FKBanUsers_TerminalsId", "Terminal").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Terminal>("Model.FKBanUsers_TerminalsId", "Terminal").Value = value;
            }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<Terminal> TerminalReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Terminal>("Model.FKBanUsers_TerminalsId", "Terminal");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Terminal>("Model.FKBanUsers_TerminalsId", "Terminal", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FK_BanUsers_LotValuePaymentProfiles", "LotValuePaymentProfiles")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanUsers_LotValuePaymentProfiles", "LotValuePaymentProfiles").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanUsers_LotValuePaymentProfiles", "LotValuePaymentProfiles").Value = value;
            }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanUsers_LotValuePaymentProfiles", "LotValuePaymentProfiles");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("Model.FK_BanUsers_LotValuePaymentProfiles", "LotValuePaymentProfiles", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanUsers_ConfCommissionProfileId", "CommissionProfile")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public CommissionProfile CommissionProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanUsers_ConfCommissionProfileId", "CommissionProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanUsers_ConfCommissionProfileId", "CommissionProfile").Value = value;
            }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanUsers_ConfCommissionProfileId", "CommissionProfile");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("Model.FKBanUsers_ConfCommissionProfileId", "CommissionProfile", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FK_BanUsers_StoringCenterId", "StoringCenter")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public StoringCenter StoringCenter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.FK_BanUsers_StoringCenterId", "StoringCenter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.FK_BanUsers_StoringCenterId", "StoringCenter").Value = value;
            }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<StoringCenter> StoringCenterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.FK_BanUsers_StoringCenterId", "StoringCenter");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StoringCenter>("Model.FK_BanUsers_StoringCenterId", "StoringCenter", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanUsers_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanUsers_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanUsers_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile").Value = value;
            }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanUsers_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("Model.FKBanUsers_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
