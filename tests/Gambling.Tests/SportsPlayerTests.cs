/*
 * Tests the player pages and also exposes Form and NewPlayer, which the matchup tests use to
 * create players. Form derives the display name from the last 8 characters of the name and the
 * print name from its upper case. It posts the team ids as a comma-terminated token, so a player
 * with no teams posts an empty token. Tests build the sport, division and team through
 * SportsSetup, then check page output and the rows in dbo.BanPlayers.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Players (PlayerController): list, create with teams and a code of the players' range, edit,
    /// the team lookup and delete; names are unique.
    /// </summary>
    public class SportsPlayerTests
    {
        /// <summary>
        /// The name must have at least 8 characters or Substring throws. Teams 3 and 7 post the
        /// token "3,7,".
        /// </summary>
        public static Dictionary<string, string> Form(string name, int playerType, params int[] teams)
        {
            return SportsSetup.Form("Name", name, "DisplayName", name.Substring(name.Length - 8), "PrintName", name.ToUpper(),
                "LogoURL", "", "PlayerTypeId", playerType, "teams-token", string.Join("", System.Array.ConvertAll(teams, t => t + ",")));
        }

        /// <summary>A new player of the reference player type on the teams (Player/Create); returns its id.</summary>
        public static int NewPlayer(Site site, params int[] teams)
        {
            // A unique name lets the new id be read back by Name once the create redirects.
            string name = Site.Unique("Jug");
            Site.Response response = site.Post("/Sports/Player/Create", Form(name, SportsSetup.References().PlayerType, teams));
            // On failure the message carries the validation summary that Errors extracts, or else
            // the status code.
            Assert.True(response.Status == 302, "Player/Create: " + SportsSetup.Errors(response));
            return SportsSetup.Id("SELECT Id FROM dbo.BanPlayers WHERE Name = @p0", name);
        }

        [Fact]
        public void CreatedPlayerIsListedWithItsTeams()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            // NewTeam returns an alias id; TeamOf gives the team id that the player form posts.
            int team = SportsSetup.TeamOf(SportsSetup.NewTeam(site, sport, division));
            string teamName = (string)LotteryData.Scalar("SELECT Name FROM dbo.BanTeams WHERE Id = @p0", team);
            Assert.Equal(200, site.Get("/Sports/Player/Create").Status);
            int player = NewPlayer(site, team);

            // Players take codes from 6001 on, the code being the id.
            Assert.InRange(player, 6001, 9999);
            Assert.Equal(player, (int)LotteryData.Scalar("SELECT Code FROM dbo.BanPlayers WHERE Id = @p0", player));
            string name = (string)LotteryData.Scalar("SELECT Name FROM dbo.BanPlayers WHERE Id = @p0", player);
            string grid = SportsSetup.Search(site, "/Sports/Player/JsonSearch", name, "Name");
            Assert.Contains("\"" + name + "\"", grid);
            Assert.Contains(teamName, grid);
            // GetPlayersForTeam returns tuples serialized as Item1 (name) and Item2 (id). The
            // search text here is the upper-cased name.
            Assert.Contains("{\"Item1\":\"" + name + "\",\"Item2\":" + player + "}",
                site.Ajax("/Sports/Player/GetPlayersForTeam?teamId=" + team + "&typeId=" + SportsSetup.References().PlayerType + "&q=" + name.ToUpper()).Body);
        }

        [Fact]
        public void EditedPlayerChangesTeams()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            int first = SportsSetup.TeamOf(SportsSetup.NewTeam(site, sport, division));
            int second = SportsSetup.TeamOf(SportsSetup.NewTeam(site, sport, division));
            int player = NewPlayer(site, first);
            // The edit page writes the stored teams into a script variable, and it must start with
            // the first team.
            Assert.Contains("var stored = [{\"id\":" + first, site.Get("/Sports/Player/Edit/" + player).Body);

            string name = Site.Unique("Jug");
            var form = Form(name, SportsSetup.References().PlayerType, second);
            // An edit post also needs Id, Code (equal to the id) and Status 1, which the create
            // form lacks.
            form["Id"] = player.ToString();
            form["Code"] = player.ToString();
            form["Status"] = "1";
            // With Name blanked the post returns the page with the required-name message instead
            // of redirecting.
            Assert.Contains("Debes ingresar un nombre", site.Post("/Sports/Player/Edit/" + player, RootData.With(form, "Name", "")).Body);
            Assert.Equal(302, site.Post("/Sports/Player/Edit/" + player, form).Status);
            Assert.Contains("var stored = [{\"id\":" + second + ",", site.Get("/Sports/Player/Edit/" + player).Body);
            // Confirms the row took the new name and kept Status 1 and Code equal to its id.
            Assert.Equal(1, (int)LotteryData.Scalar("SELECT COUNT(*) FROM dbo.BanPlayers WHERE Id = @p0 AND Name = @p1 AND Status = 1 AND Code = @p0", player, name));
        }

        [Fact]
        public void DeletedPlayerIsGone()
        {
            Site site = Site.LogOn();
            int player = NewPlayer(site);
            // Delete answers plain "True", and the row is gone from the table.
            Assert.Equal("True", site.Post("/Sports/Player/Delete", SportsSetup.Form("Id", player)).Body);
            Assert.Equal(0, (int)LotteryData.Scalar("SELECT COUNT(*) FROM dbo.BanPlayers WHERE Id = @p0", player));
        }

        [Fact]
        public void UsedNamesAreRefused()
        {
            Site site = Site.LogOn();
            int player = NewPlayer(site);
            string name = (string)LotteryData.Scalar("SELECT Name FROM dbo.BanPlayers WHERE Id = @p0", player);
            // Reposting an existing name also reuses the display and print names derived from it,
            // so all three uniqueness checks fail together.
            string errors = SportsSetup.Errors(site.Post("/Sports/Player/Create", Form(name, SportsSetup.References().PlayerType)));
            Assert.Contains("Este nombre ya ha sido usado", errors);
            Assert.Contains("Este nombre mostrado ya ha sido usado", errors);
            Assert.Contains("Este nombre impreso ya ha sido usado", errors);
        }
    }
}
