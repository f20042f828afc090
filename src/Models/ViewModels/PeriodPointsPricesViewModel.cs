/*
 * One row of points and prices for a bet type period: the BetTypePeriod with its name and id,
 * total, visitor and local points and spread as Double, and over and under prices as Int16.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class PeriodPointsPricesViewModel
    {
        public BetTypePeriod BetTypePeriod { get; set; }
        public String BetTypePeriodName { get; set; }
        public int BetTypePeriodId { get; set; }
        public int PeriodPointsId { get; set; }
        public Double TotalPoints { get; set; }
        public int BetTypeId { get; set; }
        public Double VisitorPoints { get; set; }
        public Double LocalPoints { get; set; }
        public Double Spread { get; set; }
        public Int16 TotalOver { get; set; }
        public Int16 TotalUnder { get; set; }
        public Int16 VisitorOver { get; set; }
        public Int16 VisitorUnder { get; set; }
        public Int16 LocalOver { get; set; }
        public Int16 LocalUnder { get; set; }

    }
}
