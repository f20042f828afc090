/*
 * Validation rules for the male and female prices of a sport and division pairing, with Spanish
 * messages.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Gambling.Models.ValidationAttributes;

namespace Gambling.Models
{
    public class SportNomialMetadata
    {
        /// <summary>
        /// Male must be negative, from -1000 through -100.
        /// </summary>
        [Range(-1000, -100, ErrorMessage = "El precio debe estar entre {0} y {1}")]
        [Required(ErrorMessage = "Debes ingresar un valor")]
        public short Male { get; set; }

        /// <summary>
        /// Female uses the custom NomialRange attribute, whose message states the accepted bands.
        /// </summary>
        [NomialRange(100, 1000, ErrorMessage = "El precio debe estar entre {0} y {1} o entre -{1} y -{0}")]
        [Required(ErrorMessage = "Debes ingresar un valor")]
        public short Female { get; set; }

        [Required(ErrorMessage = "Debes seleccionar un deporte")]
        public Sport Sport { get; set; }

        [Required(ErrorMessage = "Debes seleccionar una división")]
        public Division Division { get; set; }
    }
}
