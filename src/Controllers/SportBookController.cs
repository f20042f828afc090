/*
 * Manages sport book records for administrators and assistants, with access to each action limited
 * by role through Authorize. Grid actions take page, rows, sidx and sord and answer with total,
 * page, records and rows, where each row is an id plus an ordered array of cell strings. Create
 * and Edit read a semicolon-separated TicketTypes form field and pass it to the ticket-type
 * service after the sport book itself is saved. SetSelectLists fills every dropdown in ViewData
 * and must run before any form view renders, on both success and validation-failure paths. Lookup
 * actions return label/value or Id/Name pairs for client-side dropdowns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web.Mvc;
using Gambling.Models;
using BrineRia.Model;
using BrineRia.Core;
using System.Web.Services;
using Gambling.ViewModels;
using Gambling.Handlers;
using Unity;
using xVal.ServerSide;
using AutoMapper;
using MvcContrib.FluentHtml;

namespace Gambling.Controllers
{
    [ElmahHandleError()]
    public class SportBookController : Controller
    {

        #region -- Providers ---------------

        [Dependency]
        public ICompanyService CompanyProvider { get; set; }
        [Dependency]
        public IRouteService RouteProvider { get; set; }
        [Dependency]
        public ISportBookService SportBookProvider { get; set; }
        [Dependency]
        public ITicketTypeService TicketTypeProvider { get; set; }
        [Dependency]
        public ISportBookTicketTypeService SportBookTicketTypeProvider { get; set; }
        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }
        [Dependency]
        public ICommissionService CommissionProvider { get; set; }
        [Dependency]
        public IValuePaymentService ValuePaymentProvider { get; set; }
        [Dependency]
        public ILimitBetTypeService LimitBetTypeProvider { get; set; }

        #endregion

        #region -- Methods -----------------

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public ActionResult Index()
        {
            // ToDictionary throws if two sport books share an Id, and it keys each entry by the Id
            // as a string.
            SportBookListViewModel SportBookList = new SportBookListViewModel {
                SportBookList = SportBookProvider.GetSportBooks().ToDictionary(
                    sportBook => sportBook.Id.ToString(),
                    sportBook => sportBook.Name)
            };
            return View(SportBookList);
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public JsonResult JsonSearch(int page, int rows, string sidx, string sord, string searchText)
        {
            int totalRecords;
            // The service receives a zero-based page index, while the grid sends one-based pages.
            // The total count comes back through the out parameter.
            var SportBooks = SportBookProvider.GetSportBooks((page - 1), rows, sidx, sord, searchText, out totalRecords);
            // Rounds up so a partial last page counts: 45 records with 20 rows per page gives
            // 2.25, so 3 pages.
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)rows);

            var objToSerialize =
                new
                {
                    total = totalPages,
                    page = page,
                    records = totalRecords,
                    rows = (from item in SportBooks
                            select new
                            {
                                // The cell order must match the grid's column order. The last two
                                // empty strings fill columns that get no server data.
                                id = item.Id,
                                cell = new string[] 
                            { 
                                item.SportBookId.ToString(), 
                                item.Name, 
                                item.Address, 
                                item.Phone, 
                                item.Contact, 
                                item.StoringCenter.Name, 
                                "", 
                                ""
                            }
                            }).ToArray()
                };

            return Json(objToSerialize);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Administrador Loterias,Asistente Loterias")]
        public JsonResult GetSportBooks()
        {
            // Sorted by name, with Ids sent as strings to match the keys Index uses.
            return Json(SportBookProvider.GetSportBooks().OrderBy(SportBook => SportBook.Name).Select(SportBook => new { Id = SportBook.Id.ToString(), Name = SportBook.Name }));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Administrador Loterias,Asistente Loterias")]
        public JsonResult GetSportBooksByCompany(int companyId)
        {
            var sportBooks = SportBookProvider.GetSportBooksByCompany(companyId).Select(SportBook => new { label = SportBook.Name, value = SportBook.Id });
            return Json(sportBooks);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Administrador Loterias,Asistente Loterias")]
        public JsonResult GetSportBooksByStoringCenter(int storingCenterId)
        {
            var sportBooks = SportBookProvider.GetSportBooksByStoringCenter(storingCenterId).Select(SportBook => new { label = SportBook.Name, value = SportBook.Id });
            return Json(sportBooks);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Administrador Loterias,Asistente Loterias")]
        public JsonResult FilterByCompany(int selected)
        {
            // Returns the same label/value shape as GetSportBooksByCompany, but takes the company
            // id under the parameter name selected.
            var sportBooks = SportBookProvider.GetSportBooksByCompany(selected).Select(sportBook => new { label = sportBook.Name, value = sportBook.Id });
            return Json(sportBooks);
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public ActionResult Create()
        {
            SetSelectLists(new SportBook());
            return View("Create");
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Code")] SportBook sportBookToAdd)
        {
            string ticketTypesString = Request.Form["TicketTypes"];
            // The value is null when the field is missing or empty. Otherwise each ';'-separated
            // piece is one ticket-type entry, in the min,max,id,name form that Edit's GET builds.
            var ticketTypes = !string.IsNullOrEmpty(ticketTypesString) ? ticketTypesString.Split(';') : null;

            try
            {
                SportBookProvider.AddSportBook(sportBookToAdd, Request.Form);
                // Ticket types are saved only when some were posted, and only after AddSportBook
                // has succeeded.
                if (ticketTypes != null)
                {
                    // The save gave the new outlet its Id.
                    SportBookTicketTypeProvider.AddSportBookTicketType(sportBookToAdd.Id, ticketTypes, User.Identity.Name);
                }
            }
            catch (RulesException exc)
            {
                // Each rule error is keyed under the sportBookToAdd prefix, so it lines up with
                // that parameter's form fields.
                exc.AddModelStateErrors(ModelState, "sportBookToAdd");
            }

            // The lists are rebuilt on every path, because both the error view and the success
            // view render the dropdowns.
            SetSelectLists(sportBookToAdd);

            if (!ModelState.IsValid)
            {
                return View(sportBookToAdd);
            }

            // On success, the default view renders with no model, which shows an empty form
            // instead of redirecting.
            return View();
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public ActionResult Edit(int code)
        {
            try
            {
                // A missing sport book, or any exception while loading, sends the user back to
                // Index.
                var sportBook = SportBookProvider.GetSportBook(code);
                if (sportBook == null)
                {
                    return RedirectToAction("Index");
                }

                SetSelectLists(sportBook);
                var sportBookTicketTypes = SportBookTicketTypeProvider.GetSportBookTicketTypes(code).ToList();
                // Builds entries such as minimum 5, maximum 100, type 3 named T as
                // "5.00,100.00,3,T", then joins the entries with ';'. This is the same shape the
                // POST actions split.
                ViewData["TicketTypes"] = string.Join(";", sportBookTicketTypes.Select(detail => detail.Minimum.ToString("F2") + "," + detail.Maximum.ToString("F2") + "," + detail.TicketType.Id + "," + detail.TicketType.Name).ToArray());

                return View("Edit", sportBook);
            }
            catch (Exception)
            {
                return RedirectToAction("Index");
            }
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(SportBook sportBookToEdit)
        {
            string ticketTypesString = Request.Form["TicketTypes"];
            var ticketTypes = !string.IsNullOrEmpty(ticketTypesString) ? ticketTypesString.Split(';') : null;

            try
            {
                SportBookProvider.UpdateSportBook(sportBookToEdit, Request.Form);
                // Unlike Create, this call runs even when no ticket types were posted, so the
                // service can receive null.
                SportBookTicketTypeProvider.UpdateSportBookTicketType(sportBookToEdit.Id, ticketTypes, User.Identity.Name);
            }
            catch (RulesException exc)
            {
                exc.AddModelStateErrors(ModelState, "sportBookToEdit");
            }

            SetSelectLists(sportBookToEdit);

            if (!ModelState.IsValid)
            {
                return View(sportBookToEdit);
            }

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {
            return SportBookProvider.DeleteSportBook(id);
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetSportBookDailySalesTotals(int page, int rows, string sidx, string sord, string searchText)
        {
            // Count runs over the full set before paging, so records and total reflect every row.
            var sportBooks = SportBookProvider.GetSportBookDailySalesTotals();
            int totalRecords = sportBooks.Count();
            var pageIndex = page - 1;
            var pageSize = rows;
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // sidx is matched case-insensitively against public instance properties, and a null
            // sidx is treated as empty. The canonical property name, or "Name" when nothing
            // matches, is what goes into the dynamic ordering string, so only real property names
            // reach it. sord is reduced to desc or asc. For example, sidx "bettotal" with sord
            // "DESC" becomes "BetTotal desc".
            var sortProperty = typeof(SportBookDailySalesTotal).GetProperty(sidx ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            var sortColumn = sortProperty != null ? sortProperty.Name : "Name";
            var sortOrder = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            // get them all and order with the dynamic linq extension
            // plus a paged list for the records we need
            var results = sportBooks.OrderBy(sortColumn + " " + sortOrder).ToPagedList(pageIndex, pageSize);

            // the actual model we need
            var objToSerialize =
                new
                {
                    total = totalPages,
                    page = page,
                    records = totalRecords,
                    rows = (from item in results.ToList()
                            select new
                            {
                                // Money columns use the current culture's currency format, and a
                                // null LeftTotal is shown as zero.
                                id = item.Id,
                                cell = new string[] 
                            { 
                                item.Name, 
                                item.Maximum.ToString("C"), 
                                item.BetTotal.ToString("C"),
                                (item.LeftTotal ?? 0).ToString("C") 
                            }
                            }).ToArray()
                };
            return Json(objToSerialize);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Administrador Loterias,Asistente Loterias")]
        public JsonResult FilterRouteByCompany(int selected)
        {
            // The routes are projected first and then sorted by label, so the dropdown is
            // alphabetical by route name.
            var routes = RouteProvider.GetRoutes(selected).Select(route => new { label = route.Name, value = route.Id }).OrderBy(c => c.label);
            return Json(routes);
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult CopyTicketLimits(int SourceSportbookId, List<int> SelectedSportBooks)
        {
            CopyEntitiesResult result = SportBookProvider.CopyTicketTypeLimitsAmongSportBooks(SourceSportbookId, SelectedSportBooks);
            return Json(BuildCopyTicketLimitsMessage(result));
        }

        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Get)]
        public JsonResult GetTicketLimitTotalsByDivision(int companyId, int ignoreMerchantId)
        {
            var total = SportBookProvider.GetTicketTotalsByCompany(companyId, ignoreMerchantId);
            // AllowGet is required here because this action accepts only GET. Maxima are sent as
            // two-decimal strings.
            return Json(total.Select(Total => new { CompanyId = Total.CompanyId, Maximum = Total.MaximumTotal.ToString("F2"), TicketTypeId = Total.TicketTypeId }).ToList(), JsonRequestBehavior.AllowGet);
        }
        
        //==========================================================
        // Helpers
        //==========================================================
        static string BuildCopyTicketLimitsMessage(CopyEntitiesResult result)
        {
            switch (result.ReturnCode)
            {
                case CopyEntitiesErrors.Sucessful:
                    return "Copiado exitoso!";
                case CopyEntitiesErrors.Unexpected:
                    return "Error inesperado. Por favor intenta más tarde.";
                default:
                    return "Respuesta inesperada. Por favor intenta más tarde";
            }
        }

        /// <summary>
        /// Posted StoringCenterId, CompanyId and RouteId take priority over the entity's values, so
        /// a redisplayed form keeps the user's choices. Without either, they fall back to -1 or 0,
        /// and a non-numeric posted value makes int.Parse throw.
        /// </summary>
        protected void SetSelectLists(SportBook Source)
        {
            int OldStoringCenterId = (string.IsNullOrEmpty(Request["StoringCenterId"]) ? (Source.StoringCenter != null ? Source.StoringCenter.Id : -1) : int.Parse(Request["StoringCenterId"]));
            int OldCompanyId = (string.IsNullOrEmpty(Request["CompanyId"]) ? (Source.Company != null ? Source.Company.Id : 0) : int.Parse(Request["CompanyId"]));
            int OldRouteId = (string.IsNullOrEmpty(Request["RouteId"]) ? (Source.Route != null ? Source.Route.Id : 0) : int.Parse(Request["RouteId"]));
            // The profile selections come only from the entity, never from the request.
            int OldCommissionProfileId = (Source.CommissionProfile != null ? Source.CommissionProfile.Id : -1);
            int OldValuePaymentProfileId = (Source.ValuePaymentProfile != null ? Source.ValuePaymentProfile.Id : -1);
            int OldLimitBetTypeProfileId = (Source.LimitBetTypeProfile != null ? Source.LimitBetTypeProfile.Id : -1);

            ViewData["CompanyId"] = new SelectList(CompanyProvider.GetCompanies(), "Id", "Name", OldCompanyId);
            ViewData["StatusId"] = new SelectList(Constants.GetSportBookStatuses(), "Key", "Value", Source.Status);
            // The ticket-type list has no preselected value.
            ViewData["TicketType"] = new SelectList(TicketTypeProvider.GetTicketTypes(), "Id", "Name");
            ViewData["RouteId"] = new SelectList(RouteProvider.GetRoutes(), "Id", "Name", OldRouteId);
            // Storing centers are narrowed to the entity's own company when it has one, not to the
            // posted CompanyId. Otherwise every storing center is listed.
            ViewData["StoringCenterId"] = new SelectList(Source.Company != null ? StoringCenterProvider.GetStoringCentersByCompany(Source.Company.Id) : StoringCenterProvider.GetStoringCenters(), "Id", "Name", OldStoringCenterId);
            ViewData["CommissionProfileId"] = new SelectList(CommissionProvider.GetCommissionProfiles(), "Id", "Profile", OldCommissionProfileId);
            ViewData["ValuePaymentProfileId"] = new SelectList(ValuePaymentProvider.GetValuePaymentProfiles(), "Id", "Profile", OldValuePaymentProfileId);
            ViewData["LimitBetTypeProfileId"] = new SelectList(LimitBetTypeProvider.GetLimitBetTypeProfiles(), "Id", "Profile", OldLimitBetTypeProfileId);
        }

        #endregion

    }
}
