/*
 * Checks how the site answers unknown URLs, controllers and actions, the error log page, the
 * response headers, and the upload handler. Anonymous Site sessions are used, except for the error
 * log, which needs an administrator. A bare HttpClient is used where headers or a multipart body
 * must be handled directly.
 */
using System.Net.Http;
using Xunit;

namespace Gambling.Tests
{
    /// <summary>
    /// Unknown URLs, the Elmah error log, the header cloaking module and the Uploadify handler.
    /// </summary>
    public class RootErrorTests
    {
        [Fact]
        public void UnknownUrlShowsTheNotFoundPage()
        {
            Site.Response page = new Site().Get("/no/such/page/at/all");

            Assert.Equal(404, page.Status);
            Assert.Contains("La página solicitada no existe: /no/such/page/at/all", page.Body);
        }

        [Fact]
        public void UnknownControllerAndActionLeadToTheErrorPages()
        {
            // An unknown controller and an unknown action go to two different error paths, as the
            // two EndsWith checks show.
            Site.Response controller = new Site().Get("/NoSuch/Thing");
            Site.Response action = new Site().Get("/Home/NoSuchAction");

            Assert.EndsWith("/Home/Error?aspxerrorpath=/NoSuch/Thing", controller.Location);
            Assert.Contains("Se produjo un error al procesar su solicitud", new Site().Get("/Home/Error").Body);
            Assert.EndsWith("/Error/NotFound?aspxerrorpath=/Home/NoSuchAction", action.Location);
        }

        [Fact]
        public void ElmahTestErrorIsHandledAndListedOnElmahAxd()
        {
            Site site = Site.LogOn();

            // The test action throws. The user sees the generic error page, while the log lists
            // the exception message.
            Site.Response error = site.Get("/Elmah/Test");
            Site.Response log = site.Get("/elmah.axd");

            Assert.Contains("Se produjo un error al procesar su solicitud", error.Body);
            Assert.Contains("This is an intentional exception", log.Body);
        }

        [Fact]
        public void ResponsesDoNotTellTheFrameworkVersions()
        {
            // A bare HttpClient gives direct access to the response headers.
            var client = new HttpClient();
            HttpResponseMessage response = client.GetAsync(Site.Root + "/Account/LogOn").Result;

            Assert.False(response.Headers.Contains("X-AspNet-Version"));
            Assert.False(response.Headers.Contains("X-AspNetMvc-Version"));
            Assert.False(response.Headers.Contains("X-Powered-By"));
        }

        [Fact]
        public void UploadedLogoIsStoredAndServedFromTheFolderAsked()
        {
            var form = new MultipartFormDataContent();
            form.Add(new StringContent("/Content/uploads"), "folder");
            // The file goes as Filedata named logo.png, and folder picks where it is stored. The
            // response body is the stored path.
            form.Add(new ByteArrayContent(new byte[] { 1, 2, 3 }), "Filedata", "logo.png");

            string path = new HttpClient().PostAsync(Site.Root + "/Upload.axd", form).Result.Content.ReadAsStringAsync().Result;
            Site.Response file = new Site().Get(path);

            Assert.StartsWith("/Content/uploads/", path);
            Assert.EndsWith(".png", path);
            // The served bytes must equal the three uploaded ones.
            Assert.Equal(new byte[] { 1, 2, 3 }, file.Bytes);
        }
    }
}
