/*
 * Attaches validation rules to the partial entity classes StoringCenter, DefinedGamePoint, Gambler
 * and Team through MetadataType. The attributes on each metadata class apply to the same-named
 * properties of its entity. DBDefinedGamePointService gathers them through
 * DataAnnotationsValidation.GetErrors before saving. The error messages are in Spanish and shown
 * to the user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model.Period;
using BrineRia.Model.Sport;

namespace Gambling.Models {

    #region StoringCenterMetadata
    [MetadataType(typeof(StoringCenterMetadata))]
    public partial class StoringCenter { }

    /// <summary>
    /// Every field here is required; the strings are capped at 30 or 100 characters.
    /// </summary>
    public class StoringCenterMetadata {
        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(30, ErrorMessage = "El nombre mostrado no debe tener mas de {0} caracteres")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(100, ErrorMessage = "La direccion no debe tener mas de {0} caracteres")]
        public string Address { get; set; }

        /// <summary>
        /// Accepts an optional "(ddd) " or "ddd-" prefix followed by ddd-dddd, so "809-555-0123"
        /// passes and "8095550123" fails. RegularExpressionAttribute requires the match to cover
        /// the whole value.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(30, ErrorMessage = "El telefono no debe tener mas de {0} caracteres")]
        [RegularExpression(@"((\(\d{3}\) ?)|(\d{3}-))?\d{3}-\d{4}", ErrorMessage = "Introduzca un teléfono válido ej. 809-555-0123.")]
        public string Phone { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(30, ErrorMessage = "El nombre del contacto no debe tener mas de {0} caracteres")]
        public string Contact { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(30, ErrorMessage = "El correo electronico no debe tener mas de {0} caracteres")]
        [RegularExpression(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", ErrorMessage = "Debes ingresar una dirección válida")]
        public string Email { get; set; }

        /// <summary>
        /// OpenTime and CloseTime are each required; no rule here relates one to the other.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        public TimeSpan OpenTime { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        public TimeSpan CloseTime { get; set; }
    }
    #endregion

    #region DefinedGamePointMetadata Validation

    [MetadataType(typeof(DefinedGamePointMetadata))]
    public partial class DefinedGamePoint { }

    /// <summary>
    /// Price fields are short values limited to -1000..1000, and point fields are doubles limited
    /// to 0..1000.
    /// </summary>
    public class DefinedGamePointMetadata {


        [Required(ErrorMessage = "Ingresa un carreraje base")]
        [Range(0, 1000, ErrorMessage = "El valor debe estar entre 0 y 1000")]
        public double BasePoints { get; set; }

        /// <summary>
        /// For example, -110 passes and 1500 fails with the range message.
        /// </summary>
        [Required(ErrorMessage = "Ingresa un precio base")]
        [Range(-1000, 1000, ErrorMessage = "El valor debe estar entre -1000 y 1000")]
        public short BasePrice { get; set; }

        [Required(ErrorMessage = "Ingresa un carreraje para el periodo")]
        [Range(0, 1000, ErrorMessage = "El valor debe estar entre 0 y 1000")]
        public double PointsTotal { get; set; }

        [Required(ErrorMessage = "Ingresa un precio para 'A más de'")]
        [Range(-1000, 1000, ErrorMessage = "El valor debe estar entre -1000 y 1000")]
        public short PriceOver { get; set; }

        [Required(ErrorMessage = "Ingresa un precio para 'A menos de'")]
        [Range(-1000, 1000, ErrorMessage = "El valor debe estar entre -1000 y 1000")]
        public short PriceUnder { get; set; }

    }
    #endregion

    #region GamblerMetadata
    [MetadataType(typeof(GamblerMetadata))]
    public partial class Gambler { }

    /// <summary>
    /// Gambler rules mirror StoringCenter's, with a stricter email pattern.
    /// </summary>
    public class GamblerMetadata {
        [Required(ErrorMessage = "Debes ingresar un nombre")]
        [StringLength(30, ErrorMessage = "El nombre no debe tener mas de {0} caracteres")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Debes ingresar una dirección")]
        [StringLength(100, ErrorMessage = "La dirección no debe tener mas de {0} caracteres")]
        public string Address { get; set; }

        [Required(ErrorMessage = "Debes ingresar un teléfono")]
        [StringLength(30, ErrorMessage = "El teléfono no debe tener mas de {0} caracteres")]
        [RegularExpression(@"((\(\d{3}\) ?)|(\d{3}-))?\d{3}-\d{4}", ErrorMessage = "Introduzca un teléfono válido ej. 809-555-0123.")]
        public string Phone { get; set; }

        [Required(ErrorMessage = "Debes ingresar un correo electrónico")]
        [RegularExpression(@"^[\w-\.]{1,}\@([\w]{1,}\.){1,}[a-z]{2,4}$", ErrorMessage = "Debes ingresar una dirección válida")]
        public string Email { get; set; }

        /// <summary>
        /// DocumentId is required and capped at 30 characters.
        /// </summary>
        [Required(ErrorMessage = "Debes ingresar un teléfono")]
        [StringLength(30, ErrorMessage = "El teléfono no debe tener mas de {0} caracteres")]
        public string DocumentId { get; set; }

        [Required(ErrorMessage = "Debes ingresar una fecha de nacimiento valida")]
        public DateTime BirthDay { get; set; }
    }
    #endregion

    #region TeamMetadata
    [MetadataType(typeof(TeamMetadata))]
    public partial class Team { }

    /// <summary>
    /// Team names are required and capped at 30 characters.
    /// </summary>
    public class TeamMetadata {
        [StringLength(30, ErrorMessage = "El nombre no debe tener mas de {0} caracteres")]
        [Required(ErrorMessage = "Debes ingresar un nombre")]
        public string Name { get; set; }
    }
    #endregion
}
