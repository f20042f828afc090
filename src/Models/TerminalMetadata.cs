/*
 * Declares data-annotation validation rules, with Spanish messages, for terminal fields: the
 * identifier, the network and serial strings, the status, the related entities and three money
 * limits.
 */
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models
{
    public partial class TerminalMetadata
    {
        /// <summary>
        /// Accepts 1 through 99999999 inclusive; the message writes the upper bound split into two
        /// groups of four digits.
        /// </summary>
        [Required(ErrorMessage="Este campo es requerido")]
        [Range(1, 99999999, ErrorMessage="El terminal ID debe estar entre 1 y 9999 9999")]
        
        public int TerminalId { get; set; }
        
        [Required(ErrorMessage="Este campo es requerido")]
        [StringLength(30, ErrorMessage = "La MAC no debe tener mas de {0} caracteres")]
        public string Mac
        {get;set;
        }

        [Required(ErrorMessage="Este campo es requerido")]
        [StringLength(30, ErrorMessage = "El serial no debe tener mas de {0} caracteres")]
        public string Serial
        {get;set;
        }

        /// <summary>
        /// Allowed status values are 0 through 5, and the message asks the user to choose one.
        /// </summary>
        [Required(ErrorMessage="Este campo es requerido")]
        [Range(0, 5, ErrorMessage="Debes elegir un estado")]
        public byte Status { get; set; }

        /// <summary>
        /// Required on a reference property fails only when that property is null.
        /// </summary>
        [Required(ErrorMessage="Este campo es requerido")]
        public Company Company { get; set; }

        [Required(ErrorMessage="Este campo es requerido")]
        public SportBook SportBook { get; set; }

        [Required(ErrorMessage="Este campo es requerido")]
        public TerminalMaker TerminalMaker { get; set; }

        [Required(ErrorMessage="Este campo es requerido")]
        public TerminalModel TerminalModel { get; set; }

        [Required(ErrorMessage="Este campo es requerido")]
        public StoringCenter StoringCenter { get; set; }

        /// <summary>
        /// All three limits accept 0 through 10,000,000 inclusive, and fractional amounts pass
        /// because the type is decimal.
        /// </summary>
        [Required(ErrorMessage="Este campo es requerido")]
        [Range(0, 10000000, ErrorMessage="El valor debe estar en un rango entre {0} y {1}")]
        public decimal Maximum { get; set; }

        [Required(ErrorMessage="Este campo es requerido")]
        [Range(0, 10000000, ErrorMessage="El valor debe estar en un rango entre {0} y {1}")]
        public decimal LottoMaximum { get; set; }

        [Required(ErrorMessage="Este campo es requerido")]
        [Range(0, 10000000, ErrorMessage = "El valor debe estar en un rango entre {0} y {1}")]
        public decimal LottoMaximumOffLine { get; set; }
    }
}
