/*
 * Drives the per-period point total pages. A test makes its own sport and leagues, posts a total
 * for a base line with random base points, and finds it again in the JSON grid. The duplicate rule
 * spans leagues and the grid is not filtered, so the random points keep runs apart. Rows are
 * picked out by a pattern that ties an id to this test's league name. The tests also pin what
 * makes a base line a duplicate and the allowed points range.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Gambling.Tests.SportsFixture;

namespace Gambling.Tests
{
    /// <summary>
    /// Point totals per period (DefinedGamePointController): for a base line (points, price,
    /// direction) the total and prices of a period.
    /// </summary>
    public class SportsDefinedGamePointTests
    {
        /// <summary>
        /// Created once, so every call to NewBasePoints draws from the same sequence.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// The newest rows first.
        /// </summary>
        private static string Grid(Site site)
        {
            // With empty search text the grid holds rows of every league, so callers match their
            // row by league name instead of taking the first id.
            return site.Ajax("/Sports/DefinedGamePoint/JsonSearch", Form("page", 1, "rows", 20, "sidx", "Id", "sord", "desc", "SearchText", "")).Body;
        }

        /// <summary>
        /// Type 1 shows as Over and 2 as Under in the grid. Base price, total and both prices are
        /// fixed, so only base points, period and type vary between posts.
        /// </summary>
        private static Dictionary<string, string> PointForm(SportsLine line, double basePoints, int period, int type)
        {
            return Form("SportId", line.Sport, "DefinedGamePoint.DivisionId", line.Division, "DefinedGamePoint.BetTypePeriodId", period,
                "DefinedGamePoint.BasePoints", basePoints, "DefinedGamePoint.BasePrice", -110, "DefinedGamePoint.Type", type,
                "DefinedGamePoint.PointsTotal", 1.5, "DefinedGamePoint.PriceOver", -115, "DefinedGamePoint.PriceUnder", -105);
        }

        /// <summary>
        /// Base points no other run used, so the duplicate rule (which spans leagues) never trips.
        /// </summary>
        private static double NewBasePoints()
        {
            // Next(1, 1000000) yields 1 to 999999, so the result runs from 0.001 to 999.999. For
            // example, 123456 gives 123.456, which stays inside the range that the 2000 post is
            // checked against.
            return random.Next(1, 1000000) / 1000.0;
        }

        [Fact]
        public void CreatedPointTotalAppearsInTheGridAndTheFormComesBack()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            double points = NewBasePoints();

            // A successful create redirects back to the Create page instead of the list.
            Site.Response created = site.Post("/Sports/DefinedGamePoint/Create", PointForm(line, points, FirstHalf, 1));

            Assert.Equal("/Sports/DefinedGamePoint/Create", created.Location);
            // Row cells are league, base points, base price, direction, period name, total, over
            // price and under price.
            Assert.Contains("\"cell\":[\"" + line.DivisionName + "\",\"" + points + "\",\"-110\",\"Over\",\"1ra Mitad\",\"1.5\",\"-115\",\"-105\"]", Grid(site));
            Assert.Contains("<td>1ra Mitad</td><td>" + points + "</td>", site.Get("/Sports/DefinedGamePoint/Create").Body);
        }

        [Fact]
        public void EditedPointTotalShowsItsNewPeriodAndDirection()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            double points = NewBasePoints();
            site.Post("/Sports/DefinedGamePoint/Create", PointForm(line, points, FirstHalf, 1));
            // The pattern ties the id to a cell that starts with this test's league, since other
            // rows in the unfiltered grid may come first.
            string id = Find(Grid(site), "\"id\":(\\d+),\"cell\":\\[\"" + line.DivisionName + "\"");

            Site.Response form = site.Get("/Sports/DefinedGamePoint/Edit/" + id);
            var edit = PointForm(line, points, SecondHalf, 2);
            // PointForm carries neither Id nor Status. The edit post needs both, and Status is
            // read back from the hidden field of the form.
            edit["DefinedGamePoint.Id"] = id;
            edit["DefinedGamePoint.Status"] = Find(form.Body, "name=\"DefinedGamePoint.Status\" type=\"hidden\" value=\"(\\d+)\"");
            Site.Response edited = site.Post("/Sports/DefinedGamePoint/Edit/" + id, edit);

            // Before the edit, the form preselects the period the total was created with.
            Assert.Contains("<option selected=\"selected\" value=\"" + FirstHalf + "\">1ra Mitad</option>", form.Body);
            Assert.Equal("/Sports/DefinedGamePoint", edited.Location);
            Assert.Contains("{\"id\":" + id + ",\"cell\":[\"" + line.DivisionName + "\",\"" + points + "\",\"-110\",\"Under\",\"2da Mitad\",", Grid(site));
        }

        [Fact]
        public void DeletedPointTotalLeavesTheGrid()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            site.Post("/Sports/DefinedGamePoint/Create", PointForm(line, NewBasePoints(), FirstHalf, 1));
            string id = Find(Grid(site), "\"id\":(\\d+),\"cell\":\\[\"" + line.DivisionName + "\"");

            // Delete takes the key as Id and answers True.
            Assert.Equal("True", site.Ajax("/Sports/DefinedGamePoint/Delete", Form("Id", id)).Body);
            Assert.DoesNotContain("\"id\":" + id + ",", Grid(site));
        }

        [Fact]
        public void SameBaseLineForAPeriodIsRefusedEvenInAnotherLeagueAndPointsStayUnderAThousand()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            double points = NewBasePoints();
            site.Post("/Sports/DefinedGamePoint/Create", PointForm(line, points, FirstHalf, 1));
            var otherLeague = PointForm(line, points, FirstHalf, 1);
            // Same points, period and direction, only in the other league. The dictionary holds
            // strings, hence ToString.
            otherLeague["DefinedGamePoint.DivisionId"] = line.OtherDivision.ToString();

            Site.Response repeated = site.Post("/Sports/DefinedGamePoint/Create", otherLeague);
            // Changing only the direction is accepted with a redirect. So direction is part of
            // what makes a base line a duplicate, and the league is not.
            Site.Response otherDirection = site.Post("/Sports/DefinedGamePoint/Create", PointForm(line, points, FirstHalf, 2));
            // Base points of 2000 lie beyond the 0 to 1000 range given in the error message.
            Site.Response tooMany = site.Post("/Sports/DefinedGamePoint/Create", PointForm(line, 2000, FirstHalf, 1));

            // A refused create renders the form again with status 200 and the error text.
            Assert.Equal(200, repeated.Status);
            Assert.Contains("Este total por periodo ya existe", repeated.Body);
            Assert.Equal("/Sports/DefinedGamePoint/Create", otherDirection.Location);
            Assert.Contains("El valor debe estar entre 0 y 1000", tooMany.Body);
        }

        [Fact]
        public void SearchFindsPointTotalsByPeriodName()
        {
            Site site = Site.LogOn();
            SportsLine line = NewLine(site);
            site.Post("/Sports/DefinedGamePoint/Create", PointForm(line, NewBasePoints(), SecondHalf, 3));

            // The search matches period names. This row's period is the second half, so a search
            // by that name finds it and a search for quarters does not.
            string found = site.Ajax("/Sports/DefinedGamePoint/JsonSearch", Form("page", 1, "rows", 5, "sidx", "Id", "sord", "desc", "SearchText", "2da Mitad")).Body;
            string none = site.Ajax("/Sports/DefinedGamePoint/JsonSearch", Form("page", 1, "rows", 5, "sidx", "Id", "sord", "desc", "SearchText", "Cuarto")).Body;

            Assert.Contains("\"cell\":[\"" + line.DivisionName + "\",", found);
            Assert.DoesNotContain("1ra Mitad", found);
            Assert.DoesNotContain(line.DivisionName, none);
        }
    }
}
