/*
 * Grades lottery tickets end to end. Each test posts draw results, sells tickets through NewTicket
 * with Play objects, and runs the scrutiny for that day. It then reads each play's and ticket's
 * state and prize through PlayState and BetState. In the assertions, state 2 comes with a prize,
 * state 3 with nothing, and state 1 with plays and tickets left ungraded, either waiting for a
 * result or put back by Clean. Results must be posted before Scrutinize runs, and each test uses
 * the day from UnusedDay.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Scrutiny (ScrutinyController): grading the tickets of a draw day against its results, and
    /// undoing it.
    /// </summary>
    public class LotteryScrutinyTests
    {
        private readonly Site site = Site.LogOn();
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own logged-in site and
        /// its own seller.
        /// </summary>
        private readonly Seller seller = NewSeller();

        /// <summary>
        /// A lottery with the result 12 34 56 on a day of its own.
        /// </summary>
        private int DrawnLottery(DateTime day)
        {
            int lottery = NewLottery(site);
            Assert.Equal(302, PostResult(site, lottery, day, "12", "34", "56").Status);
            return lottery;
        }

        /// <summary>
        /// Runs the scrutiny with a GET that carries the date. Success is a redirect to the
        /// BetScrutiny page, and any other reply fails the test.
        /// </summary>
        private void Scrutinize(DateTime day)
        {
            Site.Response response = site.Get("/Lottery/Scrutiny/Scrutiny?date=" + day.ToString("yyyy-MM-dd"));
            Assert.Equal(302, response.Status);
            Assert.EndsWith("/Lottery/BetScrutiny", response.Location);
        }

        [Fact]
        public void QuinielaPaysTheColumnOfThePrizeHitAndLosesOtherwise()
        {
            DateTime day = UnusedDay();
            string lottery = DrawnLottery(day).ToString();
            var first = new Play { Lottos = lottery, Numbers = "12" };
            var second = new Play { Lottos = lottery, Numbers = "34" };
            var third = new Play { Lottos = lottery, Numbers = "56", Amount = 5 };
            var loser = new Play { Lottos = lottery, Numbers = "99" };
            // Quiniela plays on 12, 34 and 56 hit the first, second and third prizes; 99 hits
            // none.
            int ticket = NewTicket(seller, day, first, second, third, loser);

            Scrutinize(day);

            // Each hit pays its own column: 600 for first, 80 for second, and 20 for the
            // third-place play of 5. The miss loses with 0, and the ticket wins the sum 600 + 80 +
            // 20 + 0 = 700.
            Assert.Equal(Tuple.Create(2, 600m), PlayState(first.Id));
            Assert.Equal(Tuple.Create(2, 80m), PlayState(second.Id));
            Assert.Equal(Tuple.Create(2, 20m), PlayState(third.Id));
            Assert.Equal(Tuple.Create(3, 0m), PlayState(loser.Id));
            Assert.Equal(Tuple.Create(2, 700m), BetState(ticket));
            // The scrutiny index page opens with the date filled in.
            Assert.Contains("value=\"" + day.ToString("yyyy-MM-dd") + "\"", site.Get("/Lottery/Scrutiny/Index?date=" + day.ToString("yyyy-MM-dd")).Body);
        }

        [Fact]
        public void PaleAndTripletaPayThePrizeForAFullHitAndTheAlternatePrizeForAPartialOne()
        {
            DateTime day = UnusedDay();
            int lottery = DrawnLottery(day);
            string pair = lottery + " " + lottery, triple = pair + " " + lottery;
            // Palé: first and second in either order pay the prize, second and third the alternate one.
            var pale = new Play { BetType = Pale, Lottos = pair, Numbers = "3412" };
            var paleSecond = new Play { BetType = Pale, Lottos = pair, Numbers = "5634" };
            var paleMiss = new Play { BetType = Pale, Lottos = pair, Numbers = "1299" };
            // Tripleta: the three prizes in any order pay the prize, two of them the alternate prize.
            var tripleta = new Play { BetType = 4, Lottos = triple, Numbers = "563412" };
            var tripletaTwo = new Play { BetType = 4, Lottos = triple, Numbers = "1256" };
            int ticket = NewTicket(seller, day, pale, paleSecond, paleMiss, tripleta, tripletaTwo);

            Scrutinize(day);

            // The ticket total is 10000 + 1000 + 0 + 10000 + 1000 = 22000.
            Assert.Equal(Tuple.Create(2, 10000m), PlayState(pale.Id));
            Assert.Equal(Tuple.Create(2, 1000m), PlayState(paleSecond.Id));
            Assert.Equal(Tuple.Create(3, 0m), PlayState(paleMiss.Id));
            Assert.Equal(Tuple.Create(2, 10000m), PlayState(tripleta.Id));
            Assert.Equal(Tuple.Create(2, 1000m), PlayState(tripletaTwo.Id));
            Assert.Equal(Tuple.Create(2, 22000m), BetState(ticket));
        }

        [Fact]
        public void MultipleCashPaysTheAlternatePrizeWhenTwoOfItsNumbersMakeAPale()
        {
            DateTime day = UnusedDay();
            int lottery = DrawnLottery(day);
            string pair = lottery + " " + lottery;
            // 129934 holds 12 and 34, the first and second prizes, so two of its numbers form a
            // palé; 129977 holds only 12.
            var hit = new Play { BetType = MultipleCash, Lottos = pair, Numbers = "129934" };
            var miss = new Play { BetType = MultipleCash, Lottos = pair, Numbers = "129977" };
            int winner = NewTicket(seller, day, hit);
            int loser = NewTicket(seller, day, miss);

            Scrutinize(day);

            // The hit pays the alternate prize of 1000, and the miss makes its ticket lose.
            Assert.Equal(Tuple.Create(2, 1000m), BetState(winner));
            Assert.Equal(Tuple.Create(3, 0m), BetState(loser));
        }

        [Fact]
        public void TicketsWithoutWinnersLoseAndPlaysOfLotteriesWithoutResultWait()
        {
            DateTime day = UnusedDay();
            int drawn = DrawnLottery(day);
            int notDrawn = NewLottery(site);
            // Neither play wins: 77 misses, and the palé of 77 and 12 has only one number drawn,
            // so the ticket loses.
            int loser = NewTicket(seller, day, new Play { Lottos = drawn.ToString(), Numbers = "77" },
                                                 new Play { BetType = Pale, Lottos = drawn + " " + drawn, Numbers = "7712" });
            var waiting = new Play { Lottos = notDrawn.ToString(), Numbers = "12" };
            var settled = new Play { Lottos = drawn.ToString(), Numbers = "12" };
            // One play on this ticket can be graded and one cannot, because notDrawn has no result
            // for the day.
            int pending = NewTicket(seller, day, settled, waiting);

            Scrutinize(day);

            Assert.Equal(Tuple.Create(3, 0m), BetState(loser));
            Assert.Equal(Tuple.Create(2, 600m), PlayState(settled.Id));
            // The waiting play stays in state 1 and keeps its ticket in state 1, even though the
            // other play already won 600.
            Assert.Equal(1, PlayState(waiting.Id).Item1);
            Assert.Equal(1, BetState(pending).Item1);
        }

        [Fact]
        public void ARepeatedPrizeIsGradedByTheStoredProcedureAtItsBestPlace()
        {
            // Two equal matrix entries make the controller's lookup throw; the day then goes to
            // spLottoScrutiny, which pays the best place.
            DateTime day = UnusedDay();
            int lottery = NewLottery(site);
            // 05 is both the first and the second prize, and 12 is the third.
            Assert.Equal(302, PostResult(site, lottery, day, "05", "05", "12").Status);
            var repeated = new Play { Lottos = lottery.ToString(), Numbers = "05" };
            var third = new Play { Lottos = lottery.ToString(), Numbers = "12" };
            int ticket = NewTicket(seller, day, repeated, third);

            Scrutinize(day);

            // 05 is paid once, at first place, 600. The third-place 12 pays 40, so the ticket gets
            // 600 + 40 = 640.
            Assert.Equal(Tuple.Create(2, 600m), PlayState(repeated.Id));
            Assert.Equal(Tuple.Create(2, 40m), PlayState(third.Id));
            Assert.Equal(Tuple.Create(2, 640m), BetState(ticket));
        }

        [Fact]
        public void CleanPutsTheDaysGradedTicketsBackToPending()
        {
            DateTime day = UnusedDay();
            int lottery = DrawnLottery(day);
            var winner = new Play { Lottos = lottery.ToString(), Numbers = "12" };
            var loser = new Play { Lottos = lottery.ToString(), Numbers = "13" };
            int ticket = NewTicket(seller, day, winner, loser);
            Scrutinize(day);
            // The ticket must be graded before Clean is tried.
            Assert.Equal(2, BetState(ticket).Item1);

            // Clean answers with plain text: OK when given a date, and a message when the date is
            // empty.
            Site.Response page = site.Get("/Lottery/Scrutiny/Clean");
            Site.Response clean = site.Post("/Lottery/Scrutiny/Clean", new Dictionary<string, string> { { "date", day.ToString("yyyy-MM-dd") } });
            Site.Response noDate = site.Post("/Lottery/Scrutiny/Clean", new Dictionary<string, string> { { "date", "" } });

            Assert.Contains("Deshacer escrutinio", page.Body);
            Assert.Equal("OK", clean.Body);
            Assert.Equal("La fecha es requerida.", noDate.Body);
            // The ticket and both plays go back to state 1 with no prize.
            Assert.Equal(Tuple.Create(1, 0m), BetState(ticket));
            Assert.Equal(Tuple.Create(1, 0m), PlayState(winner.Id));
            Assert.Equal(Tuple.Create(1, 0m), PlayState(loser.Id));

            // Graded again, it comes out the same.
            Scrutinize(day);
            // Grading again gives the same 600 as the first run.
            Assert.Equal(Tuple.Create(2, 600m), BetState(ticket));
        }
    }
}
