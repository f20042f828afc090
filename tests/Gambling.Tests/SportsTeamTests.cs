/*
 * Each test creates a sport and a division, adds teams through SportsSetup.NewTeam, and checks the
 * team pages, the JSON lookups and the alias Code column. The value NewTeam returns is treated as
 * the team's first alias id, and TeamOf gives the team id. The sport's StartCode, read from
 * BanSports, anchors every expected code, so the checks hold whatever range the sport was given.
 */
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
            int sport = SportsSetup.NewSport(site);
            // Every expected alias code below is counted from this start code.
            int start = (int)LotteryData.Scalar("SELECT StartCode FROM dbo.BanSports WHERE Id = @p0", sport);
            int division = SportsSetup.NewDivision(site, sport);
            string name = Site.Unique("Eq");
            int alias = SportsSetup.NewTeam(site, sport, division, name);
            int team = SportsSetup.TeamOf(alias);

            // The first alias in a new sport takes the lowest code of its range.
            Assert.Equal(start, SportsSetup.AliasCode(alias));
            // A grid row carries the team id and then a cell array that begins with the team name.
            Assert.Contains("\"id\":" + team + ",\"cell\":[\"" + name + "\"", SportsSetup.Search(site, "/Sports/Team/JsonSearch", name, "Name"));
            Assert.Contains(name, site.Get("/Sports/Team/Details/" + team).Body);
            // Aliases are listed as "[code] NAME" with the name in upper case. For example, code
            // 100 and name Abc show as "[100] ABC".
            Assert.Contains("[" + start + "] " + name.ToUpper(), site.Get("/Sports/Team/Edit/" + team).Body);
        }

        [Fact]
        public void AliasCodesFillTheFirstGapOfTheSportsRange()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int start = (int)LotteryData.Scalar("SELECT StartCode FROM dbo.BanSports WHERE Id = @p0", sport);
            int division = SportsSetup.NewDivision(site, sport);
            int first = SportsSetup.NewTeam(site, sport, division);
            int second = SportsSetup.NewTeam(site, sport, division);
            int third = SportsSetup.NewTeam(site, sport, division);
            // Three teams in a row take three consecutive codes from the start of the range.
            Assert.Equal(new[] { start, start + 1, start + 2 }, new[] { SportsSetup.AliasCode(first), SportsSetup.AliasCode(second), SportsSetup.AliasCode(third) });

            // Deleting the second team frees its code, the next team takes it.
            Assert.Equal("True", site.Post("/Sports/Team/JsonDelete", SportsSetup.Form("Id", SportsSetup.TeamOf(second))).Body);
            Assert.Null(LotteryData.Scalar("SELECT Code FROM dbo.BanTeamsAlias WHERE Id = @p0", second));
            // Worked example: start, start + 1 and start + 2 were taken, and the delete freed
            // start + 1. The next team takes the lowest free code, start + 1, and the team after
            // it skips to start + 3 because start + 2 is still held.
            Assert.Equal(start + 1, SportsSetup.AliasCode(SportsSetup.NewTeam(site, sport, division)));
            Assert.Equal(start + 3, SportsSetup.AliasCode(SportsSetup.NewTeam(site, sport, division)));
        }

        [Fact]
        public void EditedTeamMovesToAnotherDivision()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            int other = SportsSetup.NewDivision(site, sport);
            int team = SportsSetup.TeamOf(SportsSetup.NewTeam(site, sport, division));
            // The edit form carries the status as a hidden field with value 1, and the post below
            // sends that value back.
            Assert.Contains("name=\"Team.Status\" type=\"hidden\" value=\"1\"", site.Get("/Sports/Team/Edit/" + team).Body);

            string name = Site.Unique("Eq");
            // Keys carry the Team. prefix so they bind to the posted model's Team property.
            // DivisionId is set to the other division, which is what moves the team.
            var form = SportsSetup.Form("Team.Id", team, "Team.Status", "1", "Team.Name", name, "Team.LogoURL", "", "Team.SportId", sport, "Team.DivisionId", other);
            // The same fields with an empty Team.Name must be refused with the name-required
            // message.
            Assert.Contains("Debes ingresar un nombre", site.Post("/Sports/Team/Edit/" + team, RootData.With(form, "Team.Name", "")).Body);
            Site.Response response = site.Post("/Sports/Team/Edit/" + team, form);
            Assert.Equal(302, response.Status);
            // The lookup returns name and id pairs serialized as Item1 and Item2.
            Assert.Contains("{\"Item1\":\"" + name + "\",\"Item2\":" + team + "}", site.Ajax("/Sports/Team/FilterTeamsBySport?selected=" + sport).Body);
            // The query also requires Status = 1, and the cast to int fails if no active row
            // matches.
            Assert.Equal(other, (int)LotteryData.Scalar("SELECT DivisionId FROM dbo.BanTeams WHERE Id = @p0 AND Status = 1", team));
        }

        [Fact]
        public void TeamLookupsForGameLines()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            string name = Site.Unique("Eq");
            int alias = SportsSetup.NewTeam(site, sport, division, name);
            int team = SportsSetup.TeamOf(alias);

            Assert.Contains("\"Item1\":\"" + name + "\",\"Item2\":" + team,
                site.Ajax("/Sports/Team/GetTeamsBySport?q=" + name + "&DivisionCode=" + sport + "&TeamCodes=").Body);
            // Today's date is sent as month/day/year. Alias labels are "[code] NAME", and Item2 is
            // the alias id, not the team id.
            Assert.Contains("\"Item1\":\"[" + SportsSetup.AliasCode(alias) + "] " + name.ToUpper() + "\",\"Item2\":" + alias,
                site.Ajax("/Sports/Team/GetTeamAliasesByDivision?q=&divisionId=" + division + "&date=" + DateTime.Now.ToString("MM/dd/yyyy")).Body);
        }

        [Fact]
        public void DuplicateTeamInTheDivisionIsRefused()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            string name = Site.Unique("Eq");
            SportsSetup.NewTeam(site, sport, division, name);

            // The same name is posted again in the same division with the same print name in upper
            // case but a different display name.
            Site.Response response = site.Post("/Sports/Team/Create", SportsSetup.Form("Team.Name", name, "Team.LogoURL",
                "", "Team.SportId", sport, "Team.DivisionId", division, "TeamAlias.PrintName", name.ToUpper(), "TeamAlias.DisplayName", "OTRO"));
            Assert.Equal(200, response.Status);
            string errors = SportsSetup.Errors(response);
            // Only the print-name clash is expected, because the display name OTRO differs from
            // the first team's.
            Assert.Contains("Este nombre impreso ya ha sido usado", errors);
            // Exactly one team row with the name shows that the refused create wrote nothing.
            Assert.Equal(1, (int)LotteryData.Scalar("SELECT COUNT(*) FROM dbo.BanTeams WHERE Name = @p0", name));
        }
    }
}
