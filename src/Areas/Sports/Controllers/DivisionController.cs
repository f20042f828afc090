/*
 * Admin and lookup actions for divisions, each with a sport and season start and end months. Most
 * actions require the sports administrator role. The three JSON division lookups also admit the
 * sports assistant role. Create and edit pass both the bound Division and the raw Request.Form to
 * the division service and collect RulesException messages into model state under "Division". They
 * call SetSelectLists before any form view, so the sport and month dropdowns exist. A failed
 * deletion is reported as false or as an error message instead of an exception.
 */
namespace Gambling.Areas.Sports.Controllers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Web.Mvc;
    using Handlers;
    using global::Unity;
    using Models;
    using xVal.ServerSide;

    [ElmahHandleError]
    public class DivisionController: Controller
    {
        [Dependency]
        public ISportService SportProvider {
            get;
            set;
        }

        [Dependency]
        public IDivisionService DivisionProvider {
            get;
            set;
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Index()
        {
            return this.View();
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int Total;
            // Page - 1 turns the grid's 1-based page into the service's 0-based index; total
            // rounds up, e.g. 21 records at 20 rows gives 2 pages.
            var divisions = DivisionProvider.GetDivisions(Page - 1, Rows, Sidx, Sord, SearchText, out Total);
            return Json(new
            {
                total = (int) Math.Ceiling((float) Total / Rows),
                page = Page,
                records = Total,
                rows = (from Item in divisions
                        select new
                                   {
                                       // Month numbers become title-cased names in the current
                                       // culture, e.g. 3 becomes "March" under en-US. GetMonthName
                                       // throws for a number outside the calendar's months, such
                                       // as 0.
                                       id = Item.Id,
                                       cell = new[]
                                                  {
                                                      Item.Name,
                                                      CultureInfo.CurrentCulture.TextInfo.ToTitleCase(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Item.MonthStartSeason)),
                                                      CultureInfo.CurrentCulture.TextInfo.ToTitleCase(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Item.MonthEndSeason)), 
                                                      Item.Sport.Name,
                                                      string.Empty,
                                                      string.Empty
                                                  }
                                   }).ToArray()
            });
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Details(int Code)
        {
            var Division = DivisionProvider.GetDivision(Code);
            // An unknown code sends the user back to the list instead of rendering a null model.
            if (Division == null) return RedirectToAction("Index");
            return View(@"Details", Division);
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Create()
        {
            // A fresh Division gives the sport dropdown a selected value of 0 and the month
            // dropdowns the Division's default month values.
            SetSelectLists(new Division());
            return View(@"Create");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = @"Code")]Division DivisionToAdd)
        {
            try
            {
                DivisionProvider.AddDivision(DivisionToAdd, Request.Form);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "Division");
            }
            // Dropdowns are rebuilt before the outcome is checked, because an invalid post
            // redisplays the form and needs them.
            SetSelectLists(DivisionToAdd);
            // The invalid view gets no model, so the form fields are refilled from the posted
            // values held in ModelState.
            if(!ModelState.IsValid) return View();
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetDivisionsBySport(int SportCode)
        {
            // Returns Name and Code pairs in service order; GetDivisions below sorts by name, and
            // FilterDivisionsBySport uses label and value keys sorted by label.
            var Selection = from Division in DivisionProvider.GetDivisionsBySport(SportCode)
                select new
                           {
                               Name = Division.Name,
                               Code = Division.Id
                           };
            return Json(Selection);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetDivisions()
        {
            var Selection = from Division in (DivisionProvider.GetDivisions()).OrderBy(Division => Division.Name)
                select new { Code = Division.Id, Name = Division.Name };
            return Json(Selection);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult FilterDivisionsBySport(int selected)
        {
            var divisions = (DivisionProvider.GetDivisionsBySport(selected))
                .Select(division => new
                                        {
                                            label = division.Name,
                                            value = division.Id
                                        }).OrderBy(c => c.label);
            return Json(divisions);
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int Code)
        {
            // Any exception while loading or preparing the page also sends the user back to the
            // list.
            try
            {
                var Division = DivisionProvider.GetDivision(Code);
                if (Division == null) return RedirectToAction(@"Index");
                SetSelectLists(Division);
                return View(@"Edit", Division);
            }
            catch
            {
                return RedirectToAction(@"Index");
            }
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(Division DivisionToEdit)
        {
            try
            {
                DivisionProvider.UpdateDivision(DivisionToEdit, Request.Form);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "Division");
            }
            SetSelectLists(DivisionToEdit);
            // On failure the posted entity is shown again, with the dropdowns already set from it
            // above.
            if (!ModelState.IsValid) return View(DivisionToEdit);
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Delete(int Code)
        {
            var Division = DivisionProvider.GetDivision(Code);
            // This GET only shows a confirmation page; the deletion happens in the POST overload.
            if (Division != null) return View(@"Delete", Division);
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Delete(Division DivisionToEdit)
        {
            // DeleteDivision returns false when the division was not removed; the message then
            // tells the user that other data appears to depend on it, and the view gets no model.
            if (DivisionProvider.DeleteDivision(DivisionToEdit.Id))
                return RedirectToAction("Index");
            ViewData.Add(@"ErrorMsg", @"Esta división no puede ser eliminada. Aparéntemente hay información que depende de ella.");
            return View(@"Delete");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetDivisionData(int divisionId)
        {
            // The id must exist, because a null result makes the property reads below throw; both
            // values are returned as strings.
            var Division = DivisionProvider.GetDivision(divisionId);
            return Json(new
                            {
                                DivisionCode = Division.Id.ToString(),
                                DefaultPicking = Division.DefaultPicking.ToString()
                            });
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int Id)
        {
            // Performs the same deletion as the form POST but reports the result to script as a
            // bool.
            return DivisionProvider.DeleteDivision(Id);
        }

        protected bool SetSelectLists(Division Source)
        {
            try
            {
                // Ids 1 to 12 are the values stored in MonthStartSeason and MonthEndSeason, so
                // those values preselect the matching entry. The names are fixed Spanish text,
                // unlike the culture-based names in JsonSearch.
                var Meses = new[]
                                 {
                                     new {Id = 1, Name = @"Enero"}, 
                                     new {Id = 2, Name = @"Febrero"}, 
                                     new {Id = 3, Name = @"Marzo"}, 
                                     new {Id = 4, Name = @"Abril"}, 
                                     new {Id = 5, Name = @"Mayo"}, 
                                     new {Id = 6, Name = @"Junio"}, 
                                     new {Id = 7, Name = @"Julio"}, 
                                     new {Id = 8, Name = @"Agosto"}, 
                                     new {Id = 9, Name = @"Septiembre"}, 
                                     new {Id = 10, Name = @"Octubre"}, 
                                     new {Id = 11, Name = @"Noviembre"}, 
                                     new {Id = 12, Name = @"Diciembre"}
                                 };
                // A division without a sport passes 0 as the selected value.
                ViewData["SportId"] = new SelectList(SportProvider.GetSports(), "Id", "Name", (Source.Sport != null)? Source.Sport.Id: 0);
                ViewData["MonthStartSeason"] = new SelectList((IEnumerable)Meses, "Id", "Name", Source.MonthStartSeason);
                ViewData["MonthEndSeason"] = new SelectList((IEnumerable) Meses, "Id", "Name", Source.MonthEndSeason);
                // If any lookup throws, the method returns false and keeps the ViewData entries
                // already set.
                return true;
            } catch
            {
                return false;
            }
        }
    }
}
