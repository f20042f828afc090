using System.Web.Mvc;
using Gambling.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using Unity;
using BrineRia.Core.Extensions.LinqExtension;
using Gambling.Handlers;
using Elmah;
using BrineRia.Core.Exceptions;
using xVal.ServerSide;



namespace Gambling.Areas.Sports.Controllers
{
    /// <summary>
    /// Controller that manages Bought Points Spreads.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas")]
    public class BoughtPointGameController : Controller
    {
        /// <summary>
        /// IBoughtPointGameService instance, which provides services for BoughtPointGameController to get bought point games from the data source.
        /// </summary>
        [Dependency]
        public IBoughtPointGameService BoughtPointGameProvider { get; set; }

        /// <summary>
        /// ISportService instance, which provides services for BoughtPointGameController to get sports ('Sport') from the data source.
        /// </summary>
        [Dependency]
        public ISportService SportProvider { get; set; }

        /// <summary>
        /// IDivisionService instance, which provides services for BoughtPointGameController to get divisions ('Division') from the data source.
        /// </summary>
        [Dependency]
        public IDivisionService DivisionProvider { get; set; }

        /// <summary>
        /// Displays the Index page
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Gets a list of bought point games in Json format
        /// </summary>
        /// <param name="Page">Page that is being displayed</param>
        /// <param name="Rows">Number of rows being shown in the table</param>
        /// <param name="Sidx">Name of the sorted column</param>
        /// <param name="Sord">Sorting order of the column</param>
        /// <param name="SearchText">Text to search</param>
        /// <returns></returns>
        public JsonResult JsonSearch(int Page, int Rows, String Sidx, String Sord, String SearchText)
        {
            int rowsCount;
            // The grid sends a one-based page number, while the service takes a zero-based page
            // index, so one is subtracted here. Page 1 asks for index 0.
            List<BoughtPointGame> boughtPointGames = BoughtPointGameProvider.GetBoughtPointGames((Page - 1), Rows, Sidx, Sord, SearchText, out rowsCount);
            // The page count rounds up so a final partial page still gets counted. For example, 21
            // rows at 10 per page gives 3 pages. A Rows value of zero would divide by zero here.
            int pageCount = (int)Math.Ceiling((float)rowsCount / (float)Rows);
            // The cell order must match the grid's column order: division, initial spread, final
            // spread, bought points, male, female.
            return Json(new { totalPages = pageCount, page = Page, records = rowsCount, rows = (from Item in boughtPointGames select new { id = Item.Id, cell = new string[] { Item.Division.Name, Item.InitialSpread.ToString(), Item.FinalSpread.ToString(), Item.BoughtPoints.ToString(), Item.Male.ToString(), Item.Female.ToString() } }).ToArray() });
        }

        /// <summary>
        /// Displays the creation page for a new bought point game
        /// </summary>
        /// <returns></returns>
        public ActionResult Create()
        {
            // This takes the single most recent entry so the division and sport dropdowns open on
            // the values last used, which speeds up entering a run of records.
            BoughtPointGame lastInserted = BoughtPointGameProvider.GetRecentBoughtPointGames(1).FirstOrDefault();
            ViewData["LastInserted"] = BoughtPointGameProvider.GetRecentBoughtPointGames(10);
            if (lastInserted != null)
            {
                SetSelectLists(lastInserted, null);
            }
            else
            {
                SetSelectLists(null, null);
            }
            return View();
        }

        /// <summary>
        /// Creates a new BoughtPointGame
        /// </summary>
        /// <param name="BoughtPointGame">BoughtPointGame to create</param>
        /// <param name="DivisionCode">Division of the BoughtPointGame</param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(
            [Bind(Exclude = "Id")] BoughtPointGame BoughtPointGame, int DivisionCode)
        {
            try
            {
                BoughtPointGameProvider.AddBoughtPointGame(BoughtPointGame, DivisionCode);
            }
            catch (RulesException rex)
            {
                // The "BoughtPointGame" prefix maps rule errors onto the bound model's fields, so
                // the view can show each error next to its input.
                rex.AddModelStateErrors(ModelState, "BoughtPointGame");
            }
            // The dropdowns are rebuilt from the posted form rather than from the model. This
            // keeps the user's selected sport and division whether or not the add succeeded.
            SetSelectLists(null, Request.Form);
            ViewData["LastInserted"] = BoughtPointGameProvider.GetRecentBoughtPointGames(10);
            if (!ModelState.IsValid)
            {
                // On failure the posted model is passed back so the user's input is kept. On
                // success the view is returned empty, ready for the next entry.
                return View(BoughtPointGame);
            }
            return View();
        }

        /// <summary>
        /// Display the edition page for a BoughtPointGame
        /// </summary>
        /// <param name="Code">BoughtPointGame code</param>
        /// <returns></returns>
        public ActionResult Edit(int Code)
        {
            BoughtPointGame boughtPointGame = BoughtPointGameProvider.GetBoughtPointGame(Code);
            SetSelectLists(boughtPointGame, null);
            return View(boughtPointGame);
        }

        /// <summary>
        /// Updates a BoughtPointGame
        /// </summary>
        /// <param name="Code">Code of the BoughtPointGame to update</param>
        /// <param name="BoughtPointGame">BoughtPointGame with the new data</param>
        /// <param name="DivisionCode">Updated Division of the BoughtPointGame</param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, BoughtPointGame BoughtPointGame, int DivisionCode)
        {
            // The code comes from the route, and the bound model has no reliable Id, so the Id is
            // set before the update.
            BoughtPointGame.Id = Code;
            try
            {
                BoughtPointGameProvider.UpdateBoughtPointGame(BoughtPointGame, DivisionCode);
            }
            catch (RulesException rex)
            {
                rex.AddModelStateErrors(ModelState, "BoughtPointGame");
            }
            if (ModelState.IsValid)
            {
                return RedirectToAction("Index");
            }
            // Select lists are set only on the failure path, because the success path redirects
            // and never renders this view.
            SetSelectLists(null, Request.Form);
            return View("Edit", BoughtPointGame);
        }

        /// <summary>
        /// Delete a BoughtPointGame, given a Code
        /// </summary>
        /// <param name="id">Code of the BoughtPointGame</param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(
            int id)
        {
            // Any exception is reported to the caller only as false, so the reason for a failed
            // delete never reaches the client.
            try
            {
                BoughtPointGameProvider.DeleteBoughtPointGame(id);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies bought points spreads by division
        /// </summary>
        /// <param name="divisionFrom">Division from which to copy</param>
        /// <param name="divisionTo">Division to which to copy</param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult CopyBoughtPointsToDivision(int divisionFrom, int divisionTo)
        {
            CopyEntitiesResult result = BoughtPointGameProvider.CopyBoughtPointsByDivision(divisionFrom, divisionTo);

            return Json(new
            {
                message = BuildCopyBoughtPointsMessage(result)
            });
        }

        private static string BuildCopyBoughtPointsMessage(CopyEntitiesResult result)
        {
            // Any return code not listed here falls through to a generic message, so new codes
            // still produce a reply instead of an empty message.
            switch (result.ReturnCode)
            {
                case CopyEntitiesErrors.Sucessful:
                    return "Copiado exitoso!";
                case CopyEntitiesErrors.SuccessfulWithSkipped:
                    return String.Format("Copiado exitoso. {0} compras de puntos fueron ignoradas debido a que ya existian en la liga.", result.SkippedEntitiesNumber);
                case CopyEntitiesErrors.Unexpected:
                    return "Error inesperado. Por favor intenta más tarde.";
                default:
                    return "Respuesta inesperada. Por favor intenta más tarde";
            }
        }

        /// <summary>
        /// Set the dropdown list options for the BoughtPointGame create and edit pages
        /// </summary>
        /// <param name="BoughtPointGame">BoughtPointGame for which to set the dropdown lists</param>
        /// <param name="Form">Collection of form parameters and values</param>
        private void SetSelectLists(BoughtPointGame BoughtPointGame, NameValueCollection Form)
        {
            // A model takes priority over the form. When neither is given, only the sports list is
            // filled, and divisions get a placeholder.
            if (BoughtPointGame != null)
            {
                ViewData["DivisionCode"] = BoughtPointGame.Division.Id;
                ViewData["SportCode"] = BoughtPointGame.Division.Sport.Id;
                ViewData["Divisions"] = DivisionProvider.GetDivisionsBySport(BoughtPointGame.Division.Sport.Id).ToDictionary(C => C.Id.ToString(), C => C.Name); ;
            }
            else if (Form != null)
            {
                ViewData["DivisionCode"] = Form["DivisionCode"];
                ViewData["SportCode"] = Form["SportCode"];
                // This throws if SportCode is missing or not a number in the posted form.
                ViewData["Divisions"] = DivisionProvider.GetDivisionsBySport(Int32.Parse(Form["SportCode"])).ToDictionary(C => C.Id.ToString(), C => C.Name); ;
            }
            ViewData["Sports"] = SportProvider.GetSports().ToDictionary(C => C.Id.ToString(), C => C.Name);
            // Without a sport to filter by, divisions fall back to a single "-1" placeholder
            // entry, which asks the user to pick a sport first.
            if (!ViewData.ContainsKey("Divisions"))
            {
                ViewData["Divisions"] = new Dictionary<String, String>() { { "-1", "Seleccione un deporte" } };
            }
        }
    }
}
