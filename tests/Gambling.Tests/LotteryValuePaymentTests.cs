/*
 * Drives the lottery value payment pages over HTTP with a logged-on Site. It checks the stored
 * prize for the Quiniela bet type directly in LotValuePaymentProfileDetails. Detail builds the
 * posted edit form for one lottery row, and First reads the saved first prize back, so each test
 * compares what the page accepted with what the database holds. Each test creates its own lottery
 * and profile.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Value payment profiles (ValuePaymentController): the prizes paid per bet type and lottery.
    /// </summary>
    public class LotteryValuePaymentTests
    {
        private readonly Site site = Site.LogOn();

        private static Dictionary<string, string> Detail(int lottery, string first)
        {
            // The indexed keys bind to the first element of a Details collection, so one lottery
            // row for this bet type is posted.
            var form = new Dictionary<string, string> { { "Details[0].BetTypeId", Quiniela.ToString() }, { "Details[0].LotteryId", lottery.ToString() } };
            // Every other amount is fixed at 5 so only TWinAmountFirst changes between tests,
            // which lets the negative case isolate that field.
            foreach (string field in new[] { "TWinAmount", "TWinAmountSecond", "TWinAmountThird", "TWinAlterAmount", "TWinDirectBets", "TWinCombinedBets" })
            {
                form["Details[0]." + field] = "5";
            }
            form["Details[0].TWinAmountFirst"] = first;
            return form;
        }

        private static decimal First(int profile, int lottery)
        {
            // Reads straight from the table, so the check does not depend on how the edit page
            // renders the value.
            return Convert.ToDecimal(Scalar("SELECT TWinAmountFirst FROM LotValuePaymentProfileDetails WHERE ValuePaymentProfileId = @p0 AND BetTypeId = 1 AND LottoId = @p1", profile, lottery));
        }

        [Fact]
        public void AProfileStartsFromThePlayTypesPrizesAndIsEditedAndDeleted()
        {
            int lottery = NewLottery(site);
            Assert.Contains("/Lottery/ValuePayment/JsonSearch", site.Get("/Lottery/ValuePayment").Body);
            int profile = LotteryCommissionTests.NewProfile(site, "ValuePayment", Site.Unique("Vp"));

            // Quiniela pays 60 for the first prize unless the profile says otherwise.
            Assert.Equal(60m, First(profile, lottery));
            Assert.Contains("Details[0].TWinAmountFirst", site.Get("/Lottery/ValuePayment/LotteryEdit/" + profile).Body);
            // 302 is the redirect on a successful save; the rejected edit in the next test answers
            // with a page body carrying the validation message instead.
            Assert.Equal(302, site.Post("/Lottery/ValuePayment/LotteryEdit/" + profile, Detail(lottery, "72")).Status);
            Assert.Equal(72m, First(profile, lottery));

            Assert.Equal("True", site.Post("/Lottery/ValuePayment/JsonDelete", new Dictionary<string, string> { { "id", profile.ToString() } }).Body);
            Assert.DoesNotContain(profile.ToString(), RowIds(site.Ajax("/Lottery/ValuePayment/JsonSearch", Grid("Profile", "asc"))));
        }

        [Fact]
        public void PrizesCannotBeNegativeAndProfileNamesAreUnique()
        {
            int lottery = NewLottery(site);
            string name = Site.Unique("Vp");
            int profile = LotteryCommissionTests.NewProfile(site, "ValuePayment", name);

            Site.Response negative = site.Post("/Lottery/ValuePayment/LotteryEdit/" + profile, Detail(lottery, "-1"));
            Site.Response duplicate = site.Post("/Lottery/ValuePayment/Create", new Dictionary<string, string> { { "Profile", name } });

            Assert.Contains("Los montos no pueden ser negativos.", negative.Body);
            // The prize is still the play type's default of 60, so the rejected edit wrote
            // nothing.
            Assert.Equal(60m, First(profile, lottery));
            Assert.Contains("Ya existe un perfil con este nombre.", duplicate.Body);
        }
    }
}
