/*
 * Checks URL routing without a web server: the routes are registered into the global RouteTable
 * once, then GetRouteData is run on a fake request holding only an app-relative path. Each test
 * compares the matched controller, action, values and area tokens.
 */
using System.Web;
using System.Web.Routing;
using Gambling.Infrastructure;
using Xunit;

namespace Gambling.Tests
{
    public class RoutesTests
    {
        /// <summary>
        /// Routing reads the path through the context's Request, so that is the only member this
        /// fake overrides.
        /// </summary>
        private class RequestFor : HttpContextBase
        {
            private readonly Request request;
            public RequestFor(string url) { request = new Request(url); }
            public override HttpRequestBase Request { get { return request; } }
        }

        private class Request : HttpRequestBase
        {
            private readonly string url;
            public Request(string url) { this.url = url; }
            public override string AppRelativeCurrentExecutionFilePath { get { return url; } }
            /// <summary>
            /// An empty PathInfo means the whole URL is matched from
            /// AppRelativeCurrentExecutionFilePath.
            /// </summary>
            public override string PathInfo { get { return string.Empty; } }
        }

        private static readonly RouteCollection Routes = BuildRoutes();

        private static RouteCollection BuildRoutes()
        {
            // RouteTable.Routes is process-wide, so clearing it first keeps routes registered
            // earlier in the same process from matching ahead of these.
            RouteTable.Routes.Clear();
            new RegisterRoutes().Execute();
            return RouteTable.Routes;
        }

        [Fact]
        public void AreaUrlsReachTheAreaControllers()
        {
            RouteData data = Routes.GetRouteData(new RequestFor("~/Sports/Team/Edit/5"));

            Assert.Equal("Team", data.Values["controller"]);
            Assert.Equal("Edit", data.Values["action"]);
            // The trailing segment of this area route binds to Code.
            Assert.Equal("5", data.Values["Code"]);
            Assert.Equal("Sports", data.DataTokens["area"]);
            // The namespaces token limits controller lookup to the Sports area's controllers.
            Assert.Equal(new[] { "Gambling.Areas.Sports.Controllers" }, (string[])data.DataTokens["namespaces"]);
        }

        [Fact]
        public void RootUrlGoesToHomeIndex()
        {
            RouteData data = Routes.GetRouteData(new RequestFor("~/"));

            Assert.Equal("Home", data.Values["controller"]);
            Assert.Equal("Index", data.Values["action"]);
            Assert.Null(data.DataTokens["area"]);
            Assert.Equal(new[] { "Gambling.Controllers" }, (string[])data.DataTokens["namespaces"]);
        }

        [Fact]
        public void ReportUrlsGoToTheReportController()
        {
            RouteData data = Routes.GetRouteData(new RequestFor("~/Accounting/Report/Export/Loteria/Ventas/Pdf"));

            Assert.Equal("Report", data.Values["controller"]);
            Assert.Equal("Export", data.Values["action"]);
            // The last segment binds to format; the two middle segments are not checked.
            Assert.Equal("Pdf", data.Values["format"]);
            Assert.Equal("Accounting", data.DataTokens["area"]);
        }

        [Fact]
        public void LongUnknownUrlsFallToTheErrorController()
        {
            RouteData data = Routes.GetRouteData(new RequestFor("~/a/b/c/d/e"));

            Assert.Equal("Error", data.Values["controller"]);
            Assert.Equal("NotFound", data.Values["action"]);
        }
    }
}
