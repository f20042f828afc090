/*
 * Holds one bet template field for a bet type: scores, values, over and under prices split by
 * local or visitor and male or female, a proposition price, and amounts added to each side's
 * score.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class BetTemplatesFieldViewModel
    {
        public int Index { get; set; }

        public int BetTypeId { get; set; }
        public BetType BetType { get; set; }

        public Double GlobalScore {get; set; }
        public Double LocalMaleScore { get; set; }
        public Double VisitorFemaleScore { get; set; }
        public Double VisitorMaleScore { get; set; }
        public Double LocalFemaleScore { get; set; }
        public Double LocalValueMale { get; set; }
        public Double LocalValueFemale { get; set; }
        public Double ForeignValueMale { get; set; }
        public Double ForeignValueFemale { get; set; }
        /// <summary>
        /// LocalMale and LocalFemale are Int16 while ForeignMale and ForeignFemale are Double, so
        /// moving a value between them needs a conversion and fractions are lost on the local side.
        /// </summary>
        public Int16 LocalMale { get; set; }
        public Int16 LocalFemale { get; set; }
        public Double ForeignMale { get; set; }
        public Double ForeignFemale { get; set; }
        public Double PriceOver { get; set; }
        public Double PriceUnder { get; set; }
        public Double LocalOverMale { get; set; }
        public Double LocalUnderMale { get; set; }
        public Double VisitorOverMale { get; set; }
        public Double VisitorUnderMale { get; set; }
        public Double LocalOverFemale { get; set; }
        public Double LocalUnderFemale { get; set; }
        public Double VisitorOverFemale { get; set; }
        public Double VisitorUnderFemale { get; set; }
        public Int16 PropositionPrice { get; set; }

        /// <summary>
        /// These two adjustments are single Double values, while TemplatePeriodViewModel keeps
        /// separate float adjustments for male and female.
        /// </summary>
        public Double AddToLocalScore { get; set; }
        public Double AddToForeignScore { get; set; }
    }
}
