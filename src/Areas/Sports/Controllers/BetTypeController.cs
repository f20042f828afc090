/*
 * Serves the sports area's admin screens and AJAX lookups for bet types. The create and edit
 * actions use AutoMapper to map between BetTypeViewModel and the BetType entity. They leave saving
 * and validation to the injected bet type service, and they rebuild the form's dropdown data
 * through SetSelectLists before the form is shown again. The JSON actions answer grid and dropdown
 * requests; most of them load a Sport and filter its BetTypes collection by period, totals flag or
 * name. Creating, editing, deleting and copying need the "Administrador Deportivas" role, while
 * the lookups also admit "Asistente Deportivas".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web.Mvc;


using AutoMapper;
using Gambling.Controllers;
using Gambling.Handlers;
using Gambling.Models;
using Unity;
using xVal.ServerSide;

using Gambling.Extensions;
using BrineRia.Model.Sports.Enumerations;
using Gambling.ViewModels;

namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    public class BetTypeController : Controller
    {
        #region Members

        /// <summary>
        /// Unity sets these properties after construction when the controller is resolved through
        /// the container, and the actions read them without null checks.
        /// </summary>
        [Dependency]
        public IBetTypeService BetTypeProvider { get; set; }

        [Dependency]
        public IBetTemplateService BetTemplateProvider { get; set; }

        [Dependency]
        public IBetTypePeriodService BetTypePeriodProvider { get; set; }

        [Dependency]
        public ISportService SportProvider { get; set; }

        [Dependency]
        public IPlayerTypeService PlayerTypeProvider { get; set; }

        #endregion

        #region Action Methods

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Feeds a paged grid: Page arrives 1-based and goes to the provider as a zero-based index,
        /// while the provider reports the full match count through the out parameter.
        /// </summary>
        [Authorize(Roles = "Administrador Deportivas")]
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int totalRecodsNumber;

            List<BetType> Types = BetTypeProvider.GetBetTypes(Page - 1, Rows, Sidx, Sord, SearchText, out totalRecodsNumber);
            // The page count rounds up, so 45 records at 10 rows per page give ceiling(4.5) = 5
            // pages, and 0 records give 0.
            int totalPages = Convert.ToInt32(Math.Ceiling(Convert.ToSingle(totalRecodsNumber) / Convert.ToSingle(Rows)));
            // Each row carries the bet type id and ten text cells in column order; the two
            // trailing empty strings pad the row to ten cells, and Maximum is formatted as
            // currency in the server's culture.
            return Json(new
            {
                total = totalPages,
                page = Page,
                records = totalRecodsNumber,
                rows = Types.Select(Item => new
                {
                    cell = new string[]
                                    {
                                        Item.Name,
                                        Item.Period.Name,
                                        Item.Shortcut,
                                        Item.UseIndividualPrice.ToString(),
                                        Item.UseIndividualPrice.ToString(),
                                        Item.UseIndividualSpread.ToString(),
                                        Item.AppliestoTotals.ToString(),
                                        Item.Maximum.ToString("C"),
                                        "",
                                        ""
                                    },
                    id = Item.Id
                }).ToArray()
            });
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetAvailableBetTypes(int SportCode, int SportNomialCode)
        {
         
            // This result is built but never returned; only betTypes goes back to the caller.
            var result = BetTemplateProvider.GetBetTemplates().Select(c => new { Name = "", Id = 0 }).ToList();
            // Every bet type is listed as a name and id pair, with no filtering.
            var betTypes = BetTypeProvider.GetBetTypes().Select(c => new { Name = c.Name, Id = c.Id }).ToList();
            return Json(betTypes);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetDefaultBetTypeForSport(int SportCode, byte BetTemplateType)
        {
            try
            {
                var Sport = SportProvider.GetSport(SportCode);
                // The byte becomes its decimal string, and Enum.Parse reads that number as a
                // BetTemplateType value; the sport then picks its default bet type for that
                // template, and the provider reloads it by id.
                BetType BetType = BetTypeProvider.GetBetType(Sport.GetDefaultBetType((BrineRia.Model.Sports.Enumerations.BetTemplateType)Enum.Parse(typeof(BrineRia.Model.Sports.Enumerations.BetTemplateType), BetTemplateType.ToString())).Id);

                var result = new
                                 {
                                     Id = BetType.Id,
                                     Name = BetType.Name
                                 };

                return Json(result);
            }
            catch (Exception)
            {
                // Any failure along the way, such as a sport lookup that fails, answers with Id 0
                // and an empty name instead of an error, so the client has to read Id 0 as "no
                // default".
                var result = new { Id = 0, Name = "" };
                return Json(result);
            }
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetBetTypes(string q, string BetTypeCodes)
        {
            // BetTypeCodes is a comma-separated id list that ends in a comma, so the last
            // character is dropped before splitting; "3,7," becomes "3,7" and excludes ids 3 and
            // 7. Each id is looked up through the provider before it is added.
            var BetTypesExcludedCodes = new List<int>();
            if (!string.IsNullOrEmpty(BetTypeCodes))
            {
                BetTypesExcludedCodes = BetTypeCodes.Substring(0, BetTypeCodes.Length - 1).Split(',').ToList().Select(c => BetTypeProvider.GetBetType(int.Parse(c)).Id).ToList();
            }
            // Matching is a case-insensitive substring test on the name, run in memory over all
            // bet types, so "tot" matches "Totales"; ids that are already chosen are left out.
            var BetTypes = BetTypeProvider.GetBetTypes().Where(c => c.Name.ToLower().Contains(q.ToLower()) && !BetTypesExcludedCodes.Contains(c.Id)).Select(c => c).ToList();
            return Json(BetTypes.Select((BetType c) => new
                                                            {
                                                                Name = c.Name,
                                                                Id = c.Id
                                                            }));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetBetTypesBySport(int SportCode)
        {
            try
            {
                Sport Sport = SportProvider.GetSport(SportCode);
                // Returns the sport's bet types unsorted, as name and id pairs.
                return Json(Sport.BetTypes.Select(c => new { Name = c.Name, Id = c.Id }).ToList());
            }
            catch (Exception)
            {
                // On any failure the client gets a single object named "No encontrados." with Id
                // 0, not a list, so the response shape differs from the success case.
                var result = new { Name = "No encontrados.", Id = 0 };
                return Json(result);
            }
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetBetTypesWithPeriodAppendedBySport(int SportCode, bool AppliesToTotals)
        {
            try
            {
                Sport Sport = SportProvider.GetSport(SportCode);
                // Keeps only the bet types whose AppliestoTotals equals the flag and sorts them by
                // name; each label appends the period, giving for example "Spread - 1st Half".
                return Json(Sport.BetTypes.Where(BetType => BetType.AppliestoTotals == AppliesToTotals)
                                                             .OrderBy(Type => Type.Name).Select(BetType => new
                                                              {
                                                                  Name = BetType.Name + " - " + BetType.Period.Name,
                                                                  Id = BetType.Id
                                                              }).ToList());
            }
            catch (Exception)
            {
                var result = new { Name = "No encontrados.", Id = 0 };
                return Json(result);
            }
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult FilterTypesBySport(int selected)
        {
            // This action has no catch, unlike the Get actions, so any exception from the lookup
            // is left to the ElmahHandleError attribute.
            Sport sport = SportProvider.GetSport(selected);
            return Json(sport.BetTypes.Select((BetType b) => new
            {
                Name = b.Name,
                Id = b.Id
            }));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult FilterTypesByPeriodAndSport(int selected, int SportId)
        {
            Sport sport = SportProvider.GetSport(SportId);
            // Here selected is a period id; only the sport's bet types in that period are
            // returned.
            return Json(sport.BetTypes.Where(c => c.Period.Id == selected).Select((BetType b) => new
            {
                Name = b.Name,
                Id = b.Id
            }));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult FilterGameTypesByPeriodAndSport(int selected, int SportId, bool AppliestoTotals)
        {
            Sport sport = SportProvider.GetSport(SportId);
            // Adds the totals flag to the period filter, so a bet type must match both.
            return Json(sport.BetTypes.Where(c => c.Period.Id == selected && c.AppliestoTotals == AppliestoTotals).Select((BetType b) => new
            {
                Name = b.Name,
                Id = b.Id
            }));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetBetTypesByPeriodAndSport(int PeriodCode, int SportCode)
        {
            try
            {
                // The provider does the filtering by period and sport here, rather than this code
                // filtering Sport.BetTypes.
                var BetTypes = BetTypeProvider.GetBetTypesForPeriodAndSport(PeriodCode, SportCode);

                return Json(BetTypes.Select(C => new { Name = C.Name, Id = C.Id }).ToList());
            }
            catch (Exception)
            {
                var result = new { Name = "No encontrados.", Id = 0 };
                return Json(result);
            }
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetBetTypePeriodsBySport(int selected)
        {
            // Periods are gathered from the sport's bet types, so a period with no bet type for
            // that sport never appears; Distinct drops repeats by BetTypePeriod's own equality.
            IEnumerable<BetTypePeriod> BetTypePeriods = SportProvider.GetSport(selected).BetTypes.Select(c => c.Period).Distinct();
            return Json(BetTypePeriods.Select(c => new { Name = c.Name, Id = c.Id }));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetGameBetPeriodsBySport(int selected, bool appliesToTotals)
        {
            // Takes only the bet types with the given totals flag and orders their periods by
            // Frequency before duplicates are removed.
            IEnumerable<BetTypePeriod> GamePeriods = SportProvider.GetSport(selected).BetTypes.Where(c => c.AppliestoTotals == appliesToTotals).Select(c => c.Period)
                                                                                                .OrderBy(c => c.Frequency).Distinct();
            return Json(GamePeriods.Select(c => new { Name = c.Name, Id = c.Id }));
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult HasScore(int BetTypeCode)
        {
            // Answers with the bare UseIndividualSpread flag as JSON true or false.
            return Json(BetTypeProvider.GetBetType(BetTypeCode).UseIndividualSpread);
        }
        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        public JsonResult GetBetTypeInfo(int betTypeId)
        {
            var betType = BetTypeProvider.GetBetType(betTypeId);
            // Returns only the bet type's price, score and spread flags, not its name or id.
            return Json(new
                            {
                                UseGlobalPriceOver = betType.UseGlobalPriceOver,
                                UseGlobalPriceUnder = betType.UseGlobalPriceUnder,
                                UseGlobalScore = betType.UseGlobalScore,
                                UseIndividualPrice = betType.UseIndividualPrice,
                                UseIndividualPriceOver = betType.UseIndividualPriceOver,
                                UseIndividualPriceUnder = betType.UseIndividualPriceUnder,
                                UseIndividualScore = betType.UseIndividualScore,
                                UseIndividualSpread = betType.UseIndividualSpread,
                                UsePropositionPrice = betType.UsePropositionPrice
                            });
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Create()
        {
            // A fresh view model gets only the dropdown data, with nothing preselected.
            BetTypeViewModel ViewModel = new BetTypeViewModel();
            SetSelectLists(ViewModel, null);
            return View(ViewModel);
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(BetTypeViewModel BetTypeViewModel, List<int> SelectedPlayerTypes)
        {
            // The posted model is mapped to a new entity; the period, the parent bet type and the
            // chosen player types go to the provider as separate arguments.
            BetType Type = Mapper.Map<BetTypeViewModel, BetType>(BetTypeViewModel);
            try
            {
                BetTypeProvider.AddBetType(Type, BetTypeViewModel.PeriodCode, BetTypeViewModel.ParentBetTypeId, SelectedPlayerTypes);
            }
            catch (RulesException e)
            {
                // Validation failures raised by the service become ModelState errors under the
                // "BetTypeViewModel" prefix, so the form can show them.
                e.AddModelStateErrors(ModelState, "BetTypeViewModel");
            }

            // Passing null keeps the posted PeriodCode and SelectedPlayerTypes and refills the
            // lists the view needs if it is shown again.
            SetSelectLists(BetTypeViewModel, null);

            // Redirects to the list only when neither model binding nor the service recorded an
            // error.
            if (!ModelState.IsValid)
            {
                return View(BetTypeViewModel);
            }

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        public ActionResult Edit(int Code)
        {
            // Passing the loaded entity to SetSelectLists preselects its current period and player
            // types on the form.
            BetType Type = BetTypeProvider.GetBetType(Code);
            BetTypeViewModel BetTypeViewModel = Mapper.Map<BetType, BetTypeViewModel>(Type);
            SetSelectLists(BetTypeViewModel, Type);
            return View(BetTypeViewModel);
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(BetTypeViewModel BetTypeViewModel, List<int> SelectedPlayerTypes)
        {
            // Follows the same flow as Create, but calls UpdateBetType instead of AddBetType.
            BetType Type = Mapper.Map<BetTypeViewModel, BetType>(BetTypeViewModel);
            try
            {
                BetTypeProvider.UpdateBetType(Type, BetTypeViewModel.PeriodCode, BetTypeViewModel.ParentBetTypeId, SelectedPlayerTypes);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "BetTypeViewModel");
            }

            SetSelectLists(BetTypeViewModel, null);

            if (!ModelState.IsValid)
            {
                return View(BetTypeViewModel);
            }

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Delete(int Code)
        {
            // The provider's result is ignored, and the browser is always sent back to the list.
            BetTypeProvider.DeleteBetType(Code);
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int Id)
        {
            // MVC writes a return value that is not an ActionResult as text, so the caller
            // receives "True" or "False".
            return BetTypeProvider.DeleteBetType(Id);
        }

        [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetTicketTypeDailySalesTotals(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            var Sales = BetTypeProvider.GetTicketTypeDailySalesTotals();

            // Paging and sorting happen here in memory: the full set is fetched and counted first.
            int totalRecodsNumber = Sales.Count();

            int pageIndex = Page - 1;
            int pageSize = Rows;
            int totalPages = (int)Math.Ceiling((float)totalRecodsNumber / (float)pageSize);

            // Sidx is kept only if it names a public instance property of
            // TicketTypeDailySalesTotal, ignoring case; otherwise it becomes "Name". Sord is
            // reduced to "asc" or "desc". The string given to Dynamic LINQ's OrderBy is therefore
            // a property name and a direction, for example "BetTotal desc".
            string sortColumn = typeof(TicketTypeDailySalesTotal).GetProperty(Sidx ?? string.Empty, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null ? Sidx : "Name";
            string sortOrder = "desc".Equals(Sord, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            // With Page 3 and Rows 20, the query skips 40 items and takes the next 20.
            var Result = Sales.OrderBy(sortColumn + " " + sortOrder)
                                .Skip(pageIndex * pageSize)
                                .Take(pageSize);

            // A null LeftTotal is shown as a zero amount through GetValueOrDefault.
            var jsonData = new
            {
                total = totalPages,
                page = Page,
                records = totalRecodsNumber,
                rows = Result.ToList().Select(Item => new
                {
                    id = Item.BetsQuantity,
                    cell = new string[]
                                    {
                                        Item.Name,
                                        Item.Maximum.ToString("C"),
                                        Item.BetTotal.ToString("C"),
                                        Item.LeftTotal.GetValueOrDefault().ToString("C")
                                    }
                }).ToArray()
            };

            return Json(jsonData);
        }

        [Authorize(Roles = "Administrador Deportivas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult CopyBetTypesToPeriod(int PeriodFrom, int PeriodTo)
        {
            // The provider's copy result is turned into a user message rather than returned as it
            // is.
            var result = BetTypeProvider.CopyBoughtPointsByPeriod(PeriodFrom, PeriodTo);

            var jsonData = new {Result = BuildCopyByPeriodMessage(result)};

            return Json(jsonData);
        }

        #region Copy Methods

        private static string BuildCopyByPeriodMessage(CopyEntitiesResult result)
        {
            // Maps the copy outcome to a Spanish message. Only SuccessfulWithSkipped adds a
            // number, the count of bet types that already existed in the target period, and any
            // code not listed falls to the generic default.
            switch (result.ReturnCode)
            {
                case CopyEntitiesErrors.Sucessful:
                    return "Copiado exitoso!";
                case CopyEntitiesErrors.SuccessfulWithSkipped:
                    return string.Format("Copiado exitoso. {0} tipos de apuesta fueron ignoradas debido a que ya existian en el periodo.", result.SkippedEntitiesNumber);
                case CopyEntitiesErrors.Unexpected:
                    return "Error inesperado. Por favor intenta más tarde.";
                default:
                    return "Respuesta inesperada. Por favor intenta más tarde";
            }
        }

        #endregion

        #endregion

        #region Private Methods

        private void SetSelectLists(BetTypeViewModel Model, BetType BetType)
        {
            // Current values are copied from the entity only when one is given, as on the Edit
            // GET; otherwise the model keeps its own PeriodCode and SelectedPlayerTypes.
            if (BetType != null)
            {
                Model.PeriodCode = BetType.Period.Id;
                Model.SelectedPlayerTypes = BetType.PlayerTypes.Select(type => type.Id).ToList();
            }

            // Player types are keyed by their int id, while the bet types and periods below are
            // keyed by the id as a string.
            Model.PlayerTypesList = PlayerTypeProvider.GetPlayerTypes().ToDictionary(type => type.Id, type => type.Type);
            // Only top-level bet types, those with no ParentBetType, are offered as parents; they
            // are sorted by name and labelled with their period name.
            Model.BetTypesList = BetTypeProvider.GetBetTypes().Where(c => c.ParentBetType == null).OrderBy(c => c.Name).ToDictionary(c => c.Id.ToString(), c => c.Name + " " + c.Period.Name);
            // Periods are listed in Frequency order.
            Model.PeriodsList = BetTypePeriodProvider.GetBetTypePeriods().OrderBy(c => c.Frequency).ToDictionary(c => c.Id.ToString(), c => c.Name);
            // The score and operator choices come from the static Constants class rather than from
            // a service.
            Model.BaseScoreList = Constants.GetGameScoreTypesForBetted();
            Model.TargetScoreList = Constants.GetGameScoreTypesForOpponent();
            Model.BetTypeOperatorList = Constants.GetBetTypeOperators();
        }

        #endregion
    }
}
