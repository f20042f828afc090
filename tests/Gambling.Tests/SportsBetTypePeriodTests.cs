/*
 * Checks the period list from two sides. A default logon gets a JSON array that opens with four
 * fixed entries, and a user created with the seller role is sent to the logon page instead.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// The bet type period list (BetTypePeriodController) the period dropdowns load.
    /// </summary>
    public class SportsBetTypePeriodTests
    {
        [Fact]
        public void PeriodsComeOrderedByFrequencyThenIndex()
        {
            string periods = Site.LogOn().Ajax("/Sports/BetTypePeriod/GetBetTypePeriods").Body;

            // Only the start is pinned: frequency 1 first, then the two frequency-2 halves by
            // index 1 and 2, then frequency 4.
            Assert.StartsWith("[{\"id\":1,\"name\":\"Juego\",\"frequency\":1,\"periodIndex\":1},"
                + "{\"id\":2,\"name\":\"1ra Mitad\",\"frequency\":2,\"periodIndex\":1},"
                + "{\"id\":3,\"name\":\"2da Mitad\",\"frequency\":2,\"periodIndex\":2},"
                + "{\"id\":4,\"name\":\"1er Cuarto\",\"frequency\":4,\"periodIndex\":1}", periods);
        }

        [Fact]
        public void SellersAreNotGivenThePeriods()
        {
            string seller = RootAccountTests.NewUser("secret1", "Vendedor Deportivas");

            Assert.StartsWith("/Account/LogOn", Site.LogOn(seller, "secret1").Ajax("/Sports/BetTypePeriod/GetBetTypePeriods").Location);
        }
    }
}
