using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace Gambling.Models.ValidationAttributes
{
    /// <summary>
    /// A price (nomial) is valid from Minimum to Maximum or from -Maximum to -Minimum, e.g. with
    /// 100 and 1000 both 150 and -150 pass while 50 does not. The error message gets Minimum as
    /// {0} and Maximum as {1}. An empty value passes (Required checks that).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class NomialRangeAttribute : ValidationAttribute
    {
        public int Minimum { get; private set; }
        public int Maximum { get; private set; }

        public NomialRangeAttribute(int Minimum, int Maximum)
        {
            this.Minimum = Minimum;
            this.Maximum = Maximum;
        }

        public override bool IsValid(object value)
        {
            if (value == null)
                return true;
            double Nomial = Math.Abs(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            return Nomial >= Minimum && Nomial <= Maximum;
        }

        public override string FormatErrorMessage(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString, Minimum, Maximum);
        }
    }
}
