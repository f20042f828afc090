/*
 * Renders the shared Error view for not-found requests routed here.
 */
using System.Web.Mvc;
using Gambling.Handlers;
using Unity;
namespace Gambling.Controllers
{
    [ElmahHandleError]
    public class ErrorController : Controller
    {
        public ActionResult NotFound()
        {
            return View("Error");
        }
    }
}
