/*
 * Checks the chart actions, which answer Google DataTable JSON
 * ({"cols":…,"rows":[{"c":[{"v":…}]}]}). The ticket helpers come from LotteryData through using
 * static. The main test seeds one lottery with three tickets on a single day, voids one of them,
 * and compares the exact sums of three charts for that day. The other tests check which charts the
 * dashboard loads and that a lottery administrator is refused the sport chart.
 */
using System;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Dashboard charts (ChartController, root): Google DataTable JSON of lottery sales, played
    /// amounts and lottery shares; each chart only for the administrators of its line.
    /// </summary>
    public class RootChartTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own administrator
        /// session.
        /// </summary>
        private readonly Site site = Site.LogOn();

        [Fact]
        public void LotteryChartsSumTheDaysTicketsLeavingVoidedOnesOut()
        {
            // The single-row shares chart asserted below only holds if no other tickets fall on
            // this day.
            DateTime day = UnusedDay();
            int lottery = NewLottery(site);
            string name = Convert.ToString(Scalar("SELECT Name FROM LotLottos WHERE Id = @p0", lottery));
            Seller seller = NewSeller();
            // The first ticket has a Quiniela play of 10 and a Pale of 5 on the same lottery
            // listed twice. The second adds a Quiniela play of 20.
            NewTicket(seller, day, new Play { Lottos = lottery.ToString(), Numbers = "12", Amount = 10 },
                                   new Play { BetType = Pale, Lottos = lottery + " " + lottery, Numbers = "1234", Amount = 5 });
            NewTicket(seller, day, new Play { Lottos = lottery.ToString(), Numbers = "34", Amount = 20 });
            int voided = NewTicket(seller, day, new Play { Lottos = lottery.ToString(), Numbers = "56", Amount = 100 });
            // Status 0 on the third ticket must keep its 100 out of every sum below.
            Scalar("UPDATE LotBets SET Status = 0 WHERE Id = @p0", voided);
            string range = "?StartDate=" + day.ToString("yyyy-MM-dd") + "&EndDate=" + day.ToString("yyyy-MM-dd");
            // The month in a DataTable date literal counts from 0: March 7, 2031 becomes
            // Date(2031,2,7).
            string date = "{\"v\":\"Date(" + day.Year + "," + (day.Month - 1) + "," + day.Day + ")\"}";

            string played = site.Get("/Chart/GetPlayedAmountByBetType" + range).Body;
            string sales = site.Get("/Chart/GetDailySalesForLottery" + range).Body;
            string shares = site.Get("/Chart/GetLotteryBetShares" + range).Body;

            // Quiniela: 10 + 20 = 30. The voided 100 is left out, and amounts come with four
            // decimals.
            Assert.Contains("{\"c\":[{\"v\":\"Quiniela\"}," + date + ",{\"v\":30.0000}]}", played);
            Assert.Contains("{\"c\":[{\"v\":\"Pale\"}," + date + ",{\"v\":5.0000}]}", played);
            // The day's row shows 35 (30 Quiniela + 5 Pale), then 0, then 35 again. The date uses
            // the culture's short date format.
            Assert.Contains("{\"c\":[{\"v\":\"" + day.ToShortDateString() + "\"},{\"v\":35.0000},{\"v\":0.0000},{\"v\":35.0000}]}", sales);
            // Only this lottery has tickets on the day, so there is exactly one row. Its count of
            // 3 matches the non-voided plays: two on the first ticket and one on the second.
            Assert.Equal("{\"cols\":[{\"id\":\"Title\",\"label\":\"Title\",\"type\":\"string\"},{\"id\":\"Value\",\"label\":\"Value\",\"type\":\"number\"}]," +
                         "\"rows\":[{\"c\":[{\"v\":\"" + name + "\"},{\"v\":3}]}]}", shares);
        }

        [Fact]
        public void DashboardLoadsTheChartsOfTheUsersLines()
        {
            string dashboard = site.Get("/").Body;

            Assert.Contains("data-url=\"/Chart/GetSportBetShares\"", dashboard);
            // The lottery chart URL carries a date range, while the sport chart URL has none.
            Assert.Contains("data-url=\"/Chart/GetLotteryBetShares?StartDate=", dashboard);
            Assert.StartsWith("{\"cols\":[{\"id\":\"Title\"", site.Get("/Chart/GetSportBetShares").Body);
        }

        [Fact]
        public void EachChartIsForTheAdministratorsOfItsLine()
        {
            // The test then signs in with "secret123", so it relies on NewLotteryAdmin giving the
            // new user that password.
            string admin = NewLotteryAdmin(site, "1234");
            Site lotteryAdmin = Site.LogOn(admin, "secret123");

            Site.Response lottery = lotteryAdmin.Get("/Chart/GetLotteryBetShares?StartDate=2030-01-01&EndDate=2030-01-02");
            Site.Response shared = lotteryAdmin.Get("/Chart/GetSportBookIncomesExpenses?StartDate=2030-01-01&EndDate=2030-01-02");
            Site.Response sports = lotteryAdmin.Get("/Chart/GetSportBetShares");

            Assert.Equal(200, lottery.Status);
            // The header may carry a charset after ';', so only the media type is compared.
            Assert.Equal("application/json", lottery.ContentType.Split(';')[0]);
            Assert.Equal(200, shared.Status);
            Assert.Contains("\"Ingresos\"", shared.Body);
            // A chart of the other line redirects to log-on and does not answer 403.
            Assert.Equal(302, sports.Status);
            Assert.Contains("/Account/LogOn", sports.Location);
        }
    }
}
