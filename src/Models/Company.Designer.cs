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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Company")]
    [System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(CompanyMetadata))]
    public partial class Company : EntityObject, ITrackable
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
        public string Address
        {
            get { return _Address; }
            set { ReportPropertyChanging("Address"); _Address = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Address"); }
        }
        private string _Address;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone
        {
            get { return _Phone; }
            set { ReportPropertyChanging("Phone"); _Phone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Phone"); }
        }
        private string _Phone;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Email
        {
            get { return _Email; }
            set { ReportPropertyChanging("Email"); _Email = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Email"); }
        }
        private string _Email;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Rnc
        {
            get { return _Rnc; }
            set { ReportPropertyChanging("Rnc"); _Rnc = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Rnc"); }
        }
        private string _Rnc;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Manager
        {
            get { return _Manager; }
            set { ReportPropertyChanging("Manager"); _Manager = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Manager"); }
        }
        private string _Manager;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string Ceo
        {
            get { return _Ceo; }
            set { ReportPropertyChanging("Ceo"); _Ceo = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Ceo"); }
        }
        private string _Ceo;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Maximum
        {
            get { return _Maximum; }
            set { ReportPropertyChanging("Maximum"); _Maximum = StructuralObject.SetValidValue(value); ReportPropertyChanged("Maximum"); }
        }
        private decimal _Maximum;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string LogoURL
        {
            get { return _LogoURL; }
            set { ReportPropertyChanging("LogoURL"); _LogoURL = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("LogoURL"); }
        }
        private string _LogoURL;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Surplus
        {
            get { return _Surplus; }
            set { ReportPropertyChanging("Surplus"); _Surplus = StructuralObject.SetValidValue(value); ReportPropertyChanged("Surplus"); }
        }
        private decimal _Surplus;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal LottoMaximum
        {
            get { return _LottoMaximum; }
            set { ReportPropertyChanging("LottoMaximum"); _LottoMaximum = StructuralObject.SetValidValue(value); ReportPropertyChanged("LottoMaximum"); }
        }
        private decimal _LottoMaximum;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportBooks_PartnershipsId", "SportBook")]
        public EntityCollection<SportBook> SportBooks
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SportBook>("Model.FKBanSportBooks_PartnershipsId", "SportBook"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SportBook>("Model.FKBanSportBooks_PartnershipsId", "SportBook", value); } }
        }
    }
}
