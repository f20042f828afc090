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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="GameAvailableBet")]
    public partial class GameAvailableBet : EntityObject, ITrackable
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
        public byte Status
        {
            get { return _Status; }
            set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); }
        }
        private byte _Status;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceLocal
        {
            get { return _PriceLocal; }
            set { ReportPropertyChanging("PriceLocal"); _PriceLocal = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceLocal"); }
        }
        private short _PriceLocal;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceVisitor
        {
            get { return _PriceVisitor; }
            set { ReportPropertyChanging("PriceVisitor"); _PriceVisitor = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceVisitor"); }
        }
        private short _PriceVisitor;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceOver
        {
            get { return _PriceOver; }
            set { ReportPropertyChanging("PriceOver"); _PriceOver = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceOver"); }
        }
        private short _PriceOver;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceUnder
        {
            get { return _PriceUnder; }
            set { ReportPropertyChanging("PriceUnder"); _PriceUnder = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceUnder"); }
        }
        private short _PriceUnder;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceLocalOver
        {
            get { return _PriceLocalOver; }
            set { ReportPropertyChanging("PriceLocalOver"); _PriceLocalOver = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceLocalOver"); }
        }
        private short _PriceLocalOver;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceLocalUnder
        {
            get { return _PriceLocalUnder; }
            set { ReportPropertyChanging("PriceLocalUnder"); _PriceLocalUnder = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceLocalUnder"); }
        }
        private short _PriceLocalUnder;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceVisitorOver
        {
            get { return _PriceVisitorOver; }
            set { ReportPropertyChanging("PriceVisitorOver"); _PriceVisitorOver = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceVisitorOver"); }
        }
        private short _PriceVisitorOver;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PriceVisitorUnder
        {
            get { return _PriceVisitorUnder; }
            set { ReportPropertyChanging("PriceVisitorUnder"); _PriceVisitorUnder = StructuralObject.SetValidValue(value); ReportPropertyChanged("PriceVisitorUnder"); }
        }
        private short _PriceVisitorUnder;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public short? PropositionPrice
        {
            get { return _PropositionPrice; }
            set { ReportPropertyChanging("PropositionPrice"); _PropositionPrice = StructuralObject.SetValidValue(value); ReportPropertyChanged("PropositionPrice"); }
        }
        private short? _PropositionPrice;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? Score
        {
            get { return _Score; }
            set { ReportPropertyChanging("Score"); _Score = StructuralObject.SetValidValue(value); ReportPropertyChanged("Score"); }
        }
        private double? _Score;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double ScoreLocal
        {
            get { return _ScoreLocal; }
            set { ReportPropertyChanging("ScoreLocal"); _ScoreLocal = StructuralObject.SetValidValue(value); ReportPropertyChanged("ScoreLocal"); }
        }
        private double _ScoreLocal;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double ScoreVisitor
        {
            get { return _ScoreVisitor; }
            set { ReportPropertyChanging("ScoreVisitor"); _ScoreVisitor = StructuralObject.SetValidValue(value); ReportPropertyChanged("ScoreVisitor"); }
        }
        private double _ScoreVisitor;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double SpreadLocal
        {
            get { return _SpreadLocal; }
            set { ReportPropertyChanging("SpreadLocal"); _SpreadLocal = StructuralObject.SetValidValue(value); ReportPropertyChanged("SpreadLocal"); }
        }
        private double _SpreadLocal;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double SpreadVisitor
        {
            get { return _SpreadVisitor; }
            set { ReportPropertyChanging("SpreadVisitor"); _SpreadVisitor = StructuralObject.SetValidValue(value); ReportPropertyChanged("SpreadVisitor"); }
        }
        private double _SpreadVisitor;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsCalculated
        {
            get { return _IsCalculated; }
            set { ReportPropertyChanging("IsCalculated"); _IsCalculated = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsCalculated"); }
        }
        private bool _IsCalculated;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameAvailableBetsWork_GamesId", "Game")]
        public Game Game
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGameAvailableBetsWork_GamesId", "Game").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGameAvailableBetsWork_GamesId", "Game").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Game> GameReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGameAvailableBetsWork_GamesId", "Game"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Game>("Model.FKBanGameAvailableBetsWork_GamesId", "Game", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameAvailableBetsWork_GamePlayersId", "GamePlayer")]
        public GamePlayer GamePlayer
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GamePlayer>("Model.FKBanGameAvailableBetsWork_GamePlayersId", "GamePlayer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GamePlayer>("Model.FKBanGameAvailableBetsWork_GamePlayersId", "GamePlayer").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<GamePlayer> GamePlayerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GamePlayer>("Model.FKBanGameAvailableBetsWork_GamePlayersId", "GamePlayer"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GamePlayer>("Model.FKBanGameAvailableBetsWork_GamePlayersId", "GamePlayer", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameAvailableBetsWork_BetTypesId", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGameAvailableBetsWork_BetTypesId", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGameAvailableBetsWork_BetTypesId", "BetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGameAvailableBetsWork_BetTypesId", "BetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanGameAvailableBetsWork_BetTypesId", "BetType", value); } }
        }
    }
}
