/*
 * Manages ticket types through a grid feed, create, edit and delete, open to both the sports
 * administrator and assistant roles. Work is delegated to an ITicketTypeService, which the second
 * constructor accepts and the parameterless one creates directly. Both posts exclude status and
 * audit fields from binding and set Status to 1 themselves before saving. Service rule failures
 * become model errors under the form prefix, and the form is shown again.
 */
using System.Linq;
using System.Web.Mvc;
using xVal.ServerSide;
using Gambling.Handlers;
using Gambling.Models;
using BrineRia.Core;
using System.Collections.Generic;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas, Asistente Deportivas")]
    public class TicketTypeController : Controller
    {
        private readonly ITicketTypeService _ticketTypeService;

        public TicketTypeController()
        {
            // With no service supplied, a concrete TicketTypeService is built here.
            _ticketTypeService = new TicketTypeService();
        }

        public TicketTypeController(ITicketTypeService service)
        {
            // Accepts any ITicketTypeService implementation in place of the default.
            _ticketTypeService = service;
        }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Create()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "ticketTypeToCreate")] TicketType ticketTypeToCreate)
        {
            // Status is excluded from binding and fixed to 1 here, so a client cannot set it.
            ticketTypeToCreate.Status = 1;
            try
            {
                _ticketTypeService.AddTicketType(ticketTypeToCreate);
            }
            catch (RulesException rue)
            {
                rue.AddModelStateErrors(ModelState, "ticketTypeToCreate");
            }
            if (!ModelState.IsValid)
            {
                return View(ticketTypeToCreate);
            }
            return RedirectToAction("Index");
        }

        public ActionResult Edit(int code)
        {
            return View(_ticketTypeService.GetTicketType(code));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "ticketTypeToEdit")] TicketType ticketTypeToEdit, int code)
        {
            // The key comes from the code parameter rather than from the prefixed fields, and
            // Status is reset to 1 on every edit.
            ticketTypeToEdit.Id = code;
            ticketTypeToEdit.Status = 1;

            try
            {
                _ticketTypeService.UpdateTicketType(ticketTypeToEdit);
            }
            catch (RulesException rue)
            {
                rue.AddModelStateErrors(ModelState, "ticketTypeToEdit");
            }
            if (!ModelState.IsValid)
            {
                return View(ticketTypeToEdit);
            }
            return RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            // Returns the service's own success flag. Exceptions are not caught here.
            return _ticketTypeService.DeleteTicketType(id);
        }
        public ActionResult GetDynamicTicketTypeData(string sidx, string sord, int page, int rows)
        {
            List<TabularData> retval = new List<TabularData>();

            IQueryable<TicketType> TicketTypes = _ticketTypeService.GetTicketTypes();

            int totalRecords = TicketTypes.Count();

            int CurrentPage = page - 1;
            int PageSize = rows;
            // Pages round up: 7 ticket types at 5 rows give ceiling(1.4) = 2 pages.
            int totalPages = (int)System.Math.Ceiling((float)totalRecords / (float)PageSize);

            // The grid's one-based page is passed minus one, so page 1 becomes 0.
            var TicketTypesQuery = TicketTypes
                .OrderByGridColumn(sidx, sord)
                .ToPagedList(CurrentPage, PageSize);

            foreach (var ticketType in TicketTypesQuery)
            {
                // Maximum is formatted with two decimals, so 150 shows as 150.00 under a culture
                // that uses a dot separator.
                string[] cells = { ticketType.Id.ToString(), ticketType.Name, ticketType.Maximum.ToString("F2") };
                retval.Add(new TabularData()
                {
                    id = ticketType.Id,
                    cell = cells
                });
            }

            return Json(new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = retval.ToArray()
            });
        }
    }
}
