/*
 * Tests the division pages through HTTP requests with the SportsSetup helpers. Each test makes a
 * new sport, adds divisions to it and checks them in the search grid, the details page, the lookup
 * endpoints, and the edit and delete paths. The last test shows that the name check holds per
 * sport and ignores letter case, and that a five-letter short name is too long.
 */
using System.Collections.Generic;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Divisions (DivisionController): list, create, details, edit, delete and the lookups, and the
    /// rules (a name once per sport, the short name's length).
    /// </summary>
    public class SportsDivisionTests
    {
        [Fact]
        public void CreatedDivisionIsListedShownAndLookedUp()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            string name = Site.Unique("Div");
            int division = SportsSetup.NewDivision(site, sport, name);

            // The grid row starts with the id, followed by the name as the first cell.
            Assert.Contains("\"id\":" + division + ",\"cell\":[\"" + name + "\"", SportsSetup.Search(site, "/Sports/Division/JsonSearch", name, "Name"));
            Assert.Contains(name, site.Get("/Sports/Division/Details/" + division).Body);
            // The three lookups name the division differently: Code when listed by sport, value
            // when filtered by the selected sport, and Code again in the full list.
            Assert.Contains("\"Code\":" + division, site.Ajax("/Sports/Division/GetDivisionsBySport?SportCode=" + sport).Body);
            Assert.Contains("\"value\":" + division, site.Ajax("/Sports/Division/FilterDivisionsBySport?selected=" + sport).Body);
            Assert.Contains("\"Code\":" + division, site.Ajax("/Sports/Division/GetDivisions").Body);
            // A new division reports its id as a string and a DefaultPicking of -110.
            Assert.Equal("{\"DivisionCode\":\"" + division + "\",\"DefaultPicking\":\"-110\"}",
                site.Ajax("/Sports/Division/GetDivisionData?divisionId=" + division).Body);
        }

        [Fact]
        public void EditedDivisionTakesTheNewValues()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int division = SportsSetup.NewDivision(site, sport);
            // A new division's edit form carries Status 1 in a hidden field, which the edit post
            // below sends back.
            Assert.Contains("name=\"Status\" type=\"hidden\" value=\"1\"", site.Get("/Sports/Division/Edit/" + division).Body);

            string name = Site.Unique("Div");
            var form = SportsSetup.DivisionForm(sport, name, "NV");
            form["Id"] = division.ToString();
            form["Status"] = "1";
            form["DefaultPicking"] = "-105";
            // A blank name is refused with a message, and then the full form is accepted with a
            // redirect.
            Assert.Contains("Debes ingresar un nombre", site.Post("/Sports/Division/Edit/" + division, RootData.With(form, "Name", "")).Body);
            Assert.Equal(302, site.Post("/Sports/Division/Edit/" + division, form).Status);
            // The DefaultPicking changed to -105 is read back from the data lookup.
            Assert.Contains("\"DefaultPicking\":\"-105\"", site.Ajax("/Sports/Division/GetDivisionData?divisionId=" + division).Body);
            // Details shows the new name with the short name in parentheses.
            Assert.Contains(name + " (NV)", site.Get("/Sports/Division/Details/" + division).Body);
        }

        [Fact]
        public void DeletedDivisionLeavesTheSportsLists()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            int first = SportsSetup.NewDivision(site, sport);
            int second = SportsSetup.NewDivision(site, sport);

            // Deletion is tried both ways. The confirm page and form post end in a redirect, and
            // JsonDelete answers True.
            Assert.Contains("Desea eliminar", site.Get("/Sports/Division/Delete/" + first).Body);
            Site.Response response = site.Post("/Sports/Division/Delete/" + first, SportsSetup.Form("Id", first));
            Assert.Equal(302, response.Status);
            Assert.Equal("True", site.Post("/Sports/Division/JsonDelete", SportsSetup.Form("Id", second)).Body);

            string divisions = site.Ajax("/Sports/Division/GetDivisionsBySport?SportCode=" + sport).Body;
            // With both divisions gone the sport has none left, so the lookup returns an empty
            // array.
            Assert.Equal("[]", divisions);
        }

        [Fact]
        public void DuplicateNameAndLongShortNameAreRefused()
        {
            Site site = Site.LogOn();
            int sport = SportsSetup.NewSport(site);
            string name = Site.Unique("Div");
            SportsSetup.NewDivision(site, sport, name);

            // The upper-case copy of an existing name is refused as a duplicate, and the
            // five-letter short name LARGO is refused for length, both in one response. The
            // two-letter NV passes in the edit test.
            Site.Response response = site.Post("/Sports/Division/Create", SportsSetup.DivisionForm(sport, name.ToUpper(), "LARGO"));
            Assert.Equal(200, response.Status);
            string errors = SportsSetup.Errors(response);
            Assert.Contains("Está división ya existe", errors);
            Assert.Contains("El nombre corto no puede tener más de", errors);

            // The same name in another sport is a division of its own.
            SportsSetup.NewDivision(site, SportsSetup.NewSport(site), name);
        }
    }
}
