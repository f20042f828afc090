/*
 * Validates the ticket type form: a required numeric Id, a required Name of at most 50 characters,
 * and a required Maximum between 1 and 10,000,000.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class TicketTypeViewModel
    {
        /// <summary>
        /// The pattern must cover the whole Id, so "007" and "12" pass while "0" and "7a" fail.
        /// </summary>
        [RegularExpression(@"0*[1-9][0-9]*", ErrorMessage = "Debe introducir un valor numérico.")]
        [Required(ErrorMessage = "Este campo es requerido")]
        public string Id{ get; set; }
        [StringLength(50, ErrorMessage = "La longitud de este campo no puede exceder los {0} caracteres.")]
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string Name { get; set; }
        /// <summary>
        /// Digits with at most one dot; Range then holds the value between 1 and 10,000,000.
        /// </summary>
        [RegularExpression("^(\\d)*\\.?\\d*$", ErrorMessage = "Introduzca un valor válido")]
        [Required(ErrorMessage = "Este campo es requerido.")]
        [Range(1,10000000, ErrorMessage = "Debe insertar un valor entre {0} y 10,000,000.")]
        public decimal Maximum { get; set; }
    }
}
