/*
 * Handles the administrator screens for routes, each of which may belong to a company. Create and
 * edit bind the posted Route and also pass the raw Request.Form to IRouteService. Before any form
 * view is shown, SetSelectLists puts all companies into ViewData["CompanyId"] with the route's
 * current company selected, so the view can render the company drop-down.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using System.Data.SqlClient;
using AutoMapper;
using System.Data.Objects;
using Gambling.ViewModels;
using Gambling.Models;
using Gambling.Handlers;
using Unity;

namespace Gambling.Controllers
{
    [AuthorizeAttribute(Roles = "Administrador Deportivas,Administrador Loterias")]
    [ElmahHandleError]
    public class RouteController : Controller
    {
        [Dependency]
        public ICompanyService CompanyProvider { get; set; }
        [Dependency]
        public IRouteService RouteProvider { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int TotalRows;
            var Routes = RouteProvider.GetRoutes(Page - 1, Rows, Sidx, Sord, SearchText, out TotalRows);
            var TotalPages = (int)Math.Ceiling((float)TotalRows / (float)Rows);
            var Result = new
            {
                total = TotalPages,
                page = Page,
                records = TotalRows,
                rows = Routes.Select(Item => new { id = Item.Id, cell = new string[] { Item.Id.ToString(), Item.Name, Item.Person1,Item.Person2,Item.Company != null?Item.Company.Name:"Ninguna", "","" } }).ToArray()
            };

            return Json(Result); 
        }

        public ActionResult Create()
        {
            // A new Route has no company, so the selected value is 0.
            SetSelectLists(new Route());
            return View("Create");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(Route RouteToAdd)
        {
            try
            {
                RouteProvider.AddRoute(RouteToAdd, Request.Form);
            }
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "RouteToAdd");
            }

            // Runs on both outcomes, because either view needs the company list again.
            SetSelectLists(RouteToAdd);
            if (!ModelState.IsValid)
            {
                return View(RouteToAdd);
            }

            // On success the Create view is shown again rather than redirecting to Index.
            return View();
        }

        //
        // GET: /Route/Edit/5

        public ActionResult Edit(int Code)
        {
            // A missing route or any exception at all sends the user back to Index.
            try
            {
                var Result = RouteProvider.GetRoute(Code);
                if (Result == null)
                {
                    return RedirectToAction("Index");
                }
                SetSelectLists(Result);
                return View("Edit", Result);

            }
            catch
            {
                return RedirectToAction("Index");
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(Route RouteToEdit)
        {
            try
            {
                RouteProvider.UpdateRoute(RouteToEdit, Request.Form);
            }
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "RouteToEdit");
            }

            SetSelectLists(RouteToEdit);
            if (!ModelState.IsValid)
            {
                return View(RouteToEdit);
            }

            return RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int Id)
        {
            return RouteProvider.DeleteRoute(Id);
        }

        /// <summary>
        /// Returns false when the company lookup throws, which leaves ViewData["CompanyId"] unset.
        /// The callers ignore the result.
        /// </summary>
        protected bool SetSelectLists(Route Source)
        {
            try
            {
                // The list uses Id as value and Name as text. 0 selects nothing unless a company
                // has Id 0.
                ViewData["CompanyId"] = new SelectList(CompanyProvider.GetCompanies(), "Id", "Name", Source.Company != null ? Source.Company.Id : 0);

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
