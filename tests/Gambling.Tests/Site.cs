/*
 * Gives each test an HTTP session against the running program: Send issues every request and
 * carries the instance's cookie container, so the log-on cookie set by LogOn goes with later
 * calls. Redirects are not followed, so tests see 302 and Location directly, and error statuses
 * are read from the failed response instead of being thrown. Post and Ajax URL-encode form pairs,
 * and Ajax also marks the request as XMLHttpRequest. The assembly attribute runs tests one at a
 * time, since they share the site and its database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gambling.Tests
{
    /// <summary>
    /// A browser session against the program started by start.sh (http://127.0.0.1:8080).
    /// </summary>
    public class Site
    {
        public const string Root = "http://127.0.0.1:8080";
        public const string AdminUser = "admin";
        public const string AdminPassword = "admin123";

        /// <summary>
        /// The program's database (src/Web.config), for tests that prepare rows no job of the program creates.
        /// </summary>
        public const string Database = "Data Source=127.0.0.1,14330;Initial Catalog=gambling;User ID=sa;Password=sa;MultipleActiveResultSets=True";

        /// <summary>
        /// One container per Site, so separate sessions stay logged on as separate users.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();

        public class Response
        {
            public int Status;
            public string Location;
            public string ContentType;
            public string Body;
            public byte[] Bytes;
        }

        /// <summary>
        /// A session logged on as the seeded administrator (or another user).
        /// </summary>
        public static Site LogOn(string user = AdminUser, string password = AdminPassword)
        {
            var site = new Site();
            Response response = site.Post("/Account/LogOn", new Dictionary<string, string>
            {
                { "userName", user }, { "password", password }, { "rememberMe", "false" }, { "returnUrl", "" }
            });
            // A successful log-on redirects; on any other status the message carries the page's
            // validation summary to show why.
            Assert.True(response.Status == 302, "LogOn failed for " + user + ": " + response.Status + " " + Regex.Match(response.Body, "validation-summary-errors.*?</ul>", RegexOptions.Singleline).Value);
            return site;
        }

        public Response Get(string path)
        {
            return Send(path, "GET", null);
        }

        public Response Post(string path, IEnumerable<KeyValuePair<string, string>> form = null)
        {
            // A null form posts an empty body and null values post as empty strings, so Person2 ""
            // gives "Person2=" in the body.
            string body = string.Join("&", (form ?? new Dictionary<string, string>())
                .Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value ?? "")));
            return Send(path, "POST", body);
        }

        /// <summary>
        /// A jqGrid-style JSON request (POST, X-Requested-With) with form values.
        /// </summary>
        public Response Ajax(string path, IDictionary<string, string> form = null)
        {
            string body = string.Join("&", (form ?? new Dictionary<string, string>())
                .Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value ?? "")));
            return Send(path, "POST", body, true);
        }

        private Response Send(string path, string method, string body, bool ajax = false)
        {
            var request = (HttpWebRequest)WebRequest.Create(Root + path);
            request.Method = method;
            request.CookieContainer = cookies;
            // Without this, the 302 from a create or edit would be followed and the test could not
            // read its status or Location.
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            if (ajax)
            {
                request.Headers["X-Requested-With"] = "XMLHttpRequest";
            }
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                request.ContentType = "application/x-www-form-urlencoded";
                // The length is counted in UTF-8 bytes, not characters, since names such as
                // Compañía encode to more bytes than characters.
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var memory = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(memory);
                byte[] bytes = memory.ToArray();
                return new Response
                {
                    Status = (int)response.StatusCode,
                    Location = response.Headers["Location"],
                    ContentType = response.ContentType,
                    Bytes = bytes,
                    Body = HttpUtility.HtmlDecode(Encoding.UTF8.GetString(bytes))
                };
            }
        }

        /// <summary>
        /// A name no other test run has used.
        /// </summary>
        public static string Unique(string prefix)
        {
            // Appends the first eight hex digits of a new GUID, so Unique("Ruta") gives Ruta plus
            // eight characters from 0-9 and a-f.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
