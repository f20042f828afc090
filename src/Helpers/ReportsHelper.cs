/*
 * Lists Reporting Services catalog items and report parameters beneath one root folder, through
 * one web service proxy shared by every call. The static constructor builds that proxy and reads
 * the root folder name from appSettings once. Each path is formed as "/" plus the root folder plus
 * an optional subfolder, so callers pass folder names relative to that root. The string constants
 * are the uppercased report parameter names that the UI rendering code switches on to choose a
 * control, so they must stay uppercase to match.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Web;
using Gambling.Reports;

namespace Gambling.Helpers
{
    public static class ReportsHelper
    {
        /// <summary>
        /// Matched against ReportParameter.Name.ToUpper(), so a report parameter named "Month" or
        /// "month" selects the month picker.
        /// </summary>
        public const string MonthParameterUpperCase = "MONTH";
        public const string YearParameterUpperCase = "YEAR";
        public const string SportBookParameterUpperCase = "SPORTBOOK";
        public const string LotteryParameterUpperCase = "LOTTO";
        public const string MachineTypeParameterUpperCase = "MACHINETYPE";
        public const string OptionalLotteryParameterUpperCase = "OPTIONALLOTTO";
        public const string OptionalSportBookParameterUpperCase = "OPTIONALSPORTBOOK";
        public const string OptionalCompanySurplusParameterUpperCase = "OPTIONALCOMPANYSURPLUS";
        public const string LotteryBetTypeParameterUpperCase = "LOTTOBETTYPE";
        public const string OptionalLotteryBetTypeParameterUpperCase = "OPTIONALLOTTOBETTYPE";
        public const string OptionalStoringCenterParameterUpperCase = "OPTIONALSTORINGCENTER";
        public const string OptionalTicketStatusUpperCase = "OPTIONALTICKETSTATUS";
        public const string CensusByNumberSortingStatusUpperCase = "SORTINGTYPE";
        public const string OptionalStoringCenterEmailParameterUpperCase = "OPTIONALSTORINGCENTEREMAIL";

        /// <summary>
        /// Assigned only in the static constructor; all lookups share this proxy and its
        /// credentials.
        /// </summary>
        private static readonly ReportingService2005 ReportServer;
        /// <summary>
        /// Taken from the Application.InstanceName setting; it is the first segment of every
        /// catalog path built here.
        /// </summary>
        private static readonly string ReportRootFolder;

        public static IEnumerable<CatalogItem> GetReports()
        {
            return GetReports(string.Empty);
        }
        public static IEnumerable<CatalogItem> GetReportFolders()
        {
            return GetReportFolders(string.Empty);
        }

        public static IEnumerable<CatalogItem> GetReports(string Folder)
        {
            // With root "Prod", folder "Sales" lists "/Prod/Sales" and an empty or null folder
            // lists "/Prod"; false keeps the listing to direct children, and only Report items are
            // kept.
            return ReportServer.ListChildren("/" + ReportRootFolder + (!string.IsNullOrEmpty(Folder) ? "/" + Folder : string.Empty), false).Where(Item => Item.Type == ItemTypeEnum.Report);
        }

        public static IEnumerable<CatalogItem> GetReportsRecursively(string Folder)
        {
            // Passing true makes ListChildren descend into nested subfolders, so reports at any
            // depth under the folder are returned.
            return ReportServer.ListChildren("/" + ReportRootFolder + (!string.IsNullOrEmpty(Folder) ? "/" + Folder : string.Empty), true).Where(Item => Item.Type == ItemTypeEnum.Report);
        }

        public static IEnumerable<CatalogItem> GetReportFolders(string Folder)
        {
            // Same one-level listing as GetReports, but keeps only Folder items.
            return ReportServer.ListChildren("/" + ReportRootFolder + (!string.IsNullOrEmpty(Folder) ? "/" + Folder : string.Empty), false).Where(Item => Item.Type == ItemTypeEnum.Folder);
        }

        public static ReportParameter[] GetReportParameters(string ReportName, string ReportFolder)
        {
            // Ensures one separator: with root "Prod", folder "Sales" and report "Monthly" the
            // path is "/Prod/Sales/Monthly", and an empty folder gives "/Prod/Monthly". EndsWith
            // is called on any non-empty value, so the root is passed as an empty string, not
            // null.
            if (ReportFolder != string.Empty && !ReportFolder.EndsWith("/"))
            {
                ReportFolder += "/";
            }
            // The true flag asks for parameters as used at rendering time; no history snapshot,
            // parameter values or data source credentials are supplied.
            return ReportServer.GetReportParameters("/" + ReportRootFolder + "/" + ReportFolder + ReportName, null, true, null, null);
        }

        static ReportsHelper()
        {
            ReportingService2005 service;

            // bool.Parse throws on a missing or non-boolean value, which surfaces as a type
            // initialization failure the first time the class is used.
            if (bool.Parse(ConfigurationManager.AppSettings["Reporting.UseNetworkAuth"]))
            {
                service = new ReportingService2005();
                // Inside this branch the setting is true, so default credentials are turned off
                // and the explicit NetworkCredential below is used.
                service.UseDefaultCredentials = !bool.Parse(ConfigurationManager.AppSettings["Reporting.UseNetworkAuth"]);
                service.Credentials = new NetworkCredential(
                                        ConfigurationManager.AppSettings["Reporting.Username"],
                                        ConfigurationManager.AppSettings["Reporting.Password"],
                                        ConfigurationManager.AppSettings["Reporting.Domain"]);
            }
            else
            {
                service = new ReportingService2005();
                // Here the setting is false, so the proxy authenticates with the process's default
                // credentials.
                service.UseDefaultCredentials = !bool.Parse(ConfigurationManager.AppSettings["Reporting.UseNetworkAuth"]);
            }
            ReportServer = service;
            ReportRootFolder = Convert.ToString(ConfigurationManager.AppSettings["Application.InstanceName"]);
        }
    }
}
