using System.Collections.Generic;
using System.Linq;
using System;
using Gambling.Models;
using Unity;

namespace Gambling.Helpers
{
    /// <summary>
    /// Splits a game's spread and total points into quarters, thirds and team scores. The services
    /// are resolved once, the first time this type is used.
    /// </summary>
    public static class GameCalculationsHelper
    {
        private static readonly IBetTypePeriodService BetTypePeriodService = MvcApplication.Container.Resolve<IBetTypePeriodService>();
        private static readonly IDefinedGamePointService DefinedGamePointsService = MvcApplication.Container.Resolve<IDefinedGamePointService>();
        private static readonly IBetTemplateService BetTemplateProvider = MvcApplication.Container.Resolve<IBetTemplateService>();

        /// <summary>
        /// periodPoints must hold a Frequency 1 entry (half game) and a Frequency 2 entry (its
        /// first period), or First throws.
        /// </summary>
        public static IEnumerable<PeriodPoints> CalculatePointsForQuarters(IEnumerable<PeriodPoints> periodPoints, Sport sport )
        {
            var betTypePeriodValues = BetTypePeriodService.GetBetTypePeriods();

            var halfGameTotalPoints = periodPoints
                .Where(c => c.BetTypePeriod.Frequency == 1).First(); //always should be one singlenearest to 0.5 in the middle

            var halfGameFirstPeriodTotalPoints = periodPoints
                .Where(c => c.BetTypePeriod.Frequency == 2).First(); //always should be two 

            //CAUTION!!!!
            // here there are some assumptions made. The first half period points (halffirsthalf) are substracted by first period points (firsthalf).
            // this assumes that the template in the database are set up to have half of the game divided in 2 pieces, my first and second periods are valued
            // exactly half of the total half game (ex: half game = 111.5 then first period and second period must have 111/2 = 55 (in this example type, could have
            // different type)
            // everytime the first and second period are equals to the halfgame spread and half game are not integers (in this example they are, as amount ends
            // with x.5), the half half period is always going to be empty and equal to 0. Why? because the half game spread minus 50% of first period equals to
            // 50% of first period... minus second period which is the 50% of the halfgame = 0, as these were calculated by flooring the halfgame spread.
            // then in order to avoid this by default, endentity framework, etc, the half half period is generated in memory and not cosnidered for db insertions

            var halfHalf = new PeriodPoints
            {
                BetTypePeriod =
                    betTypePeriodValues.Where(c => c.Frequency == 2 && c.PeriodIndex == 2).First(),
                Spread = halfGameTotalPoints.Spread - halfGameFirstPeriodTotalPoints.Spread,
                TotalPoints = halfGameTotalPoints.TotalPoints - halfGameFirstPeriodTotalPoints.TotalPoints
            };

            // Quarter periods are found by Frequency equal to sport.Periods, so with Periods = 4,
            // quarter indexes 1 to 4 are expected.
            var totalPeriods = sport.Periods;

            var quartersBetTypePeriods = betTypePeriodValues.Where(
                c => c.Frequency == totalPeriods);

            var quarters = new List<PeriodPoints>();
            if (quartersBetTypePeriods.Any())
            {
                for (var periodIndex = 1; periodIndex <= totalPeriods; periodIndex++)
                {
                    // Throws if an index between 1 and totalPeriods has no matching period row.
                    var period = quartersBetTypePeriods.Where(c => c.PeriodIndex == periodIndex).First();

                    var periodPointsInstance = new PeriodPoints
                    {
                        BetTypePeriod = period
                    };


                    // Quarter 1 is half of the first-period spread, floored and then given .5.
                    // Spread 7 gives 3.5; total 55.5 gives floor 55 / 2 = 27.5 + .5 = 28.
                    if (periodIndex <= totalPeriods / 2 && period.PeriodIndex == 1)
                    {
                        var totalPointsForPeriod = halfGameFirstPeriodTotalPoints.Spread / 2;
                        var totalPointsForTotalPeriod = Math.Floor(halfGameFirstPeriodTotalPoints.TotalPoints) / 2;

                        periodPointsInstance.Spread = Math.Floor(totalPointsForPeriod) + .5;
                        periodPointsInstance.TotalPoints = totalPointsForTotalPeriod + .5;
                    }

                    // Quarter 2 is whatever the first period has left after quarter 1, so quarters
                    // 1 and 2 add up exactly to it. With 7 and 3.5 it gets 3.5.
                    if (periodIndex <= totalPeriods / 2 && period.PeriodIndex == 2)
                    {
                        
                        // Relies on quarter 1 already being in the list, which holds because
                        // indexes run in ascending order.
                        var prevPeriodPoints =
                            quarters.Where(c => c.BetTypePeriod.PeriodIndex == 1).First();

                        
                        var totalPointsForPeriod = halfGameFirstPeriodTotalPoints.Spread - prevPeriodPoints.Spread;
                        var totalPointsForTotalPeriod = halfGameFirstPeriodTotalPoints.TotalPoints -
                                                        prevPeriodPoints.TotalPoints;

                        periodPointsInstance.Spread = totalPointsForPeriod;
                        periodPointsInstance.TotalPoints = totalPointsForTotalPeriod;
                    }

                    // Quarters 3 and 4 split halfHalf the same way quarters 1 and 2 split the
                    // first period.
                    if (periodIndex > totalPeriods / 2 && period.PeriodIndex == 3)
                    {
                        

                        var totalPointsForPeriod = halfHalf.Spread / 2;
                        var totalPointsForTotalPeriod = Math.Floor(halfHalf.TotalPoints) / 2;

                        periodPointsInstance.Spread = Math.Floor(totalPointsForPeriod) + .5;
                        periodPointsInstance.TotalPoints = totalPointsForTotalPeriod + .5;
                    }

                    // this is the place where the fourth frequency is calculated but it not contemplated in the schema except this very case.
                    if (periodIndex > totalPeriods / 2 && period.PeriodIndex == 4)
                    {
                        var prevPeriodPoints =
                            quarters.Where(c => c.BetTypePeriod.PeriodIndex == 3).First();


                        var totalPointsForPeriod = halfHalf.Spread - prevPeriodPoints.Spread;
                        var totalPointsForTotalPeriod = halfHalf.TotalPoints -
                                                        prevPeriodPoints.TotalPoints;

                        periodPointsInstance.Spread = totalPointsForPeriod;
                        periodPointsInstance.TotalPoints = totalPointsForTotalPeriod;

                    }

                    quarters.Add(periodPointsInstance);
                }
            }
                // halfHalf is added even when no quarter periods exist, so the result always has
                // at least one entry.
                quarters.Add(halfHalf);

            foreach (var quarter in quarters)
            {
                // Always uses the formula path: calcFromRepository is ignored here and local is
                // not male.
                CalculateTeamPointsForPeriod(quarter, sport.CalcPointsFromTable, false, 0);
            }

                return quarters;
        }
        /// <summary>
        /// Calculates the points for thirds.
        /// </summary>
        /// <param name="periodPoints">The period points.</param>
        /// <param name="sport">The sport.</param>
        public static IEnumerable<PeriodPoints> CalculatePointsForThirds(
            IEnumerable<PeriodPoints> periodPoints, Sport sport, Division division, 
            double totalBasePrice, double totalBasePoints,
            Models.Constants.PointsDirection pointsDirection)
        {
            // Thirds ignore periodPoints except for the Frequency 1 entry.
            var betTypePeriodValues = BetTypePeriodService.GetBetTypePeriods();

    
            var halfGameTotalPoints = periodPoints
                .Where(c => c.BetTypePeriod.Frequency == 1).First(); //always should be one singlenearest to 0.5 in the middle

            var thirdsBetTypePeriods = betTypePeriodValues.Where(
                c => c.Frequency == 3);

            // The direction is compared to DefinedGamePoint.Type as a byte.
            var type = (byte) pointsDirection;
            
            //Case For Totals and Spreads (totalBasePoints = 0)
            //Case For Win at Period, does not apply any case (not implemented)
            IEnumerable<DefinedGamePoint> definedGamePoints = DefinedGamePointsService
                .GetDefinedGamePoints().Where(
                    dp => dp.BasePrice == totalBasePrice &&
                        dp.BasePoints == totalBasePoints &&
                        dp.Type == type &&
                        dp.Division.Id == division.Id );

            var thirds = new List<PeriodPoints>();
            if (thirdsBetTypePeriods.Any())
            {
                foreach(var betTypePeriod in thirdsBetTypePeriods)
                {
                    // Only thirds with a defined game point matching price, base points, type and
                    // division are returned; the others are skipped.
                    var definedGamePoint = 
                        definedGamePoints.Where(
                            c=> c.BetTypePeriod.Id == betTypePeriod.Id)
                            .FirstOrDefault();

                    if(definedGamePoint != null)
                    {
                        var periodPointsInstance = new PeriodPoints
                        {
                            BetTypePeriod = betTypePeriod
                        };
                        
                        
                        // Every third gets the same spread: 10.5 / 3 = 3.5, floored to 3.
                        var totalSpreadPointsForPeriod = Math.Floor(halfGameTotalPoints.Spread/3);
                        var totalPointsForTotalPeriod = definedGamePoint.PointsTotal;

                        periodPointsInstance.Spread = totalSpreadPointsForPeriod;
                        periodPointsInstance.TotalPoints = totalPointsForTotalPeriod;
                        thirds.Add(periodPointsInstance);
                    }
                }            
                
            }



            return thirds;
        }

        /// <summary>
        /// Calculates the points for team.
        /// </summary>
        /// <param name="calcFromRepository">if set to <c>true</c> [calc from repository].</param>
        /// <param name="localIsMale">if set to <c>true</c> [local is male].</param>
        /// <param name="defaultMale">The default male.</param>
        /// <param name="periodPoints">The period points.</param>
        ///     
        public static void CalculateTeamPointsForPeriod(
            PeriodPoints periodPoints, bool calcFromRepository, bool localIsMale, double defaultMale)
        {

            var spread = periodPoints.Spread;
            var totalPoints = periodPoints.TotalPoints;

            //calculation with formula<transcribed from VB.Net
            if (!calcFromRepository)
            {
                // Male gets half the floored total plus half the floored spread. Total 45.5 and
                // spread 3.5 give 22.5 + 1.5 = 24, and female gets 22.5 - 1.5 = 21.
                var male = (Math.Floor( (totalPoints) ) / 2.0) + (Math.Floor( spread ) / 2.0);
                var female = (Math.Floor( (totalPoints) ) / 2.0) - (Math.Floor( spread ) / 2.0);

                //Solving the ambiguity

                var maleFemalePoints = male + (totalPoints - (male + female));
                var femaleMalePoints = female;

                periodPoints.VisitorPoints = localIsMale ? femaleMalePoints : maleFemalePoints;
                periodPoints.LocalPoints =localIsMale ? maleFemalePoints : femaleMalePoints;
            }

            if (calcFromRepository)
            {
                // The template lookup runs only on this path; a null template throws at
                // TemplatePeriods.
                var betTemplate = BetTemplateProvider.GetBetTemplateFromDetaultMale(defaultMale);

                //This is used when  the base points are decimal like 34.5 => round to 34 
                double basePoints = Math.Floor(totalPoints) / 2.0;
                // The fractional part of the total: 34.5 gives 0.5, and a whole number gives 0.
                double remainder = totalPoints - Math.Floor(totalPoints);

                //Use '>' 'cause remainder will be a value = 0.5

                var repositoryPoints = 
                        betTemplate.TemplatePeriods
                        .Where(c => c.BetTypePeriod.Id == periodPoints.BetTypePeriod.Id &&
                            c.IsInteger == remainder > 0)
                            .FirstOrDefault();

                
                //If remainder is 0 => values are full integer (#.0), else 34 + .5 = 34.5
                if (repositoryPoints!= null)
                {
                    // Only the male side gets the remainder, so the sum keeps the .5 of a
                    // fractional total.
                    periodPoints.VisitorPoints = !localIsMale 
                        ? basePoints + repositoryPoints.AddToVisitorMaleScore + remainder :
                            basePoints + repositoryPoints.AddToVisitorFemaleScore ;

                    periodPoints.LocalPoints = localIsMale
                        ? basePoints + repositoryPoints.AddToLocalMaleScore + remainder :
                            basePoints + repositoryPoints.AddToLocalFemaleScore;

                } 
                else
                {
                    // With no matching template period, both sides get half the floored total, and
                    // the male side also gets the remainder.
                    periodPoints.VisitorPoints = !localIsMale ? basePoints + remainder : basePoints ;
                    periodPoints.LocalPoints = localIsMale ? basePoints + remainder : basePoints;
                }

                
            }
        }

    }
}
