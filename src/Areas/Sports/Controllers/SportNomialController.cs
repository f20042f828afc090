/*
 * Serves the admin screens for sport nomials, which are records pairing a Male value with a Female
 * value for a sport and, optionally, a division. Grid and lookup actions answer with JSON. Create
 * and Edit render views around a SportNomialViewModel that carries the entered pair, the chosen
 * sport and division codes, the sport and division drop-down dictionaries and the latest five
 * nomials. All data work goes through the injected providers, and every action is restricted by
 * role.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Gambling.Models;
using xVal.ServerSide;
using Gambling.ViewModels;
using Gambling.Handlers;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class SportNomialController : Controller
    {
        
        #region Dependency Injection

        /// <summary>
        /// The providers are assigned by the Unity container through property injection after
        /// construction, so a controller built any other way has them null.
        /// </summary>
        [global::Unity.Dependency]
        public IBetTemplateService BetTemplateProvider { get; set; }

        [global::Unity.Dependency]
        public ISportNomialService SportNomialProvider { get; set; }

        [global::Unity.Dependency]
        public ISportService SportProvider { get; set; }

        [global::Unity.Dependency]
        public IDivisionService DivisionProvider { get; set; }

        #endregion

        #region Index,JsonSearch

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Index(int? PageIndex, string SearchText)
        {
            var sports = SportProvider.GetSports();
            // Keys are sport ids as strings, so the view can bind the dictionary straight into a
            // drop-down.
            ViewData.Add("Sports", sports.ToDictionary(c => c.Id.ToString(), c => c.Name));

            return View();
        }

        //
        // GET: /SportNomial/JsonSearch

        [Authorize(Roles = "Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {

            int TotalRecords;

            // The grid sends a one-based page number while the provider takes a zero-based index,
            // hence Page - 1, and the total count comes back through the out parameter for the
            // pager.
            var sportnomials = SportNomialProvider.GetSportNomials(Page - 1, Rows, Sidx, Sord, SearchText, out TotalRecords);
            // Rounds up so a partial last page still counts: 23 records at 10 rows gives 2.3,
            // which becomes 3 pages.
            var pages = (int)Math.Ceiling((float)TotalRecords / (float)Rows);

            // The grid's JSON reader expects this shape: total, page, records and rows, where each
            // row is an id plus a cell array whose order must match the grid's columns.
            return Json(new
                            {
                                total = pages,
                                page = Page,
                                records = TotalRecords,
                                rows = from Item in sportnomials
                                       select new
                                       {
                                           // Male and Female get an explicit sign from the
                                           // three-section format, so 5 becomes +5, -3 stays -3
                                           // and 0 prints as 0. A nomial without a division shows
                                           // Ninguna, and the last cell is left empty.
                                           id = Item.Id,
                                           cell = new string[] {Item.Id.ToString(),
                                                                Item.Sport.Name,
                                                                Item.Division != null ? Item.Division.Name : "Ninguna",
                                                                string.Format("{0:+#;-#;0}", Item.Male),
                                                                string.Format("{0:+#;-#;0}", Item.Female),
                                                                ""}
                                       }
                            }); ;
        }

        //
        // Post: /SportNomial/AutoComplete

        [Authorize(Roles = "Administrador Deportivas")]
        public JsonResult AutoComplete(string q)
        {
            int TotalRecords;
            // Takes at most ten sports and ten divisions whose names match q. Both calls write
            // into the same TotalRecords.
            var sports = SportProvider.GetSports(0, 10, out TotalRecords, searchInput: q);
            var divisions = DivisionProvider.GetDivisions(0, 10, out TotalRecords, searchInput: q);
            
            // Names from both lists are merged and sorted alphabetically, so up to twenty
            // suggestions come back, and a name found in both lists appears twice.
            return Json(sports.Select(C => C.Name).Concat(divisions.Select(C=>C.Name)).OrderBy(C=>C));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetNomialsBySport(int SportCode)
        {
            var sportnomials = SportNomialProvider.GetSportNomialsBySport(SportCode);
            // Each option shows the nomial's Male value as its text and carries the nomial id as
            // its value, for filling a drop-down.
            var data = from c in sportnomials select new { Name = string.Format("{0}", c.Male), Value = c.Id };

            return Json(data);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetNomialValue(short BaseNomial, int SportCode, int? DivisionCode)
        {
            SportNomial NomialResult;
            // With a division the search is narrowed to that division alone, and otherwise to the
            // sport. A nomial matches when either side equals BaseNomial, and the first match is
            // taken.
            if (DivisionCode != null)
                NomialResult = SportNomialProvider.GetSportNomials().Where(c => c.Division.Id == DivisionCode && (c.Male == BaseNomial || c.Female == BaseNomial)).FirstOrDefault();
            else
                NomialResult = SportNomialProvider.GetSportNomials().Where(c => c.Sport.Id == SportCode && (c.Male == BaseNomial || c.Female == BaseNomial)).FirstOrDefault();

            // Returns the opposite side of the pair: for Male -150 and Female 130, a BaseNomial of
            // -150 gives 130 and 130 gives -150. When both sides equal BaseNomial the Female value
            // is returned, and no match yields 0.
            if (NomialResult != null)
                if (NomialResult.Male == BaseNomial)
                    return Json(NomialResult.Female);
                else
                    return Json(NomialResult.Male);
            else
                return Json(0);
        }

        #endregion

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult CopyNomialsToSport(int SportCodeA, int SportCodeB, int DivisionA, int DivisionB)
        {
            // The copy between the A and B sport and division pairs happens entirely in the
            // provider, whose return value is sent back unchanged as JSON.
            return Json(SportNomialProvider.CopySportNomials(SportCodeA, SportCodeB, DivisionA, DivisionB));
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult AddNomialsByRange(int Min, int Max, int IncrementMale, int IncrementFemale, int StartingFemale, int SportCode, int DivisionCode)
        {

            // Generating nomials over the Min to Max range with the given increments and starting
            // Female value is left to the provider, and its result is returned as JSON.
            return Json(SportNomialProvider.AddSportNomialsByRange(Min, Max, IncrementMale, IncrementFemale, StartingFemale, SportCode, DivisionCode));
        }

        //
        // GET: /SportNomial/Details/1

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Details(int Code)
        {
            var sportnomial = SportNomialProvider.GetSportNomial(Code);
            // An unknown code sends the user back to the list instead of rendering an empty
            // details page.
            if (sportnomial == null)
                return RedirectToAction("Index");
            

            return View("Details", sportnomial);
        }

        //
        // GET: /SportNomial/Create
       
            
        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Create()
        {
            // Reads the single latest nomial so the form opens preset to the sport and division
            // last worked on, listing the five latest nomials of that pair. A nomial without a
            // division is looked up with division 0.
            var LatestNomial = SportNomialProvider.GetLatestSportNomials(1).FirstOrDefault();
            List<SportNomial> latestNomials;
            if (LatestNomial != null)                                    
                latestNomials = SportNomialProvider.GetLatestSportNomials(5, LatestNomial.Sport.Id, (LatestNomial.Division != null) ? LatestNomial.Division.Id : 0);            
            else
                latestNomials = SportNomialProvider.GetLatestSportNomials(5);

            // With no nomial stored at all, the list shows the latest five overall and the sport
            // code is 0.
            var SportViewModel = new SportNomialViewModel() { LatestInserted = latestNomials,
                                                              SportCode = (LatestNomial!=null)?LatestNomial.Sport.Id:0,
                                                              Sports = SportProvider.GetSports().ToDictionary(c => c.Id.ToString(), c => c.Name)
                                                            };

            SportViewModel.DivisionCode = (LatestNomial != null && LatestNomial.Division != null) ? LatestNomial.Division.Id : 0;
            // Divisions are loaded for the preselected sport, so SportCode must already be set
            // when this runs.
            SportViewModel.Divisions = DivisionProvider.GetDivisionsBySport(SportViewModel.SportCode).ToDictionary(c => c.Id.ToString(), c => c.Name);

            return View(SportViewModel);
        }

        //
        // POST: /SportNomial/Create

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Code")] SportNomialViewModel SportNomialViewModel)
        {
            // Setup the new SportNomial
            SportNomial SportNomial = new SportNomial() 
            {
                Male = SportNomialViewModel.Male,
                Female = SportNomialViewModel.Female              
            };
            
            // Add it to the database with its sport and division
            try
            {
                // Code is excluded from binding, so only the entered pair and the chosen sport and
                // division reach the provider. Rule violations become model state errors under the
                // SportNomialViewModel prefix instead of failing the request.
                SportNomialProvider.AddSportNomial(SportNomial, SportNomialViewModel.SportCode, SportNomialViewModel.DivisionCode);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(this.ModelState, "SportNomialViewModel");
            }

            // Load the relevant information into the model to re-display it to the user
            var Nomials = SportNomialProvider.GetLatestSportNomials(5, SportNomialViewModel.SportCode, SportNomialViewModel.DivisionCode);
            // The form is re-rendered whether or not the insert succeeded, so the next pair can be
            // entered at once. The drop-downs and the latest five are rebuilt for the submitted
            // sport and division because only the entered fields come back from the form.
            SportNomialViewModel.Sports = SportProvider.GetSports().ToDictionary(c => c.Id.ToString(), c => c.Name);
            SportNomialViewModel.Divisions = DivisionProvider.GetDivisionsBySport(SportNomialViewModel.SportCode).ToDictionary(c => c.Id.ToString(), c => c.Name);
            SportNomialViewModel.LatestInserted = Nomials;
           
            // Return same view and show the user any errors
            return View(SportNomialViewModel);
        }

        //
        // GET: /SportNomial/Edit/1

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int Code)
        {
            // Any exception while building the form redirects to the list, just as an unknown code
            // does.
            try
            {
                var SportNomial = SportNomialProvider.GetSportNomial(Code);
                if (SportNomial == null)
                    return RedirectToAction("Index");

                // Recent nomials here are filtered by sport only, not by division.
                var Nomials = SportNomialProvider.GetLatestSportNomials(5, SportNomial.Sport.Id);

                // Create the view model for editing
                SportNomialViewModel SportNomialViewModel = new SportNomialViewModel()
                                                          {
                                                              Male = SportNomial.Male,
                                                              Female = SportNomial.Female,
                                                              SportCode = SportNomial.Sport.Id,
                                                              Sports = SportProvider.GetSports().ToDictionary(c => c.Id.ToString(), c => c.Name),
                                                              DivisionCode = (SportNomial.Division != null) ? SportNomial.Division.Id : -1,
                                                              LatestInserted = Nomials
                                                          };

                // A nomial without a division is shown as -1, so the division list starts with a
                // -1 entry labelled Todas ahead of the sport's own divisions.
                SportNomialViewModel.Divisions = new Dictionary<string, string>();
                SportNomialViewModel.Divisions.Add("-1","Todas");
                foreach (var Division in DivisionProvider.GetDivisionsBySport(SportNomial.Sport.Id))                                                        
                    SportNomialViewModel.Divisions.Add(Division.Id.ToString(), Division.Name);
                       

                return View("Edit", SportNomialViewModel);
            }
            catch
            {
                return RedirectToAction("Index");
            }
        }

        //
        // POST: /SportNomial/Edit/1

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(SportNomialViewModel SportNomialViewModel, int Code)
        {
            // The stored nomial is loaded and only its Male and Female values are overwritten; the
            // sport and division codes go to the provider as separate arguments.
            var SportNomial = SportNomialProvider.GetSportNomial(Code);
            SportNomial.Male = SportNomialViewModel.Male;
            SportNomial.Female = SportNomialViewModel.Female;

            try
            {
                // Only a true result redirects to the list. A false result or a rule violation
                // falls through and re-displays the form with its errors.
                if (SportNomialProvider.UpdateSportNomial(SportNomial, SportNomialViewModel.SportCode, SportNomialViewModel.DivisionCode))
                    return RedirectToAction("Index");
                
            }
            catch (RulesException err)
            {
                err.AddModelStateErrors(ModelState, "SportNomialViewModel");
            }
            
            // Load any additional data into the view model about the sport
            SportNomialViewModel.Divisions = DivisionProvider.GetDivisionsBySport(SportNomialViewModel.SportCode).ToDictionary(c => c.Id.ToString(), c => c.Name);
            SportNomialViewModel.Sports = SportProvider.GetSports().ToDictionary(c => c.Id.ToString(), c => c.Name);
            SportNomialViewModel.LatestInserted = SportNomialProvider.GetLatestSportNomials(5, SportNomialViewModel.SportCode);

            return View("Edit", SportNomialViewModel);            
        }


        #region Delete

        //
        // Post: /SportNomial/JsonDelete/1

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int Id)
        {
            // Because the action returns a bool rather than an ActionResult, MVC writes the value
            // to the response as plain text, True or False.
            return SportNomialProvider.DeleteSportNomial(Id);
        }

        #endregion
    }
}
