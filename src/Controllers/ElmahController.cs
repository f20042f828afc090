/*
 * Gives users in the two administrator roles an action that always throws, so the error handling
 * applied through the ElmahHandleError attribute can be exercised.
 */
namespace Gambling.Controllers {
    using System;
    using System.Web.Mvc;
    using Handlers;

    [ElmahHandleError]
    public class ElmahController : Controller {
        [Authorize(Roles = "Administrador Deportivas,Administrador Loterias")]
        public ActionResult Test() {
            //This is to verify if Elmah is working
            throw new Exception("This is an intentional exception. Congratulations, if you are reading this Elmah is working!");
        }
    }
}
