/*
 * Serves the admin screens for recharge commission profiles: listing, creating, editing, deleting
 * and assigning them to users, terminals, bancas and centros. GET actions give the view either a
 * blank profile or one loaded from IRechargeCommissionProfileService. POST actions rebuild a
 * RechargeCommissionProfile entity from form values and pass it to that service in one call.
 * Crear, Editar and Asignar posts reply with plain text, "OK" or an error message, with status 200
 * either way, so the calling page must inspect the body. Every action requires the "Administrador
 * Recargas" role, and Unity must fill the service properties before any action runs.
 */
using System;
using System.Web.Mvc;
using Gambling.Models;
using Unity;
using Gambling.Handlers;
using System.Linq;
using System.Collections.Generic;
using Gambling.Areas.Recargas.Models;
using BrineRia.Core.Services.Recharge;
using BrineRia.Model;
using BrineRia.Model.Tracking;

namespace Gambling.Areas.Recargas.Controllers
{
    [ElmahHandleError]
    public class ComisionController : Controller
    {
        /// <summary>
        /// Unity sets these by property injection after it builds the controller, not through a
        /// constructor. The controller must therefore be resolved through the Unity container for
        /// the actions to have a service to call.
        /// </summary>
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

        /// <summary>
        /// Seeds an unsaved profile with an empty name and one detail per product, in the order
        /// Claro, Orange, Viva, Tricom, so the create view has one row for each. Commission values
        /// keep their defaults. The four names are written here rather than loaded, so a new
        /// product needs its own block here.
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Crear()
        {
            var Profile = new RechargeCommissionProfile();
            Profile.Profile = "";
            Profile.RechargeCommissionProfileDetails.Add(
                new RechargeCommissionProfileDetail
                {
                    RechargeProduct = new RechargeProduct
                    {
                        ProductId = (byte)RechargeProducts.Claro,
                        Name = "Claro"
                    }
                });
            Profile.RechargeCommissionProfileDetails.Add(
                new RechargeCommissionProfileDetail
                {
                    RechargeProduct = new RechargeProduct
                    {
                        ProductId = (byte)RechargeProducts.Orange,
                        Name = "Orange"
                    }
                });
            Profile.RechargeCommissionProfileDetails.Add(
                new RechargeCommissionProfileDetail
                {
                    RechargeProduct = new RechargeProduct
                    {
                        ProductId = (byte)RechargeProducts.Viva,
                        Name = "Viva"
                    }
                });
            Profile.RechargeCommissionProfileDetails.Add(
                new RechargeCommissionProfileDetail
                {
                    RechargeProduct = new RechargeProduct
                    {
                        ProductId = (byte)RechargeProducts.Tricom,
                        Name = "Tricom"
                    }
                });
            return View(Profile);
        }

        /// <summary>
        /// The view model is the detail value list from the service, so code travels separately
        /// through ViewData["id"]. The POST overload expects it back as code.
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Asignar(int code)
        {
            ViewData["id"] = code;
            return View(this.RechargeCommissionProfileProvider.GetRechargeCommissionProfileDetailValues());
        }

        /// <summary>
        /// Request validation is off for this action, so a profile name containing markup
        /// characters reaches the code instead of being rejected by ASP.NET. Comisiones is bound
        /// from indexed form fields onto ComisionRow.
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateInput(false)]
        public ContentResult Crear(string Profile, List<ComisionRow> Comisiones)
        {
            ContentResult result = new ContentResult() { Content = "OK", ContentType = "text/plain" };

            // Only the name is checked. An empty or null name returns the message and nothing is
            // saved.
            if (string.IsNullOrEmpty(Profile))
            {
                result.Content = "El nombre es requerido";
                return result;
            }

            var commisions = Comisiones.Where(x =>
                    x.User + x.Terminal + x.Banca + x.Centro + x.Utilidad > 0
                ).ToList();
            // The new profile is marked active, and both the created and modified stamps get the
            // current user and the server's local time.
            var cp = new RechargeCommissionProfile
            {
                Profile = Profile,
                CreatedBy = User.Identity.Name,
                CreationDate = DateTime.Now,
                Status = (byte)Status.Active,
                ModifiedBy = User.Identity.Name,
                ModifiedDate = DateTime.Now
            };
            // Each posted row becomes a detail keyed only by ProductId. The product name is not
            // posted, so the service receives a RechargeProduct holding just the id. Fields map as
            // Banca to CommisSportBook, Centro to CommisStoringCenter and Utilidad to
            // CommisUserOverUtility.
            foreach (var comision in Comisiones)
            {
                cp.RechargeCommissionProfileDetails.Add(new RechargeCommissionProfileDetail()
                {
                    RechargeProduct = new RechargeProduct()
                    {
                        ProductId = comision.Id
                    },
                    CommisUser = comision.User,
                    CommisTerminal = comision.Terminal,
                    CommisSportBook = comision.Banca,
                    CommisStoringCenter = comision.Centro,
                    CommisUserOverUtility = comision.Utilidad
                });
            }

            // The whole profile and its details go to the service in one call. Any exception it
            // throws propagates instead of producing a text reply.
            RechargeCommissionProfileProvider.AddRechargeCommissionProfile(cp);
            return result;
        }

        /// <summary>
        /// Builds a fresh profile with Id = code instead of loading the stored one, so the service
        /// receives exactly the details that were posted. A product left out of the form is simply
        /// absent from RechargeCommissionProfileDetails.
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateInput(false)]
        public ContentResult Editar(int code, string Profile, List<ComisionRow> Comisiones)
        {
            ContentResult result = new ContentResult() { Content = "OK", ContentType = "text/plain" };

            if (string.IsNullOrEmpty(Profile))
            {
                result.Content = "El nombre es requerido";
                return result;
            }
            
            var cp = new RechargeCommissionProfile
            {
                Id = code,
                Profile = Profile,
                CreatedBy = User.Identity.Name,
                CreationDate = DateTime.Now,
                Status = (byte)Status.Active,
                ModifiedBy = User.Identity.Name,
                ModifiedDate = DateTime.Now
            };
            foreach (var comision in Comisiones)
            {
                cp.RechargeCommissionProfileDetails.Add(new RechargeCommissionProfileDetail()
                {
                    RechargeProduct = new RechargeProduct()
                    {
                        ProductId = comision.Id
                    },
                    CommisUser = comision.User,
                    CommisTerminal = comision.Terminal,
                    CommisSportBook = comision.Banca,
                    CommisStoringCenter = comision.Centro,
                    CommisUserOverUtility = comision.Utilidad
                });
            }

            RechargeCommissionProfileProvider.UpdateRechargeCommissionProfile(cp);
            return result;
        }

        /// <summary>
        /// Loads the stored profile by code for the edit view. That view posts back to the Editar
        /// overload that takes the name and rows.
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        public ActionResult Editar(int code)
        {
            var m_Profile = RechargeCommissionProfileProvider.GetRechargeCommissionProfile(code);
            return View(m_Profile);
        }


        /// <summary>
        /// Reads four optional comma-separated id lists from the form: user, terminal, banca and
        /// centro. It attaches one link row per id to a profile shell that carries only Id = code,
        /// then passes the shell to AsignRechargeCommissionProfile. A missing or empty field adds
        /// nothing for that group. Example: user = "3,7" yields two user links, with BanUserId 3
        /// and 7.
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ContentResult Asignar(int code, FormCollection post)
        {
            ContentResult result = new ContentResult() { Content = "OK", ContentType = "text/plain" };

            var cp = new RechargeCommissionProfile { Id = code };

            // Listado de Usuarios
            if (!string.IsNullOrEmpty(post["user"]))
            {
                // Split keeps empty segments, and int.Parse throws FormatException on them, so
                // "3,,7" fails the request. "3, 7" parses because int.Parse accepts surrounding
                // whitespace. Duplicates such as "3,3" produce two links.
                var ids = post["user"].Split(',');

                for (int i = 0; i < ids.Length; i++)
                {
                    // Each link points back to cp, so the relation is set from both sides before
                    // the service sees it.
                    cp.RechargeBanUserCommissionProfiles.Add(new RechargeBanUserCommissionProfile
                    {
                        BanUserId = int.Parse(ids[i]),
                        RechargeCommissionProfile = cp
                    });
                }
            }

            // Listado de Terminales
            if (!string.IsNullOrEmpty(post["terminal"]))
            {
                // The terminal, banca and centro lists follow the same parsing rules as the user
                // list.
                var ids = post["terminal"].Split(',');
                for (var i = 0; i < ids.Length; i++)
                {
                    cp.RechargeBanTerminalCommissionProfiles.Add(new RechargeBanTerminalCommissionProfile
                    {
                        BanTerminalId = int.Parse(ids[i]),
                        RechargeCommissionProfile = cp
                    });
                }
            }

            // Lista de Bancas
            if (!string.IsNullOrEmpty(post["banca"]))
            {
                var ids = post["banca"].Split(',');
                for (var i = 0; i < ids.Length; i++)
                {
                    cp.RechargeBanSportBookCommissionProfiles.Add(new RechargeBanSportBookCommissionProfile
                    {
                        BanSportBookId = int.Parse(ids[i]),
                        RechargeCommissionProfile = cp
                    });
                }
            }

            // Listado de Centros de Acopio
            if (!string.IsNullOrEmpty(post["centro"]))
            {
                var ids = post["centro"].Split(',');
                for (var i = 0; i < ids.Length; i++)
                {
                    cp.RechargeBanStoringCenterCommissionProfiles.Add(new RechargeBanStoringCenterCommissionProfile
                    {
                        BanStoringCenterId = int.Parse(ids[i]),
                        RechargeCommissionProfile = cp
                    });
                }
            }

            // The reply is "OK" only if every id parsed and the service call returned without
            // throwing.
            RechargeCommissionProfileProvider.AsignRechargeCommissionProfile(cp);
            return result;
        }

        /// <summary>
        /// Returns the service's bool directly. MVC wraps a non-ActionResult return value in
        /// content, so the client receives the text "True" or "False".
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {
            return RechargeCommissionProfileProvider.DeleteRechargeCommissionProfile(id);
        }

        /// <summary>
        /// Answers a paged grid request. The client's page is one-based and is passed on as page -
        /// 1, and records comes back through the out parameter as the total match count. total is
        /// the page count, ceil(records / rows); for 45 records at 20 rows that is ceil(2.25) = 3.
        /// Each row carries the profile id and five cells: the name, the creation date in the
        /// server culture's short format, then the constants "0", "" and "".
        /// </summary>
        [Authorize(Roles = "Administrador Recargas")]
        public JsonResult JsonSearch(int page, int rows, string sidx, string sord, string searchText)
        {
            int records;
            var profileModels = this.RechargeCommissionProfileProvider.GetRechargeCommissionProfiles(page - 1, rows, sidx, sord, searchText, out records);
            var result = new
            {
                total = (int)Math.Ceiling((float)records / (float)rows),
                page = page,
                records,
                rows = profileModels.Select(item => new
                {
                    id = item.Id,
                    cell = new[]
                        {    
                            item.Profile,
                            item.CreationDate.ToShortDateString(),
                            "0", "", ""
                        }
                }).ToArray()
            };
            return Json(result);
        }
    }
}
