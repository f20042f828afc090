/*
 * Manages companies: plain, paged, searched and sorted lists, lookup by code, and add, update and
 * delete. It also returns a company's sale limit for a given date.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;

namespace Gambling.Models
{
	public interface ICompanyService
	{
		List<Company> GetCompanies();
		List<Company> GetCompanies(
			Int32 PageIndex,
			Int32 PageSize,
			out Int32 RecordsFound);
		/// <summary>
		/// In the search overload SearchText comes after the out parameter.
		/// </summary>
		List<Company> GetCompanies(
			Int32 PageIndex,
			Int32 PageSize,
			out Int32 RecordsFound,
			String SearchText);
		/// <summary>
		/// Only this overload sorts, and RecordsFound moves to the end, after SearchText.
		/// </summary>
		List<Company> GetCompanies(
			Int32 PageIndex,
			Int32 PageSize,
			String SortColumnName,
			String SortColumnOrder,
			String SearchText,
			out Int32 RecordsFound);

		Company GetCompany(Int32 Code);
		Boolean AddCompany(Company CompanyToAdd);
		Boolean UpdateCompany(Company CompanyToAdd);
		Boolean DeleteCompany(Int32 Code);
        SaleLimit GetDailySaleLimitForCompany(int CompanyId, DateTime Date);
	}
}
