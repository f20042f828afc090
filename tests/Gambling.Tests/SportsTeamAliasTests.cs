/*
 * Each test builds a sport, a division and at least one team through SportsSetup, then works on
 * alias rows over HTTP. The value NewTeam returns is used as an alias id, and TeamOf maps it to
 * the team id that the forms need. Codes and names are read straight from BanTeamsAlias, so checks
 * do not depend on what the pages render. Names come from Site.Unique, which lets one run's rows
 * be found by print name.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Team aliases (TeamAliasController): list, create with the next board code, edit keeping the
    /// code, the inline name change, the lookup and delete; names are unique within a division.
    /// </summary>
    public class SportsTeamAliasTests
    {
        /// <summary>
        /// Sport and team go in under SportCode and TeamCode, and both names go in as given, so one
        /// helper serves both the create and the edit posts.
        /// </summary>
        private static Dictionary<string, string> Form(int sport, int team, string print, string display)
        {
            return SportsSetup.Form("SportCode", sport, "TeamCode", team, "PrintName", print, "DisplayName", display);
        }

        [Fact]
        public void CreatedAliasTakesTheNextCodeAndIsListed()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            int first = SportsSetup.NewTeam(site, sport, division);
            int team = SportsSetup.TeamOf(first);
            string print = Site.Unique("ALIAS");

            Assert.Equal(200, site.Get("/Sports/TeamAlias/Create").Status);
            // Substring(5) drops as many leading characters as the prefix passed to Unique has, so
            // the display name is the print name without that prefix.
            Assert.Equal(302, site.Post("/Sports/TeamAlias/Create", Form(sport, team, print, print.Substring(5))).Status);
            // The new alias is found by its print name, because the create post returns only a
            // redirect and no id.
            int alias = SportsSetup.Id("SELECT Id FROM dbo.BanTeamsAlias WHERE PrintName = @p0", print);
            // Worked example: if the first alias holds code 100, the created alias must hold 101.
            Assert.Equal(SportsSetup.AliasCode(first) + 1, SportsSetup.AliasCode(alias));
            Assert.Contains("\"" + print + "\"", SportsSetup.Search(site, "/Sports/TeamAlias/JsonSearch", print, "Code"));
        }

        [Fact]
        public void EditedAliasKeepsItsCode()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            int alias = SportsSetup.NewTeam(site, sport, division);
            int code = SportsSetup.AliasCode(alias);
            string print = Site.Unique("EDIT");

            // The edit page shows the current code, and the post below sends no code field.
            Assert.Contains("Código: " + code, site.Get("/Sports/TeamAlias/Edit/" + alias).Body);
            Assert.Equal(302, site.Post("/Sports/TeamAlias/Edit/" + alias, Form(sport, SportsSetup.TeamOf(alias), print, print.Substring(4))).Status);
            // The stored code must be the same after the edit as before it.
            Assert.Equal(code, SportsSetup.AliasCode(alias));
            // The whole body is compared, so GetTeamAlias must return exactly these two fields and
            // nothing more.
            Assert.Equal("{\"PrintName\":\"" + print + "\",\"DisplayName\":\"" + print.Substring(4) + "\"}",
                site.Ajax("/Sports/TeamAlias/GetTeamAlias?AliasCode=" + alias).Body);

            // The inline rename answers lowercase true, while Delete answers True.
            Assert.Equal("true", site.Post("/Sports/TeamAlias/UpdateAliasNames", SportsSetup.Form("Code", alias,
                "PrintName", print + "X", "DisplayName", "NUEVO")).Body);
            // Only the display name is checked to confirm the inline rename was stored.
            Assert.Contains("\"DisplayName\":\"NUEVO\"", site.Ajax("/Sports/TeamAlias/GetTeamAlias?AliasCode=" + alias).Body);
        }

        [Fact]
        public void DeletedAliasFreesItsCode()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            int alias = SportsSetup.NewTeam(site, sport, division);
            string print = (string)LotteryData.Scalar("SELECT PrintName FROM dbo.BanTeamsAlias WHERE Id = @p0", alias);
            // The id followed by a comma matches this row's id field and not a longer id with the
            // same leading digits. The search must find the alias before the delete, so its
            // absence afterwards means something.
            Assert.Contains("\"id\":" + alias + ",", SportsSetup.Search(site, "/Sports/TeamAlias/JsonSearch", print, "Code"));
            Assert.Equal("True", site.Post("/Sports/TeamAlias/Delete", SportsSetup.Form("Id", alias)).Body);
            // A null here means no code is stored for this alias id any more.
            Assert.Null(LotteryData.Scalar("SELECT Code FROM dbo.BanTeamsAlias WHERE Id = @p0", alias));
            Assert.DoesNotContain("\"id\":" + alias + ",", SportsSetup.Search(site, "/Sports/TeamAlias/JsonSearch", print, "Code"));
        }

        [Fact]
        public void NamesAreUniqueWithinTheDivision()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            int alias = SportsSetup.NewTeam(site, sport, division);
            string print = (string)LotteryData.Scalar("SELECT PrintName FROM dbo.BanTeamsAlias WHERE Id = @p0", alias);
            string display = (string)LotteryData.Scalar("SELECT DisplayName FROM dbo.BanTeamsAlias WHERE Id = @p0", alias);
            // A second team in the same division is the target, so only the names clash.
            int other = SportsSetup.TeamOf(SportsSetup.NewTeam(site, sport, division));

            // Both names clash in the same post, so both messages must appear in one error list.
            string errors = SportsSetup.Errors(site.Post("/Sports/TeamAlias/Create", Form(sport, other, print, display)));
            Assert.Contains("Este nombre mostrado ya ha sido usado", errors);
            Assert.Contains("Este nombre impreso ya ha sido usado", errors);
            // A display name is at most 8 characters.
            Assert.Contains("El nombre no debe tener mas de", SportsSetup.Errors(site.Post("/Sports/TeamAlias/Create", Form(sport, other, Site.Unique("P"),
                "NUEVEXXXX"))));

            // Another division may use the same names.
            int elsewhere = SportsSetup.TeamOf(SportsSetup.NewTeam(site, sport, SportsSetup.NewDivision(site, sport)));
            // A 302 shows that the same print and display names are accepted in a second division
            // of the same sport.
            Assert.Equal(302, site.Post("/Sports/TeamAlias/Create", Form(sport, elsewhere, print, display)).Status);
        }
    }
}
