/*
 * Runs the game line pages and result grading through a logged-in site, each test starting from a
 * fresh game made by SportsSetup.NewGame. For grading, tickets are written to the database on a
 * new terminal. SaveResult turns a flat list of visitor and local scores into the indexed
 * GameDetails form the results action binds. The tests then read the stored statuses and pay
 * amounts back with SQL. Edits and lookups are checked as raw HTML or JSON text, with the game,
 * team and division ids substituted in.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Game lines (GameController): today's games, create, edit, inline price edit, published lines,
    /// authorization, the line-building lookups, and results with the grading of the tickets
    /// (GameBetResolver through SaveResult).
    /// </summary>
    public class SportsGameTests
    {
        /// <summary>Posts the game status and the scores (visitor, local) of periods 1, 2... The full
        /// game of a two-period sport runs to the extra period 3.</summary>
        private static string SaveResult(Site site, int game, int status, params int?[] scores)
        {
            // Code is the game id, and GameStatus is the status the game takes with these scores.
            var form = SportsSetup.Form("Code", game.ToString(), "GameStatus", status.ToString());
            // Scores come in visitor-then-local pairs, one pair per period; integer division drops
            // an odd last score, so five scores make two periods.
            for (int i = 0; i < scores.Length / 2; i++)
            {
                // Periods are numbered from 1, while the form index runs from 0.
                form["GameDetails[" + i + "].Period"] = (i + 1).ToString();
                form["GameDetails[" + i + "].GameDetailType"] = "1";
                // A null score becomes an empty field, since ToString on a null int? gives an
                // empty string.
                form["GameDetails[" + i + "].ScoreForeignTeam"] = scores[2 * i].ToString();
                form["GameDetails[" + i + "].ScoreLocalTeam"] = scores[2 * i + 1].ToString();
            }
            // The body is the action's answer, "true" when the result was saved.
            return site.Post("/Sports/Game/SaveResult", form).Body;
        }

        [Fact]
        public void CreatedGameIsListedForTodayWithItsLines()
        {
            Site site = Site.LogOn();
            var g = SportsSetup.NewGame(site);
            string grid = SportsSetup.Search(site, "/Sports/Game/JsonSearch", "", "Id", "desc");
            // The grid row starts with the visitor code in brackets.
            Assert.Contains("\"id\":" + g.Game + ",\"cell\":[\"[" + g.VisitorCode + "]", grid);
            Assert.Contains("\"23:55:00\"", grid);
            // ReduxList also includes the new game among the five newest by id.
            Assert.Contains("{\"id\":" + g.Game + ",", site.Ajax("/Sports/Game/ReduxList", SportsSetup.Form("_search", "false",
                "page", "1", "rows", "5", "sidx", "Id", "sord", "desc")).Body);

            string edit = site.Get("/Sports/Game/Edit/" + g.Game).Body;
            Assert.Contains("value=\"-120\"", edit);
            Assert.Contains("value=\"8.5\"", edit);
            Assert.Contains("value=\"-1.5\"", edit);
            Assert.Contains("-120", site.Get("/Sports/Game/ShowBetLine?GameId=" + g.Game).Body);
        }

        [Fact]
        public void EditedGameTakesTheNewTimeAndPrices()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            var g = SportsSetup.NewGame(site);
            // 12:30 PM on the 1st of next month: a later month still lists the game from today on.
            var form = SportsSetup.Form("Id", g.Game.ToString(), "StartDate", DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(1).ToString("MM/dd/yyyy"), "Hours", "12", "Minutes", "30",
                "Meridian", "PM", "PublicationStatus", "0");
            // Index 0 posts the winner line and index 1 the totals line, each with new prices.
            SportsSetup.Line(form, 0, r.Winner, "Visitor", "-135", "Local", "125");
            SportsSetup.Line(form, 1, r.Total, "Score", "9.5", "PriceOver", "-115", "PriceUnder", "-105");
            Site.Response response = site.Post("/Sports/Game/Edit/" + g.Game, form);
            Assert.Equal(302, response.Status);

            string edit = site.Get("/Sports/Game/Edit/" + g.Game).Body;
            Assert.Contains("value=\"-135\"", edit);
            Assert.Contains("value=\"9.5\"", edit);
            // The minute dropdown comes back with 30 selected, so the posted time was stored.
            Assert.Contains("<option value=\"30\" selected=\"selected\">", edit);
            string grid = SportsSetup.Search(site, "/Sports/Game/JsonSearch", "", "Id", "desc");
            Assert.Contains("Privado", grid);
            // The [^}]* part keeps the match inside this game's row while it looks for the new
            // 12:30 time.
            Assert.Matches("\"id\":" + g.Game + ",\"cell\":[^}]*\"12:30:00\"", grid);
            // The sport and division are the new game's own, so 1 means this game is still counted
            // for today after the change.
            Assert.Equal("1", site.Ajax("/Sports/Game/GetTodayFilteredGamesCount?sportId=" + g.Sport + "&divisionId=" + g.Division).Body);
        }

        [Fact]
        public void InlineEditChangesOneAvailableBet()
        {
            Site site = Site.LogOn();
            var g = SportsSetup.NewGame(site);
            // The id of the winner line in the work table of available bets is read straight from
            // the database.
            int bet = (int)LotteryData.Scalar("SELECT Id FROM dbo.BanGameAvailableBetsWork WHERE GameId = @p0 AND BetTypeId = @p1",
                g.Game, SportsSetup.References().Winner);
            Site.Response response = site.Post("/Sports/Game/EditAvailableBet", SportsSetup.Form("Id", bet.ToString(), "PriceVisitor", "-150",
                "PriceLocal", "140", "UpdatedValue", "-150"));
            // The action echoes UpdatedValue, and the stored price is then checked in the table
            // itself.
            Assert.Equal("-150", response.Body);
            Assert.Equal(-150, Convert.ToInt32(LotteryData.Scalar("SELECT PriceVisitor FROM dbo.BanGameAvailableBetsWork WHERE Id = @p0", bet)));
        }

        [Fact]
        public void StartedGameCannotBeEdited()
        {
            Site site = Site.LogOn();
            // The game started a day ago, so the edit page refuses it.
            var g = SportsSetup.NewGame(site, DateTime.Now.AddDays(-1));
            Assert.Contains("El juego ya comenzó", site.Get("/Sports/Game/Edit/" + g.Game).Body);
        }

        [Fact]
        public void PublishedLinesAndAuthorization()
        {
            Site site = Site.LogOn();
            var g = SportsSetup.NewGame(site);
            var filter = "?sportId=" + g.Sport + "&divisionId=" + g.Division;
            Assert.Equal(200, site.Get("/Sports/Game/AvailableGames").Status);
            // The bet lines, a page of games, the count and a team search all find the game, by
            // its sport and division or by the visitor code.
            Assert.Contains("[" + g.VisitorCode + "]", site.Get("/Sports/Game/FilterBetLines" + filter + "&date=" + DateTime.Now.ToString("MM/dd/yyyy")).Body);
            Assert.Contains("[" + g.LocalCode + "]", site.Get("/Sports/Game/PaginateGames" + filter + "&pageIndex=0").Body);
            Assert.Equal("1", site.Ajax("/Sports/Game/GetTodayFilteredGamesCount" + filter).Body);
            Assert.Contains("\"id\":" + g.Game, site.Ajax("/Sports/Game/SearchGameByTeams?q=" + g.VisitorCode).Body);

            // After the division's games are authorized for today, the published table is expected
            // to hold 3 rows for this game.
            Assert.Contains("Autorizaci", site.Ajax("/Sports/Game/AuthorizeGames?divisionId=" + g.Division + "&date=" +
                DateTime.Now.ToString("MM/dd/yyyy") + "&mode=GameBets").Body);
            Assert.Equal(3, Convert.ToInt32(LotteryData.Scalar("SELECT COUNT(*) FROM dbo.BanGameAvailableBets WHERE GameId = @p0", g.Game)));
        }

        [Fact]
        public void LineBuildingLookups()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            var g = SportsSetup.NewGame(site);
            Assert.Contains("\"Code\":" + g.Division, site.Ajax("/Sports/Game/GetDivisionsBySport?SportCode=" + g.Sport).Body);
            Assert.Contains("\"localTeamCode\":" + g.LocalCode, site.Ajax("/Sports/Game/GetTeamsByDivision?DivisionCode=" + g.Division).Body);
            Assert.Contains("\"BetDefaultCode\":" + r.Winner, site.Ajax("/Sports/Game/BetTypesBySport?SportCode=" + g.Sport).Body);
            // Three template rows are rendered, so index 2 is present.
            Assert.Contains("betTemplateViewModels[2].BetTypeId", site.Get("/Sports/Game/ShowAvailableBetsFields?SportId=" + g.Sport).Body);
            // The default field carries the winner bet type id as a hidden value.
            Assert.Contains("name=\"betTemplateViewModels[0].BetTypeId\" type=\"hidden\" value=\"" + r.Winner + "\"",
                site.Get("/Sports/Game/ShowDefaultAvailableBetField?SportId=" + g.Sport + "&DivisionId=" + g.Division).Body);
            // The totals line starts from the division's default picking.
            Assert.Contains("name=\"betTemplateViewModels[1].PriceOver\" size=\"4\" type=\"text\" value=\"-110\"",
                site.Get("/Sports/Game/ShowDefaultAvailableBetFieldForTotals?SportId=" + g.Sport + "&DivisionId=" + g.Division).Body);
            // There are no handicap template values for this division, so both answers are empty.
            Assert.Equal("[]", site.Ajax("/Sports/Game/CalculateLineValues?divisionId=" + g.Division + "&Type=Handicaps&BetTypeId=" + r.Winner).Body);
            Assert.Equal("{}", site.Ajax("/Sports/Game/GetTemplatePeriods?divisionId=" + g.Division + "&Type=Handicaps&BetTypeId=" + r.Winner).Body);
            // The division's scores run from 1 to 30, both included.
            Assert.Equal("true", site.Ajax("/Sports/Game/TotalIsValid?divisionId=" + g.Division + "&TotalPoints=30").Body);
            // 31 is one past the top of that range.
            Assert.Equal("false", site.Ajax("/Sports/Game/TotalIsValid?divisionId=" + g.Division + "&TotalPoints=31").Body);
            // Today's date is valid; yesterday's is not.
            Assert.Equal("true", site.Ajax("/Sports/Game/DateIsValid?FauxDateInput=" + DateTime.Now.ToString("MM/dd/yyyy")).Body);
            Assert.Equal("false", site.Ajax("/Sports/Game/DateIsValid?FauxDateInput=" + DateTime.Now.AddDays(-1).ToString("MM/dd/yyyy")).Body);
        }

        [Fact]
        public void ResultsGradeWinnerLoserAndSpread()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            var g = SportsSetup.NewGame(site);
            string name;
            int terminal = SportsSetup.NewTerminal(out name);
            int onVisitor = SportsSetup.NewTicket(terminal, g.Game, r.Winner, g.VisitorCode, 0.0);
            int onLocal = SportsSetup.NewTicket(terminal, g.Game, r.Winner, g.LocalCode, 0.0);
            // The visitor wins by 2: giving 1.5 still wins, giving 2.5 loses.
            int parlay = SportsSetup.NewTicket(terminal, g.Game, r.Winner, g.VisitorCode, 0.0, r.Spread, g.VisitorCode, -1.5);
            // This ticket has the same details as the parlay; the update below turns it into a
            // teaser with TeaserPick 2.
            int teaser = SportsSetup.NewTicket(terminal, g.Game, r.Winner, g.VisitorCode, 0.0, r.Spread, g.VisitorCode, -1.5);
            LotteryData.Scalar("UPDATE dbo.BanGamesBets SET IsTeaser = 1, TeaserPick = 2 WHERE Id = @p0", teaser);
            // A spread giving 2.5 on the visitor, which a two-point win does not cover.
            int spreadLost = SportsSetup.NewTicket(terminal, g.Game, r.Spread, g.VisitorCode, -2.5);
            // An over of 8.5 on the totals type; the scores below add to 8, so it loses.
            int over = SportsSetup.NewTicket(terminal, g.Game, r.Total, g.VisitorCode, 8.5);

            Assert.Contains("Resultados", site.Get("/Sports/Game/Results?Id=" + g.Game).Body);
            // Status 4 with periods 3-1, 2-2 and 0-0 gives the visitor 5 and the local 3, a
            // two-point win; period 3 is the extra period of the full game.
            Assert.Equal("true", SaveResult(site, g.Game, 4, 3, 1, 2, 2, 0, 0));

            // The visitor winner detail is expected at 2 and the local one at 3. Both of the
            // parlay's details win, while the -2.5 spread and the over lose.
            Assert.Equal(new[] { 2 }, SportsSetup.DetailStatuses(onVisitor));
            Assert.Equal(new[] { 3 }, SportsSetup.DetailStatuses(onLocal));
            Assert.Equal(new[] { 2, 2 }, SportsSetup.DetailStatuses(parlay));
            Assert.Equal(new[] { 3 }, SportsSetup.DetailStatuses(spreadLost));
            Assert.Equal(new[] { 3 }, SportsSetup.DetailStatuses(over));
            // The ticket follows its details: won pays the amount times (factor + 1) per detail.
            Assert.Equal(2, Convert.ToInt32(LotteryData.Scalar("SELECT Status FROM dbo.BanGamesBets WHERE Id = @p0", onVisitor)));
            Assert.Equal(3, Convert.ToInt32(LotteryData.Scalar("SELECT Status FROM dbo.BanGamesBets WHERE Id = @p0", onLocal)));
            // The parlay has two won details, and its pay is expected to be 40.
            Assert.Equal(40m, Convert.ToDecimal(LotteryData.Scalar("SELECT PayAmmount FROM dbo.BanGamesBets WHERE Id = @p0", parlay)));
            // A teaser of one group of two won details adds the amount times the factor per detail.
            Assert.Equal(40m, Convert.ToDecimal(LotteryData.Scalar("SELECT PayAmmount FROM dbo.BanGamesBets WHERE Id = @p0", teaser)));

            // The stored scores show again on the results page.
            Assert.Contains("name=\"GameDetails[0].ScoreForeignTeam\" size=\"3\" type=\"text\" value=\"3\"", site.Get("/Sports/Game/Results?Id=" + g.Game).Body);
        }

        [Fact]
        public void ResultsGradeTiesAndMissingScores()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            var g = SportsSetup.NewGame(site);
            string name;
            int terminal = SportsSetup.NewTerminal(out name);
            int winner = SportsSetup.NewTicket(terminal, g.Game, r.Winner, g.VisitorCode, 0.0);
            // Entity 99999 is not one of the game's teams.
            int unknownTeam = SportsSetup.NewTicket(terminal, g.Game, r.Winner, 99999, 0.0);
            // Creates a bet type with operator 5 and only the individual price flag through the
            // fixture.
            int atMost = SportsFixture.NewBetType(site, SportsFixture.Game, false, false, out name, "UseIndividualPrice", "CalcOperator", 5);
            int atMostTicket = SportsSetup.NewTicket(terminal, g.Game, atMost, g.VisitorCode, 0.0);

            // Only the first period is in while the game is open: the winner stays pending.
            Assert.Equal("true", SaveResult(site, g.Game, 3, 1, 0));
            // Both the detail and the ticket keep status 1 while the game stays open.
            Assert.Equal(new[] { 1 }, SportsSetup.DetailStatuses(winner));
            Assert.Equal(1, Convert.ToInt32(LotteryData.Scalar("SELECT Status FROM dbo.BanGamesBets WHERE Id = @p0", winner)));
            // An entity that is not in the game is void (null).
            Assert.Equal(new[] { 5 }, SportsSetup.DetailStatuses(unknownTeam));

            // A tie on the winner bet is null; the ticket then counts as drawn (status 4 of GameStatuses).
            Assert.Equal("true", SaveResult(site, g.Game, 4, 1, 0, 1, 2, 0, 0));
            // After the tie, the visitor winner detail becomes 5.
            Assert.Equal(new[] { 5 }, SportsSetup.DetailStatuses(winner));
            // Less or equal (operator 5) wins on a tie, as greater or equal does.
            Assert.Equal(new[] { 2 }, SportsSetup.DetailStatuses(atMostTicket));
        }
    }
}
