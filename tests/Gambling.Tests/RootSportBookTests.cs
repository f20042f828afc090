/*
 * Tests sportbook pages over HTTP, each building a company, profiles, center and route with
 * RootData before adding the sportbook. Ticket limits travel as one form value
 * "minimum,maximum,id,name", so the limit tests first create a ticket type with TicketType and
 * splice its id and name into that string. The copy test saves the first sportbook's id before a
 * second SportBook call, whose id becomes the copy target.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Sportbooks (SportBookController): grid, create and edit with ticket limits, lookups, sales
    /// against limits, copying ticket limits, delete.</summary>
    public class RootSportBookTests
    {
        /// <summary>A ticket type of the sports area ("minimum,maximum,id,name" is how a sportbook form carries its limit).</summary>
        private static string TicketType(Site site, out int id)
        {
            // The id comes from RootData.Code and the name from Site.Unique; the create must
            // redirect with 302 for the type to exist.
            id = RootData.Code();
            string name = Site.Unique("Ticket");
            Assert.Equal(302, site.Post("/Sports/TicketType/Create", RootData.Form("ticketTypeToCreate.Id", id.ToString(),
                "ticketTypeToCreate.Name", name, "ticketTypeToCreate.Maximum", "900")).Status);
            return name;
        }

        [Fact]
        public void SportBookIsCreatedWithTicketLimitsEditedAndDeleted()
        {
            Site site = Site.LogOn();
            int type;
            string typeName = TicketType(site, out type);
            // The sportbook starts with a limit of 10.00 to 300.00 for the new ticket type.
            var data = new RootData(site).Company().Profiles().Center().Route().SportBook("10.00,300.00," + type + "," + typeName);
            string renamed = Site.Unique("Banca");
            // The grid is read before the edit, so it still shows the original name.
            string grid = data.Search("SportBook", data.SportBookName);

            Site.Response edit = site.Get("/SportBook/Edit/" + data.SportBookId);
            Site.Response saved = site.Post("/SportBook/Edit/" + data.SportBookId, RootData.With(data.SportBookForm(0, renamed, "20.00,400.00," + type + "," + typeName),
                "Id", data.SportBookId.ToString()));

            Assert.Contains("\"" + data.SportBookCode + "\",\"" + data.SportBookName + "\"", grid);
            // The edit page hands the stored limit back in the same four-part string it was posted
            // in.
            Assert.Contains("value=\"10.00,300.00," + type + "," + typeName + "\"", edit.Body);
            Assert.Contains("selected=\"selected\" value=\"" + data.CenterId + "\"", edit.Body);
            Assert.Equal(302, saved.Status);
            // The code stays as stored; the name and the limits change.
            Assert.Contains("\"" + data.SportBookCode + "\",\"" + renamed + "\"", data.Search("SportBook", renamed));
            Assert.Contains("value=\"20.00,400.00," + type + "," + typeName + "\"", site.Get("/SportBook/Edit/" + data.SportBookId).Body);

            Assert.Equal("True", site.Post("/SportBook/JsonDelete", RootData.Form("id", data.SportBookId.ToString())).Body);
            Assert.DoesNotContain(renamed, data.Search("SportBook", renamed));
        }

        [Fact]
        public void LookupsListTheSportBooksOfACompanyCenterAndItsRoutes()
        {
            var data = new RootData(Site.LogOn()).Company().Profiles().Center().Route().SportBook();
            Site site = data.Site;
            // The company, center and company-filter lookups must equal this one-item label/value
            // list, so the new company and center own no other sportbook.
            string item = "[{\"label\":\"" + data.SportBookName + "\",\"value\":" + data.SportBookId + "}]";

            Assert.Equal(item, site.Post("/SportBook/GetSportBooksByCompany", RootData.Form("companyId", data.CompanyId.ToString())).Body);
            Assert.Equal(item, site.Post("/SportBook/GetSportBooksByStoringCenter", RootData.Form("storingCenterId", data.CenterId.ToString())).Body);
            Assert.Equal(item, site.Post("/SportBook/FilterByCompany", RootData.Form("selected", data.CompanyId.ToString())).Body);
            Assert.Equal("[{\"label\":\"" + data.RouteName + "\",\"value\":" + data.RouteId + "}]",
                site.Post("/SportBook/FilterRouteByCompany", RootData.Form("selected", data.CompanyId.ToString())).Body);
            // GetSportBooks takes no filter and writes Id/Name with the id quoted, so the new
            // sportbook is only searched for in its list.
            Assert.Contains("{\"Id\":\"" + data.SportBookId + "\",\"Name\":\"" + data.SportBookName + "\"}", site.Post("/SportBook/GetSportBooks").Body);
        }

        [Fact]
        public void TicketLimitsAreCopiedToOtherSportBooksAndTotalledByCompany()
        {
            Site site = Site.LogOn();
            int type;
            string typeName = TicketType(site, out type);
            var data = new RootData(site).Company().Profiles().Center().Route().SportBook("5.00,250.00," + type + "," + typeName);
            int source = data.SportBookId;
            // Source is read first because the second SportBook call adds another sportbook to the
            // same company, and its id is taken as the copy target.
            int target = data.SportBook().SportBookId;

            Site.Response copied = site.Post("/SportBook/CopyTicketLimits", RootData.Form("SourceSportbookId", source.ToString(), "SelectedSportBooks", target.ToString()));
            Site.Response totals = site.Get("/SportBook/GetTicketLimitTotalsByDivision?companyId=" + data.CompanyId + "&ignoreMerchantId=-1");
            // Asks for 500 rows on page one, sorted by name, so the target's row is looked for on
            // that single page.
            Site.Response sales = site.Ajax("/SportBook/GetSportBookDailySalesTotals", RootData.Form("page", "1", "rows", "500", "sidx", "Name", "sord", "asc"));

            Assert.Equal("\"Copiado exitoso!\"", copied.Body);
            Assert.Contains("value=\"5.00,250.00," + type + "," + typeName + "\"", site.Get("/SportBook/Edit/" + target).Body);
            // The company total for the ticket type is 500.00: the source's 250.00 maximum plus
            // the 250.00 copied onto the target.
            Assert.Contains("{\"CompanyId\":" + data.CompanyId + ",\"Maximum\":\"500.00\",\"TicketTypeId\":" + type + "}", totals.Body);
            Assert.Contains("\"id\":" + target + ",\"cell\":[\"" + data.SportBookName + "\"", sales.Body);
        }

        [Fact]
        public void ACodeAlreadyUsedIsRefused()
        {
            var data = new RootData(Site.LogOn()).Company().Profiles().Center().Route().SportBook();
            string other = Site.Unique("Banca");

            // Posts a new name with the existing sportbook's code.
            Site.Response refused = data.Site.Post("/SportBook/Create", data.SportBookForm(data.SportBookCode, other));

            Assert.Contains("Esta banca ya existe", refused.Body);
            Assert.DoesNotContain(other, data.Search("SportBook", other));
        }
    }
}
