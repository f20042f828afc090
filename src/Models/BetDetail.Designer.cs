namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BetDetail")]
    public partial class BetDetail : EntityObject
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
        public decimal Amount
        {
            get { return _Amount; }
            set { ReportPropertyChanging("Amount"); _Amount = StructuralObject.SetValidValue(value); ReportPropertyChanged("Amount"); }
        }
        private decimal _Amount;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public int EntityId
        {
            get { return _EntityId; }
            set { ReportPropertyChanging("EntityId"); _EntityId = StructuralObject.SetValidValue(value); ReportPropertyChanged("EntityId"); }
        }
        private int _EntityId;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? ExchangeUnit
        {
            get { return _ExchangeUnit; }
            set { ReportPropertyChanging("ExchangeUnit"); _ExchangeUnit = StructuralObject.SetValidValue(value); ReportPropertyChanged("ExchangeUnit"); }
        }
        private double? _ExchangeUnit;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? ExtraValue
        {
            get { return _ExtraValue; }
            set { ReportPropertyChanging("ExtraValue"); _ExtraValue = StructuralObject.SetValidValue(value); ReportPropertyChanged("ExtraValue"); }
        }
        private double? _ExtraValue;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public int? LottoId
        {
            get { return _LottoId; }
            set { ReportPropertyChanging("LottoId"); _LottoId = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoId"); }
        }
        private int? _LottoId;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Mode
        {
            get { return _Mode; }
            set { ReportPropertyChanging("Mode"); _Mode = StructuralObject.SetValidValue(value); ReportPropertyChanged("Mode"); }
        }
        private byte _Mode;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public short? Nomial
        {
            get { return _Nomial; }
            set { ReportPropertyChanging("Nomial"); _Nomial = StructuralObject.SetValidValue(value); ReportPropertyChanged("Nomial"); }
        }
        private short? _Nomial;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Numbers
        {
            get { return _Numbers; }
            set { ReportPropertyChanging("Numbers"); _Numbers = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Numbers"); }
        }
        private string _Numbers;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? OverScore
        {
            get { return _OverScore; }
            set { ReportPropertyChanging("OverScore"); _OverScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("OverScore"); }
        }
        private double? _OverScore;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? OppositeOverScore
        {
            get { return _OppositeOverScore; }
            set { ReportPropertyChanging("OppositeOverScore"); _OppositeOverScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("OppositeOverScore"); }
        }
        private double? _OppositeOverScore;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? Points
        {
            get { return _Points; }
            set { ReportPropertyChanging("Points"); _Points = StructuralObject.SetValidValue(value); ReportPropertyChanged("Points"); }
        }
        private double? _Points;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? OppositePoints
        {
            get { return _OppositePoints; }
            set { ReportPropertyChanging("OppositePoints"); _OppositePoints = StructuralObject.SetValidValue(value); ReportPropertyChanged("OppositePoints"); }
        }
        private double? _OppositePoints;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? PaymentFactor
        {
            get { return _PaymentFactor; }
            set { ReportPropertyChanging("PaymentFactor"); _PaymentFactor = StructuralObject.SetValidValue(value); ReportPropertyChanged("PaymentFactor"); }
        }
        private double? _PaymentFactor;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get { return _Status; }
            set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); }
        }
        private byte _Status;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGamesBetsDetails_GamesBetsId", "Bet")]
        public Bet GameBet
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bet>("Model.FKBanGamesBetsDetails_GamesBetsId", "Bet").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bet>("Model.FKBanGamesBetsDetails_GamesBetsId", "Bet").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Bet> GameBetReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bet>("Model.FKBanGamesBetsDetails_GamesBetsId", "Bet"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bet>("Model.FKBanGamesBetsDetails_GamesBetsId", "Bet", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_BanGamesBetsDetails_BanGames", "Game")]
        public Game Game
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FK_BanGamesBetsDetails_BanGames", "Game").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FK_BanGamesBetsDetails_BanGames", "Game").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Game> GameReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FK_BanGamesBetsDetails_BanGames", "Game"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Game>("Model.FK_BanGamesBetsDetails_BanGames", "Game", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGamesBetsDetails_BetTypesId", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGamesBetsDetails_BetTypesId", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGamesBetsDetails_BetTypesId", "BetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGamesBetsDetails_BetTypesId", "BetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanGamesBetsDetails_BetTypesId", "BetType", value); } }
        }
    }
}
