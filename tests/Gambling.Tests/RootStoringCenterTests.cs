/*
 * Tests storing-center pages over HTTP on rows built by RootData's Company, Profiles and Center
 * calls, reading results back through the grid search and the edit page.
 */
using Xunit;

namespace Gambling.Tests
{
    /// <summary>Storing centers (StoringCenterController): grid, create, edit, company filter, delete.</summary>
    public class RootStoringCenterTests
    {
        [Fact]
        public void StoringCenterIsCreatedEditedFilteredAndDeleted()
        {
            var data = new RootData(Site.LogOn()).Company().Profiles().Center();
            Site site = data.Site;
            // Read before the edit, so it holds the times the builder stored, 08:00:00 and
            // 18:30:00.
            string grid = data.Search("StoringCenter", data.CenterName);

            // With overlays these pairs on CenterForm; the posted name differs from the stored
            // one, yet the test expects the stored name to remain.
            Site.Response saved = site.Post("/StoringCenter/Edit/" + data.CenterId, RootData.With(data.CenterForm(data.CenterCode, "Otro nombre"),
                "Id", data.CenterId.ToString(), "Status", "2", "Address", "Calle Nueva 7", "OpenTime_Hours", "09"));

            Assert.Contains("\"" + data.CenterCode + "\",\"" + data.CenterName + "\"", grid);
            Assert.Contains("\"08:00:00\",\"18:30:00\"", grid);
            Assert.Equal(302, saved.Status);
            // The code and the name stay as stored; the rest changes.
            Assert.Contains("\"" + data.CenterName + "\",\"Calle Nueva 7\"", data.Search("StoringCenter", data.CenterName));
            // Posting OpenTime_Hours as 09 shows up as the open time 09:00:00.
            Assert.Contains("\"09:00:00\"", data.Search("StoringCenter", data.CenterName));
            Assert.Contains("selected=\"selected\" value=\"" + data.CompanyId + "\"", site.Get("/StoringCenter/Edit/" + data.CenterId).Body);
            // The company filter must list exactly this center as Text/Value pairs.
            Assert.Equal("[{\"Text\":\"" + data.CenterName + "\",\"Value\":" + data.CenterId + "}]",
                site.Post("/StoringCenter/FilterByCompany", RootData.Form("selected", data.CompanyId.ToString())).Body);

            Assert.Equal("True", site.Post("/StoringCenter/JsonDelete", RootData.Form("id", data.CenterId.ToString())).Body);
            Assert.DoesNotContain(data.CenterName, data.Search("StoringCenter", data.CenterName));
        }

        [Fact]
        public void ACodeAlreadyUsedIsRefused()
        {
            var data = new RootData(Site.LogOn()).Company().Profiles().Center();
            string other = Site.Unique("Centro");

            Site.Response refused = data.Site.Post("/StoringCenter/Create", data.CenterForm(data.CenterCode, other));

            // A duplicate code re-renders the form with 200 instead of redirecting with 302.
            Assert.Equal(200, refused.Status);
            Assert.Contains("Este Id ya fue usado.", refused.Body);
            Assert.DoesNotContain(other, data.Search("StoringCenter", other));
        }
    }
}
