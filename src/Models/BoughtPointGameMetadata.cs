/*
 * Sets the allowed ranges, with Spanish error messages, for the values of a bought-point game: the
 * points bought, male and female figures, and the starting and ending spreads.
 */
using System.ComponentModel.DataAnnotations;
namespace Gambling.Models
{
    public class BoughtPointGameMetadata
    {
        [Required(ErrorMessage = "Debes insertar un valor")]
        [Range(0, 1000, ErrorMessage = "El valor debe estar en un rango entre 0 y 1000")]
        public double BoughtPoints { get; set; }

        [Required(ErrorMessage = "Debe ingresar un valor")]
        [Range(-1000, -100, ErrorMessage = "El valor debe estar en un rango entre -100 y -1000")]
        public int Male { get; set; }

        [Required(ErrorMessage = "Debe ingresar un valor")]
        [Range(-1000, 1000, ErrorMessage = "El valor debe estar en un rango entre -1000 y 1000")]
        public int Female { get; set; }

        [Required(ErrorMessage = "Debe ingresar un valor")]
        [Range(0, 255, ErrorMessage = "El valor debe estar en un rango entre 0 y 255")]
        public byte InitialSpread { get; set; }

        [Required(ErrorMessage = "Debe ingresar un valor")]
        [Range(0, 255, ErrorMessage = "El valor debe estar en un rango entre 0 y 255")]
        public byte FinalSpread { get; set; }
    }
}
