/*
 * Manages restricted numbers for lottery admins and assistants. The create and edit forms post the
 * chosen lotteries as a ";"-separated "numbers" field of "id,name" entries. They also post the
 * entity scope as an "associations" field of "storingCenter,sportBook,terminal" id triples, where
 * 0 means all. The post actions turn "numbers" into the space-separated LottoId string and pass
 * the association entries to the restricted number service. When the service raises rule errors,
 * the actions refill every ViewData list the view needs and rebuild the association text with
 * display names through HydrateEntityAssociations. The grid action lists only the entries in force
 * today, and each row carries an HTML detail cell.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Gambling.Handlers;
using Gambling.Models;
using Gambling.Models.Grid;
using BrineRia.Model;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model.Grid;
using BrineRia.Model.Tracking;
using IBetTypeService = BrineRia.Core.Services.Lotto.IBetTypeService;
using BetType = BrineRia.Model.BetType;
using Unity;

namespace Gambling.Areas.Lottery.Controllers
{
    /// <summary>
    /// Manages operations relationated to restricted numbers.
    /// </summary>
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias,Asistente Loterias")]
    public class RestrictedNumberController : Controller
    {
        /// <summary>
        /// All six services are set by the Unity container through property injection.
        /// </summary>
        [Dependency]
        public IRestrictedNumberService RestrictedService { get; set; }

        [Dependency]
        public IBetTypeService BetTypeService { get; set; }
        
        [Dependency]
        public ILottoService LotteryService { get; set; }

        [Dependency]
        public IStoringCenterService StoringCenterService { get; set; }

        [Dependency]
        public ISportBookService SportBookService { get; set; }

        [Dependency]
        public ITerminalService TerminalService { get; set; }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Create()
        {
            // These three ViewData entries feed the form's lists: bet types sorted by name,
            // lotteries, and storing centers keyed by their id as text.
            ViewData["BetTypeId"] = new SelectList(BetTypeService.GetBetTypes().OrderBy("Name asc"), "Id", "Name");
            ViewData["LottoId"] = new SelectList(LotteryService.GetLotteries(), "Id", "Name");
            ViewData["StoringCenterId"] =
                StoringCenterService.GetStoringCenters().ToDictionary(StoringCenter => StoringCenter.Id.ToString(),
                                                                      StoringCenter => StoringCenter.Name);

            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(RestrictedNumber RestrictedNumberToCreate)
        {
            var SelectedLotteries = Request.Form["numbers"];
            // Each entry is cut at its first comma and only the id is kept. Example: "3,A;7,B"
            // gives LottoId "3 7". An empty field leaves LottoId as the binder set it.
            string[] LotteryEntries = !String.IsNullOrEmpty(SelectedLotteries) ? SelectedLotteries.Split(';') : null;

            if (LotteryEntries != null)
                RestrictedNumberToCreate.LottoId = String.Join(" ", LotteryEntries.Select(LotteryId => LotteryId.Split(',').First()).ToArray());

            var AssociatedEntities = Request.Form["associations"];
            // The raw entries, or null when the field is empty, go to the service, which receives
            // no parsed form of them.
            string[] Associations = !String.IsNullOrEmpty(AssociatedEntities) ? AssociatedEntities.Split(';') : null;

            // The bet type is a stub carrying only the Id; Convert.ToInt32 turns a missing field
            // into 0, and a non-numeric value throws.
            RestrictedNumberToCreate.BetType = new BetType { Id = Convert.ToInt32(Request.Form["BetTypeId"]) };

            try
            {
                RestrictedService.AddRestrictedNumber(RestrictedNumberToCreate, Associations);
            }
            catch (xVal.ServerSide.RulesException Exception)
            {
                // The lists must be rebuilt here because ViewData does not survive the request,
                // and this redisplay keeps the posted bet type selected.
                ViewData["BetTypeId"] = new SelectList(BetTypeService.GetBetTypes().OrderBy("Name asc"), "Id", "Name", Convert.ToInt32(Request.Form["BetTypeId"]));
                ViewData["LottoId"] = new SelectList(LotteryService.GetLotteries(), "Id", "Name");
                ViewData["StoringCenterId"] =
                    StoringCenterService.GetStoringCenters().ToDictionary(StoringCenter => StoringCenter.Id.ToString(),
                                                                          StoringCenter => StoringCenter.Name);
                // The lottery text is echoed back as posted, while the associations are rebuilt
                // with names so the view can show them again.
                ViewData["numbers"] = Request.Form["numbers"];
                ViewData["associations"] = HydrateEntityAssociations(Request.Form["associations"]);

                Exception.AddModelStateErrors(ModelState, "restrictedNumberToCreate");
            }

            if (!ModelState.IsValid)
                return View(RestrictedNumberToCreate);

            return RedirectToAction("Index");
        }

        public ActionResult Edit(int Code)
        {
            var restrictedNumber = RestrictedService.GetRestrictedNumber(Code);
            var Lotteries = LotteryService.GetLotteries().ToList();

            // LottoId is rebuilt into the same "id,name;id,name" text the form posts, and repeated
            // ids are dropped. Example: "3 3 7" gives "3,<name of 3>;7,<name of 7>".
            var LotterieRestricted = restrictedNumber.LottoId
                .Split(' ')
                .Distinct()
                .Select(LotteryId => LotteryId + "," + Lotteries.FirstOrDefault(Lottery => Lottery.Id.ToString() == LotteryId).Name)
                .ToArray();

            ViewData["numbers"] = String.Join(";", LotterieRestricted);

            // Each linked entity becomes a "storingCenter,sportBook,terminal" triple, and a
            // missing reference is written as 0, the form's code for all.
            ViewData["associations"] = String.Join(";",
                restrictedNumber.Entities.Select(Entity =>
                        (Entity.StoringCenter != null ? Entity.StoringCenter.Id.ToString() : "0") + "," +
                        (Entity.SportBook != null ? Entity.SportBook.Id.ToString() : "0") + "," +
                        (Entity.Terminal != null ? Entity.Terminal.Id.ToString() : "0")).ToArray());

            // The bare triples are then extended with display names; the view reads this second
            // value and never the first.
            ViewData["associations"] = HydrateEntityAssociations(ViewData["associations"].ToString());
            ViewData["BetTypeId"] = new SelectList(BetTypeService.GetBetTypes(), "Id", "Name", restrictedNumber.BetType.Id);
            ViewData["LottoId"] = new SelectList(LotteryService.GetLotteries(), "Id", "Name");
            ViewData["StoringCenterId"] =
                StoringCenterService.GetStoringCenters().ToDictionary(StoringCenter => StoringCenter.Id.ToString(),
                                                                      StoringCenter => StoringCenter.Name);

            return View(restrictedNumber);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(RestrictedNumber RestrictedNumberToEdit)
        {
            var SelectedLotteries = Request.Form["numbers"];
            string[] LotteryEntries = !String.IsNullOrEmpty(SelectedLotteries) ? SelectedLotteries.Split(';') : null;

            if (LotteryEntries != null)
                RestrictedNumberToEdit.LottoId = String.Join(" ", LotteryEntries.Select(LotteryId => LotteryId.Split(',').First()).ToArray());

            var AssociatedEntities = Request.Form["associations"];
            string[] Associations = !String.IsNullOrEmpty(AssociatedEntities) ? AssociatedEntities.Split(';') : null;

            RestrictedNumberToEdit.BetType = new BetType { Id = Convert.ToInt32(Request.Form["BetTypeId"]) };

            try
            {
                RestrictedService.UpdateRestrictedNumber(RestrictedNumberToEdit, Associations);
            }
            catch (xVal.ServerSide.RulesException Exception)
            {
                // Same redisplay as in Create, with the form's own values sent back.
                ViewData["BetTypeId"] = new SelectList(BetTypeService.GetBetTypes().OrderBy("Name asc"), "Id", "Name", Convert.ToInt32(Request.Form["BetTypeId"]));
                ViewData["LottoId"] = new SelectList(LotteryService.GetLotteries(), "Id", "Name");
                ViewData["numbers"] = Request.Form["numbers"];
                ViewData["StoringCenterId"] =
                    StoringCenterService.GetStoringCenters().ToDictionary(StoringCenter => StoringCenter.Id.ToString(),
                                                                          StoringCenter => StoringCenter.Name);
                ViewData["associations"] = HydrateEntityAssociations(Request.Form["associations"]);

                Exception.AddModelStateErrors(ModelState, "restrictedNumberToEdit");
            }

            if (!ModelState.IsValid)
                return View(RestrictedNumberToEdit);

            return RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            // The bool is written to the response as True or False.
            return RestrictedService.DeleteRestrictedNumber(id);
        }

        /// <summary>
        /// Method used by the Jquery Plugin jqGrid, this method return the data filtered/sorted by
        /// the user requisites as json format.
        /// </summary>
        /// <param name="grid">This parameter BY default by MVC Default model binding.</param>
        /// <returns>Json Data</returns>
        public ActionResult GetDynamicRestrictedNumberData(GridSettings grid)
        {
            var TodayDate = DateTime.Now.Date;
            // Only entries whose date range covers today and that are not Deleted reach the grid,
            // before the grid's own filter and sort.
            var FilteredRestrictedNumbers = RestrictedService.GetRestrictedNumbers().FilterAndSortBy(grid,
                RestrictedNumber => RestrictedNumber.Date <= TodayDate && 
                                    RestrictedNumber.FinalDate >= TodayDate && 
                                    RestrictedNumber.Status != (byte)Status.Deleted);
            // The count is taken after filtering and before paging, so records and total describe
            // the whole filtered set.
            var RegisterCount = FilteredRestrictedNumbers.Count();

            var Results = FilteredRestrictedNumbers.Paginate(grid.PageIndex, grid.PageSize).ToArray();
            // The bet types are loaded once and searched per row to fill the name column.
            var BetTypes = BetTypeService.GetBetTypes();

            var JsonData = new
            {
                total = (int)Math.Ceiling((double)RegisterCount / (double)grid.PageSize),
                page = grid.PageIndex,
                records = RegisterCount,
                rows = Results.Select(Item => new { 
                        id = Item.Id, 
                        cell = new[] {  
                            Item.Id.ToString(),
                            Item.Date.ToShortDateString(), 
                            Item.FinalDate.ToShortDateString(),
                            BetTypes.FirstOrDefault(BetType => BetType.Id == Item.BetType.Id).Name, 
                            Item.ActionToTake ? "Sí" : "No",
                            DetailToHtmlString(Item),
                            String.Format("{0:0.00}", Item.MaxAmount)
                        }
                      }).ToArray()
            };

            return Json(JsonData); 
        }

        private string DetailToHtmlString(RestrictedNumber Source)
        {
            // The lottery list is fetched again for every row this method formats.
            var Lotteries = LotteryService.GetLotteries().ToList();
            var LotteryIds = Source.LottoId.Split(' ').Distinct();
            var StringBuilder = new StringBuilder();

            // Each distinct lottery name is HTML-encoded and followed by a line break, and the
            // encoded Numbers text comes after a blank line, so the markup holds no text taken
            // unencoded from the data.
            foreach (var LotteryId in LotteryIds)
                StringBuilder.AppendFormat("{0}<br/>", HttpUtility.HtmlEncode(Lotteries.FirstOrDefault(Lottery => Lottery.Id.ToString().Equals(LotteryId)).Name));

            StringBuilder.AppendFormat("<br/>{0}", HttpUtility.HtmlEncode(Source.Numbers));

            return StringBuilder.ToString();
        }

        private string HydrateEntityAssociations(string EntityAssociations)
        {
            // Turns "sc,sb,term;..." into "sc,sb,term,scName,sbName,terminal;..." with a ";" after
            // each entry. Example: "4,0,0" gives "4,0,0,<center 4 name>,Todas las bancas,Todas las
            // terminales;".
            var ArrayEntityAssociations = EntityAssociations.Split(';');
            var StringBuilder = new StringBuilder();

            foreach (var Association in ArrayEntityAssociations)
            {
                int Result;
                var Entry = new StringBuilder();
                var AssociationArray = Association.Split(',');

                // An entry is dropped unless it has at least three parts and all of the first
                // three parse as integers; any parts after the third are ignored. An empty input
                // yields an empty string.
                if (!AssociationArray.Take(3).Any(Element => !int.TryParse(Element, out Result)) && AssociationArray.Length >= 3)
                {
                    Entry.Append(String.Join(",", AssociationArray.Take(3).ToArray()));
                    Entry.Append(",");
                    Entry.Append(AssociationArray[0] == "0" ? "Todos los centros de acopio" : StoringCenterService.GetStoringCenter(int.Parse(AssociationArray[0])).Name);
                    Entry.Append(",");
                    Entry.Append(AssociationArray[1] == "0" ? "Todas las bancas" : SportBookService.GetSportBook(int.Parse(AssociationArray[1])).Name);
                    Entry.Append(",");
                    // For the terminal the TerminalId is shown, not a name.
                    Entry.Append(AssociationArray[2] == "0" ? "Todas las terminales" : TerminalService.GetTerminal(int.Parse(AssociationArray[2])).TerminalId.ToString());
                    Entry.Append(";");

                    StringBuilder.Append(Entry);
                }
            }

            return StringBuilder.ToString();
        }
    }
}
