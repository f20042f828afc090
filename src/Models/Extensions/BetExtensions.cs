/*
 * Works out a bet's payout and its settled status from the statuses and payment factors of its
 * details. UpdateTotals handles three kinds of bet: teasers paid per group of TeaserPick details,
 * IF bets whose first IFItems details feed a separate follow-on stake, and other bets whose detail
 * factors multiply together. UpdateStatus sets the bet's status from the same detail statuses, and
 * a loss among the first IFItems details settles it at once. Both methods change the bet in place
 * and return the same instance, so they can be chained.
 */
using System;
using System.Linq;

namespace Gambling.Models.Extensions
{
    using Gambling.Models;
    using System.Data.Objects;

    public static class BetExtensions
    {
        /// <summary>
        /// Starts from the stake in BetAmmount and stores the result in PayAmmount. IsTeaser is
        /// checked before IFItems, so a teaser with IFItems set is still paid as a teaser.
        /// </summary>
        public static Bet UpdateTotals( this Bet BaseBet )
        {
            decimal NewTotal = BaseBet.BetAmmount;

            if( BaseBet.IsTeaser )
            {
                // Walks the details in consecutive groups of TeaserPick. When the count is a
                // multiple of TeaserPick, the last pass takes an empty group, which adds nothing.
                for( int Cardinal = 0; BaseBet.TeaserPick * Cardinal <= BaseBet.BetDetails.Count; Cardinal++ )
                {
                    var Details = BaseBet.BetDetails.Skip( Cardinal * BaseBet.TeaserPick ).Take( ( int )BaseBet.TeaserPick );
                    // Only Lost or Refunded blocks a group; a pending detail in an otherwise clean
                    // group still adds its factor.
                    if( !Details.Any( betDetail => ( int? )betDetail.Status == ( int )GameStatuses.Lost || ( int? )betDetail.Status == ( int )GameStatuses.Refunded ) )
                    {
                        // Each factor compounds on the running total: 100 with factors 0.5 then 1
                        // becomes 150, then 300.
                        foreach( var BD in Details )
                            NewTotal += NewTotal *
                                        ( ( decimal? )BD.PaymentFactor ?? 0 );
                    }
                }
            }
            else
            {
                // IF bet: won or drawn details among the first IFItems compound the main total,
                // and the remaining details compound IFBetAmount separately.
                if( ( BaseBet.IFItems ?? 0 ) > 0 )
                {
                    foreach( var Detail in BaseBet.BetDetails.Take( BaseBet.IFItems ?? 1 ) )
                        if( ( int? )Detail.Status == ( int )GameStatuses.Won
                          || ( int? )Detail.Status == ( int )GameStatuses.Draw
                        )
                            NewTotal += NewTotal *
                                ( ( decimal? )Detail.PaymentFactor ?? 0 );

                    decimal NewIfTotal = BaseBet.IFBetAmount ?? 0;
                    foreach( var Detail in BaseBet.BetDetails.Skip( BaseBet.IFItems ?? 1 ) )
                    {
                        // A loss after the first IFItems details wipes out the IF stake and stops
                        // the walk, while pending details are skipped without ending it.
                        if( ( int? )Detail.Status == ( int )GameStatuses.Lost )
                        {
                            NewIfTotal = 0;
                            break;
                        }
                        else if( ( int? )Detail.Status != ( int )GameStatuses.Won
                            && ( int? )Detail.Status != ( int )GameStatuses.Draw
                        )
                            continue;
                        else
                            NewIfTotal += NewIfTotal *
                                    ( ( decimal? )Detail.PaymentFactor ?? 0 );

                    }
                    BaseBet.IFPayAmount = NewIfTotal;
                    // Swaps the IF stake inside the total for its result: BetAmmount 100 with one
                    // won factor 1 gives 200, and IFBetAmount 50 growing to 100 gives 200 - 50 +
                    // 100 = 250.
                    NewTotal = NewTotal - ( BaseBet.IFBetAmount ?? 0 ) + NewIfTotal;
                }
                else
                {
                    // Multiplicacion de los multiplicadores en el
                    // Factor de pago
                    foreach( var Detail in BaseBet.BetDetails )
                        if( ( int? )Detail.Status == ( int )GameStatuses.Won
                          || ( int? )Detail.Status == ( int )GameStatuses.Draw
                        )
                            NewTotal *= ( decimal )( Math.Abs( Detail.PaymentFactor ?? 0 ) + 1 );
                }
            }

            BaseBet.PayAmmount = NewTotal;

            return BaseBet;
        }

        /// <summary>
        /// A loss in the first IFItems details decides the bet at once. Otherwise any loss makes it
        /// Lost, all Draw or Refunded makes it Draw, and all decided (Won, Draw or Refunded) makes it
        /// Won; a bet with a pending detail keeps its status.
        /// </summary>
        public static Bet UpdateStatus( this Bet BaseBet )
        {
            if( ( BaseBet.IFItems ?? 0 ) > 0 )
            {
                if( BaseBet.BetDetails.Take( BaseBet.IFItems ?? 1 ).Any( Detail => ( int? )Detail.Status == ( int )GameStatuses.Lost ) )
                {
                    BaseBet.Status = ( int )GameStatuses.Lost;
                    return BaseBet;
                }
            }

            // Si alguna esta perdida la apuesta esta automaticamente perdida
            if( BaseBet.BetDetails.Any( Detail => ( int? )Detail.Status == ( int )GameStatuses.Lost ) )
            {
                BaseBet.Status = ( int )GameStatuses.Lost;
            }
            // Si todas estan en Empate o Devolucion la apuesta pasa a Empate
            else if( BaseBet.BetDetails.All( Detail => ( int? )Detail.Status == ( int )GameStatuses.Draw || ( int? )Detail.Status == ( int )GameStatuses.Refunded ) )
            {
                BaseBet.Status = ( int )GameStatuses.Draw;
            }
            else if( BaseBet.BetDetails.All( Detail => ( int? )Detail.Status == ( int )GameStatuses.Won || ( int? )Detail.Status == ( int )GameStatuses.Draw || ( int? )Detail.Status == ( int )GameStatuses.Refunded ) )
            {
                BaseBet.Status = ( int )GameStatuses.Won;
            }

            return BaseBet;
        }
    }
}
