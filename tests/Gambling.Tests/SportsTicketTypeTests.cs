/*
 * Each test logs on and drives the ticket-type pages, reading results back from the JSON grid.
 * NewTicketType picks a random number of plays as the key, posts it with a name and a maximum, and
 * expects a redirect to the index. The grid is fetched as one page sorted by Id descending.
 * Because each run draws new keys from a wide range, repeat runs are unlikely to meet rows left by
 * earlier ones.
 */
using System;
using Xunit;
using static Gambling.Tests.SportsFixture;

namespace Gambling.Tests
{
    /// <summary>
    /// Ticket types (TicketTypeController): the maximum sold per ticket of a given number of plays.
    /// </summary>
    public class SportsTicketTypeTests
    {
        /// <summary>
        /// One generator serves every test in the class.
        /// </summary>
        private static readonly Random random = new Random();

        private static string Grid(Site site)
        {
            // Only the first 1000 rows by descending Id come back, so a row is seen only if it
            // ranks among them.
            return site.Ajax("/Sports/TicketType/GetDynamicTicketTypeData", Form("sidx", "Id", "sord", "desc", "page", 1, "rows", 1000)).Body;
        }

        private static int NewTicketType(Site site, string name, decimal maximum = 500)
        {
            // The upper bound is exclusive, so plays run from 1000 up to int.MaxValue − 1.
            int plays = random.Next(1000, int.MaxValue);
            Site.Response created = site.Post("/Sports/TicketType/Create", Form("ticketTypeToCreate.Id", plays, "ticketTypeToCreate.Name", name, "ticketTypeToCreate.Maximum", maximum));
            // A redirect to the index is taken as proof that the ticket type was saved.
            Assert.Equal("/Sports/TicketType", created.Location);
            return plays;
        }

        [Fact]
        public void IndexLoadsTheTicketTypeGrid()
        {
            Site.Response page = Site.LogOn().Get("/Sports/TicketType");

            Assert.Equal(200, page.Status);
            Assert.Contains("/Sports/TicketType/GetDynamicTicketTypeData", page.Body);
        }

        [Fact]
        public void CreatedTicketTypeAppearsInTheGrid()
        {
            Site site = Site.LogOn();
            string name = Site.Unique("tt");

            int plays = NewTicketType(site, name, 750);

            // A maximum of 750 comes back as "750.00" in the grid, with two decimals.
            Assert.Contains("{\"id\":" + plays + ",\"cell\":[\"" + plays + "\",\"" + name + "\",\"750.00\"]}", Grid(site));
        }

        [Fact]
        public void EditedTicketTypeShowsItsNewNameAndMaximum()
        {
            Site site = Site.LogOn();
            int plays = NewTicketType(site, Site.Unique("tt"));
            string name = Site.Unique("tt");

            // The default maximum of 500 is shown on the edit form with four decimals, "500.0000".
            Assert.Contains("value=\"500.0000\"", site.Get("/Sports/TicketType/Edit/" + plays).Body);
            Site.Response edited = site.Post("/Sports/TicketType/Edit/" + plays, Form("ticketTypeToEdit.Id", plays, "ticketTypeToEdit.Name", name, "ticketTypeToEdit.Maximum", 900));

            Assert.Equal("/Sports/TicketType", edited.Location);
            // Only the cell array is matched here, and it must carry both the new name and 900.00.
            Assert.Contains("[\"" + plays + "\",\"" + name + "\",\"900.00\"]", Grid(site));
        }

        [Fact]
        public void DeletedTicketTypeLeavesTheGrid()
        {
            Site site = Site.LogOn();
            int plays = NewTicketType(site, Site.Unique("tt"));

            // Delete goes through an Ajax post and answers True.
            Assert.Equal("True", site.Ajax("/Sports/TicketType/Delete", Form("id", plays)).Body);
            // The id followed by a comma matches this row's id field and not a longer id with the
            // same leading digits.
            Assert.DoesNotContain("\"id\":" + plays + ",", Grid(site));
        }

        [Fact]
        public void TicketTypeRulesRefuseRepeatedPlayCountsAndBadMaximums()
        {
            Site site = Site.LogOn();
            int plays = NewTicketType(site, Site.Unique("tt"));
            // The delete's answer is ignored, because only the freed number matters here.
            site.Ajax("/Sports/TicketType/Delete", Form("id", plays));

            // Even a deleted ticket type keeps its number of plays.
            Site.Response repeated = site.Post("/Sports/TicketType/Create", Form("ticketTypeToCreate.Id", plays, "ticketTypeToCreate.Name", "x", "ticketTypeToCreate.Maximum", 10));
            // A maximum of 0 is posted under a fresh random number, so only the maximum rule can
            // fail.
            Site.Response zero = site.Post("/Sports/TicketType/Create", Form("ticketTypeToCreate.Id", random.Next(1000, int.MaxValue), "ticketTypeToCreate.Name", "x", "ticketTypeToCreate.Maximum", 0));

            // Both refused posts return 200 with the form shown again, not a redirect.
            Assert.Equal(200, repeated.Status);
            Assert.Contains("Ya existe un tipo de ticket para esta cantidad de jugadas.", repeated.Body);
            Assert.Equal(200, zero.Status);
            Assert.Contains("Debe insertar un valor entre", zero.Body);
        }

        [Fact]
        public void SportsAssistantReachesTicketTypesButASellerDoesNot()
        {
            string assistant = RootAccountTests.NewUser("secret1", "Asistente Deportivas");
            string seller = RootAccountTests.NewUser("secret1", "Vendedor Deportivas");

            Assert.Equal(200, Site.LogOn(assistant, "secret1").Get("/Sports/TicketType").Status);
            // Only the start of the Location is checked, so anything after the log-on path is
            // allowed.
            Assert.StartsWith("/Account/LogOn", Site.LogOn(seller, "secret1").Get("/Sports/TicketType").Location);
        }
    }
}
