/*
 * Declares DataAnnotations rules for ticket types: a positive numeric Id, a required Name of at
 * most 50 characters, and a Maximum between 1 and 10,000,000.
 */
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models
{
    public class TicketTypeMetadata
    {
        /// <summary>
        /// The whole value must match, so "007" passes and "0" fails.
        /// </summary>
        [RegularExpression("0*[1-9][0-9]*", ErrorMessage = "Debe introducir un valor numérico.")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public int Id { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        [StringLength(50, ErrorMessage = "La longitud de este campo no puede exceder los {0} caracteres.")]
        public string Name { get; set; }
        /// <summary>
        /// Accepts digits with an optional single decimal point: "1500.50" passes and "-5" fails
        /// the pattern.
        /// </summary>
        [RegularExpression(@"^(\d)*\.?\d*$", ErrorMessage = "Introduzca un valor válido")]
        [Required(ErrorMessage = "Este campo es requerido.")]
        [Range(1, 10000000, ErrorMessage = "Debe insertar un valor entre {0} y 10,000,000.")]
        public decimal Maximum { get; set; }
    }
}
