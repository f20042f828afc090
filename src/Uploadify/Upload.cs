namespace Gambling.Uploadify {
    using System;
    using System.Web;

    public class Upload : IHttpHandler {
        public void ProcessRequest(HttpContext context) {
            HttpPostedFile file = context.Request.Files["Filedata"];

            string sPath = HttpContext.Current.Server.MapPath(context.Request["folder"] + "/");

            string newFileName = Guid.NewGuid().ToString();
            string baseName = file.FileName.Substring(file.FileName.LastIndexOfAny(new[] { '\\', '/', ':' }) + 1);
            int dotIndex = baseName.LastIndexOf('.');
            string ext = dotIndex >= 0 ? baseName.Substring(dotIndex) : string.Empty;

            if(!System.IO.Directory.Exists(sPath)) {
                System.IO.Directory.CreateDirectory(sPath);
            }

            file.SaveAs(sPath + newFileName + ext);

            context.Response.Write(context.Request["folder"] + "/" + newFileName + ext);
        }

        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
