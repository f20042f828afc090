namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using BrineRia.Model.Tracking;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BetType")]
    [System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(BetTypeMetadata))]
    public partial class BetType : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get { return _Id; }
            set { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); }
        }
        private int _Id;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private string _Name;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string DisplayName
        {
            get { return _DisplayName; }
            set { ReportPropertyChanging("DisplayName"); _DisplayName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("DisplayName"); }
        }
        private string _DisplayName;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Shortcut
        {
            get { return _Shortcut; }
            set { ReportPropertyChanging("Shortcut"); _Shortcut = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Shortcut"); }
        }
        private string _Shortcut;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Maximum
        {
            get { return _Maximum; }
            set { ReportPropertyChanging("Maximum"); _Maximum = StructuralObject.SetValidValue(value); ReportPropertyChanged("Maximum"); }
        }
        private decimal _Maximum;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get { return _Status; }
            set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); }
        }
        private byte _Status;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte CalcBaseScore
        {
            get { return _CalcBaseScore; }
            set { ReportPropertyChanging("CalcBaseScore"); _CalcBaseScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("CalcBaseScore"); }
        }
        private byte _CalcBaseScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte CalcTargetScore
        {
            get { return _CalcTargetScore; }
            set { ReportPropertyChanging("CalcTargetScore"); _CalcTargetScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("CalcTargetScore"); }
        }
        private byte _CalcTargetScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte CalcOperator
        {
            get { return _CalcOperator; }
            set { ReportPropertyChanging("CalcOperator"); _CalcOperator = StructuralObject.SetValidValue(value); ReportPropertyChanged("CalcOperator"); }
        }
        private byte _CalcOperator;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string POSCode
        {
            get { return _POSCode; }
            set { ReportPropertyChanging("POSCode"); _POSCode = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("POSCode"); }
        }
        private string _POSCode;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte DisplayOrder
        {
            get { return _DisplayOrder; }
            set { ReportPropertyChanging("DisplayOrder"); _DisplayOrder = StructuralObject.SetValidValue(value); ReportPropertyChanged("DisplayOrder"); }
        }
        private byte _DisplayOrder;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool AlterPrize
        {
            get { return _AlterPrize; }
            set { ReportPropertyChanging("AlterPrize"); _AlterPrize = StructuralObject.SetValidValue(value); ReportPropertyChanged("AlterPrize"); }
        }
        private bool _AlterPrize;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool AppliestoTotals
        {
            get { return _AppliestoTotals; }
            set { ReportPropertyChanging("AppliestoTotals"); _AppliestoTotals = StructuralObject.SetValidValue(value); ReportPropertyChanged("AppliestoTotals"); }
        }
        private bool _AppliestoTotals;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool ApplyPrize
        {
            get { return _ApplyPrize; }
            set { ReportPropertyChanging("ApplyPrize"); _ApplyPrize = StructuralObject.SetValidValue(value); ReportPropertyChanged("ApplyPrize"); }
        }
        private bool _ApplyPrize;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public byte? BetNumbers
        {
            get { return _BetNumbers; }
            set { ReportPropertyChanging("BetNumbers"); _BetNumbers = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetNumbers"); }
        }
        private byte? _BetNumbers;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool BoughtPoints
        {
            get { return _BoughtPoints; }
            set { ReportPropertyChanging("BoughtPoints"); _BoughtPoints = StructuralObject.SetValidValue(value); ReportPropertyChanged("BoughtPoints"); }
        }
        private bool _BoughtPoints;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool CalcBaseScoreBetModifier
        {
            get { return _CalcBaseScoreBetModifier; }
            set { ReportPropertyChanging("CalcBaseScoreBetModifier"); _CalcBaseScoreBetModifier = StructuralObject.SetValidValue(value); ReportPropertyChanged("CalcBaseScoreBetModifier"); }
        }
        private bool _CalcBaseScoreBetModifier;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool CalcBaseScoreOverScore
        {
            get { return _CalcBaseScoreOverScore; }
            set { ReportPropertyChanging("CalcBaseScoreOverScore"); _CalcBaseScoreOverScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("CalcBaseScoreOverScore"); }
        }
        private bool _CalcBaseScoreOverScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool CalcTargetScoreBetModifier
        {
            get { return _CalcTargetScoreBetModifier; }
            set { ReportPropertyChanging("CalcTargetScoreBetModifier"); _CalcTargetScoreBetModifier = StructuralObject.SetValidValue(value); ReportPropertyChanged("CalcTargetScoreBetModifier"); }
        }
        private bool _CalcTargetScoreBetModifier;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool CalcTargetScoreOverScore
        {
            get { return _CalcTargetScoreOverScore; }
            set { ReportPropertyChanging("CalcTargetScoreOverScore"); _CalcTargetScoreOverScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("CalcTargetScoreOverScore"); }
        }
        private bool _CalcTargetScoreOverScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsStandard
        {
            get { return _IsStandard; }
            set { ReportPropertyChanging("IsStandard"); _IsStandard = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsStandard"); }
        }
        private bool _IsStandard;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool Player
        {
            get { return _Player; }
            set { ReportPropertyChanging("Player"); _Player = StructuralObject.SetValidValue(value); ReportPropertyChanged("Player"); }
        }
        private bool _Player;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool Team
        {
            get { return _Team; }
            set { ReportPropertyChanging("Team"); _Team = StructuralObject.SetValidValue(value); ReportPropertyChanged("Team"); }
        }
        private bool _Team;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool Teasers
        {
            get { return _Teasers; }
            set { ReportPropertyChanging("Teasers"); _Teasers = StructuralObject.SetValidValue(value); ReportPropertyChanged("Teasers"); }
        }
        private bool _Teasers;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseExchangeUnit
        {
            get { return _UseExchangeUnit; }
            set { ReportPropertyChanging("UseExchangeUnit"); _UseExchangeUnit = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseExchangeUnit"); }
        }
        private bool _UseExchangeUnit;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseGlobalPriceOver
        {
            get { return _UseGlobalPriceOver; }
            set { ReportPropertyChanging("UseGlobalPriceOver"); _UseGlobalPriceOver = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseGlobalPriceOver"); }
        }
        private bool _UseGlobalPriceOver;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseGlobalPriceUnder
        {
            get { return _UseGlobalPriceUnder; }
            set { ReportPropertyChanging("UseGlobalPriceUnder"); _UseGlobalPriceUnder = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseGlobalPriceUnder"); }
        }
        private bool _UseGlobalPriceUnder;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseGlobalScore
        {
            get { return _UseGlobalScore; }
            set { ReportPropertyChanging("UseGlobalScore"); _UseGlobalScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseGlobalScore"); }
        }
        private bool _UseGlobalScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseIndividualPrice
        {
            get { return _UseIndividualPrice; }
            set { ReportPropertyChanging("UseIndividualPrice"); _UseIndividualPrice = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseIndividualPrice"); }
        }
        private bool _UseIndividualPrice;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseIndividualPriceOver
        {
            get { return _UseIndividualPriceOver; }
            set { ReportPropertyChanging("UseIndividualPriceOver"); _UseIndividualPriceOver = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseIndividualPriceOver"); }
        }
        private bool _UseIndividualPriceOver;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseIndividualPriceUnder
        {
            get { return _UseIndividualPriceUnder; }
            set { ReportPropertyChanging("UseIndividualPriceUnder"); _UseIndividualPriceUnder = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseIndividualPriceUnder"); }
        }
        private bool _UseIndividualPriceUnder;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseIndividualScore
        {
            get { return _UseIndividualScore; }
            set { ReportPropertyChanging("UseIndividualScore"); _UseIndividualScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseIndividualScore"); }
        }
        private bool _UseIndividualScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UseIndividualSpread
        {
            get { return _UseIndividualSpread; }
            set { ReportPropertyChanging("UseIndividualSpread"); _UseIndividualSpread = StructuralObject.SetValidValue(value); ReportPropertyChanged("UseIndividualSpread"); }
        }
        private bool _UseIndividualSpread;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool UsePropositionPrice
        {
            get { return _UsePropositionPrice; }
            set { ReportPropertyChanging("UsePropositionPrice"); _UsePropositionPrice = StructuralObject.SetValidValue(value); ReportPropertyChanged("UsePropositionPrice"); }
        }
        private bool _UsePropositionPrice;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool ValidOffLine
        {
            get { return _ValidOffLine; }
            set { ReportPropertyChanging("ValidOffLine"); _ValidOffLine = StructuralObject.SetValidValue(value); ReportPropertyChanged("ValidOffLine"); }
        }
        private bool _ValidOffLine;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime CreationDate
        {
            get { return _CreationDate; }
            set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); }
        }
        private DateTime _CreationDate;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); }
        }
        private string _CreatedBy;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); }
        }
        private DateTime _ModifiedDate;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); }
        }
        private string _ModifiedBy;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanBetTypes_BetTypePeriodsId", "BetTypePeriod")]
        public BetTypePeriod Period
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanBetTypes_BetTypePeriodsId", "BetTypePeriod").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanBetTypes_BetTypePeriodsId", "BetTypePeriod").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetTypePeriod> PeriodReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanBetTypes_BetTypePeriodsId", "BetTypePeriod"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetTypePeriod>("Model.FKBanBetTypes_BetTypePeriodsId", "BetTypePeriod", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanBetTypes_BetTypesIdParent", "ParentBetType")]
        public BetType ParentBetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanBetTypes_BetTypesIdParent", "ParentBetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanBetTypes_BetTypesIdParent", "ParentBetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> ParentBetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanBetTypes_BetTypesIdParent", "ParentBetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanBetTypes_BetTypesIdParent", "ParentBetType", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "BanBetTypesPlayerTypes", "PlayerType")]
        public EntityCollection<PlayerType> PlayerTypes
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PlayerType>("Model.BanBetTypesPlayerTypes", "PlayerType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PlayerType>("Model.BanBetTypesPlayerTypes", "PlayerType", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "BanSportsBets", "Sport")]
        public EntityCollection<Sport> Sports
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Sport>("Model.BanSportsBets", "Sport"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Sport>("Model.BanSportsBets", "Sport", value); } }
        }
    }
}
