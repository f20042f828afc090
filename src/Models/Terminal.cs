using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    #region Metadata

    [Serializable]
    [MetadataType(typeof(TerminalMetadata))]
    [EdmEntityType(NamespaceName = "Model", Name = "Terminal")]
    [DataContract(IsReference=true)]
    public class Terminal: EntityObject, ITrackable
    {
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Mac;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _Serial;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private byte _Status;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private decimal? _LottoMaximum;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private decimal? _LottoMaximumOffLine;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _Id;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private int _TerminalId;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private DateTime _CreationDate;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _CreatedBy;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private DateTime _ModifiedDate;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private string _ModifiedBy;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private decimal _Maximum;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private bool _ShowReceiptLogo;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private bool _UseDetailedReport;
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        private bool _IsIndependent;

        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public static Terminal CreateTerminal(string mac, string serial, byte status, int id, int terminalId, DateTime creationDate, string createdBy, DateTime modifiedDate, string modifiedBy, decimal maximum, bool showReceiptLogo, bool useDetailedReport, bool isIndependent)
        {
            var terminal = new Terminal();
            terminal.Mac = mac;
            terminal.Serial = serial;
            terminal.Status = status;
            terminal.Id = id;
            terminal.TerminalId = terminalId;
            terminal.CreationDate = creationDate;
            terminal.CreatedBy = createdBy;
            terminal.ModifiedDate = modifiedDate;
            terminal.ModifiedBy = modifiedBy;
            terminal.Maximum = maximum;
            terminal.ShowReceiptLogo = showReceiptLogo;
            terminal.UseDetailedReport = useDetailedReport;
            terminal.IsIndependent = isIndependent;
            return terminal;
        }

        #region Scalar properties

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Mac
        {
            get { return _Mac; }
            set
            {
                ReportPropertyChanging("Mac");
                _Mac = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Mac");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public string Serial
        {
            get { return _Serial; }
            set
            {
                ReportPropertyChanging("Serial");
                _Serial = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Serial");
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

        [EdmScalarProperty]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public decimal? LottoMaximum
        {
            get { return _LottoMaximum; }
            set
            {
                ReportPropertyChanging("LottoMaximum");
                _LottoMaximum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LottoMaximum");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public decimal? LottoMaximumOffLine
        {
            get { return _LottoMaximumOffLine; }
            set
            {
                ReportPropertyChanging("LottoMaximumOffLine");
                _LottoMaximumOffLine = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LottoMaximumOffLine");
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

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public int TerminalId
        {
            get { return _TerminalId; }
            set
            {
                ReportPropertyChanging("TerminalId");
                _TerminalId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TerminalId");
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

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public decimal Maximum
        {
            get { return _Maximum; }
            set
            {
                ReportPropertyChanging("Maximum");
                _Maximum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Maximum");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public bool ShowReceiptLogo
        {
            get { return _ShowReceiptLogo; }
            set
            {
                ReportPropertyChanging("ShowReceiptLogo");
                _ShowReceiptLogo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowReceiptLogo");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public bool UseDetailedReport
        {
            get { return _UseDetailedReport; }
            set
            {
                ReportPropertyChanging("UseDetailedReport");
                _UseDetailedReport = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseDetailedReport");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        public bool IsIndependent
        {
            get { return _IsIndependent; }
            set
            {
                ReportPropertyChanging("IsIndependent");
                _IsIndependent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsIndependent");
            }
        }

        #endregion

        #region Navigation properties

        [EdmRelationshipNavigationProperty("Model", "FKBanGamesBets_TerminalsId", "Bet")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<Bet> GameBets
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bet>("Model.FKBanGamesBets_TerminalsId", "Bet"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bet>("Model.FKBanGamesBets_TerminalsId", "Bet", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTerminals_PartnershipsId", "Company")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public Company Company
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanTerminals_PartnershipsId", "Company").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanTerminals_PartnershipsId", "Company").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<Company> CompanyReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanTerminals_PartnershipsId", "Company"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("Model.FKBanTerminals_PartnershipsId", "Company", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTerminals_SportBooksId", "SportBook")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public SportBook SportBook
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanTerminals_SportBooksId", "SportBook").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanTerminals_SportBooksId", "SportBook").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<SportBook> SportBookReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanTerminals_SportBooksId", "SportBook"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SportBook>("Model.FKBanTerminals_SportBooksId", "SportBook", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTerminals_StoringCentersId", "StoringCenter")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public StoringCenter StoringCenter
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.FKBanTerminals_StoringCentersId", "StoringCenter").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.FKBanTerminals_StoringCentersId", "StoringCenter").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<StoringCenter> StoringCenterReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StoringCenter>("Model.FKBanTerminals_StoringCentersId", "StoringCenter"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StoringCenter>("Model.FKBanTerminals_StoringCentersId", "StoringCenter", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTerminals_TerminalMakersId", "TerminalMaker")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public TerminalMaker TerminalMaker
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TerminalMaker>("Model.FKBanTerminals_TerminalMakersId", "TerminalMaker").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TerminalMaker>("Model.FKBanTerminals_TerminalMakersId", "TerminalMaker").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<TerminalMaker> TerminalMakerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TerminalMaker>("Model.FKBanTerminals_TerminalMakersId", "TerminalMaker"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TerminalMaker>("Model.FKBanTerminals_TerminalMakersId", "TerminalMaker", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTerminals_TerminalModelsId", "TerminalModel")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public TerminalModel TerminalModel
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TerminalModel>("Model.FKBanTerminals_TerminalModelsId", "TerminalModel").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TerminalModel>("Model.FKBanTerminals_TerminalModelsId", "TerminalModel").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<TerminalModel> TerminalModelReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TerminalModel>("Model.FKBanTerminals_TerminalModelsId", "TerminalModel"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TerminalModel>("Model.FKBanTerminals_TerminalModelsId", "TerminalModel", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanUsers_TerminalsId", "User")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<User> Users
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("Model.FKBanUsers_TerminalsId", "User"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("Model.FKBanUsers_TerminalsId", "User", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FK_BanTerminals_LotValuePaymentProfiles", "LotValuePaymentProfiles")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanTerminals_LotValuePaymentProfiles", "LotValuePaymentProfiles").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanTerminals_LotValuePaymentProfiles", "LotValuePaymentProfiles").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.FK_BanTerminals_LotValuePaymentProfiles", "LotValuePaymentProfiles"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("Model.FK_BanTerminals_LotValuePaymentProfiles", "LotValuePaymentProfiles", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTerminals_ConfCommissionProfileId", "CommissionProfile")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public CommissionProfile CommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanTerminals_ConfCommissionProfileId", "CommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanTerminals_ConfCommissionProfileId", "CommissionProfile").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FKBanTerminals_ConfCommissionProfileId", "CommissionProfile"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("Model.FKBanTerminals_ConfCommissionProfileId", "CommissionProfile", value);
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTerminals_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile")]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanTerminals_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanTerminals_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile").Value = value; }
        }

        [Browsable(false)]
        [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
        [DataMember]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FKBanTerminals_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("Model.FKBanTerminals_LotLimitBetTypeProfilesId", "LotLimitBetTypeProfile", value);
            }
        }

        #endregion
    }

    public partial class TerminalMetadata
    {
    }

    #endregion
}
