/*
 * Serves the recharge administration screens for commission profiles and recharge accounts, and
 * every public action requires the "Administrador Recargas" role. Profile edits and assignments
 * are rebuilt from posted form data into new RechargeCommissionProfile objects and handed whole to
 * the commission profile service. The controller keeps no state between requests. Balance
 * reversals first pass a second check of an administrator's token pin or one-time password before
 * the account service is called. Grid searches convert the grid's one-based page to the service's
 * zero-based page and flatten each account into string cells.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Collections.Generic;
using Gambling.Handlers;
using MvcContrib.FluentHtml;
using Gambling.Models;
using Gambling.Areas.Recargas.Models;
using System.Web.UI.WebControls;
using Unity;
using BrineRia.Core.Services;
using BrineRia.Core.Services.Recharge;
using AutoMapper;
using BrineRia.Model;

namespace Gambling.Areas.Recargas.Controllers
{
    [ElmahHandleError]
    public class CuentaController : Controller
    {
        /// <summary>
        /// Unity fills these [Dependency] properties after it builds the controller, and the
        /// actions use them without null checks.
        /// </summary>
        [Dependency]
        public IRechargeAccountService RechargeAccountProvider { get; set; }

        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }

        [Dependency]
        public ISportBookService SportBookProvider { get; set; }

        [Dependency]
        public IMembershipService MembershipProvider { get; set; }

        [Dependency]
        public IRechargeCommissionProfileService RechargeCommissionProfileProvider { get; set; }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Index()
        {
            return View();
        }

        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult Editar(int code, string Profile, List<ComisionRow> Comisiones)
        {
            // Replies are plain text: "OK" on success, otherwise a message saying why the request
            // was refused. Refusals still come back with HTTP status 200.
            var contentResult = new ContentResult { Content = "OK", ContentType = "text/plain" };

            if (string.IsNullOrEmpty(Profile))
            {
                contentResult.Content = "El nombre es requerido";
                return contentResult;
            }


            // A fresh object is built instead of loaded, so Id = code is what ties it to the
            // stored profile. The audit fields and the Enabled status are set anew on every save.
            var rechargeCommissionProfile = new RechargeCommissionProfile
            {
                Id = code,
                Profile = Profile,
                CreatedBy = User.Identity.Name,
                CreationDate = DateTime.Now,
                Status = (byte)RechargeUserStatuses.Enabled,
                ModifiedBy = User.Identity.Name,
                ModifiedDate = DateTime.Now
            };

            foreach (var comision in Comisiones)
            {
                // Each posted row becomes one detail. Its product is a stub that carries only
                // ProductId, and the five commission values are copied exactly as posted.
                rechargeCommissionProfile.RechargeCommissionProfileDetails.Add(
                    new RechargeCommissionProfileDetail
                    {
                        RechargeProduct = new RechargeProduct() { ProductId = comision.Id },
                        CommisUser = comision.User,
                        CommisTerminal = comision.Terminal,
                        CommisSportBook = comision.Banca,
                        CommisStoringCenter = comision.Centro,
                        CommisUserOverUtility = comision.Utilidad
                    });
            }

            RechargeCommissionProfileProvider.UpdateRechargeCommissionProfile(rechargeCommissionProfile);
            return contentResult;
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Editar(int code)
        {
            var rechargeCommissionProfile = RechargeCommissionProfileProvider.GetRechargeCommissionProfile(code);

            return View(rechargeCommissionProfile);
        }

        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult Asignar(int code, FormCollection post)
        {
            var contentResult = new ContentResult { Content = "OK", ContentType = "text/plain" };

            var rechargeCommissionProfile = new RechargeCommissionProfile { Id = code };

            //parse users

            if (!string.IsNullOrEmpty(post["user"]))
            {
                // A value such as "3,7" yields two links, to ids 3 and 7, and each link points
                // back at the profile. An entry that is not an integer, including the empty entry
                // in "3,,7", makes int.Parse throw before the service is called.
                var ids = post["user"].Split(new char[] { ',' });
                for (int i = 0; i < ids.Length; i++)
                    rechargeCommissionProfile.RechargeBanUserCommissionProfiles.Add(
                        new RechargeBanUserCommissionProfile()
                        {
                            BanUserId = int.Parse(ids[i]),
                            RechargeCommissionProfile = rechargeCommissionProfile
                        });
            }

            //parse terminal

            if (!string.IsNullOrEmpty(post["terminal"]))
            {
                // Terminal ids follow the same comma-split parsing as the user ids.
                var ids = post["terminal"].Split(new char[] { ',' });
                for (int i = 0; i < ids.Length; i++)
                    rechargeCommissionProfile.RechargeBanTerminalCommissionProfiles.Add(
                        new RechargeBanTerminalCommissionProfile()
                        {
                            BanTerminalId = int.Parse(ids[i]),
                            RechargeCommissionProfile = rechargeCommissionProfile
                        });

            }

            //parse banca

            if (!string.IsNullOrEmpty(post["banca"]))
            {
                // Banca ids follow the same comma-split parsing.
                var ids = post["banca"].Split(new char[] { ',' });
                for (int i = 0; i < ids.Length; i++)
                    rechargeCommissionProfile.RechargeBanSportBookCommissionProfiles.Add(
                        new RechargeBanSportBookCommissionProfile()
                        {
                            BanSportBookId = int.Parse(ids[i]),
                            RechargeCommissionProfile = rechargeCommissionProfile
                        });

            }

            //parse centro

            if (!string.IsNullOrEmpty(post["centro"]))
            {
                // Centro ids follow the same comma-split parsing.
                var ids = post["centro"].Split(new char[] { ',' });
                for (int i = 0; i < ids.Length; i++)
                    rechargeCommissionProfile.RechargeBanStoringCenterCommissionProfiles.Add(
                        new RechargeBanStoringCenterCommissionProfile()
                        {
                            BanStoringCenterId = int.Parse(ids[i]),
                            RechargeCommissionProfile = rechargeCommissionProfile
                        });

            }

            // All four lists reach the service in one call. A key that was missing or empty simply
            // contributes an empty list.
            RechargeCommissionProfileProvider.AsignRechargeCommissionProfile(rechargeCommissionProfile);

            return contentResult;
        }

        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {

            // MVC writes the returned bool as the text "True" or "False".
            return RechargeAccountProvider.DeleteRechargeAccount(id);

        }

        #region Account administration

        /// <summary>
        /// Maps a one-letter account type code to its display name. Any other value, including
        /// null, shows as "undefined".
        /// </summary>
        private string GetAccountType(string abbreviation)
        {
            switch (abbreviation)
            {
                case "P":
                    return "Consorcio";
                case "C":
                    return "Centro de Acopio";
                case "B":
                    return "Banca";
                case "G":
                    return "Grupo de Bancas";
                default:
                    return "undefined";
            }
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ContentResult CambiarBalance(int id, string adminUser, string authPassword, int option)
        {
            var contentResult = new ContentResult { Content = "OK", ContentType = "text/plain" };

            // The credentials checked here belong to adminUser, not to the logged-in user, so a
            // second administrator authorizes the change.
            var userData = MembershipProvider.GetUser(adminUser, User);
            if (userData == null)
            {
                contentResult.Content = "El usuario no existe";
                return contentResult;
            }

            //check user has token pin
            if (userData.Data.TokenPin == null)
            {
                contentResult.Content = "Token pin no configurado";
                return contentResult;
            }

            // The token pin alone is enough only when it matches and ForceOTP is off. With
            // ForceOTP on, even a correct pin must also validate as a one-time password below.
            var isPass = userData.Data.TokenPin.Equals(authPassword) && !userData.Data.ForceOTP;

            // This role check runs after the pin is compared but before either result is acted on.
            // A user without the role is therefore refused whatever password was given.
            if (userData == null || !MembershipProvider.GetRolesForUser(adminUser).Contains("Administrador Recargas"))
            {
                contentResult.Content = "Usuario administrativo invalido";
                return contentResult;
            }

            if (!isPass)
            {
                var isValid = MembershipProvider.OTPAuthentication((Guid)userData.User.ProviderUserKey, authPassword);
                if (!isValid)
                {
                    contentResult.Content = "Usuario administrativo invalido";
                    return contentResult;
                }
            }

            // Option 1 calls RevertBalance with true and option 2 with false. Any other value
            // changes nothing, yet the reply is still "OK".
            switch (option)
            {
                case 1:
                    {
                        RechargeAccountProvider.RevertBalance(id, true);
                        break;
                    }
                case 2:
                    {
                        RechargeAccountProvider.RevertBalance(id, false);
                        break;
                    }
                default:
                    break;
            }

            return contentResult;
        }
        #endregion

        [Authorize(Roles = "Administrador Recargas")]
        public JsonResult JsonSearch(int page, int rows, string sidx, string sord, string searchText)
        {
            int totalRecods;
            // The grid sends one-based pages and the service takes zero-based ones, hence page -
            // 1. totalRecods receives the full match count, not just this page's count.
            var accounts = RechargeAccountProvider.GetRechargeAccounts(page - 1, rows, sidx, sord, searchText, out totalRecods);
            // For example, 45 records at 20 rows per page give 45 / 20 = 2.25, which rounds up to
            // 3 pages.
            var total_pages = (int)Math.Ceiling((float)totalRecods / (float)rows);

            // Cell order is positional, so it must match the grid's column order. ProductId is
            // shown as its RechargeProducts name. The balance uses the "#,##0.00" format, so
            // 1234.5 shows as "1,234.50" with the current culture's separators.
            var jsonData = new
            {
                total = total_pages,
                page,
                records = totalRecods,
                rows = accounts.Select(item => new
                {
                    id = item.RechargeAccountId.ToString(),
                    cell = new[] {
                       item.RechargeAccountId.ToString(),
                       item.AccountName,
                       GetAccountType(item.AccountType),
                       item.AccountId.ToString(),
                       ((RechargeProducts)Enum.Parse(typeof(RechargeProducts), item.ProductId.ToString())).ToString(),
                       item.Balance.ToString("#,##0.00"),
                       item.LastUpdate.ToString(),
                       item.CreationDate.ToString()
                    }
                }).ToArray()
            };

            return Json(jsonData);
        }

    }
}
