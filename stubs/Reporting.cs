// Stand-in for the SQL Server Reporting Services web service proxies (ReportService2005 and
// ReportExecution2005) the program calls. The report catalogue lives in the database table
// dbo.ReportCatalog (db/50-reports.sql): each report is a query with typed parameters. Rendering runs
// the query and writes its rows as an HTML table (HTML4.0), a spreadsheet-readable HTML table (EXCEL)
// or a plain text PDF (PDF).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace Gambling.Reports
{
    public enum ItemTypeEnum { Unknown, Folder, Report }

    public enum ParameterTypeEnum { Boolean, DateTime, Integer, Float, String }

    public class CatalogItem
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public string Description { get; set; }
        public ItemTypeEnum Type { get; set; }
        public bool Hidden { get; set; }
        public bool HiddenSpecified { get; set; }
    }

    public class ReportParameter
    {
        public string Name { get; set; }
        public string Prompt { get; set; }
        public ParameterTypeEnum Type { get; set; }
    }

    public class ParameterValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class DataSourceCredentials
    {
    }

    public class ReportingService2005
    {
        /// <summary>
        /// Neither credentials member is ever read in this stub; the SSRS proxies use them to
        /// authenticate each call.
        /// </summary>
        public bool UseDefaultCredentials { get; set; }
        public ICredentials Credentials { get; set; }

        public CatalogItem[] ListChildren(string Item, bool Recursive)
        {
            return ReportCatalog.Items().Where(i => i.Path.StartsWith(Item + "/", StringComparison.OrdinalIgnoreCase)
                && (Recursive || i.Path.IndexOf('/', Item.Length + 1) < 0)).ToArray();
        }

        /// <summary>
        /// Every argument but Report is ignored, and parameters come back with only a name, a type
        /// and a prompt; SSRS, when ForRendering is true, also evaluates their default and valid
        /// values.
        /// </summary>
        public ReportParameter[] GetReportParameters(string Report, string HistoryID, bool ForRendering, ParameterValue[] Values, DataSourceCredentials[] Credentials)
        {
            return ReportCatalog.Parameters(Report);
        }
    }

    /// <summary>
    /// Reads dbo.ReportCatalog through the program's SQL Server connection.
    /// </summary>
    internal static class ReportCatalog
    {
        internal static SqlConnection Open()
        {
            var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString);
            connection.Open();
            return connection;
        }

        internal static List<CatalogItem> Items()
        {
            var items = new List<CatalogItem>();
            using (SqlConnection connection = Open())
            using (var command = new SqlCommand("SELECT Path, Name, Type, Description, Hidden FROM dbo.ReportCatalog ORDER BY Path", connection))
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // HiddenSpecified copies Hidden, so it is false for every visible item; in the
                    // proxy it only flags whether Hidden was sent.
                    items.Add(new CatalogItem
                    {
                        Path = reader.GetString(0),
                        Name = reader.GetString(1),
                        Type = reader.GetString(2) == "Folder" ? ItemTypeEnum.Folder : ItemTypeEnum.Report,
                        Description = reader.IsDBNull(3) ? null : reader.GetString(3),
                        Hidden = reader.GetBoolean(4),
                        HiddenSpecified = reader.GetBoolean(4)
                    });
                }
            }
            return items;
        }

        /// <summary>
        /// The report's query and its parameters ("Name:Type:Prompt" separated by ';').
        /// </summary>
        internal static string Definition(string path, out ReportParameter[] parameters)
        {
            using (SqlConnection connection = Open())
            using (var command = new SqlCommand("SELECT Query, Parameters FROM dbo.ReportCatalog WHERE Path = @path AND Type = 'Report'", connection))
            {
                command.Parameters.AddWithValue("@path", path);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        // An unknown path throws InvalidOperationException here, where the SSRS
                        // proxy throws a SoapException.
                        throw new InvalidOperationException("El reporte " + path + " no existe.");
                    }
                    string list = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
                    parameters = list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(p => p.Split(':'))
                        .Select(p => new ReportParameter
                        {
                            Name = p[0],
                            Type = (ParameterTypeEnum)Enum.Parse(typeof(ParameterTypeEnum), p[1]),
                            Prompt = p.Length > 2 ? p[2] : p[0]
                        }).ToArray();
                    return reader.GetString(0);
                }
            }
        }

        internal static ReportParameter[] Parameters(string path)
        {
            ReportParameter[] parameters;
            Definition(path, out parameters);
            return parameters;
        }
    }
}

namespace Gambling.ReportExecution
{
    using Gambling.Reports;

    public class ParameterValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Label { get; set; }
    }

    public class Warning
    {
        public string Message { get; set; }
    }

    public class ExecutionInfo
    {
        public bool ParametersRequired { get; set; }
    }

    public class ReportExecutionService
    {
        private string query;
        private ReportParameter[] parameters;
        private ParameterValue[] values = new ParameterValue[0];

        public bool UseDefaultCredentials { get; set; }
        public ICredentials Credentials { get; set; }

        public ExecutionInfo LoadReport(string Report, string HistoryID)
        {
            query = ReportCatalog.Definition(Report, out parameters);
            return GetExecutionInfo();
        }

        public ExecutionInfo GetExecutionInfo()
        {
            return new ExecutionInfo { ParametersRequired = parameters.Length > 0 };
        }

        public ExecutionInfo SetExecutionParameters(ParameterValue[] Parameters, string ParameterLanguage)
        {
            values = Parameters;
            return GetExecutionInfo();
        }

        public byte[] Render(string Format, string DeviceInfo, out string Extension, out string MimeType, out string Encoding,
            out Warning[] Warnings, out string[] StreamIds)
        {
            var columns = new List<string>();
            var rows = new List<string[]>();
            using (var connection = ReportCatalog.Open())
            using (var command = new System.Data.SqlClient.SqlCommand(query, connection))
            {
                foreach (ReportParameter parameter in parameters)
                {
                    ParameterValue value = values.FirstOrDefault(v => string.Equals(v.Name, parameter.Name, StringComparison.OrdinalIgnoreCase));
                    command.Parameters.AddWithValue("@" + parameter.Name, Convert(parameter.Type, value == null ? null : value.Value));
                }
                using (var reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        columns.Add(reader.GetName(i));
                    }
                    while (reader.Read())
                    {
                        rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? string.Empty : System.Convert.ToString(reader.GetValue(i), CultureInfo.CurrentCulture)).ToArray());
                    }
                }
            }
            Warnings = new Warning[0];
            StreamIds = new string[0];
            Encoding = "utf-8";
            // DeviceInfo is ignored, and any format other than PDF or EXCEL gives HTML, while SSRS
            // rejects a format it has no renderer for; Warnings and StreamIds are always empty.
            if (Format == "PDF")
            {
                Extension = "pdf";
                MimeType = "application/pdf";
                return Pdf(new[] { string.Join(" | ", columns) }.Concat(rows.Select(r => string.Join(" | ", r))));
            }
            var html = new StringBuilder("<table border=\"1\"><tr>");
            columns.ForEach(c => html.Append("<th>").Append(HttpUtility.HtmlEncode(c)).Append("</th>"));
            html.Append("</tr>");
            rows.ForEach(r => html.Append("<tr>").Append(string.Concat(r.Select(c => "<td>" + HttpUtility.HtmlEncode(c) + "</td>"))).Append("</tr>"));
            html.Append("</table>");
            // EXCEL output is an HTML table saved with an .xls extension, not a workbook like the
            // one SSRS renders.
            Extension = Format == "EXCEL" ? "xls" : "html";
            MimeType = Format == "EXCEL" ? "application/vnd.ms-excel" : "text/html";
            return System.Text.Encoding.UTF8.GetBytes(html.ToString());
        }

        private static object Convert(ParameterTypeEnum type, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return DBNull.Value;
            }
            switch (type)
            {
                case ParameterTypeEnum.Integer: return int.Parse(value, CultureInfo.InvariantCulture);
                case ParameterTypeEnum.Float: return double.Parse(value, CultureInfo.InvariantCulture);
                case ParameterTypeEnum.Boolean: return bool.Parse(value);
                case ParameterTypeEnum.DateTime: return DateTime.Parse(value, CultureInfo.CurrentCulture);
                default: return value;
            }
        }

        /// <summary>
        /// A one-font PDF with one text line per row, 60 lines a page.
        /// </summary>
        private static byte[] Pdf(IEnumerable<string> lines)
        {
            // The PDF holds the columns and rows as plain text lines, without the report's layout
            // or formatting.
            var pages = lines.Select((l, i) => new { l, i }).GroupBy(x => x.i / 60, x => x.l).ToList();
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new List<int>();
            foreach (var page in pages)
            {
                var text = new StringBuilder("BT /F1 8 Tf 30 810 Td 12 TL\n");
                foreach (string line in page)
                {
                    text.Append("(").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                }
                text.Append("ET");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count);
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids.Select(k => k + " 0 R")) + "] /Count " + kids.Count + " >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            var latin = System.Text.Encoding.GetEncoding(1252);
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(latin.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = latin.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF");
            return latin.GetBytes(pdf.ToString());
        }
    }
}
