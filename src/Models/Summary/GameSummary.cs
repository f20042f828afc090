/*
 * Groups a sport and a division with a sequence of PeriodPoints entries for display.
 */
using System.Collections.Generic;

namespace Gambling.Models.Summary {
    public class GameSummary {
        public Sport Sport { get; set; }
        public Division Division { get; set; }
        public IEnumerable<PeriodPoints> PeriodsPoints { get; set; }
    }
}
