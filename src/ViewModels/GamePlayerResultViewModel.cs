/*
 * Bundles a GameResultsViewModel with one GamePlayer and a display flag.
 */
namespace Gambling.ViewModels
{
    using Gambling.Models;

    public class GamePlayerResultViewModel
    {
        public GameResultsViewModel BaseModel { get; set; }
        public GamePlayer CurrentGamePlayer { get; set; }
        public bool ShowRunsHitsAndErrors { get; set; }
    }
}
