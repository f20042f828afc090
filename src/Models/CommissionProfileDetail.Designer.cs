namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="CommissionProfileDetail")]
    public partial class CommissionProfileDetail : EntityObject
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
        public double UserCommission
        {
            get { return _UserCommission; }
            set { ReportPropertyChanging("UserCommission"); _UserCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserCommission"); }
        }
        private double _UserCommission;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double TerminalCommission
        {
            get { return _TerminalCommission; }
            set { ReportPropertyChanging("TerminalCommission"); _TerminalCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalCommission"); }
        }
        private double _TerminalCommission;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double SportBookCommission
        {
            get { return _SportBookCommission; }
            set { ReportPropertyChanging("SportBookCommission"); _SportBookCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("SportBookCommission"); }
        }
        private double _SportBookCommission;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double StoringCenterCommission
        {
            get { return _StoringCenterCommission; }
            set { ReportPropertyChanging("StoringCenterCommission"); _StoringCenterCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterCommission"); }
        }
        private double _StoringCenterCommission;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double OverUtilityCommission
        {
            get { return _OverUtilityCommission; }
            set { ReportPropertyChanging("OverUtilityCommission"); _OverUtilityCommission = StructuralObject.SetValidValue(value); ReportPropertyChanged("OverUtilityCommission"); }
        }
        private double _OverUtilityCommission;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "CommissionProfile")]
        public CommissionProfile CommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "CommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "CommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CommissionProfile> CommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CommissionProfile>("Model.FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "CommissionProfile"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CommissionProfile>("Model.FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "CommissionProfile", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ConfCommissionProfileDetails_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FK_ConfCommissionProfileDetails_BanBetTypes", "BetType", value); } }
        }
    }
}
