/*
 * Manages commission profiles for lottery administrators: a grid fed by JsonSearch, creation from
 * a view model mapped with AutoMapper, editing of the commission rates held per bet type and
 * lottery, and deletion. Writes go through ICommissionService. If it throws a RulesException, the
 * errors are copied into ModelState and the same view is shown again; otherwise the action
 * redirects to Index. The Unity container sets the three services through the Dependency
 * properties.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Unity;
using Gambling.Handlers;
using BrineRia.Core.Services.Lotto;
using xVal.ServerSide;
using BrineRia.Model.Lotto;
using BrineRia.Model.Lotto.Extensions;
using BrineRia.Model;
using BrineRia.Core;
using BrineRia.Model.Core.ExtensionMethods;
using Gambling.Models.ViewModels.Lottery;

namespace Gambling.Areas.Lottery.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias")]
    public class CommissionController : Controller
    {
        [Dependency]
        public ICommissionService CommissionService { get; set; }

        [Dependency]
        public IBetTypeService BetTypeService { get; set; }

        [Dependency]
        public ILottoService LotteryService { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public JsonResult JsonSearch(int page, int rows, string sidx, string sord, String searchText)
        {
            int totalRecords;
            // The grid's page number starts at 1 and the service's page index at 0. Total pages
            // are rounded up: 45 records at 20 rows give 2.25, so 3 pages.
            var Profiles = this.CommissionService.GetCommissionProfiles(page - 1, rows, sidx, sord, searchText, out totalRecords);
            int totalPages = (int)Math.Ceiling(totalRecords/(float)rows);
            return Json
            (
                new
                {
                    page =page,
                    total = totalPages,
                    records = totalRecords,
                    rows = Profiles.Select(item => new
                    {
                        id = item.Id,
                        cell = new string[]{
                            item.Profile,
                            item.CreationDate.ToShortDateString(),
                            item.StoringCenters.Count().ToString(),
                            "",
                            ""
                        }
                    }).ToArray()
                }
            );
        }

        public ActionResult Create()
        {
            return View("Create");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(CommissionProfileCreateViewModel CommissionProfile)
        {
            try
            { 
                this.CommissionService.AddCommissionProfile(AutoMapper.Mapper.Map<CommissionProfileCreateViewModel, CommissionProfile>(CommissionProfile));
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");
            }
            // Errors come either from the rules exception or from model binding, and either one
            // keeps the user on the form.
            if (!ModelState.IsValid) { return View(CommissionProfile); }

            return RedirectToAction("Index");
        }

        public ActionResult LotteryEdit(int code)
        {
            var Profile = this.CommissionService.GetCommissionProfile(code);
            var Model = new CommissionEditViewModel()
            {
                ProfileName = Profile.Profile,
                Details =
                    (from Detail in Profile.Details
                     orderby Detail.BetType.Name,Detail.Lottery!=null?Detail.Lottery.Name:string.Empty
                     select new LotteryCommissionDetailDTO()
                     {
                         // A missing lottery is kept as a null id, which the POST action uses to
                         // tell lottery-less details apart.
                         LotteryId = Detail.Lottery != null ? (int?)Detail.Lottery.Id : null,
                         LotteryName = Detail.Lottery != null ? Detail.Lottery.Name : string.Empty,
                         BetTypeId=Detail.BetType.Id,
                         BetTypeName = Detail.BetType.Name,
                         UserCommission = Detail.UserCommission,
                         TerminalCommission = Detail.TerminalCommission,
                         SportBookCommission = Detail.SportBookCommission,
                         StoringCenterCommission = Detail.StoringCenterCommission,
                         OverUtilityCommission = Detail.OverUtilityCommission
                     }
                    ).ToList()
            };
            return View(Model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult LotteryEdit(int code, CommissionEditViewModel Model)
        {
            try
            {
                this.CommissionService.UpdateProfileDetails(code, Model.Details);
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");
            }
            var betTypeSource = this.BetTypeService.GetBetTypes();
            var lotterySource = this.LotteryService.GetLotteries();
            // Names are looked up again from the bet type and lottery lists by the ids each detail
            // holds, so the view has them if it is shown again. First throws if an id is not in
            // its list. A detail with no lottery keeps whatever name it was posted with.
            foreach (var DetailDTO in Model.Details)
            {
                DetailDTO.BetTypeName = betTypeSource.First(BetType => BetType.Id.Equals(DetailDTO.BetTypeId)).Name;
                if (DetailDTO.LotteryId.HasValue)
                {
                    DetailDTO.LotteryName = lotterySource.First(Lottery => Lottery.Id.Equals(DetailDTO.LotteryId.Value)).Name;
                }
            }
            if (!ModelState.IsValid) { return View(Model); }
            return RedirectToAction("Index");
        }


        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {
            // Returns the service's result directly as the response body.
            return this.CommissionService.DeleteCommissionProfile(id);
        }
    }
}
