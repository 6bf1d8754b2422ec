/*
 * Serves a JavaScript file from a configured path with the current Unix time substituted for its
 * placeholder, and marks the response no-cache so every load gets a fresh timestamp.
 */
using System;
using System.Web;
using CalviLor.Util.Configuration;
using System.IO;


namespace CalviLor.Service.OAuth
{
    public class OAuthScriptInjector : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            string content = File.ReadAllText(HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["oauthJsPath"]));
            content = content.Replace("{currentUnixTimestamp}", GetCurrentUnixTimestamp());

            context.Response.ContentType = "text/javascript";
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            context.Response.Write(content);
        }

        public bool IsReusable
        {
            get { return false; }
        }

        private static String GetCurrentUnixTimestamp()
        {
            // The value is whole seconds since 1970 in UTC. Convert.ToInt64 rounds the fraction
            // rather than truncating it, so 100.6 seconds gives "101".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds).ToString();
        }
    }
}
