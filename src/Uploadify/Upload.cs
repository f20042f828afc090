/*
 * Saves a posted file under the request's folder with a new GUID name and its original extension,
 * then writes that relative path back. A folder that resolves outside Content, or a blocked
 * extension, ends the request with status 400 before anything is saved.
 */
namespace Gambling.Uploadify {
    using System;
    using System.Web;

    public class Upload : IHttpHandler {
        private static readonly string[] BlockedExtensions = {
            ".aspx", ".asp", ".ashx", ".asmx", ".axd", ".asa", ".asax", ".ascx", ".master",
            ".cshtml", ".vbhtml", ".svc", ".soap", ".rem", ".config", ".cer", ".cdx",
            ".shtml", ".shtm", ".stm", ".php", ".cs", ".vb", ".dll", ".exe", ".bat", ".cmd"
        };

        public void ProcessRequest(HttpContext context) {
            HttpPostedFile file = context.Request.Files["Filedata"];

            string sPath = HttpContext.Current.Server.MapPath(context.Request["folder"] + "/");
            // The folder must lie inside the site's Content folder, where uploads are served from.
            string contentPath = HttpContext.Current.Server.MapPath("~/Content") + System.IO.Path.DirectorySeparatorChar;
            // GetFullPath resolves '..' segments, so a folder that escapes Content fails this
            // ordinal prefix test.
            if(!System.IO.Path.GetFullPath(sPath).StartsWith(contentPath, StringComparison.Ordinal)) {
                context.Response.StatusCode = 400;
                return;
            }

            string newFileName = Guid.NewGuid().ToString();
            // Drops any client path or drive prefix; with no separator, -1 + 1 keeps the whole
            // name.
            string baseName = file.FileName.Substring(file.FileName.LastIndexOfAny(new[] { '\\', '/', ':' }) + 1);
            int dotIndex = baseName.LastIndexOf('.');
            // Trimming trailing dots and spaces makes 'a.aspx. ' match '.aspx'; a name with no dot
            // gets no extension.
            string ext = dotIndex >= 0 ? baseName.Substring(dotIndex).TrimEnd('.', ' ') : string.Empty;

            if(Array.Exists(BlockedExtensions, e => string.Equals(e, ext, StringComparison.OrdinalIgnoreCase))) {
                context.Response.StatusCode = 400;
                return;
            }

            if(!System.IO.Directory.Exists(sPath)) {
                System.IO.Directory.CreateDirectory(sPath);
            }

            file.SaveAs(sPath + newFileName + ext);

            context.Response.Write(context.Request["folder"] + "/" + newFileName + ext);
        }

        public bool IsReusable {
            get {
                // False tells ASP.NET not to reuse this handler instance for other requests.
                return false;
            }
        }
    }
}
