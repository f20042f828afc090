/*
 * Drives the route pages of the running site over HTTP: each test logs on, builds its company and
 * route through RootData's chained calls, posts forms, and reads the grid search back to see what
 * was stored. In the first test the delete comes last, so the final search can show that the
 * renamed route is gone.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Routes (RouteController): grid, create, edit, delete.</summary>
    public class RootRouteTests
    {
        [Fact]
        public void RouteIsCreatedEditedAndDeleted()
        {
            var data = new RootData(Site.LogOn()).Company().Route();
            Site site = data.Site;
            string renamed = Site.Unique("Ruta");

            Site.Response edit = site.Get("/Route/Edit/" + data.RouteId);
            Site.Response saved = site.Post("/Route/Edit/" + data.RouteId, RootData.Form("Id", data.RouteId.ToString(), "Status", "1",
                "Name", renamed, "Person1", "Marta", "Person2", "", "CompanyId", data.CompanyId.ToString()));

            Assert.Contains("value=\"" + data.RouteName + "\"", edit.Body);
            Assert.Equal(302, saved.Status);
            // The grid row holds the name immediately followed by Person1.
            Assert.Contains("\"" + renamed + "\",\"Marta\"", data.Search("Route", renamed));
            Assert.Contains(data.CompanyName, data.Search("Route", renamed));

            Assert.Equal("True", site.Post("/Route/JsonDelete", RootData.Form("Id", data.RouteId.ToString())).Body);
            Assert.DoesNotContain(renamed, data.Search("Route", renamed));
        }

        [Fact]
        public void ARouteWithoutNameIsRefused()
        {
            var data = new RootData(Site.LogOn()).Company();

            Site.Response refused = data.Site.Post("/Route/Create", RootData.Form("Name", "", "Person1", "Sin ruta", "Person2", "", "CompanyId", data.CompanyId.ToString()));

            Assert.Contains("Debes ingresar un nombre", refused.Body);
            // A refused create must leave no row behind.
            Assert.DoesNotContain("Sin ruta", data.Search("Route", "Sin ruta"));
        }
    }
}
