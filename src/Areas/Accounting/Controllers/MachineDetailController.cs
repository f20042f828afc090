/*
 * Serves the machine detail pages to users in the two listed roles. It also has a jqGrid JSON
 * endpoint whose record count and page total come from the machine detail service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Models.Security;
using BrineRia.Core;
using BrineRia.Core.Services.Accounting;
using BrineRia.Services.Accounting;
using BrineRia.Model;

namespace Gambling.Areas.Accounting.Controllers
{
    /// <summary>
    /// Only users in at least one listed role reach these actions; unhandled errors go through
    /// ElmahHandleError.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
    public class MachineDetailController : Controller
    {
        private readonly IMachineDetailService _machineDetailService;

        /// <summary>
        /// Creates the machine detail service itself; the other constructor receives it from the
        /// caller.
        /// </summary>
        public MachineDetailController()
        {
            _machineDetailService = new MachineDetailService();
        }

        public MachineDetailController(IMachineDetailService machineDetailService)
        {
            _machineDetailService = machineDetailService;
        }
        //
        // GET: /MachineDetail/
        public ActionResult Index()
        {
            return View();
        }

        //
        // GET: /MachineDetail/Create
        public ActionResult Create()
        {
            return View();
        }

        //
        // POST: /MachineDetail/Create
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "machineDetailToCreate")]MachineDetail machineDetailToCreate)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        //
        // GET: /MachineDetail/Edit/1
        public ActionResult Edit(int id)
        {
            return View();
        }

        //
        // POST: /MachineDetail/Edit/1
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "machineDetailToEdit")] MachineDetail machineDetailToEdit, int code)
        {
            try
            {
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        public bool Delete(int id)
        {
            return true;
        }

        #region Jqgrid

        /// <summary>
        /// Takes the jqGrid sort column, sort order, one-based page and rows per page; the index
        /// handed to paging is page minus one.
        /// </summary>
        public ActionResult GetDynamicMachineData(string sidx, string sord, int page, int rows)
        {
            var items = new List<TabularData>();
            // The whole set is counted before sorting and paging, so records reflects every
            // machine detail, not just this page.
            var machineDetails = _machineDetailService.GetMachineDetails();


            var totalRecords = machineDetails.Count();
            var pageIndex = page - 1;
            var pageSize = rows;
            // For example, 21 records at 10 rows per page give 2.1, rounded up to 3 pages.
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            var machineDetailList = machineDetails.OrderByGridColumn(sidx, sord).ToPagedList(pageIndex, pageSize);

            foreach (var machineDetail in machineDetailList)
            {
            }

            // Shaped with the total, page, records and rows names that jqGrid reads by default.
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
