/*
 * Drives the gambler pages end to end through one logged-in site. It creates a gambler, searches
 * the grid for the new row's id, edits the address and birth year, and opens the details page. It
 * then checks three posts the rules refuse and finishes with a delete. Every later step uses the
 * id read back from the grid, so the create must succeed first, and the name is made unique so the
 * search finds only this row.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Gamblers (GamblerController): grid, create, edit, details, delete.</summary>
    public class RootGamblerTests
    {
        [Fact]
        public void GamblerIsCreatedEditedShownAndDeleted()
        {
            var data = new RootData(Site.LogOn());
            Site site = data.Site;
            string name = Site.Unique("Apostador");
            var form = RootData.Form("Name", name, "DocumentId", "001-0000001-1", "Address", "Calle 9", "Phone", "809-555-9000",
                "Email", "apostador@example.com", "BirthDay", "5", "BirthMonth", "6", "BirthYear", "1980");

            Assert.Equal(302, site.Post("/Gambler/Create", form).Status);
            // The grid is searched by the unique name, and the row id parsed from it addresses
            // every later edit, details and delete call.
            string grid = data.Search("Gambler", name);
            int id = data.RowId(grid, name);
            Site.Response edit = site.Get("/Gambler/Edit/" + id);
            Site.Response saved = site.Post("/Gambler/Edit/" + id, RootData.With(form, "Address", "Calle 10", "BirthYear", "1981"));

            Assert.Contains("\"" + name + "\",\"Calle 9\",\"809-555-9000\",\"apostador@example.com\"", grid);
            Assert.Contains("selected=\"selected\" value=\"1980\"", edit.Body);
            Assert.Equal(302, saved.Status);
            Assert.Contains("\"" + name + "\",\"Calle 10\"", data.Search("Gambler", name));
            Assert.Contains("selected=\"selected\" value=\"1981\"", site.Get("/Gambler/Edit/" + id).Body);
            Assert.Contains("Apostador " + id, site.Get("/Gambler/Details?id=" + id).Body);

            // The rules show in the form and nothing is stored.
            Assert.Contains("Debes ingresar un nombre", site.Post("/Gambler/Create", RootData.With(form, "Name", "")).Body);
            // February 31 is not a real date, so the edit is refused and the page shows the birth
            // date message.
            Assert.Contains("La fecha de nacimiento no es v", site.Post("/Gambler/Edit/" + id, RootData.With(form, "BirthDay", "31", "BirthMonth", "2")).Body);
            Assert.Contains("Introduzca un tel", site.Post("/Gambler/Edit/" + id, RootData.With(form, "Phone", "12")).Body);
            // The phone still has the created value, which shows the refused edits stored nothing.
            Assert.Contains("\"809-555-9000\"", data.Search("Gambler", name));

            Assert.Equal("True", site.Post("/Gambler/Delete", RootData.Form("id", id.ToString())).Body);
            Assert.DoesNotContain(name, data.Search("Gambler", name));
        }
    }
}
