/*
 * Manages groups of sport books that all belong to one storing center, for the recharge module.
 * Create and edit build a RechargeBanSportBookGroup from the posted values, add one detail per
 * selected sport book id, and pass it to the group service. The edit form is prefilled with the
 * storing center's items whose GroupId equals the group being edited. Deletion is refused while
 * any recharge account still belongs to the group. Grid searches page through groups the same
 * one-based-to-zero-based way as the accounts grid.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Collections.Generic;
using Gambling.Handlers;
using MvcContrib.FluentHtml;
using Gambling.Models;
using System.Web.UI.WebControls;
using Unity;
using BrineRia.Core.Services;
using BrineRia.Core.Services.Recharge;
using AutoMapper;
using BrineRia.Model;

namespace Gambling.Areas.Recargas.Controllers
{
    [ElmahHandleError]
    public class GrupoBancaController : Controller
    {
        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }

        [Dependency]
        public ISportBookService SportBookProvider { get; set; }

        [Dependency]
        public IMembershipService MembershipProvider { get; set; }

        [Dependency]
        public IRechargeBanSportBookGroupService RechargeBanSportBookGroupProvider { get; set; }

        [Dependency]
        public IRechargeAccountService RechargeAccountProvider { get; set; }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Index()
        {
            return View();
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Crear()
        {
            // The current user must belong to a company; without one, the ConsorcioNoDefinido view
            // is shown instead of the form.
            var user = MembershipProvider.GetUser(this.User.Identity.Name, User).Data;

            if (user.Company == null)
                return View("ConsorcioNoDefinido");

            RechargeBanSportBookGroup model = new RechargeBanSportBookGroup();
            model.Name = "";

            // Only storing centers of the user's company are offered, which keeps a new group
            // within that company.
            ViewData["StoringCenterId"] = new SelectList(StoringCenterProvider.GetStoringCentersByCompany(user.Company.Id), "Id", "Name",-1);

            return View(model);
        }

        public JsonResult GetSportBooksByStoringCenter(int code)
        {
            // Each item is sent as Text, Id and DetailId, where Id is the item's GroupId and
            // DetailId is the item's own Id.
            var list_sportbooks = RechargeBanSportBookGroupProvider.GetBanSportBookGroupItemsByStoringCenterId(code)
                .Select(x => new { Text = x.Name, Id = x.GroupId, DetailId = x.Id });

            return Json(list_sportbooks);
        }

        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult Crear(string Name, int[] sportbooks, int StoringCenterId)
        {
            var contentResult = new ContentResult { Content = "OK", ContentType = "text/plain" };

            if (string.IsNullOrEmpty(Name))
            {
                contentResult.Content = "El nombre es requerido";
                return contentResult;
            }

            // Creation needs at least one sport book, while editing accepts none.
            if (sportbooks == null || sportbooks.Length == 0)
            {
                contentResult.Content = "Debe especificar una o más bancas";
                return contentResult;
            }

            // A new group starts Enabled, with the created and modified fields both set to the
            // current user and time.
            var sportBookGroup = new RechargeBanSportBookGroup
            {
            Name = Name,
            CreatedBy = User.Identity.Name,
            CreationDate = DateTime.Now,
            Status = (byte)RechargeSportBookGroupStatuses.Enabled,
            ModifiedBy = User.Identity.Name,
            ModifiedDate = DateTime.Now,
            StoringCenterId = StoringCenterId,
                
            };

            foreach (int sportbookId in sportbooks)
            {
                // Each selected id becomes one detail, so duplicate ids in the array give
                // duplicate details.
                sportBookGroup.RechargeBanSportBookGroupDetails.Add(new RechargeBanSportBookGroupDetail { BanSportBookId = sportbookId });
            }

            RechargeBanSportBookGroupProvider.AddRechargeBanSportBookGroup(sportBookGroup);

            return contentResult;
        }

        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Editar(int code)
        {
            var rsbg = RechargeBanSportBookGroupProvider.GetRechargeBanSportBookGroup(code);

            // Only items already in this group are listed. Each one is preselected and valued by
            // its own Id, not by a sport book id.
            var bancas = RechargeBanSportBookGroupProvider.GetBanSportBookGroupItemsByStoringCenterId(rsbg.StoringCenterId)
                .Where(x => x.GroupId == code);

            var res = new List<System.Web.Mvc.SelectListItem>();
            foreach (var banca in bancas)
            {
                res.Add( new System.Web.Mvc.SelectListItem { Text = banca.Name, Value = banca.Id.ToString(), Selected = true});
            }

            ViewData["SportBooks"] = res;
            ViewData["StoringCenterName"] = StoringCenterProvider.GetStoringCenter(rsbg.StoringCenterId).Name;

            return View(rsbg);
        }

        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult Editar(int code, string Name, int[] sportbooks)
        {
            var contentResult = new ContentResult { Content = "OK", ContentType = "text/plain" };

            if (string.IsNullOrEmpty(Name))
            {
                contentResult.Content = "El nombre es requerido";
                return contentResult;
            }

            // Only the Id, Name and modified fields are set here; the storing center and status
            // are not sent.
            var rsbg = new RechargeBanSportBookGroup
            {
                Id= code,
                Name = Name,
                ModifiedBy = User.Identity.Name,
                ModifiedDate = DateTime.Now,
            };

            // A null sportbooks array, as when none was posted, sends the group with no details.
            if(sportbooks != null)
            {
                foreach (int sportbookId in sportbooks)
                {
                    rsbg.RechargeBanSportBookGroupDetails.Add(new RechargeBanSportBookGroupDetail { BanSportBookId = sportbookId, 
                        CreatedBy = User.Identity.Name, CreationDate = DateTime.Now, ModifiedBy = User.Identity.Name, ModifiedDate = DateTime.Now });
                }
            }

            RechargeBanSportBookGroupProvider.UpdateRechargeBanSportBookGroup(rsbg);

            return contentResult;
        }

        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {
            
            // A group that still has any recharge account yields false and is left untouched. A
            // null list counts as no accounts.
            var listAccounts = RechargeAccountProvider.GetBanSportBookGroupAccounts(id);

            if (listAccounts != null && listAccounts.Count() > 0)
            {
                return false;
            }
            
            // The current user's name is passed to the service along with the id.
            return RechargeBanSportBookGroupProvider.DeleteRechargeBanSportBookGroup(id, User.Identity.Name);
        }

        [Authorize(Roles = "Administrador Recargas")]
        public JsonResult JsonSearch(int page, int rows, string sidx, string sord, string searchText)
        {
            int totalRecods;
            var groups = RechargeBanSportBookGroupProvider.GetRechargeBanSportBookGroups(page - 1, rows, sidx, sord, searchText, out totalRecods);
            // For example, 45 groups at 20 rows per page give ceil(2.25) = 3 pages.
            var total_pages = (int)Math.Ceiling((float)totalRecods / (float)rows);

            // The storing center appears as its numeric id, and the date uses the current
            // culture's short format. The last three cells are the fixed values "0", "" and "" for
            // every row.
            var jsonData = new
            {
                total = total_pages,
                page,
                records = totalRecods,
                rows = groups.Select(item => new
                {
                    id = item.Id,
                    cell = new[] {
                       item.Id.ToString(),
                       item.Name,
                       item.StoringCenterId.ToString(),
                       item.CreationDate.ToShortDateString(),
                       "0",
                        "",
                       ""
                    }
                }).ToArray()
            };

            return Json(jsonData);
        }

    }
}
