namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BetTypePeriod")]
    public partial class BetTypePeriod : EntityObject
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

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Frequency
        {
            get { return _Frequency; }
            set { ReportPropertyChanging("Frequency"); _Frequency = StructuralObject.SetValidValue(value); ReportPropertyChanged("Frequency"); }
        }
        private byte _Frequency;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte PeriodIndex
        {
            get { return _PeriodIndex; }
            set { ReportPropertyChanging("PeriodIndex"); _PeriodIndex = StructuralObject.SetValidValue(value); ReportPropertyChanged("PeriodIndex"); }
        }
        private byte _PeriodIndex;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool IncludeExtraPeriod
        {
            get { return _IncludeExtraPeriod; }
            set { ReportPropertyChanging("IncludeExtraPeriod"); _IncludeExtraPeriod = StructuralObject.SetValidValue(value); ReportPropertyChanged("IncludeExtraPeriod"); }
        }
        private bool _IncludeExtraPeriod;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get { return _Status; }
            set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); }
        }
        private byte _Status;
    }
}
