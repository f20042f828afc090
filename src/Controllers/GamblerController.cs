/*
 * Handles the administrator screens for gamblers: a paged JSON search for a grid, create and edit
 * forms, and a delete that reports success as a bool. View model and entity are copied by hand
 * here, because the view model holds the birth date as three integer fields while the entity holds
 * one nullable DateTime. Both saves run IsValidBirthDate before any DateTime is built. The
 * service's RulesExceptions become ModelState errors with an empty prefix.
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
    public class GamblerController : Controller
    {
        [Dependency]
        public IGamblerService GamblerProvider { get; set; }

        public ActionResult Index() {
            return View();
        }

        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int TotalRows;
            // The page is converted to zero-based for the service. The page total rounds up, so 21
            // rows at 10 per page give 3 pages.
            var Gamblers = GamblerProvider.GetGamblers(Page - 1, Rows, Sidx, Sord, SearchText, out TotalRows);
            var TotalPages = (int)Math.Ceiling((float)TotalRows / (float)Rows);
            // Null bet and payment totals show as zero in currency format, and the id is repeated
            // as the first visible cell.
            var Result = new
            {
                total = TotalPages,
                page = Page,
                records = TotalRows,
                rows = Gamblers.Select(Item => new { id = Item.Id, cell = new string[] { Item.Id.ToString(), Item.Name, Item.Address, Item.Phone, Item.Email,(Item.TotalBets??0).ToString("C"),(Item.TotalPayments??0).ToString("C") } }).ToArray()
            };

            return Json(Result);
        }

        public ActionResult Details(int id)
        {
            // Renders the Details view without a model; id is not used.
            return View();
        }

        //
        // GET: /Gambler/Create
        public ActionResult Create()
        {
            return View(new GamblerViewModel());
        }

        //
        // POST: /Gambler/Create

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(GamblerViewModel gamblerViewModel)
        {
            // New gamblers always start as Active; the birth date is put together from three
            // separate fields, and a day past the month's end is refused.
            if (!IsValidBirthDate(gamblerViewModel)) return View(gamblerViewModel);
            // Status is set here and never read from the form, so a posted Status has no effect on
            // creation.
            Gambler gambler = new Gambler()
                                  {
                                      Address = gamblerViewModel.Address,
                                      BirthDay = new DateTime(gamblerViewModel.BirthYear, gamblerViewModel.BirthMonth,gamblerViewModel.BirthDay),
                                      DocumentId = gamblerViewModel.DocumentId,
                                      Email = gamblerViewModel.Email,
                                      Name = gamblerViewModel.Name,
                                      Phone = gamblerViewModel.Phone,
                                      Status = (byte)Constants.GamblerStatus.Active
                                  };
            try
            {
                GamblerProvider.AddGambler(gambler);
            }
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");
            }

            if (!ModelState.IsValid)
            {
                return View(gamblerViewModel);
            }

            return RedirectToAction("Index");
        }

        //
        // GET: /Gambler/Edit/5
        public ActionResult Edit(int Code)
        {
            // A null stored birth date becomes 0 for day, month and year.
            var Gambler = GamblerProvider.GetGambler(Code);
            GamblerViewModel GamblerViewModel = new GamblerViewModel
                                                    {
                                                        Address = Gambler.Address,
                                                        BirthDay = Gambler.BirthDay == null?0: Gambler.BirthDay.Value.Day,
                                                        BirthMonth = Gambler.BirthDay == null ? 0 : Gambler.BirthDay.Value.Month,
                                                        BirthYear = Gambler.BirthDay == null ? 0 : Gambler.BirthDay.Value.Year,
                                                        DocumentId = Gambler.DocumentId,
                                                        Email = Gambler.Email,
                                                        Name = Gambler.Name,
                                                        Phone = Gambler.Phone,
                                                        Status = Gambler.Status
                                                    };
            return View(GamblerViewModel);
        }

        //
        // POST: /Gambler/Edit/5

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int Code, [Bind(Exclude = "Code")]GamblerViewModel GamblerViewModel)
        {
            if (!IsValidBirthDate(GamblerViewModel)) return View(GamblerViewModel);
            // The stored entity is loaded and only the editable fields are overwritten, so Status
            // keeps its saved value. Code comes from the route because Bind excludes it from the
            // view model.
            var Gambler = GamblerProvider.GetGambler(Code);
            Gambler.Address = GamblerViewModel.Address;
            // A 0 in any part, which the form's lists never post, still throws.
            Gambler.BirthDay = new DateTime(GamblerViewModel.BirthYear, GamblerViewModel.BirthMonth, GamblerViewModel.BirthDay);
            Gambler.DocumentId = GamblerViewModel.DocumentId;
            Gambler.Email = GamblerViewModel.Email;
            Gambler.Name = GamblerViewModel.Name;
            Gambler.Phone = GamblerViewModel.Phone;
            try
            {
                GamblerProvider.UpdateGambler(Gambler);
            }
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");                
            }

            if (!ModelState.IsValid)
            {
                return View(GamblerViewModel);
            }
            
            return RedirectToAction("Index");
        }

        //
        // POST: /Gambler/Delete/5  

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            try
            {
                // Any exception from the service becomes false, so the caller learns only that the
                // delete failed, not why.
                GamblerProvider.DeleteGambler(id);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds a model error and returns false when the day is past the end of the chosen month,
        /// as in 31 February, which the DateTime constructor would refuse with an exception.
        /// </summary>
        private bool IsValidBirthDate(GamblerViewModel Model)
        {
            // DaysInMonth accounts for leap years, so day 29 of month 2 passes only in a leap
            // year. It throws ArgumentOutOfRangeException when the month is outside 1 to 12 or the
            // year outside 1 to 9999, so such input fails here before any model error is added.
            if (Model.BirthDay <= DateTime.DaysInMonth(Model.BirthYear, Model.BirthMonth)) return true;
            ModelState.AddModelError("BirthDay", "La fecha de nacimiento no es válida.");
            return false;
        }
    }
}
