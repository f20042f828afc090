/*
 * Pairs a list of games with a separate record count, which need not equal Games.Count.
 */
namespace Gambling.ViewModels {
    using System.Collections.Generic;
    using Gambling.Models;

    public class AvailableGameViewModel {
        public List<Game> Games;
        public int RecordsFound;

        /// <summary>
        /// Stores the given list reference as it is.
        /// </summary>
        public AvailableGameViewModel(List<Game> Games, int RecordsFound) {
            this.Games = Games;
            this.RecordsFound = RecordsFound;
        }
    }
}
