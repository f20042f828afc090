/*
 * Builds a top-menu <li> link with no authorisation check. The link is marked active when it
 * points at the current route.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace Gambling.Helpers
{
	public static class UpperMenuItemHelper
	{
		public static string UpperMenuItem(this HtmlHelper helper, string linkText, string actionName,  string controllerName)
		{
			return UpperMenuItem(helper, linkText, actionName, controllerName, null, null);
		}

		public static string UpperMenuItem(this HtmlHelper helper, string linkText, string actionName, object routeValues)
		{
			return UpperMenuItem(helper, linkText, actionName, null, routeValues, null);
		}

		public static string UpperMenuItem(this HtmlHelper helper, string linkText, string actionName,  string controllerName, object routeValues, object htmlAttributes)
		{
			var controllerInUse = (string)helper.ViewContext.RouteData.Values["controller"];
			var actionInUse = (string)helper.ViewContext.RouteData.Values["action"];

			var item = new TagBuilder("li");
			// A null controllerName is replaced by the current controller, so an item without one
			// matches on action alone. For example, on Home/Index an item for action 'index' is
			// active.
			if (controllerInUse.Equals(controllerName ?? controllerInUse, StringComparison.CurrentCultureIgnoreCase) &&
				actionInUse.Equals(actionName, StringComparison.CurrentCultureIgnoreCase))
			{
				// This replaces any htmlAttributes the caller passed, so other attributes are
				// dropped on the active item. The class goes on the <a>, not on the <li>.
				htmlAttributes = new { @class = "active" };
			}
			
			item.InnerHtml = helper.ActionLink(linkText, actionName, controllerName, routeValues, htmlAttributes).ToString();
			return item.ToString(TagRenderMode.Normal);
		}
	}
}
