namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="PeriodPoints")]
    public partial class PeriodPoints : EntityObject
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
        public double LocalPoints
        {
            get { return _LocalPoints; }
            set { ReportPropertyChanging("LocalPoints"); _LocalPoints = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalPoints"); }
        }
        private double _LocalPoints;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double VisitorPoints
        {
            get { return _VisitorPoints; }
            set { ReportPropertyChanging("VisitorPoints"); _VisitorPoints = StructuralObject.SetValidValue(value); ReportPropertyChanged("VisitorPoints"); }
        }
        private double _VisitorPoints;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double TotalPoints
        {
            get { return _TotalPoints; }
            set { ReportPropertyChanging("TotalPoints"); _TotalPoints = StructuralObject.SetValidValue(value); ReportPropertyChanged("TotalPoints"); }
        }
        private double _TotalPoints;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double Spread
        {
            get { return _Spread; }
            set { ReportPropertyChanging("Spread"); _Spread = StructuralObject.SetValidValue(value); ReportPropertyChanged("Spread"); }
        }
        private double _Spread;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGamePeriodsPoints_GamesId", "Game")]
        public Game Game
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGamePeriodsPoints_GamesId", "Game").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGamePeriodsPoints_GamesId", "Game").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Game> GameReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Game>("Model.FKBanGamePeriodsPoints_GamesId", "Game"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Game>("Model.FKBanGamePeriodsPoints_GamesId", "Game", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGamePeriodsPoints_BetTypePeriodsId", "BetTypePeriod")]
        public BetTypePeriod BetTypePeriod
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanGamePeriodsPoints_BetTypePeriodsId", "BetTypePeriod").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanGamePeriodsPoints_BetTypePeriodsId", "BetTypePeriod").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetTypePeriod> BetTypePeriodReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanGamePeriodsPoints_BetTypePeriodsId", "BetTypePeriod"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetTypePeriod>("Model.FKBanGamePeriodsPoints_BetTypePeriodsId", "BetTypePeriod", value); } }
        }
    }
}
