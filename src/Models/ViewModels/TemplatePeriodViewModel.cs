/*
 * Holds a bet template's adjustments for one BetTypePeriod: its id, an Index, float amounts added
 * to local and visitor male and female scores, and an IsInteger flag.
 */
using System;
using System.Web;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class TemplatePeriodViewModel
    {
        public int BetTypePeriodId { get; set; }        
        public BetTypePeriod BetTypePeriod { get; set; }
        public int Index { get; set; }
        public float AddToLocalMaleScore { get; set; }
        public float AddToLocalFemaleScore { get; set; }
        public float AddToVisitorMaleScore { get; set; }
        public float AddToVisitorFemaleScore { get; set; }
        public bool IsInteger { get; set; }
    }
}
