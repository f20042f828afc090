/*
 * Serves the admin screens for defined game points: a grid feed, create, edit and delete, all
 * limited to the sports administrator role by the class attribute. Reads and writes go through the
 * injected point service, and view models are mapped to entities by AutoMapper before saving.
 * Create and edit share two helpers that put option lists and preselected values into ViewData.
 * After a failed post those values are rebuilt from the submitted form, so the user's choices are
 * kept. Successful posts redirect instead of rendering, so refreshing the browser does not repeat
 * the save.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Collections.Specialized;
using xVal.ServerSide;
using Unity;
using Gambling.Models;
using Gambling.Handlers;
using System.Linq.Dynamic.Core;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas")]
    public class DefinedGamePointController : Controller
    {
        [Dependency]
        public IBetTypePeriodService BetTypePeriodProvider { get; set; }

        [Dependency]
        public IDefinedGamePointService DefinedGamePointProvider { get; set; }

        [Dependency]
        public ISportService SportProvider { get; set; }

        [Dependency]
        public IDivisionService DivisionService { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            IQueryable<DefinedGamePoint> definedGamePoints = DefinedGamePointProvider.GetDefinedGamePoints();

            if (!string.IsNullOrEmpty(SearchText))
                definedGamePoints = definedGamePoints.Where(Point => Point.BetTypePeriod.Name.Contains(SearchText));

            // The count runs after the search filter, so records and total describe only the
            // matching points.
            int totalRecords = definedGamePoints.Count();

            int CurrentPage = Page - 1;
            int PageSize = Rows;
            // Pages round up: 25 records at 10 rows per page give ceiling(2.5) = 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)PageSize);

            // Page is one-based. With Page 3 and 10 rows the query skips 20 and takes 10,
            // returning the last 5 of 25. The sort is built as a string such as "BasePoints desc"
            // and parsed by System.Linq.Dynamic.Core, so Sidx must name a property of
            // DefinedGamePoint.
            IQueryable<DefinedGamePoint> DefinedGamePoints = definedGamePoints
                                                               .OrderBy(Sidx + " " + Sord)
                                                               .Skip(CurrentPage * PageSize)
                                                               .Take(PageSize);

            var jsonData = new
            {
                total = totalPages,
                page = Page,
                records = totalRecords,
                rows =
                    ( 
                    from Item in DefinedGamePoints.ToList()
                                select new
                                {
                                    id = Item.Id,
                                    cell = new[]{
												Item.Division.Name, 
                                                Item.BasePoints.ToString(),
                                                Item.BasePrice.ToString(), 
												Constants.GetPointDirectionDescription(Item.Type),
                                                Item.BetTypePeriod.Name,
                                                Item.PointsTotal.ToString(),
                                                Item.PriceOver.ToString(), 
                                                Item.PriceUnder.ToString()
												}

                                }).ToArray()
            };

            return Json(jsonData);
        }

        public ActionResult Create()
        {

            // The newest point, if one exists, preselects its period and type in the form. The ten
            // newest are shown as a recent list.
            var latestAddedDefinedGamePoint = DefinedGamePointProvider.GetRecentDefinedGamePoints(1).FirstOrDefault();
            ViewData["LastInserted"] = DefinedGamePointProvider.GetRecentDefinedGamePoints(10).ToList();
            if (latestAddedDefinedGamePoint != null)
            {
                SetSelectLists(latestAddedDefinedGamePoint, null);
            }
            else
            {
                SetSelectLists(null, null);
            }

            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(DefinedGamePointViewModel DefinedGamePoint)
        {
            try
            {
                // The mapped entity is saved together with the period and division ids taken from
                // the view model.
                DefinedGamePointProvider.AddDefinedGamePoint(AutoMapper.Mapper.Map<DefinedGamePointViewModel, Gambling.Models.DefinedGamePoint>(DefinedGamePoint), DefinedGamePoint.BetTypePeriodId, DefinedGamePoint.DivisionId);
            }
            catch (RulesException rue)
            {
                // Service rule failures become model errors with no prefix, which makes the model
                // state invalid.
                rue.AddModelStateErrors(ModelState, "");
            }
            // Lists are rebuilt from the posted form. The recent list is reloaded after the add,
            // so a newly saved point appears in it.
            SetSelectLists(null, Request.Form);
            ViewData["LastInserted"] = DefinedGamePointProvider.GetRecentDefinedGamePoints(10).ToList();
            if (!ModelState.IsValid)
            {
                return View(DefinedGamePoint);
            }

            // Success redirects to a fresh create form rather than rendering, so a refresh does
            // not post again.
            return RedirectToAction("Create");
        }

        public ActionResult Edit(int Code)
        {
            // SetDivisionList reads Division.Sport, so the loaded point must have a division that
            // has a sport.
            DefinedGamePoint DefinedGamePoint = DefinedGamePointProvider.GetDefinedGamePoint(Code);
            SetDivisionList(DefinedGamePoint);

            SetSelectLists(DefinedGamePoint, null);
            return View(AutoMapper.Mapper.Map<DefinedGamePoint, DefinedGamePointViewModel>(DefinedGamePoint));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(DefinedGamePointViewModel DefinedGamePoint)
        {
           
            try
            {
                // Only the period id is passed with the mapped entity. Errors are recorded under
                // the DefinedGamePoint prefix.
                DefinedGamePointProvider.UpdateDefinedGamePoint(AutoMapper.Mapper.Map<DefinedGamePointViewModel, Gambling.Models.DefinedGamePoint>(DefinedGamePoint), DefinedGamePoint.BetTypePeriodId);
            }
            catch (RulesException rue)
            {
                rue.AddModelStateErrors(ModelState, "DefinedGamePoint");
            }

            if (ModelState.IsValid)
            {
                return RedirectToAction("Index");
            }

            // The division list is rebuilt from the stored point, not the posted one, so it
            // follows the sport of the saved division.
            SetDivisionList(DefinedGamePointProvider.GetDefinedGamePoint(DefinedGamePoint.Id));

            SetSelectLists(null, Request.Form);
            return View("Edit", DefinedGamePoint);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int Id)
        {
            try
            {
                // Any exception during delete is reported to the caller as false instead of an
                // error page.
                DefinedGamePointProvider.DeleteDefinedGamePoint(Id);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void SetDivisionList(DefinedGamePoint definedGamePoint)
        {
            Sport sport = definedGamePoint.Division.Sport;
            // Divisions of the point's sport are sorted by name and keyed by their integer id.
            // DivisionId and SportId preselect the current values.
            ViewData["DivisionsList"] = this.DivisionService.GetDivisionsBySport(sport.Id).OrderBy(c => c.Name).ToDictionary(c => c.Id, c => c.Name);
            ViewData["DivisionId"] = definedGamePoint.Division.Id;
            ViewData["SportId"] = sport.Id;
        }

        private void SetSelectLists(DefinedGamePoint definedGamePoint, NameValueCollection form)
        {
            ViewData["Periods"] = BetTypePeriodProvider.GetBetTypePeriods().ToDictionary(C => C.Id.ToString(), C => C.Name);
            ViewData["DefineGamePointTypes"] = Constants.GetPointDirections();
            // ViewData.Add throws if SportsList already exists, so this helper can run at most
            // once per request.
            ViewData.Add("SportsList", this.SportProvider.GetSports().ToDictionary(c => c.Id, c => c.Name));

            // A saved point takes precedence over the form. With neither, no preselection is set
            // and the view gets only the lists.
            if (definedGamePoint != null)
            {
                ViewData["DefinedGamePoint.BetTypePeriodId"] = definedGamePoint.BetTypePeriod.Id;
                ViewData["DefinedGamePoint.Type"] = definedGamePoint.Type;
            }
            else if (form != null)
            {
                ViewData["DefinedGamePoint.BetTypePeriodId"] = form["PeriodId"];
                ViewData["DefinedGamePoint.Type"] = form["Type"];
            }
        }
    }
}
