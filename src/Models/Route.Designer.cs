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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Route")]
    [System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(RouteMetadata))]
    public partial class Route : EntityObject, ITrackable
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
        public string Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private string _Name;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Person1
        {
            get { return _Person1; }
            set { ReportPropertyChanging("Person1"); _Person1 = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Person1"); }
        }
        private string _Person1;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Person2
        {
            get { return _Person2; }
            set { ReportPropertyChanging("Person2"); _Person2 = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Person2"); }
        }
        private string _Person2;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanRoutes_PartnershipsId", "Company")]
        public Company Company
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanRoutes_PartnershipsId", "Company").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanRoutes_PartnershipsId", "Company").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Company> CompanyReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("Model.FKBanRoutes_PartnershipsId", "Company"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("Model.FKBanRoutes_PartnershipsId", "Company", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportBooks_RoutesId", "SportBook")]
        public EntityCollection<SportBook> SportBooks
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SportBook>("Model.FKBanSportBooks_RoutesId", "SportBook"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SportBook>("Model.FKBanSportBooks_RoutesId", "SportBook", value); } }
        }
    }
}
