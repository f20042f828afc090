namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="LimitBetTypeProfileDetail")]
    public partial class LimitBetTypeProfileDetail : EntityObject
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
        public string Lottos
        {
            get { return _Lottos; }
            set { ReportPropertyChanging("Lottos"); _Lottos = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Lottos"); }
        }
        private string _Lottos;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MaxValueOnLine
        {
            get { return _MaxValueOnLine; }
            set { ReportPropertyChanging("MaxValueOnLine"); _MaxValueOnLine = StructuralObject.SetValidValue(value); ReportPropertyChanged("MaxValueOnLine"); }
        }
        private decimal _MaxValueOnLine;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal MaxValueOffLine
        {
            get { return _MaxValueOffLine; }
            set { ReportPropertyChanging("MaxValueOffLine"); _MaxValueOffLine = StructuralObject.SetValidValue(value); ReportPropertyChanged("MaxValueOffLine"); }
        }
        private decimal _MaxValueOffLine;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LotLimitBetTypeProfile")]
        public LimitBetTypeProfile LimitBetTypeProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LotLimitBetTypeProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LotLimitBetTypeProfile").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LimitBetTypeProfile> LimitBetTypeProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LimitBetTypeProfile>("Model.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LotLimitBetTypeProfile"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LimitBetTypeProfile>("Model.FK_LotLimitBetTypeProfileDetails_LotLimitBetTypeProfiles", "LotLimitBetTypeProfile", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FK_LotLimitBetTypeProfileDetails_BanBetTypes", "BetType", value); } }
        }
    }
}
