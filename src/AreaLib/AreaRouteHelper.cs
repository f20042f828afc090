/*
 * Registers MVC routes that bind each area's URLs to that area's controllers namespace, plus one
 * root route bound to the root Controllers namespace.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Gambling.AreaLib
{
    /// <summary>
    /// Route helpers for areas: each route carries its area and the namespace of its controllers,
    /// which the controller factory reads; the view engine looks under ~/Areas/{area}/Views.
    /// </summary>
    public static class AreaRouteHelper
    {
        public static Route MapAreaRoute(this RouteCollection routes, string name, string url, string rootNamespace, string areaName, object defaults, object constraints)
        {
            // Example: root App and area Admin give App.Areas.Admin.Controllers, while a null area
            // gives App.Controllers.
            string controllersNamespace = areaName == null
                ? rootNamespace + ".Controllers"
                : rootNamespace + ".Areas." + areaName + ".Controllers";

            Route route = routes.MapRoute(name, url, defaults, constraints, new[] { controllersNamespace });
            if (areaName != null)
            {
                route.DataTokens["area"] = areaName;
                // Turning the fallback off stops MVC from looking for the controller outside that
                // namespace, so a controller of the same name in another area or the root is not
                // picked.
                route.DataTokens["UseNamespaceFallback"] = false;
            }
            return route;
        }

        public static void MapAreas(this RouteCollection routes, string url, string rootNamespace, params string[] areaNames)
        {
            foreach (string areaName in areaNames)
            {
                // Route names are the area plus _Default, so listing an area twice makes the route
                // collection throw on the duplicate name.
                routes.MapAreaRoute(areaName + "_Default", areaName + "/" + url, rootNamespace, areaName,
                    new { area = areaName, action = "Index", Code = "" }, null);
            }
        }

        public static void MapRootArea(this RouteCollection routes, string url, string rootNamespace, object defaults)
        {
            routes.MapAreaRoute("Root_Default", url, rootNamespace, null, defaults, null);
        }
    }
}
