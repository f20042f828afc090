/*
 * Builds a navigation <li> that holds an action link. The item is shown only when
 * AuthorizationHelper allows the current user to reach the target; otherwise an empty string is
 * returned. The item gets the 'selected' class when the current route's controller and action
 * match the link's, compared without regard to case. The two shorter overloads forward with null
 * for the arguments they lack.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using Gambling.Models.Security;
using System.Security.Principal;

namespace Gambling.Helpers
{
	public static class MenuItemHelper
	{
		public static string MenuItem(this HtmlHelper helper, string linkText, string actionName, string controllerName)
		{
			return MenuItem(helper, linkText, actionName, controllerName, null, null);
		}

		public static string MenuItem(this HtmlHelper helper, string linkText, string actionName, object routeValues)
		{
			// controllerName is null here, so the selected test below compares against null and is
			// false whenever controllerInUse is set. ActionLink then targets the current
			// controller.
			return MenuItem(helper, linkText, actionName, null, routeValues, null);
		}

		public static string MenuItem(this HtmlHelper helper, string linkText, string actionName, string controllerName, object routeValues, object htmlAttributes)
		{
			// The route values are cast to string. If a route lacks controller or action, these
			// stay null and the Equals calls below throw for an authorised item.
			var controllerInUse = (string)helper.ViewContext.RouteData.Values["controller"];
			var actionInUse = (string)helper.ViewContext.RouteData.Values["action"];

			if (AuthorizationHelper.IsAccessibleToUser(helper,HttpContext.Current, actionName, controllerName, routeValues))
			{
				var item = new TagBuilder("li");
				if (controllerInUse.Equals(controllerName, StringComparison.CurrentCultureIgnoreCase) &&
					actionInUse.Equals(actionName, StringComparison.CurrentCultureIgnoreCase))
				{
					item.AddCssClass("selected");
				}

				item.InnerHtml = helper.ActionLink(linkText, actionName, controllerName, routeValues, htmlAttributes).ToString();
				return item.ToString(TagRenderMode.Normal);
			}

			return string.Empty;
		}
	}
}
