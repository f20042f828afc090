/*
 * Checks the sports ticket pages against two tickets written straight into the database on a new
 * terminal for a new game. One ticket is marked won with a pay amount of 15 and the other is left
 * pending with 19. The test then reads the grid, the won ticket's details, and the cash and
 * quantity totals for today and the terminal's sportbook through the site, matching them as JSON
 * text.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Sports tickets (BetController): the grid, a ticket's details and the day's cash and quantity
    /// totals of a sportbook. Tickets come from terminals, so the test stores them directly.
    /// </summary>
    public class SportsBetTests
    {
        [Fact]
        public void TicketIsListedWithItsDetailsAndTotals()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            var g = SportsSetup.NewGame(site);
            string sportBook;
            int terminal = SportsSetup.NewTerminal(out sportBook);
            // The won ticket carries two details, winner on the visitor and spread on the local
            // with 1.5; the pending one has a single totals detail at 8.5.
            int won = SportsSetup.NewTicket(terminal, g.Game, r.Winner, g.VisitorCode, 0.0, r.Spread, g.LocalCode, 1.5);
            int pending = SportsSetup.NewTicket(terminal, g.Game, r.Total, g.VisitorCode, 8.5);
            // Status 2 and the pay amounts are set by SQL, so the totals have known figures
            // without grading the game.
            LotteryData.Scalar("UPDATE dbo.BanGamesBets SET Status = 2, PayAmmount = 15 WHERE Id = @p0", won);
            LotteryData.Scalar("UPDATE dbo.BanGamesBets SET PayAmmount = 19 WHERE Id = @p0", pending);

            Assert.Equal(200, site.Get("/Sports/Bet/Index").Status);
            string grid = site.Ajax("/Sports/Bet/JsonSearch", SportsSetup.Form("_search", "false", "page", "1", "rows", "5", "sidx", "Id", "sord", "desc")).Body;
            // The ticket code is the id formatted as 000-000-0000, so id 1234567 shows as
            // 000-123-4567; the sportbook name follows it.
            Assert.Contains("{\"id\":" + pending + ",\"cell\":[\"" + pending.ToString("000-000-0000") + "\",\"" + sportBook + "\"", grid);

            string details = site.Ajax("/Sports/Bet/GetBetDetails?BetCode=" + won).Body;
            string local = ((string)LotteryData.Scalar("SELECT PrintName FROM dbo.BanTeamsAlias WHERE Id = @p0", g.Local));
            Assert.Contains("\"IdEntity\":" + g.VisitorCode + ",", details);
            Assert.Contains("\"DisplayEntity\":\"" + local + "\"", details);

            var day = SportsSetup.Form("date", DateTime.Today.ToString("MM/dd/yyyy"), "sportBookId", LotteryData.Scalar(
                "SELECT SportBookId FROM dbo.BanTerminals WHERE Id = @p0", terminal));
            // Expected amounts use ToString("C") in the test's current culture, so the match
            // assumes the site formats currency the same way.
            string cash = site.Post("/Sports/Bet/GetTicketCashTotals", day).Body;
            // 20.00 sold; the winning ticket pays 15.00 and the pending one would pay 19.00.
            Assert.Contains("\"IncomingTotals\":\"" + 19m.ToString("C") + "\",\"Totals\":\"" + 20m.ToString("C") + "\",\"PendingTotals\":\"" +
                15m.ToString("C") + "\"", cash);
            // The expected 5.00 equals the 20.00 sold less the 15.00 set on the won ticket.
            Assert.Contains("\"XreTotals\":\"" + 5m.ToString("C") + "\"", cash);
            string quantities = site.Post("/Sports/Bet/GetTicketQuantityTotals", day).Body;
            Assert.Contains("Cantidad Ganadores", quantities);
            // Spaces are removed first, so the count of 2 matches however the JSON is spaced.
            Assert.Contains("{\"v\":2}", quantities.Replace(" ", ""));
        }
    }
}
