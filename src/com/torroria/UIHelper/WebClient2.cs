/*
 * A WebClient that gives each request a settable timeout and sends it through the system default
 * proxy with the current user's credentials.
 */
using System;
using System.Net;

namespace com.torroria.UIHelper
{
    public class WebClient2 : WebClient
    {
        /// <summary>
        /// Runs once before first use and changes process-wide settings, so every later connection
        /// in the process uses TLS 1.2.
        /// </summary>
        static WebClient2()
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.Expect100Continue = true;
        }

        /// <summary>
        /// Milliseconds for each request; 100 seconds, WebRequest's own default, unless set.
        /// </summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// WebClient calls this for each request, so the proxy and Timeout are reapplied every
        /// time.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            if (proxy != null)
            {
                proxy.Credentials = CredentialCache.DefaultCredentials;
                this.Proxy = proxy;
            }

            WebRequest w = base.GetWebRequest(uri);
            w.Timeout = Timeout;
            return w;
        }
    }
}
