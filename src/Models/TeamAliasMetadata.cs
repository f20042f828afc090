/*
 * Declares the validation rules used by TeamAlias through its MetadataType attribute: both names
 * are required, the display name is limited to 8 characters and the print name to 30.
 */
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models
{
    public class TeamAliasMetadata
    {
        [Required(ErrorMessage="Debes ingresar un nombre desplegado")]
        [StringLength(8, ErrorMessage="El nombre no debe tener mas de {0} caracteres")]
        public string DisplayName { get; set; }

        [Required(ErrorMessage="Debes ingresar un nombre impreso")]
        [StringLength(30, ErrorMessage="El nombre no debe tener mas de {0} caracteres")]
        public string PrintName { get; set; }
    }
}
