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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BoughtPointTotal")]
    [System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(BoughtPointTotalMetadata))]
    public partial class BoughtPointTotal : EntityObject, ITrackable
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
        public double BoughtPoints
        {
            get { return _BoughtPoints; }
            set { ReportPropertyChanging("BoughtPoints"); _BoughtPoints = StructuralObject.SetValidValue(value); ReportPropertyChanged("BoughtPoints"); }
        }
        private double _BoughtPoints;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public int Male
        {
            get { return _Male; }
            set { ReportPropertyChanging("Male"); _Male = StructuralObject.SetValidValue(value); ReportPropertyChanged("Male"); }
        }
        private int _Male;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public int Female
        {
            get { return _Female; }
            set { ReportPropertyChanging("Female"); _Female = StructuralObject.SetValidValue(value); ReportPropertyChanged("Female"); }
        }
        private int _Female;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte UnderTop
        {
            get { return _UnderTop; }
            set { ReportPropertyChanging("UnderTop"); _UnderTop = StructuralObject.SetValidValue(value); ReportPropertyChanged("UnderTop"); }
        }
        private byte _UnderTop;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte UpperTop
        {
            get { return _UpperTop; }
            set { ReportPropertyChanging("UpperTop"); _UpperTop = StructuralObject.SetValidValue(value); ReportPropertyChanged("UpperTop"); }
        }
        private byte _UpperTop;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanBoughtPoints_DivisionId", "Division")]
        public Division Division
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanBoughtPoints_DivisionId", "Division").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanBoughtPoints_DivisionId", "Division").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Division> DivisionReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanBoughtPoints_DivisionId", "Division"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Division>("Model.FKBanBoughtPoints_DivisionId", "Division", value); } }
        }
    }
}
