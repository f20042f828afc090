/*
 * Manages machine type records: a list page, create and edit forms, an AJAX delete and a jqGrid
 * JSON feed. All of them are backed by one machine type service. Create and edit stamp audit
 * fields from the signed-in user and current local time. A RulesException from the service is
 * copied into ModelState under the form's prefix, and the form is shown again with the posted
 * values.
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
using xVal.ServerSide;
using BrineRia.Model;
using BrineRia.Model.Tracking;

namespace Gambling.Areas.Accounting.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
    public class MachineTypeController : Controller
    {
        private readonly IMachineTypeService _machineTypeService;

        /// <summary>
        /// Creates the machine type service itself; the other constructor receives it from the
        /// caller.
        /// </summary>
        public MachineTypeController()
        {
            _machineTypeService = new MachineTypeService();
        }

        public MachineTypeController(IMachineTypeService machineTypeService)
        {
            _machineTypeService = machineTypeService;
        }
        //
        // GET: /MachineType/
        public ActionResult Index()
        {
            return View();
        }

        //
        // GET: /MachineType/Create 
        public ActionResult Create()
        {
            return View();
        }

        //
        // POST: /MachineType/Create
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "machineTypeToCreate")]MachineType machineTypeToCreate)
        {
            // Properties in Exclude are not bound from the form, so the creation and modification
            // stamps and the Enabled status come only from these assignments.
            try
            {
                var userName = User.Identity.Name;
                var now = DateTime.Now;

                machineTypeToCreate.CreatedBy = userName;
                machineTypeToCreate.ModifiedBy = userName;
                machineTypeToCreate.CreationDate = now;
                machineTypeToCreate.ModifiedDate = now;
                machineTypeToCreate.Status = (byte)EntityStatus.Enabled;

                _machineTypeService.AddMachineType(machineTypeToCreate);
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "machineTypeToCreate");
            }

            // ModelState also carries binding errors, so any recorded error re-shows the form;
            // otherwise the user goes back to the list.
            if (!ModelState.IsValid) return View(machineTypeToCreate);

            return RedirectToAction("Index");
        }

        //
        // GET: /MachineType/Edit/1
        public ActionResult Edit(int code)
        {
            // Loads the record named by code straight into the view; this form needs no drop-down
            // lists.
            return View(_machineTypeService.GetMachineType(code));
        }

        //
        // POST: /MachineType/Edit/1
        [AcceptVerbsAttribute(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "machineTypeToEdit")] MachineType machineTypeToEdit, int code)
        {
            try
            {
                // The route value picks the record to update, replacing any posted Id.
                machineTypeToEdit.Id = code;

                var userName = User.Identity.Name;
                var now = DateTime.Now;

                // Only the modification stamps change; creation fields are left out of this
                // action.
                machineTypeToEdit.ModifiedBy = userName;
                machineTypeToEdit.ModifiedDate = now;

                _machineTypeService.UpdateMachineType(machineTypeToEdit);
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "machineTypeToEdit");
            }

            if (!ModelState.IsValid) return View(machineTypeToEdit);

            return RedirectToAction("Index");
        }

        /// <summary>
        /// Returns the service's success flag to the AJAX caller rather than a view.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            return _machineTypeService.DeleteMachineType(id);
        }

        #region Jqgrid

        public ActionResult GetDynamicMachineTypeData(string sidx, string sord, int page, int rows)
        {
            var items = new List<TabularData>();

            var machineTypes = _machineTypeService.GetMachineTypes();


            var totalRecords = machineTypes.Count();
            var pageIndex = page - 1;
            var pageSize = rows;
            // For example, 12 types at 5 rows per page give 2.4, rounded up to 3 pages.
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            var machineTypeList = machineTypes.OrderByGridColumn(sidx, sord).ToPagedList(pageIndex, pageSize);

            foreach (var machineType in machineTypeList)
            {
                // Three cells: id, name and JackPot converted with a plain ToString and no format
                // string.
                var cellValues = new[] { machineType.Id.ToString(), machineType.Name, machineType.JackPot.ToString()};

                items.Add(new TabularData
                {
                    id = machineType.Id,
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
