/*
 * Serves the report pages and the rendered reports for users in the listed roles. Each action
 * finds the report by name, checks that the current user may open its path, and returns the
 * CantRender view when they may not. Detail builds a view model with the report's parameters,
 * while Export and RenderReport return a ReportResult as Excel/PDF or as HTML. Parameter values
 * arrive as one "name,value;name,value" string, which LoadParameters turns into an array and
 * adjusts for the current user's storing center.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Gambling.Helpers;
using Gambling.Handlers;
using Gambling.Models;
using Gambling.Models.Security;
using Gambling.Models.ViewModels.Accounting;
using CommonServiceLocator;
using BrineRia.Core.ActionResults;
using BrineRia.Model;
using BrineRia.Model.Enumerations;

namespace Gambling.Areas.Accounting.Controllers
{
    [ElmahHandleError]
    [Authorize(Roles = "Administrador Deportivas,Asistente Deportivas,Reportes Deportivas,Administrador Loterias,Asistente Loterias,Reportes Loterias,Administrador Recargas,Reportes Recargas")]
    public class ReportController : Controller
    {
        //
        // GET: /Report/
        public ActionResult Index()
        {
            return View();
        }
				public ActionResult Detail(string reportName, string reportFolder, bool rendersHtml)
				{
					// Searches every report from the root, while Export and RenderReport search
					// only reportFolder; First throws when no report has the requested name.
					var report = ReportsHelper.GetReportsRecursively(string.Empty).First(c => c.Name.Equals(reportName));
					if (!AuthorizationHelper.ValidateReportPathAuthorization(report.Path))
						return View("CantRender");

					// A non-empty folder gets a trailing slash, so "Sales" becomes "Sales/"; a
					// null or empty folder is passed as an empty string.
					return View(new ReportViewModel(reportName, reportFolder, rendersHtml, ReportsHelper.GetReportParameters(reportName, (string.IsNullOrEmpty(reportFolder)) ? string.Empty : reportFolder + "/")));
				}

				[AcceptVerbs(HttpVerbs.Get)]
				public ActionResult Export(string reportName, string reportFolder, string format, string parameters)
				{
					// Only the exact string "Excel" selects Excel; any other format, including
					// null, gives PDF.
					var reportFormat = format == "Excel" ? ReportDownloadFormat.Excel : ReportDownloadFormat.Pdf;
					var report = ReportsHelper.GetReports(reportFolder).First(c => c.Name.Equals(reportName));
					if (!AuthorizationHelper.ValidateReportPathAuthorization(report.Path))
						return View("CantRender");

					return new ReportResult
					{
						ReportName = reportName,
						ReportPath = report.Path,
						Parameters = LoadParameters(parameters),
						Format = reportFormat
					};
				}

				[AcceptVerbs(HttpVerbs.Post)]
				public ActionResult RenderReport(string reportName, string reportFolder, string parameters)
				{
					var report = ReportsHelper.GetReports(reportFolder).First(c => c.Name.Equals(reportName));
					if (!AuthorizationHelper.ValidateReportPathAuthorization(report.Path))
						return View("CantRender");

					return new ReportResult
					{
						ReportName = reportName,
						ReportPath = report.Path,
						Parameters = LoadParameters(parameters),
						Format = ReportDownloadFormat.Html
					};
				}

				private static ReportExecution.ParameterValue[] LoadParameters(string parameters)
				{
					// Stays null unless the parameters string yields at least one entry.
					ReportExecution.ParameterValue[] parameterValues = null;
					
					// The user's data is looked up before parsing because the storing-center rules
					// below depend on it.
					var membershipService = ServiceLocator.Current.GetInstance<IMembershipService>();
					var userData = membershipService.GetUser(membershipService.CurrentUser.UserName, membershipService.CurrentPrincipal);

					if (!string.IsNullOrEmpty(parameters))
					{
						var entries = parameters.Split(';');
						if (entries.Length > 0 && !string.IsNullOrEmpty(entries[0]))
						{
							parameterValues = new ReportExecution.ParameterValue[entries.Length];
							for (var i = 0; i < parameterValues.Length; i++)
							{
								var parts = entries[i].Split(',');
								// Each entry is split on its commas, so "zone,3;type,A" gives two
								// values: zone = 3 and type = A. A value named "date" is parsed
								// and rewritten in short date form.
								parameterValues[i] = new ReportExecution.ParameterValue { Name = parts[0], Value = parts[0] == "date" ? Convert.ToDateTime(parts[1]).ToShortDateString() : parts[1] };
							}

							#region valid for Storing Center

							// Users with a storing center only change the optional center
							// parameters. If the center's email equals the user's email, the email
							// parameter takes that email. Otherwise the optional center parameter
							// takes the center's Id. Nothing changes unless OPTIONALSTORINGCENTER
							// was sent.
							if(userData.Data.StoringCenter != null)
							{
								var optionalParameter = parameterValues.FirstOrDefault(x => x.Name.ToUpper().Equals("OPTIONALSTORINGCENTER"));

								if (optionalParameter != null)
								{
									if (userData.Data.StoringCenter.Email == userData.User.Email)
									{
										var optionalEmailParameter = parameterValues.FirstOrDefault(x => x.Name.ToUpper() == "OPTIONALSTORINGCENTEREMAIL");
										if (optionalEmailParameter != null)
										{
											optionalEmailParameter.Value = userData.Data.StoringCenter.Email;
										}
									}
									else
									{
										optionalParameter.Value = userData.Data.StoringCenter.Id.ToString();
									}
								}
							}

							#endregion
						}
					}

					return parameterValues;
				}
    }
}
