/*
 * Checks that marking two play types incompatible on one type's edit page shows the pair ticked on
 * both pages, and that saving with no box ticked clears the pair.
 */
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Incompatible bets (IncompatibleBetController): pairs of play types that cannot go together.
    /// </summary>
    public class LotteryIncompatibleBetTests
    {
        private readonly Site site = Site.LogOn();

        /// <summary>
        /// The exact checkbox markup for one play type. An unticked box keeps two spaces before
        /// "/&gt;" because the empty attribute text still sits between them.
        /// </summary>
        private static string Box(int id, bool chosen)
        {
            return "name=\"selectedObjects\" value=\"" + id + "\" " + (chosen ? "checked=\"checked\"" : "") + " />";
        }

        [Fact]
        public void AnIncompatibilityIsSeenFromBothPlayTypesAndCanBeCleared()
        {
            Assert.Contains("/Lottery/IncompatibleBet/GetDynamicBetTypeData", site.Get("/Lottery/IncompatibleBet").Body);
            int first = NewBetType(site), second = NewBetType(site), third = NewBetType(site);

            Assert.Contains(first.ToString(), RowIds(site.Ajax("/Lottery/IncompatibleBet/GetDynamicBetTypeData", Grid("Id", "desc"))));
            Assert.Equal(302, site.Post("/Lottery/IncompatibleBet/Edit/" + first, new Dictionary<string, string> { { "selectedObjects", second.ToString() } }).Status);
            string fromFirst = site.Get("/Lottery/IncompatibleBet/Edit/" + first).Body;
            string fromSecond = site.Get("/Lottery/IncompatibleBet/Edit/" + second).Body;

            Assert.Contains(Box(second, true), fromFirst);
            Assert.Contains(Box(third, false), fromFirst);
            // A play type is not offered as an unticked box on its own page.
            Assert.DoesNotContain(Box(first, false), fromFirst);
            // The pair saved from the first play type shows as ticked from the second.
            Assert.Contains(Box(first, true), fromSecond);

            // Saving the second with nothing ticked removes the pair.
            Assert.Equal(302, site.Post("/Lottery/IncompatibleBet/Edit/" + second, new Dictionary<string, string>()).Status);
            // After the pair is cleared from the second side, the first type's page shows the
            // second unticked again.
            Assert.Contains(Box(second, false), site.Get("/Lottery/IncompatibleBet/Edit/" + first).Body);
        }
    }
}
