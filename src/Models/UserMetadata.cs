/*
 * Declares DataAnnotations rules for users: Name is required and limited to 30 characters, and
 * both sales limits are required.
 */
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models {

	public class UserMetadata {

        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(30, ErrorMessage="El serial no debe tener mas de {0} caracteres")]
        public string Name { get; set; }

        /// <summary>
        /// Status and ForeignSaler carry no attributes, so they add no validation rules.
        /// </summary>
        public byte Status { get; set; }

        public bool ForeignSaler { get; set; }

        /// <summary>
        /// The Range bounds here and on LottoMaximum are 0 and 100,000,000.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(0, 100000000, ErrorMessage = "El valor debe estar en un rango entre 0 y 1.000.000")]
        public decimal MaximumSales { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(0, 100000000, ErrorMessage = "El valor debe estar en un rango entre 0 y 1.000.000")]
        public decimal LottoMaximum { get; set; }
    }
}
