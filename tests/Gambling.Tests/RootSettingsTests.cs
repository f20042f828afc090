/*
 * Checks the settings page, which holds one shared set of values: a valid post is saved and shown
 * again, while an invalid one reports each error and stores nothing.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Application settings (SettingsController).</summary>
    public class RootSettingsTests
    {
        [Fact]
        public void SettingsAreSavedAndShownAgain()
        {
            Site site = Site.LogOn();
            string name = Site.Unique("Compañía");

            Site.Response saved = site.Post("/Settings/Edit", RootData.Form("Id", "0", "CompanyName", name, "TicketExpirationDays", "45"));
            Site.Response page = site.Get("/Settings/Edit");

            Assert.Contains("Los cambios fueron guardados.", saved.Body);
            Assert.Contains("value=\"" + name + "\"", page.Body);
            Assert.Contains("name=\"TicketExpirationDays\" type=\"text\" value=\"45\"", page.Body);
        }

        [Fact]
        public void AnEmptyNameAndNegativeDaysAreRefused()
        {
            Site site = Site.LogOn();
            string before = site.Get("/Settings/Edit").Body;

            Site.Response refused = site.Post("/Settings/Edit", RootData.Form("Id", "0", "CompanyName", "", "TicketExpirationDays", "-1"));

            Assert.Contains("Error al guardar los cambios.", refused.Body);
            Assert.Contains("Debe especificar el nombre de la compañía.", refused.Body);
            Assert.Contains("Los días de expiración de los tickets no pueden ser negativos.", refused.Body);
            // Comparing the whole page with the one read before the post proves no field of the
            // refused form was stored; this relies on tests not running in parallel.
            Assert.Equal(before, site.Get("/Settings/Edit").Body);
        }
    }
}
