using System.Web.Mvc;
using Gambling.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using Unity;
using BrineRia.Core.Extensions.LinqExtension;
using Gambling.Handlers;
using Elmah;
using BrineRia.Core.Exceptions;
using xVal.ServerSide;
using Gambling.Models.ViewModels;
using BrineRia.Model.Grid;
using Gambling.Models.Grid;


namespace Gambling.Areas.Sports.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas")]
    public class BetCompatibilityController : Controller
    {
        /// <summary>
        /// IBetCompatibilityService instance, which provides services for BetCompatibilityController to get sport bet types compatibilities ('SportBetTypeCompatibility') from the data source.
        /// </summary>
        [Dependency]
        public IBetCompatibilityService BetCompatibilityProvider { get; set; }

        /// <summary>
        /// IBetTypeService instance, which provides services for BetCompatibilityController to get bet types ('BetType') from the data source.
        /// </summary>
        [Dependency]
        public IBetTypeService BetTypeProvider { get; set; }

        /// <summary>
        /// ISportService instance, which provides services for BetCompatibilityController to get sports ('Sport') from the data source.
        /// </summary>
        [Dependency]
        public ISportService SportProvider { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult JsonSearch(GridSettings grid)
        {
            // Only sport and bet type pairs already in use are listed, so unused bet types never
            // appear in the grid.
            IQueryable<SportBetTypePair> SportBetTypePairs = BetTypeProvider.GetUsedBetTypes().FilterAndSortBy(grid);
            int rowsCount = SportBetTypePairs.Count();
            SportBetTypePair[] sportBetTypePairsPaginated = SportBetTypePairs.Paginate(grid.PageIndex, grid.PageSize).ToArray();
            var jsonData = new
            {
                totalPages = (int)Math.Ceiling((double)rowsCount / (double)grid.PageSize),
                page = grid.PageIndex,
                records = rowsCount,
                rows = (from Item in sportBetTypePairsPaginated
                        select new
                        {
                            // The row id joins the sport and bet type ids with a comma, because no
                            // single key identifies a pair. For example, sport 3 with bet type 12
                            // gives "3,12".
                            id = Item.Sport.Id + "," + Item.BetType.Id,
                            cell = new string[] { Item.Sport.Name, Item.Period.Name, Item.BetType.Name, Item.Sport.Id.ToString(), Item.BetType.Id.ToString() }
                        }).ToArray()
            };
            return Json(jsonData);
        }

        /// <summary>
        /// Displays the edition page for a BetType compatibility rules
        /// </summary>
        /// <param name="SportCode">Sport code</param>
        /// <param name="BetTypeCode">BetType code</param>
        /// <returns></returns>
        public ViewResult EditCompatibility(int SportCode, int BetTypeCode)
        {
            return View(new BetCompatibilityEditModel()
            {
                BaseSport = SportProvider.GetSport(SportCode),
                BaseBetType = BetTypeProvider.GetBetType(BetTypeCode),
                BetTypeCode = BetTypeCode,
                BetCompatibilities = BetCompatibilityProvider.GetBetCompatibilitiesByBetType(SportCode, BetTypeCode),
                BetTypes = BetTypeProvider.GetBetTypesBySport(SportCode)
            });
        }

        /// <summary>
        /// Updates a BetType's compatibilites
        /// </summary>
        /// <param name="SportCode">Sport code</param>
        /// <param name="BetTypeCode">Code of the BetType to update</param>
        /// <param name="CompatibleBetTypeCodes">IDs of the other BetTypes that the BetType being edited is compatible with</param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult EditCompatibility(int SportCode, int BetTypeCode, List<int> CompatibleBetTypeCodes)
        {
            try
            {
                // The posted list replaces the bet type's compatibilities for this sport. If no
                // boxes are checked, the list may be bound as null.
                BetCompatibilityProvider.UpdateBetCompatibilities(SportCode, BetTypeCode, CompatibleBetTypeCodes);
                return RedirectToAction("Index","BetCompatibility");
            }
            catch (Exception)
            {
                // On any failure the edit page is rebuilt, but with all bet types rather than
                // those of this sport, and with no BaseSport set.
                return View(new BetCompatibilityEditModel()
                {
                    BaseBetType = BetTypeProvider.GetBetType(BetTypeCode),
                    BetTypeCode = BetTypeCode,
                    BetCompatibilities = BetCompatibilityProvider.GetBetCompatibilitiesByBetType(SportCode, BetTypeCode),
                    BetTypes = BetTypeProvider.GetBetTypes()
                });
            }
        }
    }
}
