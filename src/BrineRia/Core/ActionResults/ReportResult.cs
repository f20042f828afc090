/*
 * Renders a report through the reporting execution web service and writes the bytes straight into
 * the HTTP response as an MVC action result. ExecuteResult picks credentials from app settings,
 * loads the report at ReportPath, and applies Parameters when the report needs them. It then
 * renders in the chosen Format and sends either a file download or inline HTML.
 */
using System;
using System.Web;
using System.Web.Mvc;
using BrineRia.Model.Enumerations;
using System.Configuration;
using System.Net;
using System.Globalization;
using Gambling.ReportExecution;

namespace BrineRia.Core.ActionResults {
    public class ReportResult : ActionResult {

        public string ReportName { get; set; }
        public string ReportPath { get; set; }
        public ParameterValue[] Parameters { get; set; }
        public ReportDownloadFormat Format { get; set; }

        public override void ExecuteResult(ControllerContext context) {

            string Extension;
            string MIMEType;
            string Encoding;
            string[] _streamIds;

            Warning[] warnings;
            ReportExecutionService _srv;

            // When Reporting.UseNetworkAuth is "true" this becomes false, and the username,
            // password and domain from app settings are used. When it is "false" the process's
            // default credentials are used. A missing setting makes bool.Parse throw.
            bool UseDefaultCredentials = !bool.Parse(ConfigurationManager.AppSettings["Reporting.UseNetworkAuth"]);

            if (!UseDefaultCredentials) {
                _srv = new ReportExecutionService();
                _srv.UseDefaultCredentials = UseDefaultCredentials;
                _srv.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["Reporting.Username"], ConfigurationManager.AppSettings["Reporting.Password"],
                    ConfigurationManager.AppSettings["Reporting.Domain"]);
            }
            else {
                _srv = new ReportExecutionService();
                _srv.UseDefaultCredentials = UseDefaultCredentials;
            }

            // Only pdf gets ".pdf"; every other format, html included, is named ".xls", although
            // html never receives a file name below.
            string fileExtension = (this.Format == ReportDownloadFormat.pdf) ? ".pdf" : ".xls";
            string strdeviceInfo = (this.Format == ReportDownloadFormat.html) ? "HTML4.0" : this.Format.ToString().ToUpper();

            _srv.LoadReport(this.ReportPath, null);

            // Parameters are sent only when the loaded report says it requires them and at least
            // one was supplied; otherwise none are set.
            if (_srv.GetExecutionInfo().ParametersRequired && this.Parameters != null && this.Parameters.Length > 0) {
                _srv.SetExecutionParameters(this.Parameters, CultureInfo.CurrentUICulture.Name);
            }

            byte[] result = _srv.Render(strdeviceInfo, null, out Extension, out MIMEType, out Encoding, out warnings, out _streamIds);

            context.RequestContext.HttpContext.Response.ClearContent();

            // HTML output is written inline with no download headers. Other formats go out as an
            // attachment named ReportName plus the extension, with the MIME type that Render
            // returned.
            if (this.Format != ReportDownloadFormat.html) {
                context.RequestContext.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename=" + this.ReportName + fileExtension);
                context.RequestContext.HttpContext.Response.AddHeader("Content-Length", result.Length.ToString());
                context.RequestContext.HttpContext.Response.ContentType = MIMEType;
            }

            context.RequestContext.HttpContext.Response.BinaryWrite(result);
            context.RequestContext.HttpContext.Response.End();
        }
    }
}
