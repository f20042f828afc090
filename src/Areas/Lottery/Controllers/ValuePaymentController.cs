/*
 * Manages value payment profiles, which hold amounts per bet type and lottery, for lottery
 * administrators: a grid fed by JsonSearch, creation from a view model mapped with AutoMapper,
 * editing of profile details, and deletion. Writes go through IValuePaymentService. If it throws a
 * RulesException, the errors are copied into ModelState and the same view is shown again;
 * otherwise the action redirects to Index. The edit views also carry display flags worked out from
 * each detail's bet type, which decide which amount fields apply. The Unity container sets the
 * three services through the Dependency properties.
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
    public class ValuePaymentController : Controller
    {
        [Dependency]
        public IValuePaymentService ValuePaymentService { get; set; }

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
            // Page numbers from the grid start at 1 and the service index at 0. Pages are rounded
            // up, so 41 records at 20 rows make 3 pages.
            var Profiles = this.ValuePaymentService.GetValuePaymentProfiles(page - 1, rows, sidx, sord, searchText, out totalRecords);
            int totalPages = (int)Math.Ceiling(totalRecords/(float)rows);
            return Json
            (
                new
                {
                    page = page,
                    total = totalPages,
                    records = totalRecords,
                    rows = Profiles.Select(Item => new
                    {
                        id = Item.Id,
                        cell = new string[]{
                            Item.Profile,
                            Item.CreationDate.ToShortDateString(),
                            Item.StoringCenters.Count().ToString(),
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
        public ActionResult Create(ValuePaymentProfileCreateViewModel ValuePaymentProfile)
        {
            try
            { 
                this.ValuePaymentService.AddValuePaymentProfile(AutoMapper.Mapper.Map<ValuePaymentProfileCreateViewModel, ValuePaymentProfile>(ValuePaymentProfile));
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");
            }
            if (!ModelState.IsValid) { return View(ValuePaymentProfile); }

            return RedirectToAction("Index");
        }

        public ActionResult LotteryEdit(int code)
        {
            var Profile = this.ValuePaymentService.GetValuePaymentProfile(code);
            var Model = new ValuePaymentEditViewModel()
            {
                ProfileName = Profile.Profile,
                Details =
                    (from Detail in Profile.Details
                     orderby Detail.BetType.Name,Detail.Lottery!=null?Detail.Lottery.Name:string.Empty
                     select new ValuePaymentProfileDetailDTO()
                     {
                         LotteryId = Detail.Lottery != null ? (int?)Detail.Lottery.Id : null,
                         LotteryName = Detail.Lottery != null ? Detail.Lottery.Name : string.Empty,
                         BetTypeId=Detail.BetType.Id,
                         BetTypeName = Detail.BetType.Name,
                         ShowLotteryPrizes = Detail.BetType.ApplyPrize,
                         ShowWinnerAmmount = !Detail.BetType.ApplyPrize && Detail.BetType.BetNumbers != null,
                         ShowConditionalPrizes = Detail.BetType.BetNumbers == null,
                         ShowAlterPrize = Detail.BetType.AlterPrize,
                         TWinAlterAmount = Detail.TWinAlterAmount,
                         TWinAmount = Detail.TWinAmount,
                         TWinAmountFirst = Detail.TWinAmountFirst,
                         TWinAmountSecond = Detail.TWinAmountSecond,
                         TWinAmountThird = Detail.TWinAmountThird,
                         TWinCombinedBets = Detail.TWinCombinedBets,
                         TWinDirectBets = Detail.TWinDirectBets,
                         BetTypeUseAnExchangeUnit = Detail.BetType.UseExchangeUnit
                     }
                    ).ToList()
            };
            return View(Model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult LotteryEdit(int code, ValuePaymentEditViewModel Model)
        {
            try
            {
                // The details are saved before names and flags are rebuilt, so after a rules error
                // the details are still made ready to redisplay.
                this.ValuePaymentService.UpdateProfileDetails(code, Model.Details);
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");
            }
            var betTypeSource = this.BetTypeService.GetBetTypes();
            var lotterySource = this.LotteryService.GetLotteries();
            foreach (var DetailDTO in Model.Details)
            {
                // Each detail's bet type is looked up by id and drives both the name and the
                // display flags; First throws if the id is unknown.
                var BetTypeModel = betTypeSource.First(BetType => BetType.Id.Equals(DetailDTO.BetTypeId));
                DetailDTO.BetTypeName = BetTypeModel.Name;
                if (DetailDTO.LotteryId.HasValue)
                {
                    DetailDTO.LotteryName = lotterySource.First(Lottery => Lottery.Id.Equals(DetailDTO.LotteryId.Value)).Name;
                }
                // These are the same rules as in the GET action, so a redisplayed form shows the
                // same fields it was first built with.
                DetailDTO.ShowLotteryPrizes = BetTypeModel.ApplyPrize;
                DetailDTO.ShowWinnerAmmount = !BetTypeModel.ApplyPrize && BetTypeModel.BetNumbers != null;
                DetailDTO.ShowConditionalPrizes = BetTypeModel.BetNumbers == null;

                DetailDTO.ShowAlterPrize = BetTypeModel.AlterPrize;
            }
            if (!ModelState.IsValid) { return View(Model); }
            return RedirectToAction("Index");
        }


        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {
            // Returns the service's result as the response body.
            return this.ValuePaymentService.DeleteValuePaymentProfile(id);
        }
    }
}
