/*
 * Manages divisions: lists for all sports or one sport, paged, searched and sorted lists, an
 * existence check, and add, update and delete. Add and update also come in overloads that take the
 * posted form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Linq;
using System.Linq.Expressions;
using Gambling.Handlers;

using Unity;

using BrineRia.Model;
using BrineRia.Model.Generics;

using Extensions = BrineRia.Core.Extensions;

namespace Gambling.Models
{
	public interface IDivisionService
	{
		List<Division> GetDivisions();
        List<Division> GetDivisionsBySport(int SportId);
		List<Division> GetDivisions(
			Int32 PageIndex,
			Int32 PageSize,
			out Int32 RecordsFound);
		List<Division> GetDivisions(
			Int32 PageIndex,
			Int32 PageSize,
			out Int32 RecordsFound,
			String searchInput);
		List<Division> GetDivisions(
			Int32 PageIndex,
			Int32 PageSize,
			String SortColumnName,
			String SortColumnOrder,
			String SearchText,
			out Int32 RecordsFound);
		
		/// <summary>
		/// Reports as a Boolean whether a matching division already exists.
		/// </summary>
		Boolean EntityExists(Division DivisionToValidate);
        Division GetDivision(int DivisionId);

        Boolean AddDivision(Division DivisionToAdd);
        /// <summary>
        /// The NameValueCollection overloads also receive the posted form values along with the
        /// entity.
        /// </summary>
        Boolean AddDivision(Division DivisionToAdd, NameValueCollection Form);
        Boolean UpdateDivision(Division DivisionToAdd);
        Boolean UpdateDivision(Division DivisionToAdd, NameValueCollection Form);
		Boolean DeleteDivision(Int32 Code);
	}
}
