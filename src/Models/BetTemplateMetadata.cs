/*
 * Validation rules for BetTemplate: the MetadataTypeAttribute on that entity points to this class,
 * so DataAnnotations validation applies each attribute below to the entity property with the same
 * name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using Gambling.Models.ValidationAttributes;

namespace Gambling.Models
{
    public class BetTemplateMetadata
    {

        /// <summary>
        /// In a Range message, {0} is the field name, {1} the minimum and {2} the maximum, so this
        /// message shows -1000 and 1000.
        /// </summary>
        [Required(ErrorMessage="Este campo es requerido")]
        [Range(-1000, 1000, ErrorMessage = "El precio debe estar entre {1} y {2}")]
        public short ForeignMale { get; set; }

        /// <summary>
        /// NomialRange comes from the ValidationAttributes namespace; its message fills {0} and {1}
        /// with 100 and 1000 and describes two bands, 100 to 1000 and -1000 to -100.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [NomialRange(100,1000, ErrorMessage = "El precio debe estar entre {0} y {1} o entre -{1} y -{0}")]
        public short ForeignFemale { get; set; }

        /// <summary>
        /// The value fields use the narrower -255 to 255 band.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(-255, 255, ErrorMessage = "El precio debe estar entre {1} y {2}")]
        public double ForeignValueMale { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(-255, 255, ErrorMessage = "El precio debe estar entre {1} y {2}")]
        public double ForeignValueFemale { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(-1000, 1000, ErrorMessage = "El precio debe estar entre {1} y {2}")]
        public short LocalMale { get; set; }

        /// <summary>
        /// Same two-band rule as ForeignFemale.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido")]
        [NomialRange(100, 1000, ErrorMessage = "El precio debe estar entre {0} y {1} o entre -{1} y -{0}")]
        public short LocalFemale { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(-255, 255, ErrorMessage = "El precio debe estar entre {1} y {2}")]
        public double LocalValueMale { get; set; }

        [Required(ErrorMessage = "Este campo es requerido")]
        [Range(-255, 255, ErrorMessage = "El precio debe estar entre {1} y {2}")]
        public double LocalValueFemale { get; set; }
    }
}
