/*
 * Exercises the bet limit profile pages over HTTP through a logged-in Site, and checks the results
 * both in the responses and directly in the database. Each test makes its own lottery and a
 * uniquely named profile through LotteryCommissionTests.NewProfile, then fills the profile through
 * the Edit form that Detail builds. OnLine reads stored limits back. For the associations test,
 * the profile is written straight into the sportbook and storing center tables before the
 * Associations page and the grid are read.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.LotteryData;

namespace Gambling.Tests
{
    /// <summary>
    /// Bet limit profiles (LimitBetTypeController): the most a play may take on line and off line,
    /// per bet type and lotteries, and who the profile is assigned to.
    /// </summary>
    public class LotteryLimitBetTypeTests
    {
        private readonly Site site = Site.LogOn();

        /// <summary>
        /// Builds the Edit form for a single detail row at index 0: the Quiniela bet type on one
        /// lottery, the given on-line maximum and a fixed off-line maximum of 250. The on-line
        /// value is a string so a test can post -5 as well as 500.
        /// </summary>
        private static Dictionary<string, string> Detail(int lottery, string onLine)
        {
            return new Dictionary<string, string>
            {
                { "Details[0].BetTypeId", Quiniela.ToString() }, { "Details[0].Lottos", lottery.ToString() },
                { "Details[0].MaxValueOnLine", onLine }, { "Details[0].MaxValueOffLine", "250" }
            };
        }

        /// <summary>
        /// Reads back the stored on-line maximum of the detail row for bet type 1 on this profile.
        /// The lottery is passed as a string, the same form it is posted in under Lottos.
        /// </summary>
        private static decimal OnLine(int profile, int lottery)
        {
            return Convert.ToDecimal(Scalar("SELECT MaxValueOnLine FROM LotLimitBetTypeProfileDetails WHERE LimitBetTypeProfileId = @p0 AND BetTypeId = 1 AND Lottos = @p1", profile, lottery.ToString()));
        }

        [Fact]
        public void AProfileIsCreatedItsLimitsSetAndDeleted()
        {
            int lottery = NewLottery(site);
            Assert.Contains("/Lottery/LimitBetType/JsonSearch", site.Get("/Lottery/LimitBetType").Body);
            int profile = LotteryCommissionTests.NewProfile(site, "LimitBetType", Site.Unique("Lim"));

            Assert.Contains("Details[0].MaxValueOnLine", site.Get("/Lottery/LimitBetType/Edit/" + profile).Body);
            // A successful save answers with a 302 redirect, and the row then holds 500.
            Assert.Equal(302, site.Post("/Lottery/LimitBetType/Edit/" + profile, Detail(lottery, "500")).Status);
            Assert.Equal(500m, OnLine(profile, lottery));

            Assert.Equal("True", site.Post("/Lottery/LimitBetType/JsonDelete", new Dictionary<string, string> { { "id", profile.ToString() } }).Body);
            // The delete answers with the literal body True, and the profile id must then be gone
            // from the JSON grid rows.
            Assert.DoesNotContain(profile.ToString(), RowIds(site.Ajax("/Lottery/LimitBetType/JsonSearch", Grid("Profile", "asc"))));
        }

        [Fact]
        public void LimitsCannotBeNegativeAndProfileNamesAreUnique()
        {
            int lottery = NewLottery(site);
            string name = Site.Unique("Lim");
            int profile = LotteryCommissionTests.NewProfile(site, "LimitBetType", name);

            Site.Response negative = site.Post("/Lottery/LimitBetType/Edit/" + profile, Detail(lottery, "-5"));
            Site.Response duplicate = site.Post("/Lottery/LimitBetType/Create", new Dictionary<string, string> { { "Profile", name } });

            Assert.Contains("El monto máximo no puede ser negativo.", negative.Body);
            // A result of 0 shows that the posted -5 was not stored for the lottery.
            Assert.Equal(0m, OnLine(profile, lottery));
            Assert.Contains("Ya existe un perfil con este nombre.", duplicate.Body);
        }

        [Fact]
        public void TheAssociationsPageListsWhoTheProfileIsAssignedTo()
        {
            string name = Site.Unique("Lim");
            int profile = LotteryCommissionTests.NewProfile(site, "LimitBetType", name);
            Seller seller = NewSeller();
            // Assigns the profile in the database to the seller's sportbook and to its storing
            // center, so the profile has two assignments for the page and the grid to report.
            Scalar("UPDATE BanSportBooks SET LimitsProfile = @p0 WHERE Id = @p1", profile, seller.SportBookId);
            Scalar("UPDATE BanStoringCenters SET LimitsProfile = @p0 WHERE Id = @p1", profile, seller.StoringCenterId);
            var search = Grid("Profile", "asc");
            search["SearchText"] = name;

            string page = site.Get("/Lottery/LimitBetType/Associations/" + profile).Body;
            string grid = site.Ajax("/Lottery/LimitBetType/JsonSearch", search).Body;

            Assert.Contains("Asignaciones del perfil " + name, page);
            Assert.Contains("<li>" + seller.SportBookName + "</li>", page);
            // The grid row for this profile, narrowed by SearchText, carries the assignment count
            // 2 as a quoted field between commas.
            Assert.Contains(",\"2\",", grid);
        }
    }
}
