/*
 * Groups one BetTypePeriod with its default bet and bet type, the game's bets for that period, and
 * two team aliases.
 */
namespace Gambling.ViewModels {

    using Gambling.Models;
    using System.Collections.Generic;

    public class LinePeriodViewModel {
        public BetTypePeriod Period;
        public GameAvailableBet PeriodDefaultBet;
        public BetType PeriodDefaultBetType;
        public IEnumerable<GameAvailableBet> PeriodGameBets;
        public TeamAlias TeamAsA;
        public TeamAlias TeamAsB;
    }
}
