/*
 * Declares validation rules for a route: a name and a first person in charge are required, a
 * second is optional, and each is limited to 30 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models
{
    public class RouteMetadata
    {
        [StringLength(30, ErrorMessage = "El nombre no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Debes ingresar un nombre")]
        public string Name { get; set; }

        [StringLength(30, ErrorMessage = "El nombre del primer encargado no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Debes ingresar un primer encargado")]
        public string Person1 { get; set; }

        /// <summary>
        /// With no Required attribute, a null or empty value passes.
        /// </summary>
        [StringLength(30, ErrorMessage = "El nombre del segundo encargado no debe tener mas de {0} caracteres")]
        public string Person2 { get; set; }
    }
}
