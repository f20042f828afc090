namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="ValuePaymentProfileDetail")]
    public partial class ValuePaymentProfileDetail : EntityObject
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
        public decimal TWinAmount
        {
            get { return _TWinAmount; }
            set { ReportPropertyChanging("TWinAmount"); _TWinAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmount"); }
        }
        private decimal _TWinAmount;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TWinAlterAmount
        {
            get { return _TWinAlterAmount; }
            set { ReportPropertyChanging("TWinAlterAmount"); _TWinAlterAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAlterAmount"); }
        }
        private decimal _TWinAlterAmount;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TWinAmountFirst
        {
            get { return _TWinAmountFirst; }
            set { ReportPropertyChanging("TWinAmountFirst"); _TWinAmountFirst = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmountFirst"); }
        }
        private decimal _TWinAmountFirst;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TWinAmountSecond
        {
            get { return _TWinAmountSecond; }
            set { ReportPropertyChanging("TWinAmountSecond"); _TWinAmountSecond = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmountSecond"); }
        }
        private decimal _TWinAmountSecond;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TWinAmountThird
        {
            get { return _TWinAmountThird; }
            set { ReportPropertyChanging("TWinAmountThird"); _TWinAmountThird = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinAmountThird"); }
        }
        private decimal _TWinAmountThird;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TWinCombinedBets
        {
            get { return _TWinCombinedBets; }
            set { ReportPropertyChanging("TWinCombinedBets"); _TWinCombinedBets = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinCombinedBets"); }
        }
        private decimal _TWinCombinedBets;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TWinDirectBets
        {
            get { return _TWinDirectBets; }
            set { ReportPropertyChanging("TWinDirectBets"); _TWinDirectBets = StructuralObject.SetValidValue(value); ReportPropertyChanged("TWinDirectBets"); }
        }
        private decimal _TWinDirectBets;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "LotValuePaymentProfileDetails_ValuePaymentProfilesId", "ValuePaymentProfile")]
        public ValuePaymentProfile ValuePaymentProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.LotValuePaymentProfileDetails_ValuePaymentProfilesId", "ValuePaymentProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.LotValuePaymentProfileDetails_ValuePaymentProfilesId", "ValuePaymentProfile").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ValuePaymentProfile> ValuePaymentProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ValuePaymentProfile>("Model.LotValuePaymentProfileDetails_ValuePaymentProfilesId", "ValuePaymentProfile"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ValuePaymentProfile>("Model.LotValuePaymentProfileDetails_ValuePaymentProfilesId", "ValuePaymentProfile", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FK_LotValuePaymentProfileDetails_BanBetTypes", "BetType", value); } }
        }
    }
}
