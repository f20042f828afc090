/*
 * Describes one report to show: its name, folder, whether it renders as HTML, and its
 * ReportParameter array, the type AuthorizationHelper.ValidateParameterAuthorization judges; the
 * full constructor sets all four properties.
 */
using System.Web;
using Gambling.Reports;

namespace Gambling.Models.ViewModels.Accounting
{
    public class ReportViewModel
    {
        public string Reportname { get; set; }
        public string ReportFolder { get; set; }
        public bool RendersHtml { get; set; }
        public ReportParameter[] ReportParameters { get; set; }

        public ReportViewModel(){ }
        public ReportViewModel(string reportName, string reportFolder, bool rendersHtml, ReportParameter[] reportParameters)
        {
            Reportname = reportName;
            ReportFolder = reportFolder;
            RendersHtml = rendersHtml;
            ReportParameters = reportParameters;
        }
    }
}
