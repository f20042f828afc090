/*
 * Carries one bet line's prices, spreads, over and under values and scores for a bet type, plus
 * active and calculated flags.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class BetLineViewModel
    {
        /// <summary>
        /// Computed on each read and never bound. For example, Local -150 and Visitor 130 give
        /// true, and Local 110 and Visitor -130 still give true when SpreadLocal -1.5 is below
        /// SpreadVisitor 1.5.
        /// </summary>
        public bool LocalIsMale
        {
            get { return this.Local < this.Visitor || this.SpreadLocal < this.SpreadVisitor; }

        }

        public Int16 PropositionPrice { get; set; }
        public int Index { get; set; }
        public BetType BetType { get; set; }
        public int BetTypeId { get; set; }

        public Int16 Visitor { get; set; }
        public Int16 Local { get; set; }
        public double SpreadVisitor { get; set; }
        public double SpreadLocal { get; set; }
        public Int16 PriceOver { get; set; }
        public Int16 PriceUnder { get; set; }
        public Int16 OverLocal { get; set; }
        public Int16 OverVisitor { get; set; }
        public Int16 UnderLocal { get; set; }
        public Int16 UnderVisitor { get; set; }
        public double Score { get; set; }
        public double ScoreVisitor { get; set; }
        public double ScoreLocal { get; set; }
        public bool IsActive { get; set; }
        public bool IsCalculated { get; set; }
    }
}
