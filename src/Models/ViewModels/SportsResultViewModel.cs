/*
 * Carries one sports result for display: the division, the visitor and local names, and their
 * integer scores.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class SportsResultViewModel
    {
        public Division Division { get; set; }
        public string VisitorName { get; set; }
        public string LocalName { get; set; }
        public int VisitorScore { get; set; }
        public int LocalScore { get; set; }
    }
}
