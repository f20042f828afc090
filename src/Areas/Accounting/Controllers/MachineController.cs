/*
 * Manages machine records: a list page, create and edit forms with sports book and machine type
 * drop-downs, a detail page, an AJAX delete and a jqGrid JSON feed. Form posts stamp audit fields
 * from the signed-in user and current local time before calling the machine service. A
 * RulesException becomes ModelState errors under the form prefix, after which the lists are
 * rebuilt and the form is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Models;
using Gambling.Models.Security;
using BrineRia.Core;
using BrineRia.Core.Services.Accounting;
using BrineRia.Services.Accounting;
using xVal.ServerSide;
using BrineRia.Model;
using BrineRia.Model.Tracking;

namespace Gambling.Areas.Accounting.Controllers
{
    /// <summary>
    /// Only users in at least one of the listed roles reach any action; unhandled exceptions go
    /// through ElmahHandleError.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
    public class MachineController : Controller
    {
        private readonly IMachineService _machineService;
        private readonly IMachineTypeService _machineTypeService;
        private readonly ISportBookService _sportBookProvider;

        /// <summary>
        /// Creates the three services directly; the other constructor receives them from the
        /// caller.
        /// </summary>
        public MachineController()
        {
            _machineService = new MachineService();
            _machineTypeService = new MachineTypeService();
            _sportBookProvider = new DBSportBookService();
        }

        public MachineController(IMachineService machineService, ISportBookService sportBookProvider, IMachineTypeService machineTypeService)
        {
            _machineService = machineService;
            _machineTypeService = machineTypeService;
            _sportBookProvider = sportBookProvider;
        }

        //
        // GET: /Machine/
        public ActionResult Index()
        {
            return View();
        }

        //
        // GET: /Machine/Create
        public ActionResult Create()
        {
            // Keys match the prefixed field names, including the nested MachineType.Id field, so
            // the form's drop-downs bind to these lists and post back Ids.
            ViewData["machineToCreate.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
            ViewData["machineToCreate.MachineType.Id"] = new SelectList(_machineTypeService.GetMachineTypes(), "Id", "Name");
            return View();
        }

        //
        // POST: /Machine/Create
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "machineToCreate")]Machine machineToCreate)
        {
            // Creation and modification stamps and the Enabled status are set only here, since
            // Exclude keeps those properties from being bound from the form.
            try
            {
                var userName = User.Identity.Name;
                var now = DateTime.Now;

                machineToCreate.CreatedBy = userName;
                machineToCreate.ModifiedBy = userName;
                machineToCreate.CreationDate = now;
                machineToCreate.ModifiedDate = now;
                machineToCreate.Status = (byte)EntityStatus.Enabled;

                _machineService.AddMachine(machineToCreate);
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "machineToCreate");
                ViewData["machineToCreate.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name");
                ViewData["machineToCreate.MachineType.Id"] = new SelectList(_machineTypeService.GetMachineTypes(), "Id", "Name");
            }

            // Binding errors also land in ModelState, so any recorded error re-shows the form with
            // the posted values.
            if (!ModelState.IsValid) return View(machineToCreate);

            return RedirectToAction("Index");
        }

        //
        // GET: /Machine/Edit/1
        public ActionResult Edit(int code)
        {
            // Both lists preselect the machine's current sports book and machine type.
            var machine = _machineService.GetMachine(code);
            ViewData["machineToEdit.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name", machine.SportBookId);
            ViewData["machineToEdit.MachineType.Id"] = new SelectList(_machineTypeService.GetMachineTypes(), "Id", "Name", machine.MachineType.Id);
            return View(machine);
        }

        //
        // GET: /Machine/Detail
        public ActionResult Detail()
        {
            return View();
        }

        //
        // POST: /Machine/Edit/1
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "machineToEdit")] Machine machineToEdit, int code)
        {
            try
            {
                // The route value decides which machine is updated, replacing any posted Id.
                machineToEdit.Id = code;

                var userName = User.Identity.Name;
                var now = DateTime.Now;

                // Only the modification stamps are set; creation fields are not touched in this
                // action.
                machineToEdit.ModifiedBy = userName;
                machineToEdit.ModifiedDate = now;

                _machineService.UpdateMachine(machineToEdit);
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "machineToEdit");
                // These lists keep the posted sports book and machine type selected when the form
                // is shown again.
                ViewData["machineToEdit.SportBookId"] = new SelectList(_sportBookProvider.GetSportBooks(), "Id", "Name", machineToEdit.SportBookId);
                ViewData["machineToEdit.MachineType.Id"] = new SelectList(_machineTypeService.GetMachineTypes(), "Id", "Name", machineToEdit.MachineType.Id);
            }

            if (!ModelState.IsValid) return View(machineToEdit);

            return RedirectToAction("Index");
        }

        /// <summary>
        /// Returns the service's success flag to the AJAX caller rather than a view.
        /// </summary>
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            return _machineService.DeleteMachine(id);
        }

        #region Jqgrid

        public ActionResult GetDynamicMachineData(string sidx, string sord, int page, int rows)
        {
            var items = new List<TabularData>();

            var machines = _machineService.GetMachines();


            var totalRecords = machines.Count();
            var pageIndex = page - 1;
            var pageSize = rows;
            // For example, 7 machines at 5 rows per page give 1.4, rounded up to 2 pages.
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            var machineList = machines.OrderByGridColumn(sidx, sord).ToPagedList(pageIndex, pageSize);

            foreach (var machine in machineList)
            {
                // Each machine's sports book is looked up separately to get its name.
                var sportBook = _sportBookProvider.GetSportBook(machine.SportBookId);

                // Six cells per row: id, machine code, sports book name, type name, coin value
                // with an RD$ prefix and two decimals (0.25 gives RD$0.25), then the starting
                // control number.
                var cellValues = new[] { machine.Id.ToString(), 
                                machine.MachineCode, 
                                sportBook.Name,
                                machine.MachineType.Name, 
                                string.Format("RD${0}", machine.ValueCoins.ToString("F2")),
                                machine.StartControlNumber.ToString()};

                items.Add(new TabularData
                {
                    id = machine.Id,
                    cell = cellValues
                });
            }

            // Uses the total, page, records and rows names that jqGrid's JSON reader reads by
            // default.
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
