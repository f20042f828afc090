/*
 * Exercises the lottery commission profile pages: creating a profile, setting per-lottery
 * commissions through LotteryEdit, deleting the profile, and the validation messages. Every change
 * goes through the pages. The stored values are read back straight from
 * ConfCommissionProfileDetails for the Quiniela bet type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Lottery commission profiles (CommissionController): the commissions of user, terminal,
    /// sportbook, storing center and over utility per bet type and lottery.
    /// </summary>
    public class LotteryCommissionTests
    {
        private readonly Site site = Site.LogOn();

        /// <summary>
        /// A new profile made through its pages (Create, then the grid searched by name); its id.
        /// </summary>
        public static int NewProfile(Site site, string controller, string name)
        {
            // A successful Create answers with a redirect (302).
            Assert.Equal(302, site.Post("/Lottery/" + controller + "/Create", new Dictionary<string, string> { { "Profile", name } }).Status);
            var search = Grid("Profile", "asc");
            search["SearchText"] = name;
            // Single throws unless the name search returns exactly one row, so a duplicate or
            // missing profile fails here.
            return int.Parse(RowIds(site.Ajax("/Lottery/" + controller + "/JsonSearch", search)).Single());
        }

        /// <summary>
        /// Builds one indexed row of the edit form for Quiniela on the given lottery. Only the user
        /// and over-utility commissions vary; the terminal, sportbook and storing center
        /// commissions stay 1, 2 and 3.
        /// </summary>
        private static Dictionary<string, string> Detail(int lottery, string user, string overUtility = "4")
        {
            return new Dictionary<string, string>
            {
                { "Details[0].BetTypeId", Quiniela.ToString() }, { "Details[0].LotteryId", lottery.ToString() },
                { "Details[0].UserCommission", user }, { "Details[0].TerminalCommission", "1" }, { "Details[0].SportBookCommission", "2" },
                { "Details[0].StoringCenterCommission", "3" }, { "Details[0].OverUtilityCommission", overUtility }
            };
        }

        private static double UserCommission(int profile, int lottery)
        {
            return Convert.ToDouble(Scalar("SELECT UserCommission FROM ConfCommissionProfileDetails WHERE CommissionProfileId = @p0 AND BetTypeId = 1 AND LottoId = @p1", profile, lottery));
        }

        [Fact]
        public void AProfileIsCreatedItsCommissionsSetAndDeleted()
        {
            int lottery = NewLottery(site);
            string lotteryName = Convert.ToString(Scalar("SELECT Name FROM LotLottos WHERE Id = @p0", lottery));
            Assert.Contains("/Lottery/Commission/JsonSearch", site.Get("/Lottery/Commission").Body);
            int profile = NewProfile(site, "Commission", Site.Unique("Com"));

            Assert.Contains(lotteryName, site.Get("/Lottery/Commission/LotteryEdit/" + profile).Body);
            // Here 0 may mean a zero row or no row at all (see UserCommission).
            Assert.Equal(0d, UserCommission(profile, lottery));
            Assert.Equal(302, site.Post("/Lottery/Commission/LotteryEdit/" + profile, Detail(lottery, "12.5")).Status);
            Assert.Equal(12.5, UserCommission(profile, lottery));

            // JsonDelete answers with the text "True" on success; the id must then be gone from an
            // unfiltered search.
            Assert.Equal("True", site.Post("/Lottery/Commission/JsonDelete", new Dictionary<string, string> { { "id", profile.ToString() } }).Body);
            Assert.DoesNotContain(profile.ToString(), RowIds(site.Ajax("/Lottery/Commission/JsonSearch", Grid("Profile", "asc"))));
        }

        [Fact]
        public void CommissionsGoFromZeroToAHundredAndProfileNamesAreUnique()
        {
            int lottery = NewLottery(site);
            string name = Site.Unique("Com");
            int profile = NewProfile(site, "Commission", name);

            // The user commission of 120 is above the range. The next post keeps a valid user
            // commission of 10 but gives a negative over-utility commission.
            Site.Response tooHigh = site.Post("/Lottery/Commission/LotteryEdit/" + profile, Detail(lottery, "120"));
            Site.Response negative = site.Post("/Lottery/Commission/LotteryEdit/" + profile, Detail(lottery, "10", "-1"));
            Site.Response duplicate = site.Post("/Lottery/Commission/Create", new Dictionary<string, string> { { "Profile", name } });
            Site.Response empty = site.Post("/Lottery/Commission/Create", new Dictionary<string, string> { { "Profile", "" } });

            Assert.Contains("La comisión debe estar entre 0 y 100.", tooHigh.Body);
            Assert.Contains("La comisión debe estar entre 0 y 100.", negative.Body);
            // The rejected form is shown again with its rows, so the bet type name appears in the
            // page.
            Assert.Contains("Quiniela", tooHigh.Body);
            // Neither rejected edit stored anything, not even the valid user commission of the
            // second post.
            Assert.Equal(0d, UserCommission(profile, lottery));
            Assert.Contains("Ya existe un perfil con este nombre.", duplicate.Body);
            Assert.Contains("Debe especificar el nombre del perfil.", empty.Body);
        }
    }
}
