/*
 * Exercises the lottery ticket actions end to end. Each test makes lotteries and administrators
 * through the site with LotteryData, writes tickets straight into the database as a terminal
 * would, then calls LottoBet actions and checks both the answers and the rows left behind. xUnit
 * builds a new instance for each test, so each test gets its own Site and a Seller from NewSeller.
 * VoidBet and PayBet go through Authorized, because both answer a JSON string message rather than
 * a redirect.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Lottery tickets (LottoBetController): today's tickets and their plays, voiding and paying a
    /// ticket with an administrator's PIN or one-time password, and the search of plays by number.
    /// </summary>
    public class LotteryLottoBetTests
    {
        /// <summary>
        /// These fields are set up again for every Fact, so each test's tickets name the terminal,
        /// sportbook, storing center and user of its own Seller.
        /// </summary>
        private readonly Site site = Site.LogOn();
        private readonly Seller seller = NewSeller();

        /// <summary>
        /// Posts betId, adminUser and authPassword to a LottoBet action and returns the message
        /// without its surrounding quotes, e.g. "Ticket 5 anulado exitosamente" becomes Ticket 5
        /// anulado exitosamente. Refusals also come back with status 200 and an error text, which
        /// is why callers compare the message and not the status.
        /// </summary>
        private string Authorized(string action, int ticket, string admin, string password)
        {
            Site.Response response = site.Post("/Lottery/LottoBet/" + action, new Dictionary<string, string>
                { { "betId", ticket.ToString() }, { "adminUser", admin }, { "authPassword", password } });
            Assert.Equal(200, response.Status);
            return response.Body.Trim('"');
        }

        [Fact]
        public void TodaysTicketsAndTheirPlaysAreListed()
        {
            // The grid should list only today's tickets, so yesterday's ticket on the same lottery
            // and number must be absent.
            int lottery = NewLottery(site);
            int ticket = NewTicket(seller, DateTime.Today, new Play { Lottos = lottery.ToString(), Numbers = "47", Amount = 25 });
            int yesterday = NewTicket(seller, DateTime.Today.AddDays(-1), new Play { Lottos = lottery.ToString(), Numbers = "47" });
            // A ticket not yet scrutinized may hold no winner amount.
            Scalar("UPDATE LotBets SET WinnerAmount = NULL WHERE Id = @p0", ticket);

            // The detail grid is asked for by ticket id through code and sorted by Id ascending.
            Site.Response page = site.Get("/Lottery/LottoBet");
            Site.Response grid = site.Ajax("/Lottery/LottoBet/JsonSearch", Grid());
            Site.Response plays = site.Ajax("/Lottery/LottoBet/GetDynamicBetDetailLottoData?code=" + ticket, Grid("Id", "asc"));

            Assert.Contains("Tickets de loter", page.Body);
            // RowIds reads the id of every grid row, so this checks the ticket id itself and not
            // any matching digits elsewhere in the body.
            Assert.Contains(ticket.ToString(), RowIds(grid));
            Assert.DoesNotContain(yesterday.ToString(), RowIds(grid));
            Assert.Contains(seller.SportBookName, grid.Body);
            Assert.Contains("\"TotalAmount\":", grid.Body);
            // Play defaults to bet type Quiniela, so the play grid should name that type and show
            // the Amount of 25 as 25.00.
            Assert.Contains("Quiniela", plays.Body);
            Assert.Contains("47", plays.Body);
            Assert.Contains("25.00", plays.Body);
        }

        [Fact]
        public void AReportUserSeesOnlyTheTicketsOfItsStoringCenter()
        {
            // The reporter is tied only to seller's storing center, and other's ticket is expected
            // to be filtered out of its grid.
            int lottery = NewLottery(site);
            Seller other = NewSeller();
            int own = NewTicket(seller, DateTime.Today, new Play { Lottos = lottery.ToString(), Numbers = "11" });
            int foreign = NewTicket(other, DateTime.Today, new Play { Lottos = lottery.ToString(), Numbers = "11" });
            string reporter = Site.Unique("rep");
            // The reporter is made here instead of with NewLotteryAdmin because that helper posts
            // no StoringCenterId, and the reporter's grid is limited by it.
            Assert.Equal(302, site.Post("/Account/Create", new Dictionary<string, string>
            {
                { "UserName", reporter }, { "Email", reporter + "@localhost" }, { "Password", "secret123" }, { "ConfirmPassword", "secret123" },
                { "TokenPin", "1" }, { "ConfirmTokenPin", "1" }, { "SelectedRoles", "Reportes Loterias" }, { "Name", reporter },
                { "Status", "1" }, { "CompanyId", "0" }, { "StoringCenterId", seller.StoringCenterId.ToString() }
            }).Status);

            // Logs on as the reporter with the password just set and asks the same grid as the
            // administrator would.
            List<string> seen = RowIds(Site.LogOn(reporter, "secret123").Ajax("/Lottery/LottoBet/JsonSearch", Grid()));

            Assert.Contains(own.ToString(), seen);
            Assert.DoesNotContain(foreign.ToString(), seen);
        }

        [Fact]
        public void VoidBetNeedsALotteryAdministratorsPinAndAnOpenPendingTicket()
        {
            int open = NewLottery(site);
            // Closing at 12:00 AM is midnight at the start of the day, so a ticket drawn today on
            // closed is already past closing, while open closes at 11:59 PM.
            int closed = NewLottery(site, closeHours: "12", closeMinutes: "00", meridian: "AM");
            string admin = NewLotteryAdmin(site, "2468");
            // Same PIN but role Asistente Loterias; it is refused as an invalid administrative
            // user, just like an unknown user name.
            string assistant = NewLotteryAdmin(site, "2468", role: "Asistente Loterias");
            int ticket = NewTicket(seller, DateTime.Today, new Play { Lottos = open.ToString(), Numbers = "10" });
            int late = NewTicket(seller, DateTime.Today, new Play { Lottos = closed.ToString(), Numbers = "10" });

            // Wrong PIN, wrong role, unknown user, closed lottery and missing ticket 0 all fail
            // before the one successful void, and status 1 afterwards shows that none of them
            // changed the ticket.
            Assert.Equal("El usuario y la contraseña de autorización no son validas", Authorized("VoidBet", ticket, admin, "1357"));
            Assert.Equal("Usuario administrativo invalido", Authorized("VoidBet", ticket, assistant, "2468"));
            Assert.Equal("Usuario administrativo invalido", Authorized("VoidBet", ticket, Site.Unique("nadie"), "2468"));
            Assert.Equal("Error. Las loterias del ticket " + late + " ya cerraron", Authorized("VoidBet", late, admin, "2468"));
            Assert.Equal("El Ticket 0 no existe", Authorized("VoidBet", 0, admin, "2468"));
            Assert.Equal(1, BetState(ticket).Item1);

            // Voiding moves the status from 1 to 0; a second void then fails because the ticket is
            // no longer pending.
            Assert.Equal("Ticket " + ticket + " anulado exitosamente", Authorized("VoidBet", ticket, admin, "2468"));
            Assert.Equal(0, BetState(ticket).Item1);
            Assert.Equal("El Ticket " + ticket + " no esta pendiente", Authorized("VoidBet", ticket, admin, "2468"));
        }

        [Fact]
        public void WithForceOtpOnlyTheTokensCurrentCodeAuthorizes()
        {
            int lottery = NewLottery(site);
            string admin = NewLotteryAdmin(site, "8642", forceOtp: true);
            int ticket = NewTicket(seller, DateTime.Today, new Play { Lottos = lottery.ToString(), Numbers = "20" });

            // With ForceOTP the PIN alone is refused.
            Assert.Equal("El usuario y la contraseña de autorización no son validas", Authorized("VoidBet", ticket, admin, "8642"));
            // CurrentOtp writes a fresh token secret into the user's BanUsers row, so it must run
            // after the administrator exists, and its code depends on the current ten-second
            // window, so it is computed right before the call.
            string code = CurrentOtp(admin, Site.Unique("secreto"), "8642");
            Assert.Equal("Ticket " + ticket + " anulado exitosamente", Authorized("VoidBet", ticket, admin, code));
        }

        [Fact]
        public void PayBetPaysAWinningTicketOnce()
        {
            DateTime yesterday = DateTime.Today.AddDays(-1);
            int lottery = NewLottery(site);
            // The result must exist before the scrutiny below, which scores the tickets drawn on
            // that date.
            Assert.Equal(302, PostResult(site, lottery, yesterday, "31", "41", "59").Status);
            int winner = NewTicket(seller, yesterday, new Play { Lottos = lottery.ToString(), Numbers = "31" });
            int loser = NewTicket(seller, yesterday, new Play { Lottos = lottery.ToString(), Numbers = "32" });
            // pending is drawn today on the same number, so yesterday's scrutiny leaves it
            // unscored and PayBet refuses it as not a winner.
            int pending = NewTicket(seller, DateTime.Today, new Play { Lottos = lottery.ToString(), Numbers = "31" });
            Assert.Equal(302, site.Get("/Lottery/Scrutiny/Scrutiny?date=" + yesterday.ToString("yyyy-MM-dd")).Status);
            string admin = NewLotteryAdmin(site, "1111");

            Assert.Equal("El usuario y la contraseña de autorización no son validas", Authorized("PayBet", winner, admin, "2222"));
            // The seeded administrator has no PIN: only a one-time password could authorize it.
            Assert.Equal("El usuario y la contraseña de autorización no son validas", Authorized("PayBet", winner, Site.AdminUser, "1111"));
            Assert.Equal("El ticket no es ganador", Authorized("PayBet", loser, admin, "1111"));
            Assert.Equal("El ticket no es ganador", Authorized("PayBet", pending, admin, "1111"));
            Assert.Equal("El ticket no existe", Authorized("PayBet", 0, admin, "1111"));

            // Only the winner with the right PIN is paid: its state reads status 4 and 600, which
            // is the play's default Amount 10 times its First multiplier 60, since 31 is the first
            // prize.
            Assert.Equal("Ticket " + winner + " pagado exitosamente", Authorized("PayBet", winner, admin, "1111"));
            Assert.Equal(Tuple.Create(4, 600m), BetState(winner));
            // A second payment is refused, and the detail grid names the sportbook where the
            // ticket was paid.
            Assert.Equal("El ticket ya se pago", Authorized("PayBet", winner, admin, "1111"));
            Assert.Contains("Este ticket fue pagado en la banca " + seller.SportBookName,
                site.Ajax("/Lottery/LottoBet/GetDynamicBetDetailLottoData?code=" + winner, Grid("Id", "asc")).Body);
        }

        [Fact]
        public void PlaysAreFoundByNumberLotteryAndDateAndVoidedTicketsAreLeftOut()
        {
            // UnusedDay picks a day 400 to 80,000 days back, making it unlikely that other tickets
            // on that day disturb the count of one below.
            DateTime day = UnusedDay();
            int lottery = NewLottery(site);
            int other = NewLottery(site);
            // Numbers are stored run together as 8844, while the search asks 88-44; the test
            // expects the two forms to match.
            int ticket = NewTicket(seller, day, new Play { Lottos = lottery.ToString(), Numbers = "8844" });
            int otherLottery = NewTicket(seller, day, new Play { Lottos = other.ToString(), Numbers = "8844" });
            int voided = NewTicket(seller, day, new Play { Lottos = lottery.ToString(), Numbers = "8844" });
            // Status 0 is the voided state, the same one VoidBet sets.
            Scalar("UPDATE LotBets SET Status = 0 WHERE Id = @p0", voided);
            var search = new Dictionary<string, string>
            {
                { "StartDate", day.ToString("yyyy-MM-dd") }, { "EndDate", day.ToString("yyyy-MM-dd") }, { "Numbers", "88-44" },
                { "LotteryId", lottery.ToString() }, { "BetTypeId", "0" }
            };

            // The NumberBets page is posted with the criteria alone and should echo the numbers in
            // its form; the grid paging fields are added afterwards for the JSON search.
            Site.Response page = site.Post("/Lottery/LottoBet/NumberBets", search);
            foreach (var field in Grid("Id", "asc"))
            {
                search[field.Key] = field.Value;
            }
            Site.Response found = site.Ajax("/Lottery/LottoBet/NumberBetsSearch", search);

            Assert.Contains("value=\"88-44\"", page.Body);
            // Exactly one row: otherLottery is left out by LotteryId, and voided by its status.
            Assert.Equal(1, RowIds(found).Count);
            Assert.Contains("\"" + ticket + "\"", found.Body);
            Assert.DoesNotContain("\"" + otherLottery + "\"", found.Body);
            Assert.DoesNotContain("\"" + voided + "\"", found.Body);
            Assert.Contains("\"name\":\"Anulado\"", site.Ajax("/Lottery/LottoBet/GetBetStatuses").Body);
        }
    }
}
