/*
 * Carries only the two team ids chosen when editing a game.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class GameEditViewModel
    {
        public int TeamCodeAId { get; set; }
        public int TeamCodeBId { get; set; }
    }
}
