using System.Web.Mvc;
using Gambling.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using Unity;
using BrineRia.Core.Extensions.LinqExtension;
using Gambling.Handlers;
using Elmah;
using BrineRia.Core.Extensions;
using System.Web;

namespace Gambling.Areas.Sports.Controllers
{
    /// <summary>
    /// Controller that handles bet type periods. 
    /// Bet type periods are units for specifying the moment in which a bet type is activated.
    /// </summary>  
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas, Asistente Deportivas")]
    public class BetTypePeriodController : Controller
    {
        /// <summary>
        /// IBetTypePeriodService instance which provides services for BetTypePeriodController to query bet type periods from the data source.
        /// </summary>
        [Dependency]
        public IBetTypePeriodService BetTypePeriodProvider { get; set; }

        /// <summary>
        /// Returns a list with bet type periods
        /// </summary>
        /// <returns></returns>
        public JsonResult GetBetTypePeriods()
        {
            // Any failure is swallowed and a single empty object is returned instead of a list, so
            // callers must handle both shapes.
            try
            {
                List<BetTypePeriod> betTypePeriods = BetTypePeriodProvider.GetBetTypePeriods();
                return Json((from B in betTypePeriods select new { id = B.Id, name = B.Name, frequency = B.Frequency, periodIndex = B.PeriodIndex }).ToList());
            }
            catch (Exception)
            {
                return Json(new { id = 0, name = "" });
            }
        }
    }
}
