/*
 * Serves the admin screens for bet-type limit profiles: a paged grid listing, creation, editing of
 * per-bet-type maximums, a view of associated entities, and deletion. Only the lottery
 * administrator role can reach it, and each action hands persistence and validation to injected
 * services. The create and edit posts catch RulesException and copy its errors into ModelState,
 * then either show the form again or redirect to Index. The edit views build display rows by
 * turning the space-separated lottery ids in each detail into lottery names.
 */
namespace Gambling.Areas.Lottery.Controllers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using Gambling.Handlers;
    using Gambling.Models;
    using Gambling.Models.ViewModels.Lottery;
    using Helpers;
    using global::Unity;
    using BrineRia.Core.Services;
    using BrineRia.Core.Services.Lotto;
    using BrineRia.Model;
    using BrineRia.Model.Lotto;
    using BrineRia.Model.Security;
    using xVal.ServerSide;
    using IBetTypeService = BrineRia.Core.Services.Lotto.IBetTypeService;
    using ILimitBetTypeService = BrineRia.Core.Services.Lotto.ILimitBetTypeService;
    using BetType = BrineRia.Model.BetType;
    using LimitBetTypeProfile = BrineRia.Model.LimitBetTypeProfile;

    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias")]
    public class LimitBetTypeController : Controller
    {
        /// <summary>
        /// The Unity container sets these properties by property injection rather than through the
        /// constructor.
        /// </summary>
        [Dependency]
        public ILimitBetTypeService LimitBetTypeService { get; set; }
        [Dependency]
        public IBetTypeService BetTypeService { get; set; }
        [Dependency]
        public ILottoService LotteryService { get; set; }
        [Dependency]
        public IMembershipService MembershipService { get; set; }

        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// The client sends a 1-based page, but the service takes a zero-based page index, hence
        /// page - 1. For example, count 21 with rows 10 gives Math.Ceiling(2.1) = 3 total pages.
        /// </summary>
        public JsonResult JsonSearch(int page, int rows, string sidx, string sord, string searchText)
        {
            int count;
            IEnumerable<LimitBetTypeProfile> limitBetTypeProfiles = LimitBetTypeService.GetLimitBetTypeProfiles(page - 1, rows, sidx, sord, searchText, out count);
            int totalPages = (int)Math.Ceiling((float)count / (float)rows);
            return Json(new
            {
                total = totalPages,
                page = page,
                records = count,
                rows = (from Item in limitBetTypeProfiles
                        select new
                        {
                            // The cells are the profile name, its creation date, the combined
                            // count of linked users, terminals, sportbooks and storing centers,
                            // and two empty cells that fill the grid's remaining columns.
                            id = Item.Id,
                            cell = new[]
                                {
                                    Item.Profile,
                                    Item.CreationDate.ToShortDateString(),
                                    (Item.Users.Count() + Item.Terminals.Count() + Item.SportBooks.Count()+Item.StoringCenters.Count()).ToString(),
                                    "",""
                                }
                        }).ToArray()
            });
        }
        public ActionResult Create()
        {
            return View("Create");
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(LimitBetTypeProfileCreateViewModel LimitBetTypeProfile)
        {
            #region Traditional
            try
            {
                // The view model is mapped to the entity with AutoMapper, and the service reports
                // rule violations by throwing RulesException.
                LimitBetTypeService.AddLimitBetTypeProfile(AutoMapper.Mapper.Map<LimitBetTypeProfileCreateViewModel, LimitBetTypeProfile>(LimitBetTypeProfile));
            }
            catch (RulesException e)
            {
                // An empty prefix keeps the error keys equal to plain property names.
                e.AddModelStateErrors(ModelState, "");
            }
            #endregion
            // ModelState also holds model-binding errors, so bad input shows the form again even
            // when the service throws nothing.
            if (!ModelState.IsValid)
            {
                return View(LimitBetTypeProfile);
            }
            return RedirectToAction("Index");
        }
        public ActionResult Edit(int code)
        {
            List<BrineRia.Model.Lottery> Lotteries = LotteryService.GetLotteries().ToList();
            LimitBetTypeProfile LimitBetTypeProfile = LimitBetTypeService.GetLimitBetTypeProfile(code);

            LimitBetTypeEditViewModel Model = new LimitBetTypeEditViewModel
            {
                ProfileName = LimitBetTypeProfile.Profile,
                Details = LimitBetTypeProfile.Details.OrderBy(Detail => Detail.BetType.Name).ThenBy(Detail => Detail.Lottos).Select(Detail => {
                    LimitBetTypeProfileDetailDTO DTO = new LimitBetTypeProfileDetailDTO();
                    DTO.Lottos = Detail.Lottos;
                    // Lottos holds space-separated lottery ids. For example, "3 5 3" becomes the
                    // distinct ids 3 and 5, whose names are joined with <br/>. An id with no
                    // matching lottery maps to a new empty Lottery instead of null, so reading
                    // Name does not fail.
                    DTO.LotteriesNames = string.Join("<br/>", Detail.Lottos.Split(' ').Distinct().Select(LotteryId => Lotteries.FirstOrDefault(Lottery => Lottery.Id.ToString() == LotteryId) ?? new BrineRia.Model.Lottery()).Select(Lottery => Lottery.Name).ToArray());
                    DTO.BetTypeId = Detail.BetType.Id;
                    DTO.BetTypeName = Detail.BetType.Name;
                    DTO.MaxValueOnLine = Detail.MaxValueOnLine;
                    DTO.MaxValueOffLine = Detail.MaxValueOffLine;
                    return DTO;
                }).ToList()
            };
            return View(Model);
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(int code, LimitBetTypeEditViewModel Model)
        {
            #region Traditional

            try
            {
                // Names are rebuilt from the posted ids before the valid/invalid check, so a form
                // shown again displays names.
                LimitBetTypeService.UpdateProfileDetails(code, Model.Details);
            }
            catch (RulesException e)
            {
                e.AddModelStateErrors(ModelState, "");
            }


            #endregion
            IQueryable<BetType> BetTypes = BetTypeService.GetBetTypes();
            List<BrineRia.Model.Lottery> Lotteries = LotteryService.GetLotteries().ToList();
            foreach (var DTO in Model.Details)
            {
                // First throws if a posted BetTypeId has no matching bet type.
                BetType SelectedBetType = BetTypes.First(BetType => BetType.Id.Equals(DTO.BetTypeId));
                DTO.BetTypeName = SelectedBetType.Name;
                DTO.LotteriesNames = string.Join("<br/>", DTO.Lottos.Split(' ').Distinct().Select(LotteryId => Lotteries.FirstOrDefault(Lottery => Lottery.Id.ToString() == LotteryId) ?? new BrineRia.Model.Lottery()).Select(Lottery => Lottery.Name).ToArray());
            }
            if (!ModelState.IsValid)
            {
                return View(Model);
            }
            return RedirectToAction("Index");
        }

        public ActionResult Associations(int code)
        {
            LimitBetTypeProfile LimitBetTypeProfile = LimitBetTypeService.GetLimitBetTypeProfile(code);
            RelatedEntitiesViewModel Model =
                new RelatedEntitiesViewModel
                {
                    ProfileName = LimitBetTypeProfile.Profile,
                    Users = LimitBetTypeProfile.Users.Select(User => MembershipService.GetUser(User.UserId ?? Guid.Empty, base.User)),
                    SportBooks = LimitBetTypeProfile.SportBooks.ToList().AsEnumerable(),
                    Terminals = LimitBetTypeProfile.Terminals.ToList(),
                    StoringCenters = LimitBetTypeProfile.StoringCenters.ToList()
                };
            return View("RelatedEntities", Model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {
            // The action returns the service's bool directly, and MVC wraps it in a content result
            // written as its string form.
            return LimitBetTypeService.DeleteLimitBetTypeProfile(id);
        }
    }
}
