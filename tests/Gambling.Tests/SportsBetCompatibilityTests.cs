/*
 * Tests the bet-compatibility pages on a new sport from SportsSetup: a pair of bet types is saved
 * from one side, checked from both sides, then cleared.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Which bet types of a sport may go together in a ticket (BetCompatibilityController).
    /// </summary>
    public class SportsBetCompatibilityTests
    {
        [Fact]
        public void CompatibilitiesAreSavedAndSeenFromBothSides()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            int sport = SportsSetup.NewSport(site);
            // The sport name is read from the database because the grid row shows it.
            string sportName = (string)LotteryData.Scalar("SELECT Name FROM dbo.BanSports WHERE Id = @p0", sport);

            Assert.Equal(200, site.Get("/Sports/BetCompatibility/Index").Status);
            string grid = site.Ajax("/Sports/BetCompatibility/JsonSearch", SportsSetup.Form("_search", "false",
                "page", "1", "rows", "10", "sidx", "Sport.Id", "sord", "desc")).Body;
            // A grid row id joins the sport and a bet type with a comma.
            Assert.Contains("{\"id\":\"" + sport + "," + r.Spread + "\",\"cell\":[\"" + sportName + "\"", grid);

            string edit = "/Sports/BetCompatibility/EditCompatibility?SportCode=" + sport + "&BetTypeCode=";
            // Before saving, the Spread box on Winner's page is rendered without checked.
            Assert.Contains("value=\"" + r.Spread + "\"  />", site.Get(edit + r.Winner).Body);
            Site.Response response = site.Post("/Sports/BetCompatibility/EditCompatibility", SportsSetup.Form("SportCode", sport,
                "BetTypeCode", r.Winner, "CompatibleBetTypeCodes", r.Spread));
            Assert.Equal(302, response.Status);
            // Saving from Winner's side alone makes each type checked on the other's page.
            Assert.Contains("value=\"" + r.Spread + "\" checked=\"checked\"", site.Get(edit + r.Winner).Body);
            Assert.Contains("value=\"" + r.Winner + "\" checked=\"checked\"", site.Get(edit + r.Spread).Body);

            // Unchecking every box removes the pair.
            Assert.Equal(302, site.Post("/Sports/BetCompatibility/EditCompatibility", SportsSetup.Form("SportCode", sport, "BetTypeCode", r.Spread)).Status);
            Assert.DoesNotContain("checked=\"checked\"", site.Get(edit + r.Winner).Body);
        }
    }
}
