/*
 * Registers the application's URL routes as a bootstrapper task, in matching order: ignore rules,
 * two named report routes, the area routes, the root area and then a catch-all. Routing tries
 * routes in the order they are registered, so the specific Accounting report URLs must stay ahead
 * of the generic {controller}/{action}/{Code} patterns, and the catch-all must stay last.
 */
using System.Web.Mvc;
using System.Web.Routing;
using BrineRia.Core.Services;
using Gambling.AreaLib;

namespace Gambling.Infrastructure
{
	public class RegisterRoutes : IBootstrapperTask
	{
		/// <summary>
		///   Registers the routes.
		/// </summary>
		public void Execute()
		{
			RouteCollection routes = RouteTable.Routes;

			// Ignore the resource (webresource.axd) handler.
			routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

			// Ignores favicon.ico requested at any depth, so it never reaches a controller or the
			// catch-all.
			routes.IgnoreRoute("{*favicon}", new {favicon = @"(.*/)?favicon.ico(/.*)?"});

			// GET Accounting/Report/Show/"Reports"/"AccountingAccounts"
			routes.MapAreaRoute(
			    "ReportRender",
			    "Accounting/Report/Show/{reportFolder}/{reportName}",
			    "Gambling",
			    "Accounting",
			    new {area = "Accounting", controller = "Report", action = "Detail"},
			    null
			    );

			// GET Accounting/Report/Export/"Reports"/"AccountingAccounts"/"Excel"
			routes.MapAreaRoute(
			    "ReportExport",
			    "Accounting/Report/Export/{reportFolder}/{reportName}/{format}",
			    "Gambling",
			    "Accounting",
			    new {area = "Accounting", controller = "Report", action = "Export"},
			    null
			    );

			// Maps the same three-segment pattern once for each of the five listed areas, ahead of
			// the root pattern.
			routes.MapAreas("{controller}/{action}/{Code}", "Gambling", "Sports", "Lottery", "Accounting", "Recargas");

			// With the defaults, an empty path resolves to Home/Index with an empty Code.
			routes.MapRootArea("{controller}/{action}/{Code}", "Gambling", new { controller = "Home", action = "Index", Code = "" });

			// Finally, bubble 404s from for Error controller
			routes.MapRoute(
			    "Catch All",
			    "{*path}",
			    new { controller = "Error", action = "NotFound" },
			    new[] { "Gambling.Controllers" }
			    );
		}
	}
}
