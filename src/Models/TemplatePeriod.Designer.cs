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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="TemplatePeriod")]
    public partial class TemplatePeriod : EntityObject, ITrackable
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
        public float AddToLocalMaleScore
        {
            get { return _AddToLocalMaleScore; }
            set { ReportPropertyChanging("AddToLocalMaleScore"); _AddToLocalMaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("AddToLocalMaleScore"); }
        }
        private float _AddToLocalMaleScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public float AddToLocalFemaleScore
        {
            get { return _AddToLocalFemaleScore; }
            set { ReportPropertyChanging("AddToLocalFemaleScore"); _AddToLocalFemaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("AddToLocalFemaleScore"); }
        }
        private float _AddToLocalFemaleScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public float AddToVisitorMaleScore
        {
            get { return _AddToVisitorMaleScore; }
            set { ReportPropertyChanging("AddToVisitorMaleScore"); _AddToVisitorMaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("AddToVisitorMaleScore"); }
        }
        private float _AddToVisitorMaleScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public float AddToVisitorFemaleScore
        {
            get { return _AddToVisitorFemaleScore; }
            set { ReportPropertyChanging("AddToVisitorFemaleScore"); _AddToVisitorFemaleScore = StructuralObject.SetValidValue(value); ReportPropertyChanged("AddToVisitorFemaleScore"); }
        }
        private float _AddToVisitorFemaleScore;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsInteger
        {
            get { return _IsInteger; }
            set { ReportPropertyChanging("IsInteger"); _IsInteger = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsInteger"); }
        }
        private bool _IsInteger;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTemplatePeriods_BetTemplatesId1", "BetTemplate")]
        public BetTemplate BetTemplate
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTemplate>("Model.FKBanTemplatePeriods_BetTemplatesId1", "BetTemplate").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTemplate>("Model.FKBanTemplatePeriods_BetTemplatesId1", "BetTemplate").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetTemplate> BetTemplateReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTemplate>("Model.FKBanTemplatePeriods_BetTemplatesId1", "BetTemplate"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetTemplate>("Model.FKBanTemplatePeriods_BetTemplatesId1", "BetTemplate", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTemplatePeriods_BetTypePeriodsId", "BetTypePeriod")]
        public BetTypePeriod BetTypePeriod
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanTemplatePeriods_BetTypePeriodsId", "BetTypePeriod").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanTemplatePeriods_BetTypePeriodsId", "BetTypePeriod").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetTypePeriod> BetTypePeriodReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanTemplatePeriods_BetTypePeriodsId", "BetTypePeriod"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetTypePeriod>("Model.FKBanTemplatePeriods_BetTypePeriodsId", "BetTypePeriod", value); } }
        }
    }
}
