/*
 * Handles the administrator screens for storing centers: a paged JSON search, create and edit
 * forms, a JSON delete, and a company filter that returns Text/Value pairs. Each storing center
 * links to a company and to commission, value payment and bet type limit profiles, so
 * SetSelectLists loads all four lists into ViewData before a form view is rendered. Opening and
 * closing times arrive as separate hour, minute and AM/PM form fields. BuildTime combines them
 * before the object and the raw form go to IStoringCenterService.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using System.Data.SqlClient;
using AutoMapper;
using System.Data.Objects;
using Gambling.Models;
using Gambling.Handlers;
using Unity;

namespace Gambling.Controllers
{
    [AuthorizeAttribute(Roles = "Administrador Deportivas,Administrador Loterias")]
    [ElmahHandleError]
    public class StoringCenterController : Controller
    {
        [Dependency]
        public ICompanyService CompanyService { get; set; }
        [Dependency]
        public IStoringCenterService StoringCenterProvider { get; set; }
        [Dependency]
        public ICommissionService CommissionProvider { get; set; }
        [Dependency]
        public IValuePaymentService ValuePaymentProvider { get; set; }
        [Dependency]
        public ILimitBetTypeService LimitBetTypeProvider { get; set; }

        public ActionResult Index()
        {
            return View();
        }
        
        public JsonResult JsonSearch(int page, int rows, string sidx, string sord, string searchText)
        {
            int TotalRows;
            // page is 1-based from the grid and zero-based in the service. The page total rounds
            // up, so 21 rows at 10 per page give 3 pages.
            var StoringCenters = StoringCenterProvider.GetStoringCenters(page -1, rows, sidx, sord, searchText, out TotalRows);
            var TotalPages = (int) Math.Ceiling((float)TotalRows/(float)rows);
            // The property named page takes the parameter of the same name. The times are written
            // in TimeSpan's default hh:mm:ss form, and two empty cells end each row.
            var Result = new 
            {
                total = TotalPages,
                page ,
                records = TotalRows,
                rows = StoringCenters.Select(item => new { id = item.Id, cell = new string[] { item.StoringCenterId.ToString() ,item.Name, item.Address, item.Phone, item.Contact, item.OpenTime.ToString(),item.CloseTime.ToString(),"", ""}}).ToArray()
            };

            return Json(Result); 
        }

        //
        // GET: /StoringCenter/Create

        public ActionResult Create()
        {
            SetSelectLists(new StoringCenter());
            return View("Create");
        }

        //
        // POST: /StoringCenter/Create

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(StoringCenter StoringCenterToAdd)
        {          
            try
            {
                // The times are set on the object before the service call. A non-numeric hour or
                // minute, or a missing meridian field, makes BuildTime throw something other than
                // RulesException, which this catch does not handle.
                StoringCenterToAdd.OpenTime = BuildTime("OpenTime");
                StoringCenterToAdd.CloseTime = BuildTime("CloseTime");
                StoringCenterProvider.AddStoringCenter(StoringCenterToAdd, Request.Form); 
            }
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");
            }

            SetSelectLists(StoringCenterToAdd);
            if (!ModelState.IsValid)
            {
                return View();
            }

            return RedirectToAction("Index");
        }

        //
        // GET: /StoringCenter/Edit/5

        public ActionResult Edit(int code)
        {           
            try
            {
                var StoringCenter = StoringCenterProvider.GetStoringCenter(code);
                // A missing storing center or any exception leads back to Index.
                if (StoringCenter == null) return RedirectToAction("Index");
                SetSelectLists(StoringCenter); 
                return View("Edit", StoringCenter);
                
            }
            catch
            {
                return RedirectToAction("Index");
            }
        }

        //
        // POST: /StoringCenter/Edit/5

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(StoringCenter storingCenterToEdit)
        {
            try
            {
                storingCenterToEdit.OpenTime = BuildTime("OpenTime");
                storingCenterToEdit.CloseTime = BuildTime("CloseTime");
                StoringCenterProvider.UpdateStoringCenter(storingCenterToEdit, Request.Form);
            }
            catch (xVal.ServerSide.RulesException ex)
            {
                ex.AddModelStateErrors(ModelState, "");
            }
          
            SetSelectLists(storingCenterToEdit);
            if (!ModelState.IsValid)
            {
                return View(storingCenterToEdit);
            }

            return RedirectToAction("Index");
        }

        public JsonResult FilterByCompany(int selected)
        {
            // Keeps only the storing centers whose company id equals selected, out of all that the
            // service returns.
            var StoringCenterList = StoringCenterProvider.GetStoringCenters().Where(CurrentStoringCenter => CurrentStoringCenter.Company.Id == selected);
            return Json(StoringCenterList.Select(CurrentStoringCenter=> new {Text=CurrentStoringCenter.Name, Value=CurrentStoringCenter.Id}));
        }

        //
        // POST: /StoringCenter/JsonDelete/5  

        [AcceptVerbs(HttpVerbs.Post)]
        public bool JsonDelete(int id)
        {
            return StoringCenterProvider.DeleteStoringCenter(id);
        }

        #region Private Methods

        protected void SetSelectLists(StoringCenter Source)
        {
            // Each list uses Id as value, with Name shown for companies and Profile for the three
            // profile lists. A missing reference selects 0.
            ViewData["CompanyId"] = new SelectList(CompanyService.GetCompanies(), "Id", "Name", Source.Company!=null?Source.Company.Id:0);
            ViewData["CommissionProfileId"] = new SelectList(CommissionProvider.GetCommissionProfiles(), "Id", "Profile", Source.CommissionProfile != null ? Source.CommissionProfile.Id:0);
            ViewData["ValuePaymentProfileId"] = new SelectList(ValuePaymentProvider.GetValuePaymentProfiles(), "Id", "Profile", Source.ValuePaymentProfile != null ? Source.ValuePaymentProfile.Id:0);
            ViewData["LimitBetTypeProfileId"] = new SelectList(LimitBetTypeProvider.GetLimitBetTypeProfiles(), "Id", "Profile", Source.LimitBetTypeProfile != null ? Source.LimitBetTypeProfile.Id:0);
        }

        private TimeSpan BuildTime(string Prefix)
        {
            // Convert.ToInt32 turns a missing field into 0 and throws FormatException for text
            // that is not a number.
            var Hours = Convert.ToInt32(Request.Form[Prefix + "_Hours"]);
            var Minutes = Convert.ToInt32(Request.Form[Prefix + "_Minutes"]);
            var Meridian = Request.Form[Prefix + "_Meridian"];
          
            // Converts a 12-hour time to 24-hour: 12 AM becomes 0, 3 AM stays 3, 12 PM stays 12
            // and 3 PM becomes 15. The meridian is upper-cased before the comparison, so "pm" also
            // counts, and anything other than PM is treated as AM.
            Hours = (Meridian.ToUpper() == "PM" ? (Hours == 12 ? Hours : Hours + 12) : (Hours == 12 ? Hours - 12 : Hours));

            // Seconds are always 0.
            return new TimeSpan(Hours, Minutes, 0);
        }

        #endregion
    }
}
