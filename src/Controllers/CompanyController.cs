/*
 * Handles the administrator screens for companies. It offers a paged JSON search for a grid, a
 * name/id list, create and edit forms mapped with AutoMapper between CompanyViewModel and Company,
 * a JSON delete, and a daily sale limit summary. All data work goes through the ICompanyService
 * that Unity injects into the property. Save actions turn the service's RulesException into
 * ModelState errors and show the form again while anything is invalid; otherwise they redirect to
 * Index.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using System.Data.SqlClient;
using AutoMapper;
using System.Data.Objects;
using Gambling.ViewModels;
using Gambling.Models;
using Gambling.Handlers;
using Unity;

namespace Gambling.Controllers
{
    [AuthorizeAttribute(Roles = "Administrador Deportivas,Administrador Loterias")]
    [ElmahHandleError]
    public class CompanyController : Controller
    {
        [Dependency]
        public ICompanyService CompanyProvider { get; set; }

        public ActionResult Index()
        {
            return View();
        }
      
        public JsonResult JsonSearch(int Page, int Rows, string Sidx, string Sord, string SearchText)
        {
            int TotalRows;
            // The grid sends a 1-based page number and the service takes a zero-based one.
            // TotalRows comes back through the out parameter and serves as the full match count
            // for the page total.
            var Companies = CompanyProvider.GetCompanies(Page -1, Rows, Sidx, Sord, SearchText, out TotalRows);          
            // Rounds up so a partial last page still counts: 23 rows at 10 per page gives 2.3, so
            // 3 pages.
            var TotalPages = (int) Math.Ceiling((float)TotalRows/(float)Rows);
            // Each row carries the company id plus a cell array, in the order name, address,
            // phone, manager, CEO.
            var Result = new
            {
                total = TotalPages,
                page = Page,
                records = TotalRows,
                rows = Companies.Select(Item => new { id = Item.Id, cell = new string[] { Item.Name, Item.Address, Item.Phone, Item.Manager, Item.Ceo }}).ToArray()
            };

            return Json(Result);
        }

        public JsonResult GetCompanies()
        {
            // Projects to Text/Value pairs for a drop-down list on the client.
            var Data = CompanyProvider.GetCompanies().Select(company => new {Text = company.Name, Value = company.Id});
            return Json(Data);
        }

        //
        // GET: /Company/Create

        public ActionResult Create()
        {
            return View(new CompanyViewModel());
        }

        //
        // POST: /Company/Create

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create([Bind(Exclude = "Code")]CompanyViewModel company)
        {          
            try
            {
                // Only RulesException is caught, and its messages go into ModelState under the
                // "Company" prefix. Any other exception propagates.
                CompanyProvider.AddCompany(Mapper.Map<CompanyViewModel, Company>(company));
            }
 
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "Company");
            }

            if (!ModelState.IsValid)
            {
                return View(company);
            }

            return RedirectToAction("Index");
        }

        //
        // GET: /Company/Edit/5

        public ActionResult Edit(int Code)
        {           
            // A missing company and any exception both send the user back to Index instead of
            // showing an error.
            try
            {
                var Result = CompanyProvider.GetCompany(Code);
                if (Result == null)
                {
                    return RedirectToAction("Index");
                }
                return View("Edit", Mapper.Map<Company, CompanyViewModel>(Result));

            }
            catch (Exception)
            {
                return RedirectToAction("Index");
            }
        }

        //
        // POST: /Company/Edit/5

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(CompanyViewModel company)
        {
            try
            {
                CompanyProvider.UpdateCompany(Mapper.Map<CompanyViewModel, Company>(company));
            }
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "Company");                
            }

            if (!ModelState.IsValid)
            {
                return View(company);
            }

            return RedirectToAction("Index");
        }

        //
        // POST: /Company/Delete/5  

        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult Delete(int id)
        {
            return Json(CompanyProvider.DeleteCompany(id));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult GetDailySaleLimitForCompany()
        {
            // Uses the first company the service returns, together with today's date with the time
            // cut off.
            Company Comp = CompanyProvider.GetCompanies().FirstOrDefault();
            var SaleLimit = CompanyProvider.GetDailySaleLimitForCompany(Comp.Id, DateTime.Now.Date);
            // Amounts use the "C" currency format of the current culture. The available amount is
            // the limit minus what was used, so 1000 and 250 give 750.
            var Result = new
            {
                Company = Comp.Name,
                Limit = SaleLimit.Limit.ToString("C"),
                UsedLimit = SaleLimit.UsedLimit.ToString("C"),
                AvailableLimit = (SaleLimit.Limit - SaleLimit.UsedLimit).ToString("C"),
                UsedLimitPercentage = SaleLimit.UsedLimitPercentage.ToString()
            };

            return Json(Result);
        }
    }
}
