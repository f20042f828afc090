/*
 * Tests the restricted number pages over HTTP. A restriction applies to the Quiniela bet type on
 * chosen lotteries over a date range, and either blocks the number or caps it at a maximum amount,
 * with optional associations. Form builds the posted fields under a prefix that differs between
 * create and edit. Tests find the new row as the highest id for their lottery in
 * LotRestrictedNumbers. The grid is checked for what it lists today, and the validation test posts
 * one form that breaks four rules at once.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Restricted numbers (RestrictedNumberController): a number blocked or capped on some lotteries
    /// for a date range, for everyone or for the storing centers, sportbooks and terminals chosen.
    /// </summary>
    public class LotteryRestrictedNumberTests
    {
        private readonly Site site = Site.LogOn();

        /// <summary>
        /// prefix is RestrictedNumberToCreate or RestrictedNumberToEdit, matching the model the
        /// action binds. lotteries goes in the unprefixed numbers field as an id and a name
        /// separated by a comma. associations carries the storing center, sportbook and terminal
        /// ids as one comma-separated string. block posts true or false as ActionToTake.
        /// </summary>
        private static Dictionary<string, string> Form(string prefix, string numbers, DateTime from, DateTime to, bool block, string maximum, string lotteries, string associations, int id = 0)
        {
            return new Dictionary<string, string>
            {
                { prefix + ".Id", id.ToString() },
                { "BetTypeId", Quiniela.ToString() }, { prefix + ".Numbers", numbers }, { prefix + ".Date", from.ToString("yyyy-MM-dd") },
                { prefix + ".FinalDate", to.ToString("yyyy-MM-dd") }, { prefix + ".ActionToTake", block ? "true" : "false" },
                { prefix + ".MaxAmount", maximum }, { "numbers", lotteries }, { "associations", associations }
            };
        }

        [Fact]
        public void ARestrictedNumberIsCreatedEditedAndDeleted()
        {
            int lottery = NewLottery(site);
            Seller seller = NewSeller();
            // Two draws from 10 to 98 are joined, so 45 and 62 give "4562", always four digits.
            string numbers = new Random().Next(10, 99).ToString() + new Random().Next(10, 99);
            string association = seller.StoringCenterId + "," + seller.SportBookId + "," + seller.TerminalId;
            Assert.Contains("/Lottery/RestrictedNumber/GetDynamicRestrictedNumberData", site.Get("/Lottery/RestrictedNumber").Body);
            Assert.Contains("id=\"associations\"", site.Get("/Lottery/RestrictedNumber/Create").Body);

            // Blocks the number from today for three days on the new lottery, for the seller's
            // storing center, sportbook and terminal. A cap of 0 is posted because the restriction
            // blocks.
            Assert.Equal(302, site.Post("/Lottery/RestrictedNumber/Create", Form("RestrictedNumberToCreate", numbers, DateTime.Today, DateTime.Today.AddDays(3),
                true, "0", lottery + ",Lotería", association)).Status);
            // The newest id on this lottery is the row just created; LottoId is compared with the
            // lottery id as a string.
            int restricted = Convert.ToInt32(Scalar("SELECT MAX(Id) FROM LotRestrictedNumbers WHERE LottoId = @p0", lottery.ToString()));
            Site.Response grid = site.Ajax("/Lottery/RestrictedNumber/GetDynamicRestrictedNumberData", Grid());
            Assert.Contains(restricted.ToString(), RowIds(grid));
            Assert.Contains("\\u003e" + numbers + "\"", grid.Body);

            string page = site.Get("/Lottery/RestrictedNumber/Edit/" + restricted).Body;
            // The edit page holds the stored associations in a value followed by a comma, and
            // shows the sportbook by name.
            Assert.Contains("value=\"" + association + ",", page);
            Assert.Contains(seller.SportBookName, page);
            // Edits the row to number 55, for today only, without a block and with a cap of 150
            // and no associations. The reloaded page must show 150.0000 and an empty associations
            // field.
            Assert.Equal(302, site.Post("/Lottery/RestrictedNumber/Edit/" + restricted, Form("RestrictedNumberToEdit", "55", DateTime.Today, DateTime.Today,
                false, "150", lottery + ",Lotería", "", restricted)).Status);
            page = site.Get("/Lottery/RestrictedNumber/Edit/" + restricted).Body;
            Assert.Contains("value=\"55\"", page);
            Assert.Contains("value=\"150.0000\"", page);
            Assert.Contains("id=\"associations\" name=\"associations\" value=\"\"", page);

            Assert.Equal("True", site.Post("/Lottery/RestrictedNumber/Delete", new Dictionary<string, string> { { "id", restricted.ToString() } }).Body);
            Assert.DoesNotContain(restricted.ToString(), RowIds(site.Ajax("/Lottery/RestrictedNumber/GetDynamicRestrictedNumberData", Grid())));
        }

        [Fact]
        public void OnlyRestrictionsInForceTodayAreListed()
        {
            int lottery = NewLottery(site);
            // A range from tomorrow to the day after is not in force yet, so the grid must leave
            // it out.
            Assert.Equal(302, site.Post("/Lottery/RestrictedNumber/Create", Form("RestrictedNumberToCreate", "31", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2),
                true, "0", lottery + ",L", "")).Status);
            int future = Convert.ToInt32(Scalar("SELECT MAX(Id) FROM LotRestrictedNumbers WHERE LottoId = @p0", lottery.ToString()));

            Assert.DoesNotContain(future.ToString(), RowIds(site.Ajax("/Lottery/RestrictedNumber/GetDynamicRestrictedNumberData", Grid())));
        }

        [Fact]
        public void ARestrictionNeedsLotteriesNumbersAnOrderedRangeAndACapWhenNotBlocking()
        {
            int lottery = NewLottery(site);

            // One post that breaks four rules: no lottery, numbers with a letter, an end date
            // before the start date, and no block with a cap of 0.
            string page = site.Post("/Lottery/RestrictedNumber/Create", Form("RestrictedNumberToCreate", "1x", DateTime.Today, DateTime.Today.AddDays(-1),
                false, "0", "", "")).Body;

            Assert.Contains("Debe seleccionar al menos una lotería.", page);
            Assert.Contains("Debe especificar los números, solo dígitos.", page);
            Assert.Contains("La fecha final no puede ser anterior a la inicial.", page);
            Assert.Contains("Debe especificar el monto máximo.", page);
            // None of the broken forms stored a row for the lottery.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LotRestrictedNumbers WHERE LottoId = @p0", lottery.ToString())));
        }
    }
}
