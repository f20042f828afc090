/*
 * Declares DataAnnotations rules for SetupTeaser: Points and PickItems are both required and
 * limited to 0–255, with Spanish error messages.
 */
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models
{
    public class SetupTeaserMetadata
    {
        [Required(ErrorMessage = "Debes insertar un valor"),
         Range(0, 255, ErrorMessage = "El valor debe estar en un rango entre 0 y 255")]
        public byte Points { get; set; }

        [Required(ErrorMessage = "Debe ingresar un valor"),
        Range(0, 255, ErrorMessage = "El valor debe estar en un rango entre 0 y 255")]
        public byte PickItems { get; set; }
    }
}
