/*
 * Declares validation rules, with Spanish error messages, for the fields of a bet type: required
 * text with length caps, a non-negative decimal limit, three required byte selections, a short
 * code and a display position. The attributes do nothing on their own and are applied by
 * DataAnnotations validation when a value of this class is checked.
 */
using System.ComponentModel.DataAnnotations;
namespace Gambling.Models
{
    public class BetTypeMetadata
    {
        [Required(ErrorMessage = "Debe introducir un nombre")]
        [StringLength(50, ErrorMessage = "El nombre no debe tener mas de {0} caracteres")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Debes introducir un nombre")]
        [StringLength(8, ErrorMessage = "El nombre mostrado no debe tener mas de {0} caracteres")]
        public string DisplayName { get; set; }

        [Required(ErrorMessage = "Debes introducir un nombre corto")]
        [StringLength(5, ErrorMessage = "El nombre mostrado no debe tener mas de {0} caracteres")]
        public string Shortcut { get; set; }

        [Required(ErrorMessage = "Debes introducir un valor")]
        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Valor inválido")]
        [Range(0, 100000000, ErrorMessage = "El valor debe estar en un rango entre {0} y {1}")]
        public decimal Maximum { get; set; }

        [Required(ErrorMessage = "Debes seleccionar una opción")]
        public byte CalcBaseScore { get; set; }

        [Required(ErrorMessage = "Debes seleccionar una opción")]
        public byte CalcTargetScore { get; set; }

        [Required(ErrorMessage = "Debes seleccionar una opción")]
        public byte CalcOperator { get; set; }
        
        [StringLength(6, ErrorMessage = "La longitud de este campo no puede exceder los 6 caracteres.")]
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string POSCode { get; set; }

        [Required(ErrorMessage = "Debes ingresar un valor")]
        [Range(1, 100, ErrorMessage = "El valor debe estar en un rango entre 1 y 100")]
        public byte DisplayOrder { get; set; }
    }
}
