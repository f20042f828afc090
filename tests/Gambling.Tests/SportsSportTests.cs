/*
 * Each test logs on, creates its own sport under a name from Site.Unique, and then drives the
 * sport pages over HTTP. It checks status codes, fragments of the returned HTML or JSON, and in
 * one case the BanSports table directly. The tests share no state, so they can run in any order. A
 * 302 after a post means the form was saved, and a 200 after a post means the form came back with
 * errors.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Sports (SportController): the list, create, details, edit, delete and the lookups, and the
    /// rules the service holds (unique name, board code ranges that do not overlap).
    /// </summary>
    public class SportsSportTests
    {
        [Fact]
        public void CreatedSportIsListedAndShown()
        {
            Site site = Site.LogOn();
            string name = Site.Unique("Dep");
            int sport = SportsSetup.NewSport(site, name);

            // The quotes around the name make the search result hold it as a whole JSON string, so
            // a match on part of a longer name does not count.
            Assert.Contains("\"" + name + "\"", SportsSetup.Search(site, "/Sports/Sport/JsonSearch", name));
            Assert.Equal(200, site.Get("/Sports/Sport/Index").Status);
            Assert.Contains(name, site.Get("/Sports/Sport/Details/" + sport).Body);
            // In the GetSports JSON, the new sport's id is expected to appear as its Code.
            Assert.Contains("\"Code\":" + sport, site.Ajax("/Sports/Sport/GetSports").Body);
            Assert.Contains("\"Code\":" + sport, site.Ajax("/Sports/Sport/GetSport", SportsSetup.Form("SportId", sport)).Body);
            Assert.Contains(name, site.Ajax("/Sports/Sport/AutoComplete", SportsSetup.Form("q", name)).Body);
        }

        [Fact]
        public void EditedSportKeepsItsStatusAndTakesTheNewValues()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            Site.Response page = site.Get("/Sports/Sport/Edit/" + sport);
            // Spread must render as checked before the edit, so its absence from the details page
            // later shows that the edit took effect.
            Assert.Contains("name=\"EnabledBetTypes\" value=\"" + SportsSetup.References().Spread + "\" checked", page.Body);

            string name = Site.Unique("Dep");
            // The range is rebuilt from the stored start code, so the edited sport keeps start
            // through start + 19.
            int start = (int)LotteryData.Scalar("SELECT StartCode FROM dbo.BanSports WHERE Id = @p0", sport);
            var form = SportsSetup.SportForm(name, start, start + 19, 3);
            form["Status"] = "1";
            // With entries 1 and 2 of EnabledBetTypes left out of the post, the details page is
            // expected to no longer list Spread.
            form.Remove("EnabledBetTypes[1]");
            form.Remove("EnabledBetTypes[2]");
            Assert.Equal(302, site.Post("/Sports/Sport/Edit/" + sport, form).Status);

            Assert.Contains("\"" + name + "\"", site.Ajax("/Sports/Sport/GetSports").Body);
            string details = site.Get("/Sports/Sport/Details/" + sport).Body;
            // The last SportForm argument, 3, is expected back on the details page as the period
            // count.
            Assert.Contains("Periodos: 3", details);
            Assert.DoesNotContain("Spread", details);
        }

        [Fact]
        public void DeletedSportLeavesTheLookups()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            // Delete answers with the body True instead of a redirect.
            Assert.Equal("True", site.Post("/Sports/Sport/Delete", SportsSetup.Form("id", sport)).Body);
            // The closing brace makes the match end at this Code, so a longer id that starts with
            // the same digits does not count.
            Assert.DoesNotContain("\"Code\":" + sport + "}", site.Ajax("/Sports/Sport/GetSports").Body);
        }

        [Fact]
        public void DuplicateNameAndOverlappingRangeAreRefused()
        {
            Site site = Site.LogOn();
            string name = Site.Unique("Dep");
            int sport = SportsSetup.NewSport(site, name);
            int start = (int)LotteryData.Scalar("SELECT StartCode FROM dbo.BanSports WHERE Id = @p0", sport);

            // Same name in other case, range overlapping the first sport's last code.
            Site.Response response = site.Post("/Sports/Sport/Create", SportsSetup.SportForm(name.ToUpper(), start + 19, start + 30));
            Assert.Equal(200, response.Status);
            Assert.Contains("Este deporte ya existe", SportsSetup.Errors(response));
            Assert.Contains("Rango de códigos inválido", SportsSetup.Errors(response));
            // Exactly one row with the original name shows that the refused create wrote nothing.
            Assert.Equal(1, (int)LotteryData.Scalar("SELECT COUNT(*) FROM dbo.BanSports WHERE Name = @p0", name));
        }

        [Fact]
        public void AssistantCannotManageSportsButWorksTheGames()
        {
            // The second argument is the role name, and the first is the password used to log on.
            string user = RootAccountTests.NewUser("clave123", "Asistente Deportivas");
            Site site = Site.LogOn(user, "clave123");
            foreach (string page in new[] { "/Sports/Sport/Create", "/Sports/Division", "/Sports/Bet" })
            {
                Site.Response response = site.Get(page);
                Assert.Equal(302, response.Status);
                // A page the role may not use redirects to the log-on page.
                Assert.Contains("/Account/LogOn", response.Location);
            }
            // The game page and the divisions lookup remain open to this role.
            Assert.Equal(200, site.Get("/Sports/Game").Status);
            Assert.Equal(200, site.Ajax("/Sports/Division/GetDivisions").Status);
        }
    }
}
