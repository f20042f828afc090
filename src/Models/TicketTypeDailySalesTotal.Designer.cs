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
        public int Id
        {
            get { return _Id; }
            set { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); }
        }
        private int _Id;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public int TicketTypeId
        {
            get { return _TicketTypeId; }
            set { ReportPropertyChanging("TicketTypeId"); _TicketTypeId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TicketTypeId"); }
        }
        private int _TicketTypeId;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime Date
        {
            get { return _Date; }
            set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); }
        }
        private DateTime _Date;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Total
        {
            get { return _Total; }
            set { ReportPropertyChanging("Total"); _Total = StructuralObject.SetValidValue(value); ReportPropertyChanged("Total"); }
        }
        private decimal _Total;
    }
}
