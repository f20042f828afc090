/*
 * Covers the totals point purchase pages the same way as the game-line tests. NewLine gives each
 * test a new sport and two leagues, rules are posted through Create or Edit, and they are read
 * back from the JSON grid searched by league name. The copy test runs the same copy twice to show
 * that a rule already in the target league is skipped and counted.
 */
using Xunit;
using static Gambling.Tests.SportsFixture;

namespace Gambling.Tests
{
    /// <summary>
    /// Bought points for totals (BoughtPointTotalController): total ranges of a league and the points
    /// and prices bought on them.
    /// </summary>
    public class SportsBoughtPointTotalTests
    {
        /// <summary>
        /// Gets the first 50 rows, sorted by UnderTop ascending and filtered by league name. Cells
        /// are league, UnderTop, UpperTop, points, Male and Female.
        /// </summary>
        private static string Grid(Site site, string division)
        {
            return site.Ajax("/Sports/BoughtPointTotal/JsonSearch", Form("page", 1, "rows", 50, "sidx", "UnderTop", "sord", "asc", "SearchText", division)).Body;
        }

        /// <summary>
        /// Fails the test at once unless Create answers 200, so callers need no response. Male is
        /// fixed at -120 and Female at 100.
        /// </summary>
        private static void Add(Site site, SportsLine line, int division, int under, int upper, double points)
        {
            Site.Response created = site.Post("/Sports/BoughtPointTotal/Create", Form("SportCode", line.Sport, "DivisionCode", division,
                "UnderTop", under, "UpperTop", upper, "BoughtPoints", points, "Male", -120, "Female", 100));
            Assert.Equal(200, created.Status);
        }

        [Fact]
        public void CreatedRuleAppearsInTheGrid()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            Add(site, line, line.Division, 100, 200, 0.5);

            Assert.Contains("\"cell\":[\"" + line.DivisionName + "\",\"100\",\"200\",\"0.5\",\"-120\",\"100\"]", Grid(site, line.DivisionName));
            // The Create page lists existing rules, so the new one shows as a row beginning with
            // its league and both ends.
            Assert.Contains("<tr><td>" + line.DivisionName + "</td><td>100</td><td>200</td>", site.Get("/Sports/BoughtPointTotal/Create").Body);
        }

        [Fact]
        public void EditedRuleShowsItsNewValues()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            Add(site, line, line.Division, 100, 200, 0.5);
            // The new league holds only this rule, so the first id found belongs to it.
            string id = Find(Grid(site, line.DivisionName), "\"id\":(\\d+)");

            Site.Response form = site.Get("/Sports/BoughtPointTotal/Edit/" + id);
            // Status is read from the hidden field of the edit form and posted back. The league
            // stays the same while the ends, points and prices all change.
            Site.Response edited = site.Post("/Sports/BoughtPointTotal/Edit/" + id, Form("Status", Find(form.Body, "name=\"Status\" type=\"hidden\" value=\"(\\d+)\""),
                "SportCode", line.Sport, "DivisionCode", line.Division, "UnderTop", 110, "UpperTop", 210, "BoughtPoints", 1.5, "Male", -130, "Female", 110));

            Assert.Equal("/Sports/BoughtPointTotal", edited.Location);
            Assert.Contains("\"cell\":[\"" + line.DivisionName + "\",\"110\",\"210\",\"1.5\",\"-130\",\"110\"]", Grid(site, line.DivisionName));
        }

        [Fact]
        public void DeletedRuleLeavesTheGrid()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            Add(site, line, line.Division, 100, 200, 0.5);
            string id = Find(Grid(site, line.DivisionName), "\"id\":(\\d+)");

            Assert.Equal("True", site.Ajax("/Sports/BoughtPointTotal/Delete", Form("id", id)).Body);
            Assert.Contains("\"records\":0", Grid(site, line.DivisionName));
        }

        [Fact]
        public void CopyAddsTheRulesOnceAndThenSkipsThem()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            Add(site, line, line.Division, 100, 200, 0.5);

            string first = site.Ajax("/Sports/BoughtPointTotal/CopyBoughtPointsToDivision", Form("divisionFrom", line.Division, "divisionTo", line.OtherDivision)).Body;
            // The second run finds the 100-200 rule already in the target league. It reports one
            // skipped purchase instead of the plain success message.
            string again = site.Ajax("/Sports/BoughtPointTotal/CopyBoughtPointsToDivision", Form("divisionFrom", line.Division, "divisionTo", line.OtherDivision)).Body;

            Assert.Equal("{\"Message\":\"Copiado exitoso!\"}", first);
            Assert.Equal("{\"Message\":\"Copiado exitoso. 1 compras de puntos fueron ignoradas debido a que ya existian en la liga.\"}", again);
            // The copied rule keeps its range and its 0.5 points in the target league.
            Assert.Contains("\"cell\":[\"" + line.OtherDivisionName + "\",\"100\",\"200\",\"0.5\"", Grid(site, line.OtherDivisionName));
        }
    }
}
