/*
 * Handles lottery administration: creating and editing lotteries with a closing time for each
 * weekday, a paged JSON grid of lotteries, a short lottery summary as JSON, and a census of bets
 * by number rendered as an HTML table. Create and Edit read the closing times and logo URL
 * straight from the posted form through BuildCloseTime, stamp the user and the time, and pass the
 * lottery to ILottoService, turning a RulesException into ModelState errors. GetCensus bypasses
 * the service and runs a stored procedure over a SqlConnection, formatting number strings with
 * FormatNumbers. Most actions need the Administrador Loterias role; GetLotteryInfo and GetCensus
 * also admit Asistente Loterias.
 */
namespace Gambling.Areas.Lottery.Controllers
{
    using System;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Web.Mvc;
    using Gambling.Handlers;
    using BrineRia.Core;
    using BrineRia.Core.Services;
    using BrineRia.Core.Services.Lotto;
    using BrineRia.Model;
    using BrineRia.Model.Lotto.Extensions;
    using BrineRia.Model.Tracking;
    using BrineRia.Services.Lotto;
    using System.Text;
    using System.Configuration;
    using xVal.ServerSide;

    [ElmahHandleError]
    public class LottoController : Controller
    {
        /// <summary>
        /// Set once by whichever constructor runs: the parameterless one builds a LottoService
        /// itself, and the other uses the service it is given.
        /// </summary>
        private readonly ILottoService _service = null;

        public LottoController()
        {
            _service = new LottoService();
        }

        public LottoController(ILottoService service)
        {
            _service = service;
        }

        [Authorize(Roles = "Administrador Loterias")]
        public ActionResult Index()
        {
            return View();
        }

        [Authorize(Roles = "Administrador Loterias")]
        public ActionResult Create()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Administrador Loterias")]        
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy")] BrineRia.Model.Lottery lottoToCreate)
        {
            lottoToCreate.CloseTimeMon = new TimeSpan?(BuildCloseTime("Monday"));
            lottoToCreate.CloseTimeTue = new TimeSpan?(BuildCloseTime("Tuesday"));
            lottoToCreate.CloseTimeWed = new TimeSpan?(BuildCloseTime("Wednesday"));
            lottoToCreate.CloseTimeThu = new TimeSpan?(BuildCloseTime("Thursday"));
            lottoToCreate.CloseTimeFri = new TimeSpan?(BuildCloseTime("Friday"));
            lottoToCreate.CloseTimeSat = new TimeSpan?(BuildCloseTime("Saturday"));
            // Sunday gets its TimeSpan through the implicit conversion to TimeSpan?, with the same
            // result as the explicit wrapping on the lines above.
            lottoToCreate.CloseTimeSun = this.BuildCloseTime("Sunday");
            lottoToCreate.LogoURL = Request.Form["LogoURL"];
            var currentUserName = User.Identity.Name;
            // The current time is read once, so creation and modification times are equal on a new
            // lottery.
            var now = DateTime.Now;

            lottoToCreate.CreatedBy = currentUserName;
            lottoToCreate.ModifiedBy = currentUserName;
            lottoToCreate.CreationDate = now;
            lottoToCreate.ModifiedDate = now;
            // New lotteries always start as Active; Edit sets the same value again.
            lottoToCreate.Status = (byte)Status.Active;

            try
            {
                _service.AddLotto(lottoToCreate);
            }
            catch (RulesException ex)
            {
                // The prefix ties each error to fields named after the action parameter, so the
                // redisplayed form shows it beside the right input.
                ex.AddModelStateErrors(ModelState, "lottoToCreate");
            }

            if (!ModelState.IsValid)
            {
                return View(lottoToCreate);
            }

            return RedirectToAction("Index");

        }

        [Authorize(Roles = "Administrador Loterias")]
        public ActionResult Edit(int code)
        {
            BrineRia.Model.Lottery lottoToEdit = _service.GetLotto(code);

            return View(lottoToEdit);
        }


        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Administrador Loterias")]        
        public ActionResult Edit(BrineRia.Model.Lottery lottoToEdit, int code)
        {
            // The Id is taken from the route value code and overrides any Id bound from the form.
            lottoToEdit.Id = code;
            lottoToEdit.CloseTimeMon = new TimeSpan?(BuildCloseTime("Monday"));
            lottoToEdit.CloseTimeTue = new TimeSpan?(BuildCloseTime("Tuesday"));
            lottoToEdit.CloseTimeWed = new TimeSpan?(BuildCloseTime("Wednesday"));
            lottoToEdit.CloseTimeThu = new TimeSpan?(BuildCloseTime("Thursday"));
            lottoToEdit.CloseTimeFri = new TimeSpan?(BuildCloseTime("Friday"));
            lottoToEdit.CloseTimeSat = new TimeSpan?(BuildCloseTime("Saturday"));
            lottoToEdit.CloseTimeSun = this.BuildCloseTime("Sunday");
            lottoToEdit.LogoURL = Request.Form["LogoURL"];


            // Only the modification fields are stamped here; CreatedBy and CreationDate keep
            // whatever the bound model holds.
            lottoToEdit.ModifiedBy = User.Identity.Name;
            lottoToEdit.ModifiedDate = DateTime.Now;
            lottoToEdit.Status = (byte)Status.Active;

            try
            {
                _service.UpdateLotto(lottoToEdit);
            }
            catch (RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "lottoToEdit");
            }
            
            
            if (!ModelState.IsValid)
            {
                return View(lottoToEdit);
            }

            return this.RedirectToAction("Index");
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Administrador Loterias")]
        public bool Delete(int id)
        {
            return _service.DeleteLotto(id);
        }

        [Authorize(Roles = "Administrador Loterias")]
        public ActionResult GetDynamicLottoData(string sidx, string sord, int page, int rows)
        {
            var gridModel = new System.Collections.Generic.List<TabularData>();

            var query = _service.GetLotteries();
            // Records are counted on the whole query before paging, so the grid learns the full
            // total.
            int totalRecords = query.Count();
            int pageIndex = page - 1;
            int pageSize = rows;
            // calculate the total pages for the query
            int totalPages = (int)Math.Ceiling(totalRecords / (float)pageSize);

            // The sort column and direction come from the grid request; a column name that is not
            // a property sorts by Id. The page index is zero-based, while the grid sends a page
            // number that starts at 1.
            var lotteries = query.OrderByGridColumn(sidx, sord).ToPagedList(pageIndex, pageSize);

            foreach (var lotto in lotteries.ToList())
            {
                
                var cellValues = new string[] {              
                    lotto.Id.ToString(),
                    lotto.Name,
                    lotto.PrintName,
                    lotto.DisplayName,
                    "<b>" + lotto.GetCloseStatus() + "</b>"
                };

                gridModel.Add(new TabularData() { id = lotto.Id, cell = cellValues });
            }

            var gridData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = gridModel.ToArray()
            };

            return Json(gridData);
        }

        [Authorize(Roles = "Administrador Loterias,Asistente Loterias")]
        public JsonResult GetLotteryInfo(int lotteryId)
        {
            var l = _service.GetLotto(lotteryId);
            // Only the name, digits per prize and number of prizes are sent back.
            return Json(new { lotteryName = l.Name, digitsPerPrize = l.DigitsPerPrize, prizesNumber = l.PrizesNumber });
        }

        /// <summary>
        /// Turns the form fields &lt;day&gt;_Hours, &lt;day&gt;_Minutes and &lt;day&gt;_Meridian
        /// into a 24-hour time of day. For example, 12 PM stays 12, 3 PM becomes 15, 12 AM becomes
        /// 0 and 9 AM stays 9. A missing hour or minute field converts to 0.
        /// </summary>
        private TimeSpan BuildCloseTime(string day)
        {
            int hours = Convert.ToInt32(Request.Form[day + "_Hours"]);
            int minutes = Convert.ToInt32(Request.Form[day + "_Minutes"]);
            if (Request.Form[day + "_Meridian"].ToUpper() == "PM")
            {
                if (hours != 12) hours += 12;
            }
            else 
            { 
                if (hours == 12) hours = 0; 
            }
            return new TimeSpan(hours, minutes, 0);
        }

        [Authorize(Roles = "Administrador Loterias,Asistente Loterias")]
        public string GetCensus(int betType, string from, string to, int sorting)
        {
            // The header row sits in its own table and the body in a second table inside a
            // scrolling div 300 pixels high, so the headings stay in place. Each row lays out
            // three groups of numbers, plays and gross sales.
            var sb = new StringBuilder();
            sb.Append("<table class='tbh' cellspacing='0' cellpadding='0'><tr><th class='thn'>Números</th><th class='thc'>Jugadas</th><th class='thm'>Venta Bruta</th><th class='thg'>&nbsp;</th><th class='thn'>Números</th><th class='thc'>Jugadas</th><th class='thm'>Venta Bruta</th><th class='thg'>&nbsp;</th><th class='thn'>Números</th><th class='thc'>Jugadas</th><th class='thm'>Venta Bruta</th><th class='thg'>&nbsp;</th></tr></table><div style='overflow:auto; height: 300px'><table class='tbr' cellspacing='0' cellpadding='0'>");

            using (SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                // The storing center, lotto and sportbook filters are passed as 0, and bet type
                // and sorting are written into the command text. The dates go in as parameters,
                // with null sent as an empty string.
                cmd.CommandText = string.Format("exec [spConsLottoCensusByNumber] @StartDate=@from,@EndDate=@to,@OptionalStoringCenter={0},@OptionalLotto={1},@OptionalSportBook={2},@LottoBetType={3},@SortingType={4}", 0, 0, 0, betType, sorting);
                cmd.Parameters.AddWithValue("@from", from ?? string.Empty);
                cmd.Parameters.AddWithValue("@to", to ?? string.Empty);
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Each reader row fills the three column groups from fields 0 to 8, taken in
                    // threes of numbers, plays and gross sales. A null number shows as blank, a
                    // null count or amount shows as 0, and amounts get thousands separators.
                    sb.AppendFormat("<tr><td class='tdn'>{0}</td><td class='tdc'>{1}</td><td class='tdm'>{2:#,##0}&nbsp;</td><td class='tdg'>&nbsp;</td><td class='tdn'>{3}</td><td class='tdc'>{4}</td><td class='tdm'>{5:#,##0}&nbsp;</td><td class='tdg'>&nbsp;</td><td class='tdn'>{6}</td><td class='tdc'>{7}</td><td class='tdm'>{8:#,##0}&nbsp;</td><td class='tdg'>&nbsp;</td></tr>", 
                        dr.IsDBNull(0)? "": this.FormatNumbers( dr.GetString(0)), dr.IsDBNull(1)? 0: dr.GetValue(1), dr.IsDBNull(2)? 0: dr.GetValue(2),
                        dr.IsDBNull(3)? "": this.FormatNumbers(dr.GetString(3)), dr.IsDBNull(4)? 0: dr.GetValue(4), dr.IsDBNull(5)? 0: dr.GetValue(5),
                        dr.IsDBNull(6)? "": this.FormatNumbers(dr.GetString(6)), dr.IsDBNull(7)? 0: dr.GetValue(7), dr.IsDBNull(8)? 0: dr.GetValue(8)                        
                    );
                }
                dr.Close();

                cn.Close();
            }
            sb.Append("</table></div>");
            return sb.ToString();
        }

        /// <summary>
        /// Splits a digit string into pairs joined by dashes, so 123456 becomes 12-34-56. Pairs are
        /// taken from the left, so a final single character, as in 12345, is not shown.
        /// </summary>
        private string FormatNumbers(string numbers)
        {
            string r = "";
            for (int i=0, n=numbers.Length/2;i<n;++i)
                r += (i > 0 ? "-" : "") + numbers.Substring(i*2, 2);
            return r;
        }
    }
}
