/*
 * Adds MVC validation rules and Spanish error messages to the Division entity without touching its
 * generated code. The empty partial Division points MetadataType at DivisionMetadata, and model
 * validation applies that class's attributes to the Division properties with the same names.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

// Put your custom metadata, validation etc in this file

namespace Gambling.Models
{
    [MetadataType(typeof(DivisionMetadata))]
    public partial class Division
    {
    }

    /// <summary>
    /// The properties here only carry attributes and are never read; each name must match a
    /// Division property for its rules to apply.
    /// </summary>
    public class DivisionMetadata
    {
        [Required(ErrorMessage = "Debes ingresar un nombre")]
        [StringLength(30, ErrorMessage = "El nombre no puede tener más de {0} caracteres")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Debes ingresar un nombre corto")]
        [StringLength(3, ErrorMessage = "El nombre corto no puede tener más de {0} caracteres")]
        public string ShortName { get; set; }

        /// <summary>
        /// Start and end months are checked separately, so a season from 9 to 2 passes both ranges.
        /// </summary>
        [Range(1, 12, ErrorMessage = "Debes ingresar mes valido.")]
        public byte MonthStartSeason { get; set; }

        [Range(1, 12, ErrorMessage = "Debes ingresar mes valido.")]
        public byte MonthEndSeason { get; set; }

        /// <summary>
        /// The range starts at 1, so a score of 0 is rejected even though a byte can hold it.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(1, 255, ErrorMessage = "Debes ingresar un puntaje entre {0} y {1}")]
        public byte TopScore { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(1, 255, ErrorMessage = "Debes ingresar un puntaje entre {0} y {1}")]
        public byte MinimumScore { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(0, 1000, ErrorMessage = "Debes ingresar un puntaje entre {0} y {1}")]
        public double MinBoughtPoints { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(0, 1000, ErrorMessage = "Debes ingresar un puntaje entre {0} y {1}")]
        public double MaxBoughtPoints { get; set; }

        /// <summary>
        /// Unlike the bought-point bounds, negative values down to -1000 pass.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(-1000, 1000, ErrorMessage = "Debes ingresar un puntaje entre -1000 y 1000")]
        public short DefaultPicking { get; set; }

    }
}
