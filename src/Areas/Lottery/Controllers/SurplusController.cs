/*
 * Manages surplus records that belong to a company chosen through PartnershipId, with list,
 * create, edit and delete actions plus a paged grid feed. The parameterless constructor builds
 * concrete services, and the other constructor accepts supplied ones. Create and Edit exclude Id,
 * Status, dates and user fields from model binding and set them on the server. Rule violations
 * thrown by the surplus service become ModelState errors under the form prefix, so the form is
 * shown again with the errors. Every created or edited surplus is stored with status Open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Gambling.Models;
using BrineRia.Core;
using BrineRia.Core.Services.Lotto;
using BrineRia.Model;
using Gambling.Handlers;
using xVal.ServerSide;

namespace Gambling.Areas.Lottery.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Loterias")]
    public class SurplusController : Controller
    {
        //
        // GET: /Loteria/Sobrantes/

        private readonly ICompanyService _companyService;
        private readonly ISurplusService _surplusService;

        /// <summary>
        /// The default MVC controller factory uses this constructor, which creates concrete service
        /// instances.
        /// </summary>
        public SurplusController()
        {
           _surplusService=new  BrineRia.Services.Lotto.SurplusService();
           _companyService = new DBCompanyService();
        }

        public SurplusController(ISurplusService surplusService, ICompanyService companyService)
        {
            _surplusService = surplusService;
            _companyService = companyService;
        }


        public ActionResult Index()
        {
            return View();
        }

        // GET: /Areas/Loteria/Sobrantes/Create

        public ActionResult Create()
        {
            // The ViewData key matches the prefixed field name so the dropdown binds to
            // surplusToCreate.PartnershipId.
            ViewData["surplusToCreate.PartnershipId"] = new SelectList(_companyService.GetCompanies(), "Id", "Name");
            return View();
        }

        //
        // POST: /Areas/Loteria/Sobrantes/Create

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "surplusToCreate")] Surplus surplusToCreate)
        {
            // The creator and modifier are both the signed-in user, and both timestamps share one
            // DateTime.Now value.
            string User = this.User.Identity.Name;

            DateTime Now = DateTime.Now;
            surplusToCreate.CreatedBy = User;
            surplusToCreate.ModifiedBy = User;

            surplusToCreate.CreationDate = Now;
            surplusToCreate.ModifiedDate = Now;

            // Status is excluded from binding, so a new surplus always starts as Open.
            surplusToCreate.Status = (byte)ESurplusStatus.Open;

            try
            {
                _surplusService.AddSurplus(surplusToCreate);
            }
            catch (RulesException Ex)
            {
                // The company list is rebuilt only on failure, because a successful save redirects
                // and needs no dropdown.
                ViewData["surplusToCreate.PartnershipId"] = new SelectList(_companyService.GetCompanies(), "Id", "Name");

                Ex.AddModelStateErrors(ModelState, "surplusToCreate");
            }

            // ModelState also holds binding errors, so invalid input redisplays the form even when
            // the service raised nothing.
            if (!ModelState.IsValid)
            {
                return View(surplusToCreate);
            }

            return RedirectToAction("Index");
        }

        //
        // GET: /Areas/Loteria/Sobrantes/Edit/5

        public ActionResult Edit(int code)
        {
            Surplus surplusToEdit = _surplusService.GetSurplus(code);

            // The dropdown preselects the surplus's current company.
            ViewData["surplusToEdit.PartnershipId"] = new SelectList(_companyService.GetCompanies(), "Id", "Name", surplusToEdit.PartnershipId);

            return View(surplusToEdit);
        }

        //
        // POST: /Areas/Loteria/Sobrantes/Edit/5


        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit([Bind(Exclude = "Id,Status,CloseTime,CreationDate,CreatedBy,ModifiedDate,ModifiedBy", Prefix = "surplusToEdit")] Surplus surplusToEdit, int code)
        {
            // Id is excluded from binding, so it is taken from the code argument.
            surplusToEdit.Id = code;
            surplusToEdit.ModifiedBy = User.Identity.Name;
            surplusToEdit.ModifiedDate = DateTime.Now;

            // Saving an edit always sets Status back to Open.
            surplusToEdit.Status = (byte)ESurplusStatus.Open;

            try
            {
                _surplusService.UpdateSurplus(surplusToEdit);
            }
            catch (RulesException Ex)
            {
                ViewData["surplusToEdit.PartnershipId"] = new SelectList(_companyService.GetCompanies(), "Id", "Name");

                Ex.AddModelStateErrors(ModelState, "surplusToEdit");
            }

            if (!ModelState.IsValid)
            {
                return View(surplusToEdit);
            }

            return RedirectToAction("Index");
        }


        //
        // POST: /Areas/Loteria/Sobrantes/Delete/5

        [AcceptVerbs(HttpVerbs.Post)]
        public bool Delete(int id)
        {
            // The boolean result is written to the response as plain text rather than JSON.
            return _surplusService.DeleteSurplus(id);
        }

        /// <summary>
        /// Gets the dynamic data.
        /// </summary>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="page">The page.</param>
        /// <param name="rows">The rows.</param>
        /// <returns></returns>
        public ActionResult GetDynamicSurplusData(string sidx, string sord, int page, int rows)
        {
            List<TabularData> jsonData = new List<TabularData>();

            IQueryable<Surplus> Query = _surplusService.GetSurpluses();

            int totalRecords = Query.Count();
            int pageIndex = page - 1;
            int pageSize = rows;

            // For example, 7 surpluses with rows = 3 give ceiling(2.33) = 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            var Surpluses = Query.OrderByGridColumn(sidx, sord).ToPagedList(pageIndex, pageSize);

            foreach (Surplus Item in Surpluses)
            {
                // The company is looked up once per row to show its name in the grid.
                Company Partnership=_companyService.GetCompany(Item.PartnershipId);

                string[] Cell = { Item.Id.ToString(),Partnership.Name,Item.LottoDate.ToShortDateString(),Item.Order.ToString(), 
                    Item.Maximum.ToString("F2")};

                jsonData.Add(new TabularData() { id = Item.Id, cell = Cell });
            }

            var result = new { total = totalPages, page = page, records = totalRecords, rows = jsonData.ToArray() };

            return Json(result);
        }
    }
}
