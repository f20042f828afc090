/*
 * Manages routes: all routes, routes for one company, paged, searched and sorted lists, lookup by
 * code, and add, update and delete. Add and update also come in overloads that take the posted
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;
using System.Collections.Specialized;

namespace Gambling.Models
{
	public interface IRouteService
	{
        List<Route> GetRoutes();
		List<Route> GetRoutes(Int32 companyId);
		List<Route> GetRoutes(
			Int32 PageIndex,
			Int32 PageSize,
			out Int32 RecordsFound);
		/// <summary>
		/// In the search overload SearchText comes after the out parameter.
		/// </summary>
		List<Route> GetRoutes(
			Int32 PageIndex,
			Int32 PageSize,
			out Int32 RecordsFound,
			String SearchText);
		/// <summary>
		/// The sorted overload places RecordsFound last, after SearchText.
		/// </summary>
		List<Route> GetRoutes(
			Int32 PageIndex,
			Int32 PageSize,
			String SortColumnName,
			String SortColumnOrder,
			String SearchText,
			out Int32 RecordsFound);
		
		Route GetRoute(Int32 Code);
		Boolean AddRoute(Route RouteToAdd);
		Boolean AddRoute(Route RouteToAdd, NameValueCollection Form);
		Boolean UpdateRoute(Route RouteToAdd);
		Boolean UpdateRoute(Route RouteToAdd, NameValueCollection Form);
		Boolean DeleteRoute(Int32 Code);
	}
}
