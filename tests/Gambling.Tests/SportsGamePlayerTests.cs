/*
 * Drives the player-matchup pages of a game over HTTP as a logged-on site, then checks the results
 * in page bodies and in the database. Each test builds a fresh matchup with NewMatchup. NewMatchup
 * chains SportsSetup.NewGame, one SportsPlayerTests.NewPlayer call per team of the game, and a
 * Create post, then reads the matchup id back by game. Form supplies the single player-winner line
 * that both the Create and Edit posts send; only the visitor price varies between them. The cancel
 * test writes a ticket straight into the database and grades it through Game/SaveResult, once
 * before and once after cancelling.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Player matchups of a game (GamePlayerController): create, list, edit, cancel, delete, the day's
    /// matchups and the lookups, and the grading of player bets (a cancelled matchup voids them).
    /// </summary>
    public class SportsGamePlayerTests
    {
        /// <summary>
        /// Holds the game setup, the two player ids and the matchup id read back from
        /// dbo.BanGamePlayers.
        /// </summary>
        private class Matchup
        {
            public SportsSetup.GameSetup Game;
            public int Visitor, Local, Id;
        }

        /// <summary>
        /// Player ids are posted as "id," token lists, so visitor 6001 posts "6001,". The local
        /// price stays at 105, so an edit from -115 to -140 shows up only in PriceVisitor.
        /// </summary>
        private static Dictionary<string, string> Form(int visitor, int local, int playerType, string visitorPrice)
        {
            int betType = SportsSetup.References().PlayerWinner;
            return SportsSetup.Form("PlayerTypeId", playerType, "TeamAPlayerIdInput", visitor + ",", "TeamBPlayerIdInput", local + ",",
                "betLineViewModels[0].BetTypeId", betType, "betLineViewModels[0].Visitor", visitorPrice, "betLineViewModels[0].Local", "105", "betLineViewModels[0].IsActive", "true");
        }

        private static Matchup NewMatchup(Site site)
        {
            var m = new Matchup { Game = SportsSetup.NewGame(site) };
            // NewGame stores alias ids, so TeamOf turns each alias into the team id that NewPlayer
            // attaches the player to.
            m.Visitor = SportsPlayerTests.NewPlayer(site, SportsSetup.TeamOf(m.Game.Visitor));
            m.Local = SportsPlayerTests.NewPlayer(site, SportsSetup.TeamOf(m.Game.Local));
            var form = Form(m.Visitor, m.Local, SportsSetup.References().PlayerType, "-115");
            // Only the Create post carries gameId; the Edit posts name the matchup in the path
            // instead.
            form["gameId"] = m.Game.Game.ToString();
            Site.Response response = site.Post("/Sports/GamePlayer/Create", form);
            Assert.Equal(302, response.Status);
            Assert.EndsWith("/Sports/GamePlayer?GameCode=" + m.Game.Game, response.Location);
            // Reading the id by GameId relies on the game being new and holding only this one
            // matchup.
            m.Id = SportsSetup.Id("SELECT Id FROM dbo.BanGamePlayers WHERE GameId = @p0", m.Game.Game);
            return m;
        }

        [Fact]
        public void CreatedMatchupIsListedWithItsLine()
        {
            Site site = Site.LogOn();
            var m = NewMatchup(site);
            Assert.Contains("TeamAPlayerIdInput", site.Get("/Sports/GamePlayer/Create?gameId=" + m.Game.Game).Body);
            // The visitor player's name is what the index, the all-matchups page and the filter
            // are searched for.
            string name = (string)LotteryData.Scalar("SELECT Name FROM dbo.BanPlayers WHERE Id = @p0", m.Visitor);
            string index = site.Get("/Sports/GamePlayer/Index?GameCode=" + m.Game.Game).Body;
            Assert.Contains("1 enfrentamiento(s)", index);
            Assert.Contains(name, index);
            Assert.Equal(-115, Convert.ToInt32(LotteryData.Scalar("SELECT PriceVisitor FROM dbo.BanGameAvailableBetsWork WHERE GamePlayerId = @p0", m.Id)));
            Assert.Contains(name, site.Get("/Sports/GamePlayer/ShowAllMatchups").Body);
            Assert.Contains("href=\"/Sports/GamePlayer/ShowAllMatchups\">Jugadores por juego", site.Get("/").Body);
            // The date is today in MM/dd/yyyy because NewGame schedules the game for today at
            // 11:55 PM; the sport and division narrow the filter to this game.
            Assert.Contains(name, site.Get("/Sports/GamePlayer/FilterMatchups?date=" + DateTime.Now.ToString("MM/dd/yyyy") + "&sportId=" +
                m.Game.Sport + "&divisionId=" + m.Game.Division).Body);
        }

        [Fact]
        public void EditedMatchupTakesTheNewPrices()
        {
            Site site = Site.LogOn();
            var m = NewMatchup(site);
            // The edit page embeds the stored visitor player as JSON that starts with its id.
            Assert.Contains("[{\"id\":" + m.Visitor + ",", site.Get("/Sports/GamePlayer/Edit/" + m.Id).Body);
            Site.Response response = site.Post("/Sports/GamePlayer/Edit/" + m.Id, Form(m.Visitor, m.Local, SportsSetup.References().PlayerType, "-140"));
            Assert.Equal(302, response.Status);
            Assert.Contains("GameCode=" + m.Game.Game, response.Location);
            Assert.Equal(-140, Convert.ToInt32(LotteryData.Scalar("SELECT PriceVisitor FROM dbo.BanGameAvailableBetsWork WHERE GamePlayerId = @p0", m.Id)));
        }

        [Fact]
        public void CancelledMatchupVoidsItsPlayerBetsAndDeleteHidesIt()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            var m = NewMatchup(site);
            string sportBook;
            int terminal = SportsSetup.NewTerminal(out sportBook);
            int onVisitor = SportsSetup.NewTicket(terminal, m.Game.Game, r.PlayerWinner, m.Visitor, 0.0);
            // Posts a result for this matchup only, with the visitor player scoring 3 against the
            // local player's 1.
            var result = SportsSetup.Form("Code", m.Game.Game, "GameStatus", "4", "GameDetails[0].Period", "0",
                "GameDetails[0].GameDetailType", "6", "GameDetails[0].GamePlayerId", m.Id, "GameDetails[0].ScoreForeignPlayer", "3", "GameDetails[0].ScoreLocalPlayer", "1");
            Assert.Contains("GamePlayerId\" type=\"hidden\" value=\"" + m.Id + "\"", site.Get("/Sports/Game/Results?Id=" + m.Game.Game).Body);
            Assert.Equal("true", site.Post("/Sports/Game/SaveResult", result).Body);
            Assert.Equal(new[] { 2 }, SportsSetup.DetailStatuses(onVisitor));

            Assert.Contains("Registro borrado exitosamente", site.Post("/Sports/GamePlayer/CancelMatchup", SportsSetup.Form("matchupId", m.Id)).Body);
            Assert.Contains("Cancelado", site.Get("/Sports/GamePlayer/Index?GameCode=" + m.Game.Game).Body);
            // The identical result is posted again, so the detail's move from 2 to 5 comes from
            // the cancellation alone.
            Assert.Equal("true", site.Post("/Sports/Game/SaveResult", result).Body);
            Assert.Equal(new[] { 5 }, SportsSetup.DetailStatuses(onVisitor));

            // Delete answers the JSON string "True". Afterwards the index counts 0 matchups, while
            // the cancelled matchup had still been listed.
            Assert.Equal("\"True\"", site.Post("/Sports/GamePlayer/Delete", SportsSetup.Form("Code", m.Id)).Body);
            Assert.Contains("0 enfrentamiento(s)", site.Get("/Sports/GamePlayer/Index?GameCode=" + m.Game.Game).Body);
        }

        [Fact]
        public void PlayerBetTypeLookups()
        {
            Site site = Site.LogOn();
            var r = SportsSetup.References();
            // Even with SportCode=0 the player-winner type is listed. The field page for the
            // reference player type then renders that type as a hidden BetTypeId.
            Assert.Contains("\"id\":" + r.PlayerWinner + ",", site.Ajax("/Sports/GamePlayer/BetTypesForPlayer?SportCode=0").Body);
            Assert.Contains("name=\"betLineViewModels[0].BetTypeId\" type=\"hidden\" value=\"" + r.PlayerWinner + "\"",
                site.Get("/Sports/GamePlayer/ShowAvailableBetField?playerTypeId=" + r.PlayerType).Body);
        }
    }
}
