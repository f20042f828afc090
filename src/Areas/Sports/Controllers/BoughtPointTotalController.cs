/*
 * Admin pages for bought-point totals, each tied to a division that belongs to a sport. JsonSearch
 * feeds the list grid. The create and edit posts call the bought-point service and turn any
 * RulesException into model state errors under the "BoughtPointTotal" prefix. Every form action
 * then calls SetSelectLists, which fills the sport and division dropdowns in ViewData from either
 * a stored entity or the posted form, so a redisplayed page keeps the user's choices.
 */
namespace Gambling.Areas.Sports.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Web.Mvc;
    using Gambling.Handlers;
    using global::Unity;
    using Models;
    using xVal.ServerSide;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas")]
    public class BoughtPointTotalController: Controller
    {
        [Dependency]
        public IBoughtPointTotalService BoughtPointTotalProvider { get; set; }
        [Dependency]
        public ISportService SportProvider { get; set; }
        [Dependency]
        public IDivisionService DivisionProvider { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int Total;
            // The grid sends a 1-based page but the service takes a 0-based index, hence Page - 1;
            // Total returns the full match count, not the page size.
            var BoughtPoints = BoughtPointTotalProvider.GetBoughtPointTotals(Page - 1, Rows, Sidx, Sord, SearchText, out Total);
            // total is the page count rounded up: 25 records at 10 rows gives Math.Ceiling(2.5) =
            // 3.
            return Json(new
                            {
                                total = (int) Math.Ceiling((float) Total / Rows),
                                page = Page,
                                records = Total,
                                rows = (from Item in BoughtPoints
                                        select new
                                                   {
                                                       // Cell order is the column order of the grid;
                                                       // Item.Division must be loaded, since its Name is
                                                       // read for every row.
                                                       id = Item.Id,
                                                       cell = new[]
                                                                  {
                                                                      Item.Division.Name, Item.UnderTop.ToString(), Item.UpperTop.ToString(), Item.BoughtPoints.ToString(), Item.Male.ToString(), Item.Female.ToString() 
                                                                  }
                                                   }).ToArray()
                            });
        }

        public ActionResult Create()
        {
            // Initialize values for combobox boxes.
            var LastCreated = BoughtPointTotalProvider.GetRecentBoughtPointTotals (1).FirstOrDefault ();
            // The ten most recent entries are listed on the page, and the newest one, fetched
            // above, presets the sport and division dropdowns.
            ViewData ["LastInserted"] = BoughtPointTotalProvider.GetRecentBoughtPointTotals(10);
            if (LastCreated != null)
                SetSelectLists(LastCreated, null);
            else
                SetSelectLists(null, null);
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = @"Id")]BoughtPointTotal BoughtPointTotal, int DivisionCode)
        {
            // The division arrives as a separate DivisionCode value rather than through the bound
            // model, and Id is excluded from binding.
            try
            {
                // Add new BoughtPoints
                BoughtPointTotalProvider.AddBoughtPointTotal(BoughtPointTotal, DivisionCode);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "BoughtPointTotal");
            }
            // Reloaded after the add, so on success the list already shows the new entry.
            ViewData["LastInserted"] = BoughtPointTotalProvider.GetRecentBoughtPointTotals(10);
            // Initialize values for combobox boxes.
            SetSelectLists(null, Request.Form);
            // On errors the posted model is shown again; on success an empty form is returned for
            // the next entry, while the dropdowns keep the posted sport and division.
            if (!ModelState.IsValid) return View(BoughtPointTotal);
            return View();
        }

        public ActionResult Edit(int Code)
        {
            var BoughtPoint = BoughtPointTotalProvider.GetBoughtPointTotal(Code);
            SetSelectLists(BoughtPoint, null);
            return View(BoughtPoint);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, BoughtPointTotal BoughtPointTotal, int DivisionCode)
        {
            // The route Code is copied onto the bound model, so the update targets that record
            // whatever Id the form carried.
            BoughtPointTotal.Id = Code;
            try
            {
                BoughtPointTotalProvider.UpdateBoughtPointTotal(BoughtPointTotal, DivisionCode);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "BoughtPointTotal");
            }
            // Only a clean update leaves the page; otherwise the edit view is rebuilt from the
            // posted values.
            if (ModelState.IsValid) return RedirectToAction(@"Index");
            // Initialize values for combobox boxes.
            SetSelectLists(null, Request.Form);
            return View(@"Edit", BoughtPointTotal);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            // Any exception, not only a rule failure, is reported to the caller as false.
            try { BoughtPointTotalProvider.DeleteBoughtPointTotal(id); }
            catch (Exception) { return false; }
            return true;
        }

        [AcceptVerbs (HttpVerbs.Post)]
        public JsonResult CopyBoughtPointsToDivision(int divisionFrom, int divisionTo)
        {
            var result = BoughtPointTotalProvider.CopyBoughtPointsByDivision(divisionFrom, divisionTo);

            return Json(new { Message = BuildCopyBoughtPointsMessage(result) });
        }

        private static string BuildCopyBoughtPointsMessage(CopyEntitiesResult result)
        {
            // SuccessfulWithSkipped puts the count into the message, so 3 gives "Copiado exitoso.
            // 3 compras de puntos...". Any code not listed falls to the default message.
            switch (result.ReturnCode)
            {
                case CopyEntitiesErrors.Sucessful:
                    return "Copiado exitoso!";
                case CopyEntitiesErrors.SuccessfulWithSkipped:
                    return string.Format("Copiado exitoso. {0} compras de puntos fueron ignoradas debido a que ya existian en la liga.", result.SkippedEntitiesNumber);
                case CopyEntitiesErrors.Unexpected:
                    return "Error inesperado. Por favor intenta más tarde.";
                default:
                    return "Respuesta inesperada. Por favor intenta más tarde";
            }
        }

        private void SetSelectLists(BoughtPointTotal BoughtPointTotal, NameValueCollection Form)
        {
            // A stored entity wins over the form; with neither, only the sports list and the
            // placeholder division are set.
            if (BoughtPointTotal != null)
            {
                ViewData["DivisionCode"] = BoughtPointTotal.Division.Id;
                ViewData["SportCode"] = BoughtPointTotal.Division.Sport.Id;
                ViewData["Divisions"] = DivisionProvider.GetDivisionsBySport(BoughtPointTotal.Division.Sport.Id).ToDictionary(C => C.Id.ToString(), C => C.Name);
            } else if (Form != null)
            {
                ViewData["DivisionCode"] = Form["DivisionCode"];
                ViewData["SportCode"] = Form["SportCode"];
                // Requires a numeric SportCode in the posted form; int.Parse throws otherwise.
                ViewData["Divisions"] = DivisionProvider.GetDivisionsBySport(int.Parse(Form["SportCode"])).ToDictionary(C => C.Id.ToString(), C => C.Name);
            }
            ViewData["Sports"] = SportProvider.GetSports().ToDictionary(C => C.Id.ToString(), C => C.Name);
            // Until a sport is chosen, the division dropdown holds only this entry keyed "-1".
            if (!ViewData.ContainsKey("Divisions")) ViewData["Divisions"] = new Dictionary<string, string> { { "-1", "Seleccione un deporte" } };
        }
    }
}
