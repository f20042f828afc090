/*
 * Checks the lottery scrutiny dashboard: it lists lotteries, starts the scrutiny of a chosen day,
 * and lists past days that still have pending tickets. Tickets are written straight to the
 * database through LotteryData, while results go through the result page.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// The scrutiny dashboard (BetScrutinyController): the lotteries, the days still to grade, and
    /// starting the scrutiny of a day.
    /// </summary>
    public class LotteryBetScrutinyTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test logs on afresh.
        /// </summary>
        private readonly Site site = Site.LogOn();

        [Fact]
        public void TheDashboardStartsTheScrutinyOfTheChosenDay()
        {
            // A random, far past day keeps other tests' tickets and results out of this scrutiny.
            DateTime day = UnusedDay();
            int lottery = NewLottery(site);
            string name = Convert.ToString(Scalar("SELECT Name FROM LotLottos WHERE Id = @p0", lottery));
            Assert.Equal(302, PostResult(site, lottery, day, "40", "50", "60").Status);
            int ticket = NewTicket(NewSeller(), day, new Play { Lottos = lottery.ToString(), Numbers = "50" });

            Assert.Contains(name, site.Get("/Lottery/BetScrutiny").Body);
            Site.Response start = site.Post("/Lottery/BetScrutiny/MakeBetScrutinyByDate", new Dictionary<string, string> { { "ScrutinyDate", day.ToString("yyyy-MM-dd") } });
            Assert.Equal(302, start.Status);
            Assert.EndsWith("/Lottery/Scrutiny/Scrutiny?date=" + day.ToString("yyyy-MM-dd"), start.Location);
            Site.Response scrutiny = site.Get("/Lottery/Scrutiny/Scrutiny?date=" + day.ToString("yyyy-MM-dd"));

            Assert.Equal(302, scrutiny.Status);
            // The play defaults to an amount of 10 and a second-prize multiplier of 8, and 50 is
            // the second prize drawn. The ticket is therefore expected to win 10 × 8 = 80 and move
            // from the status 1 it was inserted with to 2.
            Assert.Equal(Tuple.Create(2, 80m), BetState(ticket));
        }

        [Fact]
        public void DaysWithPendingTicketsAreListedUntilGraded()
        {
            DateTime yesterday = DateTime.Today.AddDays(-1);
            int lottery = NewLottery(site);
            NewTicket(NewSeller(), yesterday, new Play { Lottos = lottery.ToString(), Numbers = "01" });
            // A ticket for today is placed too; only the day already past should be offered.
            NewTicket(NewSeller(), DateTime.Today, new Play { Lottos = lottery.ToString(), Numbers = "01" });

            string page = site.Get("/Lottery/BetScrutiny/DaysNotScrutedYet").Body;

            Assert.Contains("<td>" + yesterday.ToShortDateString() + "</td>", page);
            Assert.Contains("value=\"" + yesterday.ToString("yyyy-MM-dd") + "\"", page);
            Assert.DoesNotContain("value=\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\"", page);
        }
    }
}
