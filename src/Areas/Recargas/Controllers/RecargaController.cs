/*
 * MVC controller for the recharge-balance screens: it shows balances, moves recharge balance down
 * a chain, voids a recharge after checking a second administrator, and pages recharge sales as
 * JSON. The chain runs from the company's partnership accounts to storing centers, and from a
 * storing center to its sportbooks or ban sportbook groups. Unity fills the service properties,
 * and the controller holds no state of its own between requests. Each read starts from the
 * signed-in user resolved through MembershipProvider, and the "Administrador Recargas" and
 * "Reportes Recargas" roles pick the data scope. Each GET screen pairs with a POST action that
 * takes a list of per-product amounts and makes one provider transfer per positive amount.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using Gambling.Models;
using Gambling.Handlers;
using BrineRia.Model;
using System.Runtime.Serialization.Json;
using System.Web.Security;
using BrineRia.Model.Security;
using Unity;
using System.Linq.Expressions;
using System.Configuration;
using Gambling.Areas.Recargas.Models;
using BrineRia.Core.Services.Recharge;
using BrineRia.Model.Security;

namespace Gambling.Areas.Recargas.Controllers
{
    [ElmahHandleError]
    public class RecargaController : Controller
    {
        /// <summary>
        /// Unity sets these [Dependency] properties by property injection after it builds the
        /// controller, so they are only usable inside actions and never in the constructor.
        /// </summary>
        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }

        [Dependency]
        public ISportBookService SportBookProvider { get; set; }

        [Dependency]
        public ITerminalService TerminalProvider { get; set; }

        [Dependency]
        public IMembershipService MembershipProvider { get; set; }

        [Dependency]
        public IRechargeService RechargeProvider { get; set; }

        [Dependency]
        public IRechargeAccountService RechargeAccountProvider { get; set; }

        [Dependency]
        public IRechargeBanSportBookGroupService RechargeBanSportBookGroupProvider { get; set; }

        [Authorize(Roles = "Administrador Recargas,Reportes Recargas")]
        public ActionResult Index()
        {
            // The company must be set before either branch runs, because the partnership accounts
            // are looked up by Company.Id.
            User user = MembershipProvider.GetUser(User.Identity.Name, User).Data;
            if (user.Company == null)
                return View("ConsorcioNoDefinido");

            // The admin role is tested first, so a user holding both roles always gets the
            // partnership view.
            if (User.IsInRole("Administrador Recargas"))
            {
                var balances = GetAvailableBalances();
                var accounts = RechargeAccountProvider.GetPartnershipAccounts(user.Company.Id);
                // Only active storing centers are kept, keyed by Id; their ids then scope the
                // account lookup that follows.
                var storingCenters = StoringCenterProvider.GetStoringCenters()
                                                          .Where(x => x.Status == (byte)StatusStoringCenter.Active)
                                                          .ToDictionary(storingCenter => storingCenter.Id, storingCenter => storingCenter.Name);

                // Accounts with a zero or negative balance are dropped, and Distinct on the
                // anonymous (AccountId, AccountName) pair collapses accounts repeated across
                // centers. Each AccountId must end up with one name, since ToDictionary throws on
                // a repeated key.
                var storingCenterAccounts = RechargeAccountProvider.GetStoringCenterAccounts(storingCenters.Keys.ToArray())
                                                                   .Where(account => account.Balance > decimal.Zero)
                                                                   .Select(account => new { AccountId = account.AccountId, AccountName = account.AccountName }).Distinct()
                                                                   .ToDictionary(a => a.AccountId, a => a.AccountName);

                var storingCenterWithBanSportBookGroups = RechargeBanSportBookGroupProvider.GetStoringCenterIds();

                // Narrows the accounts to those whose key appears among the ids returned by
                // GetStoringCenterIds; the view receives it as "storingCenterAccounts2".
                var accountsWithGroups = storingCenterAccounts.Where(x => storingCenterWithBanSportBookGroups.Contains(x.Key)).ToDictionary(x => x.Key, x => x.Value);

                ViewData["storingCenterAccounts"] = storingCenterAccounts;
                ViewData["storingCenterAccounts2"] = accountsWithGroups;

                return View("PartnershipIndex", RechargeBalanceModel.Create(balances, accounts));
            }
            else if (User.IsInRole("Reportes Recargas"))
            {
                // Storing-center users are scoped to the single center on their own membership
                // record; with none set they get an explanatory view instead.
                var storingCenter = MembershipProvider.GetUser(User.Identity.Name, User).Data.StoringCenter;

                if (storingCenter == null)
                    return View("CentroDeAcopioNoDefinido");

                ViewData["StoringCenterName"] = storingCenter.Name;

                var accounts = RechargeAccountProvider.GetStoringCenterAccounts(storingCenter.Id);

                return View("StoringCenterIndex", RechargeBalanceModel.Create(accounts));
            }

            // Reached only when neither role check matched; the view gets sample summary data
            // rather than real balances.
            return View(SumarioRecargaModel.CreateSample());
        }

        private IEnumerable<RechargeBalance> GetAvailableBalances()
        {
            // Both balance reads use the RechargeUser and RechargePassword app settings, the same
            // pair used for applying balances and voiding recharges below.
            return RechargeAccountProvider.GetAvailableBalances(ConfigurationManager.AppSettings["RechargeUser"],
                                                                ConfigurationManager.AppSettings["RechargePassword"]);

        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult TransferirBalanceCentroAcopio()
        {
            // Unlike Index, this action does not check for a null Company before reading its Id.
            var user = MembershipProvider.GetUser(User.Identity.Name, User).Data;
            var accounts = RechargeAccountProvider.GetPartnershipAccounts(user.Company.Id);
            var storingCenters = StoringCenterProvider.GetStoringCenters()
                                                      .Where(x => x.Status == (byte)StatusStoringCenter.Active)
                                                      .ToDictionary(storingCenter => storingCenter.Id, storingCenter => storingCenter.Name);

            var storingCenterAccounts = RechargeAccountProvider.GetStoringCenterAccounts(storingCenters.Keys.ToArray());

            // The view gets three things: the partnership accounts as the source, the active
            // storing centers' accounts as the targets, and the id-to-name map for labelling rows.
            return View(TransferBalanceModel.Create(accounts, storingCenterAccounts, storingCenters));
        }

        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult TransferirBalanceCentroAcopio(List<BalanceRecarga> balances)
        {
            int companyId = MembershipProvider.GetUser(User.Identity.Name, User).Data.Company.Id;
            // A row is kept when its four product amounts add up to more than zero. For example
            // Claro 100, Orange 0, Viva -50 and Tricom 0 sum to 50, so the row is kept, but the
            // loop then transfers only Claro, since each product needs its own amount above zero.
            List<BalanceRecarga> selectedBalances = balances.Where(balance => balance.Claro + balance.Orange + balance.Viva + balance.Tricom > decimal.Zero).ToList();

            // The reply is "OK" once the loop finishes; an exception from any transfer call
            // escapes instead. Transfers already made for earlier rows or products stay made,
            // because each call is separate.
            ContentResult result = new ContentResult { Content = "OK", ContentType = "text/plain" };

            foreach (var balance in selectedBalances)
            {
                if (balance.Claro > decimal.Zero)
                {
                    // RecargaId picks the receiving storing-center account; the company id picks
                    // the source.
                    RechargeAccountProvider.TransferParthershipBalanceToStoringCenter(companyId, balance.RecargaId, RechargeProducts.Claro, balance.Claro);
                }

                if (balance.Orange > decimal.Zero)
                {
                    RechargeAccountProvider.TransferParthershipBalanceToStoringCenter(companyId, balance.RecargaId,  RechargeProducts.Orange, balance.Orange);
                }

                if (balance.Viva > decimal.Zero)
                {
                    RechargeAccountProvider.TransferParthershipBalanceToStoringCenter(companyId, balance.RecargaId, RechargeProducts.Viva, balance.Viva);
                }

                if (balance.Tricom > decimal.Zero)
                {
                    RechargeAccountProvider.TransferParthershipBalanceToStoringCenter(companyId, balance.RecargaId, RechargeProducts.Tricom, balance.Tricom);
                }
            }
            return result;
        }

        [Authorize(Roles = "Reportes Recargas")]
        public ActionResult TransferirBalanceBanca()
        {
            var user = MembershipProvider.GetUser(User.Identity.Name, User).Data;
            ViewData["StoringCenterName"] = user.StoringCenter.Name;

            var accounts = RechargeAccountProvider.GetStoringCenterAccounts(user.StoringCenter.Id);
            // Only active sportbooks become targets, and their ids are the keys used to fetch the
            // sportbook accounts.
            var sportBooks = SportBookProvider.GetSportBooksByStoringCenter(user.StoringCenter.Id)
                                              .Where(x => x.Status == (byte)StatusSportBook.Active)
                                              .ToDictionary(sportBook => sportBook.Id, sportBook => sportBook.Name);

            var banSportbookGroups = RechargeBanSportBookGroupProvider.GetBanSportBookGroupByStoringCenterId(user.StoringCenter.Id)
                                                                      .Where(x => x.Status == (byte)StatusCommon.Active)
                                                                      .ToDictionary(sc => sc.Id, sc => sc.Name);

            var sportBookAccounts = RechargeAccountProvider.GetSportBookAccounts(sportBooks.Keys.ToArray());

            // The model is built from the center's own accounts, the sportbook accounts and the
            // sportbook name map.
            return View(TransferBalanceModel.Create(accounts, sportBookAccounts, sportBooks));
        }

        [Authorize(Roles = "Administrador Recargas,Reportes Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult TransferirBalanceBanca(int code, List<BalanceRecarga> balances)
        {
            // The source center depends on role: an admin names it through code, while a
            // storing-center user always moves from their own center and code is ignored. A user
            // in both roles takes the admin path.
            StoringCenter storingCenter = null;

            if (User.IsInRole("Administrador Recargas"))
            {
                storingCenter = StoringCenterProvider.GetStoringCenter(code);
            }
            else
            {
                storingCenter = MembershipProvider.GetUser(User.Identity.Name, User).Data.StoringCenter;
            }

            // The row filter and per-product rule are the same as in the partnership transfer: a
            // sum above zero keeps a row, and each product moves only when its own amount is above
            // zero.
            List<BalanceRecarga> selectedBalances = balances.Where(balance => balance.Claro + balance.Orange + balance.Viva + balance.Tricom > decimal.Zero).ToList();

            ContentResult result = new ContentResult { Content = "OK", ContentType = "text/plain" };

            foreach (var balance in selectedBalances)
            {
                if (balance.Claro > decimal.Zero)
                {
                    // Moves the amount from the chosen center to the sportbook account identified
                    // by RecargaId.
                    RechargeAccountProvider.TransferStoringCenterBalanceToSportBook(storingCenter.Id, balance.RecargaId, RechargeProducts.Claro, balance.Claro);
                }

                if (balance.Orange > decimal.Zero)
                {
                    RechargeAccountProvider.TransferStoringCenterBalanceToSportBook(storingCenter.Id, balance.RecargaId, RechargeProducts.Orange, balance.Orange);
                }

                if (balance.Viva > decimal.Zero)
                {
                    RechargeAccountProvider.TransferStoringCenterBalanceToSportBook(storingCenter.Id, balance.RecargaId, RechargeProducts.Viva, balance.Viva);
                }

                if (balance.Tricom > decimal.Zero)
                {
                    RechargeAccountProvider.TransferStoringCenterBalanceToSportBook(storingCenter.Id, balance.RecargaId, RechargeProducts.Tricom, balance.Tricom);
                }
            }
            return result;
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult TransferirBalanceBancas(int code)
        {
            var storingCenter = StoringCenterProvider.GetStoringCenter(code);

            // StoringCenterId goes into ViewData so the shared view can send it back as code when
            // it posts to the sportbook transfer.
            ViewData["StoringCenterId"] = code;
            ViewData["StoringCenterName"] = storingCenter.Name;

            var accounts = RechargeAccountProvider.GetStoringCenterAccounts(code);
            var sportBooks = SportBookProvider.GetSportBooksByStoringCenter(code)
                                              .Where(x => x.Status == (byte)StatusSportBook.Active)
                                              .ToDictionary(sportBook => sportBook.Id, sportBook => sportBook.Name);

            var sportBookAccounts = RechargeAccountProvider.GetSportBookAccounts(sportBooks.Keys.ToArray());

            // Renders the same view as the storing-center user's GET, but for any center chosen by
            // an admin.
            return View("TransferirBalanceBanca", TransferBalanceModel.Create(accounts, sportBookAccounts, sportBooks));
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult TransferirBalanceGrupoBancas(int code)
        {
            var storingCenter = StoringCenterProvider.GetStoringCenter(code);

            ViewData["StoringCenterId"] = code;
            ViewData["StoringCenterName"] = storingCenter.Name;

            var accounts = RechargeAccountProvider.GetStoringCenterAccounts(code);
            // Only active groups count; their ids drive the group-account lookup.
            var banSportBooks = RechargeBanSportBookGroupProvider.GetBanSportBookGroupByStoringCenterId(code)
                                                                 .Where(x => x.Status == (byte)StatusCommon.Active)
                                                                 .ToDictionary(sportBook => sportBook.Id, sportBook => sportBook.Name);

            var banSportBookAccounts = RechargeAccountProvider.GetBanSportBookGroupAccounts(banSportBooks.Keys.ToArray());

            // Posts from this view go to TransferirBalanceGrupoBanca, which resolves the source
            // center by the same role rule as the sportbook transfer.
            return View("TransferirBalanceGrupoBanca", TransferBalanceModel.Create(accounts, banSportBookAccounts, banSportBooks));
        }

        [Authorize(Roles = "Administrador Recargas,Reportes Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult TransferirBalanceGrupoBanca(int code, List<BalanceRecarga> balances)
        {
            StoringCenter storingCenter = null;

            if (User.IsInRole("Administrador Recargas"))
            {
                storingCenter = StoringCenterProvider.GetStoringCenter(code);
            }
            else
            {
                storingCenter = MembershipProvider.GetUser(User.Identity.Name, User).Data.StoringCenter;
            }

            // The same filter as the other transfers: a row needs a positive sum, and each product
            // needs its own positive amount.
            List<BalanceRecarga> selectedBalances = balances.Where(balance => balance.Claro + balance.Orange + balance.Viva + balance.Tricom > decimal.Zero).ToList();

            ContentResult result = new ContentResult { Content = "OK", ContentType = "text/plain" };

            foreach (var balance in selectedBalances)
            {
                if (balance.Claro > decimal.Zero)
                {
                    // RecargaId here identifies the ban sportbook group account that receives the
                    // amount.
                    RechargeAccountProvider.TransferStoringCenterBalanceToBanSportBookGroup(storingCenter.Id, balance.RecargaId, RechargeProducts.Claro, balance.Claro);
                }

                if (balance.Orange > decimal.Zero)
                {
                    RechargeAccountProvider.TransferStoringCenterBalanceToBanSportBookGroup(storingCenter.Id, balance.RecargaId, RechargeProducts.Orange, balance.Orange);
                }

                if (balance.Viva > decimal.Zero)
                {
                    RechargeAccountProvider.TransferStoringCenterBalanceToBanSportBookGroup(storingCenter.Id, balance.RecargaId, RechargeProducts.Viva, balance.Viva);
                }

                if (balance.Tricom > decimal.Zero)
                {
                    RechargeAccountProvider.TransferStoringCenterBalanceToBanSportBookGroup(storingCenter.Id, balance.RecargaId, RechargeProducts.Tricom, balance.Tricom);
                }
            }
            return result;
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult IncluirBalancePendiente()
        {
            User user = MembershipProvider.GetUser(User.Identity.Name, User).Data;
            var recargaUser = ConfigurationManager.AppSettings["RechargeUser"];
            var recargaPassword = ConfigurationManager.AppSettings["RechargePassword"];

            // Available balances are fetched first and then passed whole to ApplyBalances for the
            // user's company, so the list applied is exactly the one just read.
            var balances = RechargeAccountProvider.GetAvailableBalances(recargaUser, recargaPassword);
            RechargeAccountProvider.ApplyBalances(user.Company.Id, balances, recargaUser, recargaPassword);

            // Redirects so the refreshed Index shows the balances after they are applied.
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Administrador Recargas,Reportes Recargas")]
        public JsonResult GetRecarga(int code)
        {
            // Json is called without AllowGet, so MVC rejects GET requests for this result and
            // callers must POST.
            var recharge = RechargeProvider.GetRecharge(code);

            if (recharge == null)
                return Json(new { Error = 1 });

            return Json(new { 
                            PhoneNumber = recharge.PhoneNumber,
                            Product = recharge.RechargeProduct.Name,
                            Amount = recharge.RechargeAmount.ToString("#,##0.00"),
                            Date = recharge.Date.ToString("dd/MM/yyyy"),
                            Time = recharge.Time.ToString(),
                            CreatedOn = recharge.CreationDate.ToString(),
                            CreatedBy = recharge.CreatedBy,
                            Status = recharge.Status, 
                            Error = 0 });
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Anular()
        { 
            return View();
        }

        [Authorize(Roles = "Administrador Recargas")]
        public JsonResult AnularRecarga(int id, string adminUser, string authPassword)
        {
            // The approval is checked against the adminUser named in the request, not the
            // signed-in user, so voiding needs a second administrator's credentials.
            UserData userData = MembershipProvider.GetUser(adminUser, User);

            if (userData == null)
                return Json("El usuario no existe");

            if(userData.Data.TokenPin == null)
                return Json("Token pin no configurado");

            // The stored token pin is accepted only on an exact, case-sensitive match and only
            // while ForceOTP is off; otherwise authPassword must pass as a one-time password
            // below.
            bool passwordIsAuth = userData.Data.TokenPin.Equals(authPassword) && !userData.Data.ForceOTP;
            // adminUser must itself hold "Administrador Recargas"; being a real user is not
            // enough.
            if (userData == null || !MembershipProvider.GetRolesForUser(adminUser).Contains("Administrador Recargas"))
                return Json("Usuario administrativo invalido");

            // One-time-password check, keyed by the membership ProviderUserKey cast to Guid.
            if (!passwordIsAuth && !MembershipProvider.OTPAuthentication((Guid)userData.User.ProviderUserKey, authPassword))
                return Json("Usuario administrativo invalido");

            var recargaUser = ConfigurationManager.AppSettings["RechargeUser"];
            var recargaPassword = ConfigurationManager.AppSettings["RechargePassword"];

            Recharge recharge = RechargeProvider.GetRecharge(id);
            
            if(recharge == null)
                return Json("Recarga no encontrada!");

            // The terminal is looked up from the recharge, and its TerminalId is passed to
            // VoidRecharge along with the configured recharge credentials.
            Terminal terminal = TerminalProvider.GetTerminal(recharge.TerminalId);

            if(terminal == null)
                return Json("Terminal no encontrada!");

            // Each outcome comes back as a plain Spanish message string rather than a status code,
            // and the client reads the text.
            if (RechargeProvider.VoidRecharge(id, terminal.TerminalId, recargaUser, recargaPassword))
                return Json("Recarga anulada");

            return Json("La recarga no pudo ser anulada");
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Ventas()
        {
            return View();
        }

        [Authorize(Roles = "Administrador Recargas,Reportes Recargas")]
        public JsonResult JsonSales(int page, int rows, string sidx, string sord, string searchText)
        {
            // Stays 0 for administrators. For a storing-center user it becomes the first account
            // of their center, or the lookup runs with center id 0 if the user has no center.
            int RechargeAccountId = 0;

            if (User.IsInRole("Reportes Recargas"))
            {
                var user = MembershipProvider.GetUser(User.Identity.Name, User).Data;

                int storingCenterId = 0;

                if(user.StoringCenter != null)
                {
                    storingCenterId = user.StoringCenter.Id;
                }

                var account = RechargeAccountProvider.GetStoringCenterAccounts(storingCenterId).FirstOrDefault();

                if (account != null)
                    RechargeAccountId = account.RechargeAccountId;
            }

            int totalRecords;
            // The grid sends 1-based page numbers and the provider takes a zero-based index, so 1
            // is subtracted. The second-to-last argument is the account filter.
            var recharges = RechargeProvider.GetRecharges(page - 1, rows, sidx, sord, searchText, 0, RechargeAccountId, out totalRecords);
            // Rounds up so a partial last page counts. For example 45 records at 20 rows is 2.25,
            // so 3 pages.
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)rows);

            // The reply has the total, page, records and rows fields a paged grid reads. Each row
            // carries its id as i and ten string cells, of which the last three are always "0", ""
            // and "".
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = recharges.Select(item => new
                {
                    i = item.Id,
                    cell = new[] { item.Id.ToString(),
                                   item.PhoneNumber,
                                   item.RechargeProduct.Name,
                                   item.RechargeAmount.ToString("$#,##0.00"),
                                   item.TerminalId.ToString(),
                                   item.CreationDate.ToString(),
                                   item.CreatedBy,
                                   "0",
                                   "",
                                   ""
                                 }
                }).ToArray()
            };

            return Json(jsonData);
        }

        public ActionResult ReporteRecargasVentas()
        {
            // Sends the browser to the accounting report page for recharge sales, with
            // rendersHtml=True in the query.
            return Redirect("/Accounting/Report/Show/Recargas/RecargasVentas?rendersHtml=True");
        }
    }
}
