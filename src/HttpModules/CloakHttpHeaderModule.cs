/*
 * Strips four headers from every response, each naming the server or the framework and its
 * version. Init hooks PreSendRequestHeaders on the application, so the handler runs just before
 * headers go out and removes each listed name from the current response.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Gambling.HttpModules
{
    public class CloakHttpHeaderModule : IHttpModule
    {
        readonly List<string> HeadersToCloak; 

        public CloakHttpHeaderModule()
        {
            HeadersToCloak = new List<string>
            {
                "Server",
                "X-AspNet-Version",
                "X-AspNetMvc-Version",
                "X-Powered-By"
            };
        }

        public void Dispose()
        {
            
        }

        /// <summary>
        /// Subscribes once per HttpApplication instance, and no state is kept apart from the header
        /// list.
        /// </summary>
        public void Init(HttpApplication Context)
        {
            Context.PreSendRequestHeaders += OnPreSendRequestHeaders;
        }

        private void OnPreSendRequestHeaders(object Sender, EventArgs Args)
        {

            // Removing a header that was never set has no effect.
            HeadersToCloak.ForEach(Header =>
                                        {
                                            HttpContext.Current.Response.Headers.Remove(Header);
                                        });
        }
    }
}
