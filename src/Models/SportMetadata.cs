/*
 * Validation attributes for a sport's name, maximum, number of periods, code range and substitute
 * value, each with a Spanish error message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.ComponentModel;

namespace Gambling.Models
{
    public class SportMetadata
    {
        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(30, ErrorMessage = "El nombre mostrado no debe tener mas de {0} caracteres")]
        [DisplayName("Nombre")]
        public string Name { get; set; }

        /// <summary>
        /// The pattern allows digits with at most one decimal point, and the range limits the value
        /// to 0 through 1,000,000.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Valor inválido")]
        [Range(0,1000000,ErrorMessage = "Debe insertar un valor entre {0} y {1}")]
        public decimal Maximum { get; set; }

        /// <summary>
        /// The pattern needs a first digit from 1 to 9, optionally signed, and any decimal part
        /// must be zeros. For example, 4 and 4.0 pass but 4.5 fails.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [RegularExpression("^[-+]?[1-9]\\d*\\.?[0]*$", ErrorMessage = "Valor inválido")]
        [Range(0, 100, ErrorMessage = "Debe insertar un valor entre {0} y {1}")]
        public byte Periods { get; set; }

        /// <summary>
        /// StartCode and FinalCode are each limited to 0 through 100000 here. Overlap with other
        /// sports is checked by RangesAreValid.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(0,100000,ErrorMessage="Debe insertar un valor entre {0} y {1}")]
        public int StartCode { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(0, 100000, ErrorMessage = "Debe insertar un valor entre {0} y {1}")]
        public int FinalCode { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(-1000, 1000, ErrorMessage = "Debe insertar un valor entre {0} y {1}")]
        public short SubstituteForPicking { get; set; }
    }
}
