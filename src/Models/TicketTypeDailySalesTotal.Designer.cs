namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="TicketTypeDailySalesTotal")]
    public partial class TicketTypeDailySalesTotal : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int BetsQuantity
        {
            get { return _BetsQuantity; }
            set { ReportPropertyChanging("BetsQuantity"); _BetsQuantity = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetsQuantity"); }
        }
        private int _BetsQuantity;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private string _Name;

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
        public decimal BetTotal
        {
            get { return _BetTotal; }
            set { ReportPropertyChanging("BetTotal"); _BetTotal = StructuralObject.SetValidValue(value); ReportPropertyChanged("BetTotal"); }
        }
        private decimal _BetTotal;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public decimal? LeftTotal
        {
            get { return _LeftTotal; }
            set { ReportPropertyChanging("LeftTotal"); _LeftTotal = StructuralObject.SetValidValue(value); ReportPropertyChanged("LeftTotal"); }
        }
        private decimal? _LeftTotal;
    }
}
