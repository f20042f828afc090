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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BetTemplatesField")]
    public partial class BetTemplatesField : EntityObject, ITrackable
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

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? GlobalScore
        {
            get { return _GlobalScore; }
            set { ReportPropertyChanging("GlobalScore"); _GlobalScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("GlobalScore"); }
        }
        private double? _GlobalScore;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? LocalMaleScore
        {
            get { return _LocalMaleScore; }
            set { ReportPropertyChanging("LocalMaleScore"); _LocalMaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalMaleScore"); }
        }
        private double? _LocalMaleScore;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? LocalFemaleScore
        {
            get { return _LocalFemaleScore; }
            set { ReportPropertyChanging("LocalFemaleScore"); _LocalFemaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalFemaleScore"); }
        }
        private double? _LocalFemaleScore;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? VisitorMaleScore
        {
            get { return _VisitorMaleScore; }
            set { ReportPropertyChanging("VisitorMaleScore"); _VisitorMaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("VisitorMaleScore"); }
        }
        private double? _VisitorMaleScore;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public double? VisitorFemaleScore
        {
            get { return _VisitorFemaleScore; }
            set { ReportPropertyChanging("VisitorFemaleScore"); _VisitorFemaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("VisitorFemaleScore"); }
        }
        private double? _VisitorFemaleScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short LocalMale
        {
            get { return _LocalMale; }
            set { ReportPropertyChanging("LocalMale"); _LocalMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalMale"); }
        }
        private short _LocalMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short LocalFemale
        {
            get { return _LocalFemale; }
            set { ReportPropertyChanging("LocalFemale"); _LocalFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalFemale"); }
        }
        private short _LocalFemale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short ForeignMale
        {
            get { return _ForeignMale; }
            set { ReportPropertyChanging("ForeignMale"); _ForeignMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("ForeignMale"); }
        }
        private short _ForeignMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short ForeignFemale
        {
            get { return _ForeignFemale; }
            set { ReportPropertyChanging("ForeignFemale"); _ForeignFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("ForeignFemale"); }
        }
        private short _ForeignFemale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double LocalValueMale
        {
            get { return _LocalValueMale; }
            set { ReportPropertyChanging("LocalValueMale"); _LocalValueMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalValueMale"); }
        }
        private double _LocalValueMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double LocalValueFemale
        {
            get { return _LocalValueFemale; }
            set { ReportPropertyChanging("LocalValueFemale"); _LocalValueFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalValueFemale"); }
        }
        private double _LocalValueFemale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double ForeignValueMale
        {
            get { return _ForeignValueMale; }
            set { ReportPropertyChanging("ForeignValueMale"); _ForeignValueMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("ForeignValueMale"); }
        }
        private double _ForeignValueMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double ForeignValueFemale
        {
            get { return _ForeignValueFemale; }
            set { ReportPropertyChanging("ForeignValueFemale"); _ForeignValueFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("ForeignValueFemale"); }
        }
        private double _ForeignValueFemale;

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
        public short LocalOverMale
        {
            get { return _LocalOverMale; }
            set { ReportPropertyChanging("LocalOverMale"); _LocalOverMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalOverMale"); }
        }
        private short _LocalOverMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short LocalUnderMale
        {
            get { return _LocalUnderMale; }
            set { ReportPropertyChanging("LocalUnderMale"); _LocalUnderMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalUnderMale"); }
        }
        private short _LocalUnderMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short VisitorOverMale
        {
            get { return _VisitorOverMale; }
            set { ReportPropertyChanging("VisitorOverMale"); _VisitorOverMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("VisitorOverMale"); }
        }
        private short _VisitorOverMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short VisitorUnderMale
        {
            get { return _VisitorUnderMale; }
            set { ReportPropertyChanging("VisitorUnderMale"); _VisitorUnderMale = StructuralObject.SetValidValue(value); ReportPropertyChanged("VisitorUnderMale"); }
        }
        private short _VisitorUnderMale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short LocalOverFemale
        {
            get { return _LocalOverFemale; }
            set { ReportPropertyChanging("LocalOverFemale"); _LocalOverFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalOverFemale"); }
        }
        private short _LocalOverFemale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short LocalUnderFemale
        {
            get { return _LocalUnderFemale; }
            set { ReportPropertyChanging("LocalUnderFemale"); _LocalUnderFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("LocalUnderFemale"); }
        }
        private short _LocalUnderFemale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short VisitorOverFemale
        {
            get { return _VisitorOverFemale; }
            set { ReportPropertyChanging("VisitorOverFemale"); _VisitorOverFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("VisitorOverFemale"); }
        }
        private short _VisitorOverFemale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short VisitorUnderFemale
        {
            get { return _VisitorUnderFemale; }
            set { ReportPropertyChanging("VisitorUnderFemale"); _VisitorUnderFemale = StructuralObject.SetValidValue(value); ReportPropertyChanged("VisitorUnderFemale"); }
        }
        private short _VisitorUnderFemale;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short PropositionPrice
        {
            get { return _PropositionPrice; }
            set { ReportPropertyChanging("PropositionPrice"); _PropositionPrice = StructuralObject.SetValidValue(value); ReportPropertyChanged("PropositionPrice"); }
        }
        private short _PropositionPrice;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanBetTemplatesFields_BetTemplatesId", "BetTemplate")]
        public BetTemplate BetTemplate
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTemplate>("Model.FKBanBetTemplatesFields_BetTemplatesId", "BetTemplate").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTemplate>("Model.FKBanBetTemplatesFields_BetTemplatesId", "BetTemplate").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetTemplate> BetTemplateReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTemplate>("Model.FKBanBetTemplatesFields_BetTemplatesId", "BetTemplate"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetTemplate>("Model.FKBanBetTemplatesFields_BetTemplatesId", "BetTemplate", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanBetTemplatesFields_BetTypesId", "BetType")]
        public BetType BetType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanBetTemplatesFields_BetTypesId", "BetType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanBetTemplatesFields_BetTypesId", "BetType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> BetTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanBetTemplatesFields_BetTypesId", "BetType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanBetTemplatesFields_BetTypesId", "BetType", value); } }
        }
    }
}
