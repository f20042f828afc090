/*
 * Exercises the game-line point purchase pages through HTTP requests. Each test builds its own
 * sport and two leagues with NewLine, posts rules through Create or Edit, and reads them back from
 * the JSON grid searched by league name. The leagues are new in each test, so a search by league
 * name returns only that test's rules. That is what lets the record counts, the first id found and
 * the copy results be asserted exactly.
 */
using Xunit;
using static Gambling.Tests.SportsFixture;

namespace Gambling.Tests
{
    /// <summary>
    /// Bought points for game lines (BoughtPointGameController): spread ranges of a league and the
    /// points and prices bought on them.
    /// </summary>
    public class SportsBoughtPointGameTests
    {
        /// <summary>
        /// Asks for the first 50 rows, sorted by initial spread ascending and searched by league
        /// name. Each cell lists the league, both range ends, the points, then Male and Female.
        /// </summary>
        private static string Grid(Site site, string division)
        {
            return site.Ajax("/Sports/BoughtPointGame/JsonSearch", Form("page", 1, "rows", 50, "sidx", "InitialSpread", "sord", "asc", "SearchText", division)).Body;
        }

        /// <summary>
        /// Returns the response instead of asserting on it, so a refused post can be inspected.
        /// Male defaults to -120 and Female is always 100. Form writes numbers in invariant
        /// culture, so 0.5 is posted as "0.5" on any machine.
        /// </summary>
        private static Site.Response Add(Site site, SportsLine line, int division, int from, int to, double points, int male = -120)
        {
            return site.Post("/Sports/BoughtPointGame/Create", Form("SportCode", line.Sport, "DivisionCode", division,
                "InitialSpread", from, "FinalSpread", to, "BoughtPoints", points, "Male", male, "Female", 100));
        }

        [Fact]
        public void CreatedRuleAppearsInTheGridAndAmongTheLastAdded()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            Site.Response created = Add(site, line, line.Division, 1, 5, 0.5);
            Site.Response next = site.Get("/Sports/BoughtPointGame/Create");

            Assert.Equal(200, created.Status);
            Assert.Contains("\"cell\":[\"" + line.DivisionName + "\",\"1\",\"5\",\"0.5\",\"-120\",\"100\"]", Grid(site, line.DivisionName));
            Assert.Contains("\"totalPages\":1", Grid(site, line.DivisionName));
            // The form opens on the league of the last rule added.
            Assert.Contains("<option selected=\"selected\" value=\"" + line.Division + "\">" + line.DivisionName + "</option>", next.Body);
            // The Create page also lists existing rules as table rows that begin with the league
            // and both range ends.
            Assert.Contains("<tr><td>" + line.DivisionName + "</td><td>1</td><td>5</td>", next.Body);
        }

        [Fact]
        public void EditedRuleShowsItsNewValues()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            Add(site, line, line.Division, 1, 5, 0.5);
            // The league is new and holds only this rule, so the first id Find returns belongs to
            // it.
            string id = Find(Grid(site, line.DivisionName), "\"id\":(\\d+)");

            Site.Response form = site.Get("/Sports/BoughtPointGame/Edit/" + id);
            // Status is copied from the hidden field of the edit form so the post keeps it. The
            // edit also moves the rule to the other league, which is why the grid is then searched
            // by that league's name.
            Site.Response edited = site.Post("/Sports/BoughtPointGame/Edit/" + id, Form("Status", Find(form.Body, "name=\"Status\" type=\"hidden\" value=\"(\\d+)\""),
                "SportCode", line.Sport, "DivisionCode", line.OtherDivision, "InitialSpread", 2, "FinalSpread", 6, "BoughtPoints", 1, "Male", -130, "Female", 110));

            Assert.Contains("name=\"InitialSpread\" type=\"text\" value=\"1\"", form.Body);
            Assert.Equal("/Sports/BoughtPointGame", edited.Location);
            Assert.Contains("\"cell\":[\"" + line.OtherDivisionName + "\",\"2\",\"6\",\"1\",\"-130\",\"110\"]", Grid(site, line.OtherDivisionName));
        }

        [Fact]
        public void DeletedRuleLeavesTheGrid()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            Add(site, line, line.Division, 1, 5, 0.5);
            string id = Find(Grid(site, line.DivisionName), "\"id\":(\\d+)");

            // Delete answers with the literal True, after which the league's grid holds no
            // records.
            Assert.Equal("True", site.Ajax("/Sports/BoughtPointGame/Delete", Form("id", id)).Body);
            Assert.Contains("\"records\":0", Grid(site, line.DivisionName));
        }

        [Fact]
        public void PriceOfTheFavouriteMustBeBetweenMinusThousandAndMinusHundred()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            // A Male price of 50 lies outside the range named in the message. The page comes back
            // with the error and nothing is stored.
            Site.Response refused = Add(site, line, line.Division, 1, 5, 0.5, 50);

            Assert.Contains("El valor debe estar en un rango entre -100 y -1000", refused.Body);
            Assert.Contains("\"records\":0", Grid(site, line.DivisionName));
        }

        [Fact]
        public void CopySkipsRulesWhoseEndsFallInsideATargetRangeWithTheSamePoints()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            Add(site, line, line.Division, 3, 8, 1);
            Add(site, line, line.Division, 20, 30, 1);
            // Target 4-6 holds neither end of 3-8; target 25-40 holds the 30 of 20-30.
            Add(site, line, line.OtherDivision, 4, 6, 1);
            Add(site, line, line.OtherDivision, 25, 40, 1);

            // Of the two source rules one is copied and one is skipped. That gives the count of 1
            // in the message, and it is why 3-8 appears in the other league while 20-30 does not.
            string copy = site.Ajax("/Sports/BoughtPointGame/CopyBoughtPointsToDivision", Form("divisionFrom", line.Division, "divisionTo", line.OtherDivision)).Body;
            // A target league of 0 makes the copy fail with the generic error message instead of a
            // count.
            string nowhere = site.Ajax("/Sports/BoughtPointGame/CopyBoughtPointsToDivision", Form("divisionFrom", line.Division, "divisionTo", 0)).Body;

            Assert.Equal("{\"message\":\"Copiado exitoso. 1 compras de puntos fueron ignoradas debido a que ya existian en la liga.\"}", copy);
            Assert.Contains("\"cell\":[\"" + line.OtherDivisionName + "\",\"3\",\"8\",", Grid(site, line.OtherDivisionName));
            Assert.DoesNotContain("\"20\",\"30\"", Grid(site, line.OtherDivisionName));
            Assert.Equal("{\"message\":\"Error inesperado. Por favor intenta más tarde.\"}", nowhere);
        }
    }
}
