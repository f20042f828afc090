// Stand-in for the ELMAH error logging library: only the members this program calls, an
// in-memory error log kept for the life of the web application, and the elmah.axd page
// (Elmah.ErrorLogPage, registered in Web.config) that lists the logged errors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Elmah
{
    public class Error
    {
        public Error(Exception e, HttpContext context)
        {
            Exception = e;
            Type = e.GetType().FullName;
            Message = e.Message;
            Detail = e.ToString();
            Time = DateTime.Now;
            if (context != null)
            {
                HostName = context.Request.Url.Host;
                Url = context.Request.RawUrl;
                User = context.User != null ? context.User.Identity.Name : string.Empty;
            }
        }

        public Exception Exception { get; private set; }
        public string Type { get; private set; }
        public string Message { get; private set; }
        public string Detail { get; private set; }
        public DateTime Time { get; private set; }
        public string HostName { get; private set; }
        public string Url { get; private set; }
        public string User { get; private set; }
    }

    public class ErrorLog
    {
        private const int Capacity = 500;
        private static readonly ErrorLog Default = new ErrorLog();
        private readonly LinkedList<Error> errors = new LinkedList<Error>();

        public static ErrorLog GetDefault(HttpContext context)
        {
            // This stub ignores the context and always gives its one in-memory log, which lasts
            // until the application stops; ELMAH returns the log configured for the application.
            return Default;
        }

        public void Log(Error error)
        {
            lock (errors)
            {
                errors.AddFirst(error);
                if (errors.Count > Capacity)
                {
                    errors.RemoveLast();
                }
            }
        }

        public IList<Error> GetErrors()
        {
            lock (errors)
            {
                return errors.ToList();
            }
        }
    }

    public class ErrorSignal
    {
        private static readonly ErrorSignal Signal = new ErrorSignal();

        public static ErrorSignal FromContext(HttpContext context)
        {
            return Signal;
        }

        public static ErrorSignal FromCurrentContext()
        {
            return Signal;
        }

        public void Raise(Exception e, HttpContext context)
        {
            // Here Raise logs at once, with no filtering; in ELMAH it raises an event that the
            // registered modules handle, and error filters there can stop the logging.
            ErrorLog.GetDefault(context).Log(new Error(e, context));
        }

        public void Raise(Exception e)
        {
            Raise(e, HttpContext.Current);
        }
    }

    public interface IErrorFilterAssertion
    {
        bool Test(object context);
    }

    public class ErrorFilterConfiguration
    {
        public IErrorFilterAssertion Assertion { get; set; }
    }

    public class ErrorFilterModule
    {
        public class AssertionHelperContext
        {
            public AssertionHelperContext(Exception e, object context)
            {
                Exception = e;
                Context = context;
            }

            public Exception Exception { get; private set; }
            public object Context { get; private set; }
        }
    }

    /// <summary>
    /// The elmah.axd page: the logged errors, newest first.
    /// </summary>
    public class ErrorLogPage : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            HttpResponse response = context.Response;
            response.ContentType = "text/html";
            response.Write("<html><head><title>Errores</title></head><body><h1>Errores</h1><table border=\"1\">");
            response.Write("<tr><th>Fecha</th><th>Tipo</th><th>Mensaje</th><th>Usuario</th><th>URL</th></tr>");
            foreach (Error error in ErrorLog.GetDefault(context).GetErrors())
            {
                response.Write(string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td></tr>",
                    error.Time, HttpUtility.HtmlEncode(error.Type), HttpUtility.HtmlEncode(error.Message),
                    HttpUtility.HtmlEncode(error.User), HttpUtility.HtmlEncode(error.Url)));
            }
            response.Write("</table></body></html>");
        }
    }
}
