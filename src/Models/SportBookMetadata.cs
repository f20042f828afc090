/*
 * Declares DataAnnotations rules for a sport book's contact details and limits; the attributes
 * only describe constraints and take effect when a validator reads them. Every text field is
 * required and length-capped, and the three double fields are checked by both pattern and range.
 */
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models
{
    public class SportBookMetadata
    {
        [StringLength(30, ErrorMessage = "El nombre mostrado no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public string Name { get; set; }

        [StringLength(100, ErrorMessage = "La direccion no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public string Address { get; set; }

        /// <summary>
        /// The match must span the whole value: an optional area code written as "(809) " or "809-"
        /// comes before ddd-dddd, so "809-765-4321", "(809) 765-4321" and "765-4321" all pass.
        /// </summary>
        [RegularExpression(@"((\(\d{3}\) ?)|(\d{3}-))?\d{3}-\d{4}", ErrorMessage = "Introduzca un teléfono válido ej. 809-765-4321.")]
        [StringLength(30, ErrorMessage = "El telefono no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public string Phone { get; set; }

        [StringLength(30, ErrorMessage = "El nombre del contacto no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public string Contact { get; set; }

        [RegularExpression(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", ErrorMessage = "Debes ingresar una dirección válida")]
        [StringLength(30, ErrorMessage = "El correo electronico no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public string Email { get; set; }

        [Range(0, 100000000, ErrorMessage = "El valor debe estar en un rango entre {0} y {1}")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public decimal Maximum { get; set; }

        /// <summary>
        /// Allows digits with at most one decimal point and no sign; the Range attribute then
        /// bounds the value to 0 through 1,000,000.
        /// </summary>
        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        [Range(0, 1000000, ErrorMessage = "Debe insertar un valor entre {0} y 1,000,000")]
        public double SportPercent { get; set; }

        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        [Range(0, 1000000, ErrorMessage = "Debe insertar un valor entre {0} y 1,000,000")]
        public double LottoPercent { get; set; }

        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        [Range(0, 10000, ErrorMessage = "Debe insertar un valor entre 0 y 10,000")]
        public double LottoExchangeUnit { get; set; }
    }
}
