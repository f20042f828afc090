/*
 * Handles income detail records: a list page, create and edit forms, an AJAX delete and a jqGrid
 * JSON feed. Each income detail belongs to an aggregate income keyed by date and sports book.
 * Create and edit first ask the aggregate income service whether one exists for that pair, then
 * pass its Id, or 0, to the income detail service. Form posts stamp audit fields from the
 * signed-in user and local time. On a RulesException they rebuild the drop-downs, copy the errors
 * into ModelState and show the form again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Helpers;
using Gambling.Models;
using Gambling.Models.ViewModels.Accounting;
using BrineRia.Core;
using BrineRia.Core.Services.Accounting;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using BrineRia.Services.Accounting;
using xVal.ServerSide;

namespace Gambling.Areas.Accounting.Controllers
{
	/// <summary>
	/// Only users in at least one of the listed roles reach any action; unhandled exceptions go
	/// through ElmahHandleError.
	/// </summary>
	[ElmahHandleError]
	[Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
	public class IncomeController : Controller
	{
		private readonly IIncomeCodeService _incomeCodeService;
		private readonly IAggregateIncomeService _incomeService;
		private readonly IIncomeDetailService _incomeDetailService;
		private readonly ISportBookService _sportBookProvider;

		/// <summary>
		/// Builds the concrete services itself; the second constructor takes all four from the
		/// caller instead.
		/// </summary>
		public IncomeController()
		{
			_incomeCodeService = new IncomeCodeService();
			_incomeService = new AggregateIncomeService();
			_incomeDetailService = new IncomeDetailService();
			_sportBookProvider = new DBSportBookService();
		}

		public IncomeController(IIncomeCodeService incomeCodeService, IIncomeDetailService incomeDetailService, IAggregateIncomeService incomeService, ISportBookService sportBookProvider)
		{
			_incomeCodeService = incomeCodeService;
			_incomeService = incomeService;
			_incomeDetailService = incomeDetailService;
			_sportBookProvider = sportBookProvider;
		}

		public ActionResult Index()
		{
			return View();
		}

		public ActionResult Create()
		{
			// The ViewData keys match the prefixed form field names, so the drop-down helpers find
			// these lists; each option posts Id and shows Detail or Name.
			ViewData["incomeToCreate.IncomeCode"] = new SelectList(_incomeCodeService.GetIncomeCodes(), "Id", "Detail");
			ViewData["incomeToCreate.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
			return View();
		}

		/// <summary>
		/// Properties named in Exclude are not bound from the form; the audit values on the inner
		/// Income are set below, overwriting whatever was posted.
		/// </summary>
		[AcceptVerbs(HttpVerbs.Post)]
		public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "incomeToCreate")]IncomeViewModel incomeToCreate)
		{
			try
			{
				var aggregateIncomeId = 0;
				var userName = User.Identity.Name;
				var now = DateTime.Now;

				incomeToCreate.Income.CreatedBy = userName;
				incomeToCreate.Income.ModifiedBy = userName;
				incomeToCreate.Income.CreationDate = now;
				incomeToCreate.Income.ModifiedDate = now;
				incomeToCreate.Income.Status = (byte)EntityStatus.Enabled;

				// With no aggregate yet for this date and sports book, a new one is attached to
				// the income and aggregateIncomeId stays 0; otherwise the existing Id is used,
				// e.g. an aggregate with Id 7 makes AddIncomeDetail receive 7.
				if (!_incomeService.VerifyAggregateIncome(incomeToCreate.Date, incomeToCreate.SportBookId))
				{
					incomeToCreate.Income.AggregateIncome = new AggregateIncome
					{
						CreationDate = now,
						CreatedBy = userName,
						Date = incomeToCreate.Date,
						Status = (byte)EntityStatus.Enabled,
						SportBookId = incomeToCreate.SportBookId
					};
				}
				else
				{
					aggregateIncomeId = _incomeService.GetAggregateIncome(incomeToCreate.Date, incomeToCreate.SportBookId).Id;
				}

				_incomeDetailService.AddIncomeDetail(incomeToCreate.Income, incomeToCreate.IncomeCode, aggregateIncomeId);
			}
			catch (RulesException ex)
			{
				// The form is rendered again after a rule failure, so its drop-down lists must be
				// supplied again.
				ViewData["incomeToCreate.IncomeCode"] = new SelectList(_incomeCodeService.GetIncomeCodes(), "Id", "Detail");
				ViewData["incomeToCreate.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
				ex.AddModelStateErrors(ModelState, "incomeToCreate");
			}

			// ModelState also holds binding errors, so any recorded error re-shows the form;
			// otherwise the user returns to the list.
			if (!ModelState.IsValid) return View(incomeToCreate);

			return RedirectToAction("Index");
		}

		public ActionResult Edit(int code)
		{
			var incomeDetail = _incomeDetailService.GetIncomeDetail(code);
				
			// Preselects the record's current income code and the sports book of its aggregate
			// income.
			ViewData["incomeToEdit.IncomeCode"] = new SelectList(_incomeCodeService.GetIncomeCodes(), "Id", "Detail", incomeDetail.IncomeCode.Id);
			ViewData["incomeToEdit.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name", incomeDetail.AggregateIncome.SportBookId);
			return View(new IncomeViewModel(incomeDetail.AggregateIncome.SportBookId, incomeDetail.IncomeCode.Id, incomeDetail.AggregateIncome.Date, incomeDetail));
		}

		[AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "incomeToEdit")]IncomeViewModel incomeToEdit, int code)
		{
			try
			{
				var aggregateIncomeId = 0;
				// The record Id comes from the route value, replacing any posted Id.
				incomeToEdit.Income.Id = code;
				
				var userName = User.Identity.Name;
				var now = DateTime.Now;

                incomeToEdit.Income.ModifiedBy = userName;
				incomeToEdit.Income.ModifiedDate = now;

				// If an aggregate already exists for the edited date and sports book its Id is
				// passed; otherwise 0 goes along with the date and sports book themselves.
				if(_incomeService.VerifyAggregateIncome(incomeToEdit.Date, incomeToEdit.SportBookId))
				{
					aggregateIncomeId = _incomeService.GetAggregateIncome(incomeToEdit.Date, incomeToEdit.SportBookId).Id;
				}

				_incomeDetailService.UpdateIncomeDetail(incomeToEdit.Income, incomeToEdit.IncomeCode, aggregateIncomeId, incomeToEdit.SportBookId, incomeToEdit.Date);
			}
			catch (RulesException ex)
			{
				ViewData["incomeToEdit.IncomeCode"] = new SelectList(_incomeCodeService.GetIncomeCodes(), "Id", "Detail");
				ViewData["incomeToEdit.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
				ex.AddModelStateErrors(ModelState, "incomeToEdit");
			}

			if (!ModelState.IsValid) return View(incomeToEdit);

			return RedirectToAction("Index");
		}

		[AcceptVerbsAttribute(HttpVerbs.Post)]
		public bool Delete(int id)
		{
			return _incomeDetailService.DeleteIncomeDetail(id);
		}

		#region Jqgrid

		public ActionResult GetDynamicIncomeData(string sidx, string sord, int page, int rows)
		{
			var items = new List<TabularData>();

			var incomeDetails = _incomeDetailService.GetIncomeDetails();

			var totalRecords = incomeDetails.Count();
			var pageIndex = page - 1;
			var pageSize = rows;
			// For example, 45 records at 10 rows per page give 4.5, rounded up to 5 pages; rows
			// must be positive for this to be meaningful.
			var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
			
			var incomeList = incomeDetails.OrderByGridColumn(sidx, sord).ToPagedList(pageIndex, pageSize);

			foreach (var incomeDetail in incomeList)
			{
				// The sports book name is fetched with a separate call for each row on the page.
				var sportBook = _sportBookProvider.GetSportBook(incomeDetail.AggregateIncome.SportBookId);

				// The amount gets an RD$ prefix and two decimals, e.g. 1234.5 becomes RD$1234.50
				// under a culture using a period; the date uses the current culture's short
				// format.
				var cellValues = new[] { incomeDetail.Id.ToString(), 
                                sportBook.Name, 
                                incomeDetail.AggregateIncome.Date.ToShortDateString(),
                                string.Format("RD${0}", incomeDetail.Amount.ToString("F2"))};

				items.Add(new TabularData
				{
					id = incomeDetail.Id,
					cell = cellValues
				});
			}

			// The property names total, page, records and rows are the ones jqGrid's JSON reader
			// looks for by default.
			var tabularDataGrid = new
			{
				total = totalPages,
				page,
				records = totalRecords,
				rows = items.ToArray()
			};

			return Json(tabularDataGrid);
		}

		#endregion
	}
}
