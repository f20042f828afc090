/*
 * Tests the teaser setup pages on lines from SportsFixture's NewLine, each giving a sport with two
 * divisions and a teaser bet type. Each test creates setups through Create and finds them again in
 * the JsonSearch grid searched by division name. Grid rows are checked as cell arrays that end in
 * picks and points. The tests show that a setup is unique per league, bet type and pick count,
 * that copying between leagues skips pick counts already there, and that teaser types are offered
 * per period.
 */
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.SportsFixture;

namespace Gambling.Tests
{
    /// <summary>
    /// Teaser setups (SetupTeaserController): the points a teaser of so many picks moves the line of a
    /// bet type, per league.
    /// </summary>
    public class SportsSetupTeaserTests
    {
        /// <summary>
        /// Sorted by PickItems ascending; searching by a fresh league name keeps each test to its
        /// own setups.
        /// </summary>
        private static string Grid(Site site, string search)
        {
            return site.Ajax("/Sports/SetupTeaser/JsonSearch", Form("page", 1, "rows", 20, "sidx", "PickItems", "sord", "asc", "SearchText", search)).Body;
        }

        /// <summary>
        /// The sport id goes in both SportId and SportCode. The period is always FirstHalf, the
        /// only period where the teaser type is offered.
        /// </summary>
        private static Dictionary<string, string> TeaserForm(SportsLine line, int division, int picks, int points)
        {
            return Form("SportId", line.Sport, "SportCode", line.Sport, "DivisionId", division, "PeriodId", FirstHalf, "BetTypeId", line.Teaser,
                "PickItems", picks, "Points", points);
        }

        [Fact]
        public void CreatedTeaserAppearsInTheGridAndTheFormComesBackOnItsLeague()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            Site.Response created = site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 2, 6));
            // Create redirects back to Create, and the next Create page preselects the last league
            // and bet type used.
            Site.Response next = site.Get("/Sports/SetupTeaser/Create");

            Assert.Equal("/Sports/SetupTeaser/Create", created.Location);
            // The expected cell is the sport, the league, the period "1ra Mitad", a bet type name
            // matching bt\w+, picks "2" and points "6".
            Assert.Matches("\"cell\":\\[\"" + line.SportName + "\",\"" + line.DivisionName + "\",\"1ra Mitad\",\"bt\\w+\",\"2\",\"6\"\\]", Grid(site, line.DivisionName));
            Assert.Contains("<option selected=\"selected\" value=\"" + line.Division + "\">" + line.DivisionName + "</option>", next.Body);
            Assert.Contains("<option selected=\"selected\" value=\"" + line.Teaser + "\">", next.Body);
        }

        [Fact]
        public void EditedTeaserShowsItsNewPicksAndPoints()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 2, 6));
            // The league holds only this setup, so the first id in the grid is the new one.
            string id = Find(Grid(site, line.DivisionName), "\"id\":(\\d+)");

            Site.Response form = site.Get("/Sports/SetupTeaser/Edit/" + id);
            var edit = TeaserForm(line, line.Division, 3, 7);
            edit["Id"] = id;
            // Status is copied from the edit page's hidden field so that the edit keeps it
            // unchanged.
            edit["Status"] = Find(form.Body, "name=\"Status\" type=\"hidden\" value=\"(\\d+)\"");
            Site.Response edited = site.Post("/Sports/SetupTeaser/Edit/" + id, edit);

            // This page was fetched before the edit, so it still shows 2 picks.
            Assert.Contains("name=\"PickItems\" type=\"text\" value=\"2\"", form.Body);
            Assert.Equal("/Sports/SetupTeaser", edited.Location);
            Assert.Contains("\"3\",\"7\"]", Grid(site, line.DivisionName));
        }

        [Fact]
        public void DeletedTeaserLeavesTheGrid()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 2, 6));
            string id = Find(Grid(site, line.DivisionName), "\"id\":(\\d+)");

            Assert.Equal("True", site.Ajax("/Sports/SetupTeaser/Delete", Form("id", id)).Body);
            Assert.Contains("\"records\":0", Grid(site, line.DivisionName));
        }

        [Fact]
        public void SamePicksForABetTypeOfALeagueAreRefused()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 2, 6));

            // Same league, bet type and 2 picks with different points is refused with 200. Another
            // league, or 3 picks, redirects as a success, so points are not part of the key.
            Site.Response repeated = site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 2, 7));
            Site.Response otherLeague = site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.OtherDivision, 2, 7));
            Site.Response otherPicks = site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 3, 7));

            Assert.Equal(200, repeated.Status);
            Assert.Contains("Este Teaser ya existe", repeated.Body);
            Assert.Equal("/Sports/SetupTeaser/Create", otherLeague.Location);
            Assert.Equal("/Sports/SetupTeaser/Create", otherPicks.Location);
        }

        [Fact]
        public void CopyAddsTheMissingTeasersAndCountsTheOnesThere()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 2, 6));
            site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.Division, 3, 7));
            // The other league already has a 3-pick setup, at 9 points.
            site.Post("/Sports/SetupTeaser/Create", TeaserForm(line, line.OtherDivision, 3, 9));

            // The copy adds the 2-pick setup and skips the 3-pick one already in the target, so 1
            // is reported ignored and the target keeps 9, not 7.
            string copy = site.Ajax("/Sports/SetupTeaser/CopySetupTeasersToDivision", Form("divisionFrom", line.Division, "divisionTo", line.OtherDivision)).Body;

            Assert.Equal("{\"message\":\"Copiado exitoso. 1 compras de puntos fueron ignoradas debido a que ya existian en la liga.\"}", copy);
            Assert.Contains("\"2\",\"6\"]", Grid(site, line.OtherDivisionName));
            Assert.Contains("\"3\",\"9\"]", Grid(site, line.OtherDivisionName));
        }

        [Fact]
        public void OnlyTeaserBetTypesOfThePeriodAreOffered()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);

            string firstHalf = site.Ajax("/Sports/SetupTeaser/FilterTypesByPeriodAndSportForTeasers", Form("selected", FirstHalf, "SportId", line.Sport)).Body;
            // For the full-game period the list is empty, so the teaser type is offered only under
            // its own period.
            string game = site.Ajax("/Sports/SetupTeaser/FilterTypesByPeriodAndSportForTeasers", Form("selected", Game, "SportId", line.Sport)).Body;

            Assert.Matches("^\\[\\{\"Name\":\"bt\\w+\",\"Value\":" + line.Teaser + "\\}\\]$", firstHalf);
            Assert.Equal("[]", game);
        }
    }
}
