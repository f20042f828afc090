using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class PeriodPointsViewModel
    {
        /// <summary>
        /// Accepts digits with at most one dot, such as "12.5", ".5" or "12", but no minus sign, so
        /// negative points and spreads are rejected.
        /// </summary>
        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        public Double TotalPoints { get; set; }
        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        public Double Spread { get; set; }
        /// <summary>
        /// The minus is allowed among the leading characters, so a price such as "-110" passes.
        /// </summary>
        [RegularExpression("^(\\d|-)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        public Int16 Over { get; set; }
        [RegularExpression("^(\\d|-)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        public Int16 Under { get; set; }
    }
}
