using System;
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Teams (TeamController): list, create with the first alias, details, edit, delete and the
    /// lookups; the alias board codes come from SequentialCodesHelper within the sport's range.
    /// </summary>
    public class SportsTeamTests
    {
        [Fact]
        public void CreatedTeamIsListedWithItsFirstAliasCode()
        {
            Site site = Site.LogOn();
            int sport = SportsFixture.NewSport(site);
            int start = (int)SportsFixture.Scalar("SELECT StartCode FROM dbo.BanSports WHERE Id = @s", "@s", sport);
            int division = SportsFixture.NewDivision(site, sport);
            string name = Site.Unique("Eq");
            int alias = SportsFixture.NewTeam(site, sport, division, name);
            int team = SportsFixture.TeamOf(alias);

            Assert.Equal(start, SportsFixture.AliasCode(alias));
            Assert.Contains("\"id\":" + team + ",\"cell\":[\"" + name + "\"", SportsFixture.Search(site, "/Sports/Team/JsonSearch", name, "Name"));
            Assert.Contains(name, site.Get("/Sports/Team/Details/" + team).Body);
            Assert.Contains("[" + start + "] " + name.ToUpper(), site.Get("/Sports/Team/Edit/" + team).Body);
        }

        [Fact]
        public void AliasCodesFillTheFirstGapOfTheSportsRange()
        {
            Site site = Site.LogOn();
            int sport = SportsFixture.NewSport(site);
            int start = (int)SportsFixture.Scalar("SELECT StartCode FROM dbo.BanSports WHERE Id = @s", "@s", sport);
            int division = SportsFixture.NewDivision(site, sport);
            int first = SportsFixture.NewTeam(site, sport, division);
            int second = SportsFixture.NewTeam(site, sport, division);
            int third = SportsFixture.NewTeam(site, sport, division);
            Assert.Equal(new[] { start, start + 1, start + 2 }, new[] { SportsFixture.AliasCode(first), SportsFixture.AliasCode(second), SportsFixture.AliasCode(third) });

            // Deleting the second team frees its code, the next team takes it.
            Assert.Equal("True", site.Post("/Sports/Team/JsonDelete", SportsFixture.Form("Id", SportsFixture.TeamOf(second))).Body);
            Assert.Null(SportsFixture.Scalar("SELECT Code FROM dbo.BanTeamsAlias WHERE Id = @a", "@a", second));
            Assert.Equal(start + 1, SportsFixture.AliasCode(SportsFixture.NewTeam(site, sport, division)));
            Assert.Equal(start + 3, SportsFixture.AliasCode(SportsFixture.NewTeam(site, sport, division)));
        }

        [Fact]
        public void EditedTeamMovesToAnotherDivision()
        {
            Site site = Site.LogOn();
            int sport = SportsFixture.NewSport(site);
            int division = SportsFixture.NewDivision(site, sport);
            int other = SportsFixture.NewDivision(site, sport);
            int team = SportsFixture.TeamOf(SportsFixture.NewTeam(site, sport, division));
            Assert.Contains("name=\"Team.Status\" type=\"hidden\" value=\"1\"", site.Get("/Sports/Team/Edit/" + team).Body);

            string name = Site.Unique("Eq");
            Site.Response response = site.Post("/Sports/Team/Edit/" + team, SportsFixture.Form("Team.Id", team, "Team.Status",
                "1", "Team.Name", name, "Team.LogoURL", "", "Team.SportId", sport, "Team.DivisionId", other));
            Assert.Equal(302, response.Status);
            Assert.Contains("{\"Item1\":\"" + name + "\",\"Item2\":" + team + "}", site.Ajax("/Sports/Team/FilterTeamsBySport?selected=" + sport).Body);
            Assert.Equal(other, (int)SportsFixture.Scalar("SELECT DivisionId FROM dbo.BanTeams WHERE Id = @t AND Status = 1", "@t", team));
        }

        [Fact]
        public void TeamLookupsForGameLines()
        {
            Site site = Site.LogOn();
            int sport = SportsFixture.NewSport(site);
            int division = SportsFixture.NewDivision(site, sport);
            string name = Site.Unique("Eq");
            int alias = SportsFixture.NewTeam(site, sport, division, name);
            int team = SportsFixture.TeamOf(alias);

            Assert.Contains("\"Item1\":\"" + name + "\",\"Item2\":" + team,
                site.Ajax("/Sports/Team/GetTeamsBySport?q=" + name + "&DivisionCode=" + sport + "&TeamCodes=").Body);
            Assert.Contains("\"Item1\":\"[" + SportsFixture.AliasCode(alias) + "] " + name.ToUpper() + "\",\"Item2\":" + alias,
                site.Ajax("/Sports/Team/GetTeamAliasesByDivision?q=&divisionId=" + division + "&date=" + DateTime.Now.ToString("MM/dd/yyyy")).Body);
        }

        [Fact]
        public void DuplicateTeamInTheDivisionIsRefused()
        {
            Site site = Site.LogOn();
            int sport = SportsFixture.NewSport(site);
            int division = SportsFixture.NewDivision(site, sport);
            string name = Site.Unique("Eq");
            SportsFixture.NewTeam(site, sport, division, name);

            Site.Response response = site.Post("/Sports/Team/Create", SportsFixture.Form("Team.Name", name, "Team.LogoURL",
                "", "Team.SportId", sport, "Team.DivisionId", division, "TeamAlias.PrintName", name.ToUpper(), "TeamAlias.DisplayName", "OTRO"));
            Assert.Equal(200, response.Status);
            string errors = SportsFixture.Errors(response);
            Assert.Contains("Este nombre impreso ya ha sido usado", errors);
            Assert.Equal(1, (int)SportsFixture.Scalar("SELECT COUNT(*) FROM dbo.BanTeams WHERE Name = @n", "@n", name));
        }
    }
}
