/*
 * Validates the game form: both team ids, the sport and the division are Required strings, so each
 * missing or empty value fails with its own message.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class GameValidationViewModel
    {
        [Required(ErrorMessage = "Debe elegir un equipo")]
        public String TeamCodeAId { get; set; }
        [Required(ErrorMessage = "Debe elegir un equipo")]
        public String TeamCodeBId { get; set; }
        [Required(ErrorMessage="Debe elegir un deporte")]
        public String Sport { get; set; }
        [Required(ErrorMessage = "Debe elegir una división")]
        public String DivisionCode { get; set; }
    }
}
