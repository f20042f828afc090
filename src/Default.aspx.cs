using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Routing;
using System.Web.Mvc;

namespace Gambling {
    public partial class _Default : System.Web.UI.Page {

        public void Page_Load(object sender, System.EventArgs e) {

            // Saved before the rewrite because the last step restores it, so WebForms sees the
            // original URL after MVC has handled the request.
            string filePath = Request.Path;
            // Clean up the url so MVC can work properly
            HttpContext.Current.RewritePath(this.Request.ApplicationPath, false);

            // Create a new MvcHttpHandler
            IHttpHandler httpHandler = new MvcHttpHandler();

            // Process the request
            httpHandler.ProcessRequest(HttpContext.Current);

            // Reset the context back to ASPX WebForms
            HttpContext.Current.RewritePath(filePath, false);
        }
    }
}
