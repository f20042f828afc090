/*
 * Declares validation rules, each with a Spanish error message, for a record of name, address,
 * phone, email, RNC, manager, president, a logo URL and three decimal limits. The properties hold
 * no logic. Checks run only when DataAnnotations validation evaluates an instance, and each
 * attribute reports its own message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Gambling.Models
{
    public class CompanyMetadata
    {
        [Required(ErrorMessage = "Debes ingresar un nombre")]
        [StringLength(100, ErrorMessage = "El nombre no debe tener mas de 100 caracteres")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Debes ingresar una dirección")]
        [StringLength(100, ErrorMessage = "La dirección no debe tener mas de 100 caracteres")]
        public string Address { get; set; }

        [Required(ErrorMessage = "Debes ingresar un teléfono")]
        [StringLength(30, ErrorMessage = "El teléfono no debe tener mas de 30 caracteres")]
        [RegularExpression(@"((\(\d{3}\) ?)|(\d{3}-))?\d{3}-\d{4}", ErrorMessage = "Introduzca un teléfono válido ej. 809-765-4321.")]
        public string Phone { get; set; }
        [Required(ErrorMessage = "Debes ingresar un correo electrónico")]
        [RegularExpression(@"^[\w-\.]{1,}\@([\w]{1,}\.){1,}[a-z]{2,4}$", ErrorMessage = "Debes ingresar una dirección de correo electronico válida")]
        public string Email { get; set; }
        [Required(ErrorMessage = "Debes ingresar un RNC")]
        [StringLength(30, ErrorMessage = "El RNC no debe tener mas de 30 caracteres")]        
        public string Rnc { get; set; }

        [Required(ErrorMessage = "Debes ingresar un nombre para el gerente")]
        [StringLength(30, ErrorMessage = "El nombre del gerente no debe tener mas de 30 caracteres")]        
        public string Manager { get; set; }
        [Required(ErrorMessage = "Debes ingresar un nombre para el presidente")]
        [StringLength(30, ErrorMessage = "El nombre del presidente no debe tener mas de 30 caracteres")]        
        public string Ceo { get; set; }

        [Required(ErrorMessage = "Debes ingresar un monto máximo")]
        [Range(0, 100000000, ErrorMessage = "El maximo para deportivas debe ser menor a 100000000")]
        public decimal Maximum { get; set; }

        /// <summary>
        /// This property has no attributes, so validation accepts null or empty.
        /// </summary>
        public string LogoURL { get; set; }

        [Required(ErrorMessage = "Debes ingresar un monto máximo")]
        [Range(0, 100000000, ErrorMessage = "El bote maximo debe ser menor a 100000000")]
        public decimal Surplus { get; set; }

        [Required(ErrorMessage = "Debes ingresar un monto máximo")]
        [Range(0, 100000000, ErrorMessage = "El maximo de ventas de loterias debe ser menor a 100000000")]
        public decimal LottoMaximum { get; set; }
    }

}
