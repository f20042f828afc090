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
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="DefinedGamePoint")]
    public partial class DefinedGamePoint : EntityObject, ITrackable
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
        public double BasePoints
        {
            get { return _BasePoints; }
            set { ReportPropertyChanging("BasePoints"); _BasePoints = StructuralObject.SetValidValue(value); ReportPropertyChanged("BasePoints"); }
        }
        private double _BasePoints;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public short BasePrice
        {
            get { return _BasePrice; }
            set { ReportPropertyChanging("BasePrice"); _BasePrice = StructuralObject.SetValidValue(value); ReportPropertyChanged("BasePrice"); }
        }
        private short _BasePrice;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public double PointsTotal
        {
            get { return _PointsTotal; }
            set { ReportPropertyChanging("PointsTotal"); _PointsTotal = StructuralObject.SetValidValue(value); ReportPropertyChanged("PointsTotal"); }
        }
        private double _PointsTotal;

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
        public byte Type
        {
            get { return _Type; }
            set { ReportPropertyChanging("Type"); _Type = StructuralObject.SetValidValue(value); ReportPropertyChanged("Type"); }
        }
        private byte _Type;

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
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanDefineGamePoints_DivisionId", "Division")]
        public Division Division
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanDefineGamePoints_DivisionId", "Division").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanDefineGamePoints_DivisionId", "Division").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Division> DivisionReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanDefineGamePoints_DivisionId", "Division"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Division>("Model.FKBanDefineGamePoints_DivisionId", "Division", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanDefineGamePoints_BetTypePeriodsId", "BetTypePeriod")]
        public BetTypePeriod BetTypePeriod
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanDefineGamePoints_BetTypePeriodsId", "BetTypePeriod").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanDefineGamePoints_BetTypePeriodsId", "BetTypePeriod").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetTypePeriod> BetTypePeriodReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetTypePeriod>("Model.FKBanDefineGamePoints_BetTypePeriodsId", "BetTypePeriod"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetTypePeriod>("Model.FKBanDefineGamePoints_BetTypePeriodsId", "BetTypePeriod", value); } }
        }
    }
}
