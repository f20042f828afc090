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
        public static Dictionary<string, string> Form(string name, int playerType, params int[] teams)
        {
            return SportsFixture.Form("Name", name, "DisplayName", name.Substring(name.Length - 8), "PrintName", name.ToUpper(),
                "LogoURL", "", "PlayerTypeId", playerType, "teams-token", string.Join("", System.Array.ConvertAll(teams, t => t + ",")));
        }

        /// <summary>A new player of the reference player type on the teams (Player/Create); returns its id.</summary>
        public static int NewPlayer(Site site, params int[] teams)
        {
            string name = Site.Unique("Jug");
            Site.Response response = site.Post("/Sports/Player/Create", Form(name, SportsFixture.References().PlayerType, teams));
            Assert.True(response.Status == 302, "Player/Create: " + SportsFixture.Errors(response));
            return SportsFixture.Id("SELECT Id FROM dbo.BanPlayers WHERE Name = @n", name);
        }

        [Fact]
        public void CreatedPlayerIsListedWithItsTeams()
        {
            Site site = Site.LogOn();
            int sport = SportsFixture.NewSport(site);
            int division = SportsFixture.NewDivision(site, sport);
            int team = SportsFixture.TeamOf(SportsFixture.NewTeam(site, sport, division));
            string teamName = (string)SportsFixture.Scalar("SELECT Name FROM dbo.BanTeams WHERE Id = @t", "@t", team);
            Assert.Equal(200, site.Get("/Sports/Player/Create").Status);
            int player = NewPlayer(site, team);

            // Players take codes from 6001 on, the code being the id.
            Assert.InRange(player, 6001, 9999);
            Assert.Equal(player, (int)SportsFixture.Scalar("SELECT Code FROM dbo.BanPlayers WHERE Id = @p", "@p", player));
            string name = (string)SportsFixture.Scalar("SELECT Name FROM dbo.BanPlayers WHERE Id = @p", "@p", player);
            string grid = SportsFixture.Search(site, "/Sports/Player/JsonSearch", name, "Name");
            Assert.Contains("\"" + name + "\"", grid);
            Assert.Contains(teamName, grid);
            Assert.Contains("{\"Item1\":\"" + name + "\",\"Item2\":" + player + "}",
                site.Ajax("/Sports/Player/GetPlayersForTeam?teamId=" + team + "&typeId=" + SportsFixture.References().PlayerType + "&q=" + name.ToUpper()).Body);
        }

        [Fact]
        public void EditedPlayerChangesTeams()
        {
            Site site = Site.LogOn();
            int sport = SportsFixture.NewSport(site);
            int division = SportsFixture.NewDivision(site, sport);
            int first = SportsFixture.TeamOf(SportsFixture.NewTeam(site, sport, division));
            int second = SportsFixture.TeamOf(SportsFixture.NewTeam(site, sport, division));
            int player = NewPlayer(site, first);
            Assert.Contains("var stored = [{\"id\":" + first, site.Get("/Sports/Player/Edit/" + player).Body);

            string name = Site.Unique("Jug");
            var form = Form(name, SportsFixture.References().PlayerType, second);
            form["Id"] = player.ToString();
            form["Code"] = player.ToString();
            form["Status"] = "1";
            Assert.Equal(302, site.Post("/Sports/Player/Edit/" + player, form).Status);
            Assert.Contains("var stored = [{\"id\":" + second + ",", site.Get("/Sports/Player/Edit/" + player).Body);
            Assert.Equal(1, (int)SportsFixture.Scalar("SELECT COUNT(*) FROM dbo.BanPlayers WHERE Id = @p AND Name = @n AND Status = 1 AND Code = @p", "@p", player, "@n", name));
        }

        [Fact]
        public void DeletedPlayerIsGone()
        {
            Site site = Site.LogOn();
            int player = NewPlayer(site);
            Assert.Equal("True", site.Post("/Sports/Player/Delete", SportsFixture.Form("Id", player)).Body);
            Assert.Equal(0, (int)SportsFixture.Scalar("SELECT COUNT(*) FROM dbo.BanPlayers WHERE Id = @p", "@p", player));
        }

        [Fact]
        public void UsedNamesAreRefused()
        {
            Site site = Site.LogOn();
            int player = NewPlayer(site);
            string name = (string)SportsFixture.Scalar("SELECT Name FROM dbo.BanPlayers WHERE Id = @p", "@p", player);
            string errors = SportsFixture.Errors(site.Post("/Sports/Player/Create", Form(name, SportsFixture.References().PlayerType)));
            Assert.Contains("Este nombre ya ha sido usado", errors);
            Assert.Contains("Este nombre mostrado ya ha sido usado", errors);
            Assert.Contains("Este nombre impreso ya ha sido usado", errors);
        }
    }
}
