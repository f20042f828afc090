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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="GameDetail")]
    public partial class GameDetail : EntityObject, ITrackable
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
        public byte GameDetailType
        {
            get { return _GameDetailType; }
            set { ReportPropertyChanging("GameDetailType"); _GameDetailType = StructuralObject.SetValidValue(value); ReportPropertyChanged("GameDetailType"); }
        }
        private byte _GameDetailType;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Period
        {
            get { return _Period; }
            set { ReportPropertyChanging("Period"); _Period = StructuralObject.SetValidValue(value); ReportPropertyChanged("Period"); }
        }
        private byte _Period;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get { return _Status; }
            set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); }
        }
        private byte _Status;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public short? ScoreLocalTeam
        {
            get { return _ScoreLocalTeam; }
            set { ReportPropertyChanging("ScoreLocalTeam"); _ScoreLocalTeam = StructuralObject.SetValidValue(value); ReportPropertyChanged("ScoreLocalTeam"); }
        }
        private short? _ScoreLocalTeam;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public short? ScoreForeignTeam
        {
            get { return _ScoreForeignTeam; }
            set { ReportPropertyChanging("ScoreForeignTeam"); _ScoreForeignTeam = StructuralObject.SetValidValue(value); ReportPropertyChanged("ScoreForeignTeam"); }
        }
        private short? _ScoreForeignTeam;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public short? ScoreLocalPlayer
        {
            get { return _ScoreLocalPlayer; }
            set { ReportPropertyChanging("ScoreLocalPlayer"); _ScoreLocalPlayer = StructuralObject.SetValidValue(value); ReportPropertyChanged("ScoreLocalPlayer"); }
        }
        private short? _ScoreLocalPlayer;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public short? ScoreForeignPlayer
        {
            get { return _ScoreForeignPlayer; }
            set { ReportPropertyChanging("ScoreForeignPlayer"); _ScoreForeignPlayer = StructuralObject.SetValidValue(value); ReportPropertyChanged("ScoreForeignPlayer"); }
        }
        private short? _ScoreForeignPlayer;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? PropositionScore
        {
            get { return _PropositionScore; }
            set { ReportPropertyChanging("PropositionScore"); _PropositionScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("PropositionScore"); }
        }
        private double? _PropositionScore;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameDetails_GamesId", "Game")]
        public Game Game
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGameDetails_GamesId", "Game").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGameDetails_GamesId", "Game").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Game> GameReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGameDetails_GamesId", "Game"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Game>("Model.FKBanGameDetails_GamesId", "Game", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameDetails_GamePlayersId", "GamePlayer")]
        public GamePlayer GamePlayer
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GamePlayer>("Model.FKBanGameDetails_GamePlayersId", "GamePlayer").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GamePlayer>("Model.FKBanGameDetails_GamePlayersId", "GamePlayer").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<GamePlayer> GamePlayerReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GamePlayer>("Model.FKBanGameDetails_GamePlayersId", "GamePlayer"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GamePlayer>("Model.FKBanGameDetails_GamePlayersId", "GamePlayer", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameDetails_BetTypesId", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGameDetails_BetTypesId", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGameDetails_BetTypesId", "BetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanGameDetails_BetTypesId", "BetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanGameDetails_BetTypesId", "BetType", value); } }
        }
    }
}
