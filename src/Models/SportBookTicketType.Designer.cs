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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="SportBookTicketType")]
    public partial class SportBookTicketType : EntityObject, ITrackable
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
        public decimal Minimum
        {
            get { return _Minimum; }
            set { ReportPropertyChanging("Minimum"); _Minimum = StructuralObject.SetValidValue(value); ReportPropertyChanged("Minimum"); }
        }
        private decimal _Minimum;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Maximum
        {
            get { return _Maximum; }
            set { ReportPropertyChanging("Maximum"); _Maximum = StructuralObject.SetValidValue(value); ReportPropertyChanged("Maximum"); }
        }
        private decimal _Maximum;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private bool _IsActive;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTicketsbySportBooks_SportBooksId", "SportBook")]
        public SportBook SportBook
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanTicketsbySportBooks_SportBooksId", "SportBook").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanTicketsbySportBooks_SportBooksId", "SportBook").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SportBook> SportBookReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SportBook>("Model.FKBanTicketsbySportBooks_SportBooksId", "SportBook"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SportBook>("Model.FKBanTicketsbySportBooks_SportBooksId", "SportBook", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTicketsbySportBooks_TicketsTypeId", "TicketType")]
        public TicketType TicketType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TicketType>("Model.FKBanTicketsbySportBooks_TicketsTypeId", "TicketType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TicketType>("Model.FKBanTicketsbySportBooks_TicketsTypeId", "TicketType").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TicketType> TicketTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TicketType>("Model.FKBanTicketsbySportBooks_TicketsTypeId", "TicketType"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TicketType>("Model.FKBanTicketsbySportBooks_TicketsTypeId", "TicketType", value); } }
        }
    }
}
