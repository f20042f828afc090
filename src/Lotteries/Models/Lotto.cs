/*
 * Attaches validation rules to the partial Lotto class through a metadata type. Each Lotto
 * property whose name matches one here gets the required-field and length or range checks, with
 * the Spanish error messages declared below.
 */
using Lotteries.Models;
using System.ComponentModel.DataAnnotations;

namespace Lotteries.Models {
    #region Metadata Classses
    [MetadataType(typeof(LottoMetadata))]
    public partial class Lotto {

    }

    public class LottoMetadata {

        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(30, ErrorMessage = "La longitud de este campo no puede exceder los 30 caracteres.")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(14, ErrorMessage = "La longitud de este campo no puede exceder los 14 caracteres.")]
        public string PrintName { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [StringLength(8, ErrorMessage = "La longitud de este campo no puede exceder los 8 caracteres.")]
        public string DisplayName { get; set; }

        /// <summary>
        /// The {1} placeholder takes the range minimum, so the message reads from 0 to 1,000,000.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(0, 1000000, ErrorMessage = "Debe insertar un valor entre {1} y 1,000,000")]
        public decimal Maximum { get; set; }
    }
    #endregion
} // end namespace Lotteries.Models
