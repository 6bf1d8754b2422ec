/*
 * Redirects visitors whose user agent the blacklist matcher flags to the unsupported-browser page
 * named in app settings, before the page loads.
 */
using System;
using System.Web;
using System.Web.UI;

namespace CalviLor.Service.Client
{
    public class Speedy : Page
    {
        protected override void OnPreLoad(EventArgs e)
        {
            string userAgent = HttpContext.Current.Request.UserAgent;
            if (CalviLor.Service.Handler.UserAgentBlacklistMatcher.IsBlacklisted(userAgent))
            {
                // The single-argument Redirect ends the response, so base PreLoad never runs for
                // flagged agents.
                HttpContext.Current.Response.Redirect(CalviLor.Util.Configuration.ConfigurationManager.AppSettings["unsupportedBrowserPageUrl"]);
            }
            base.OnPreLoad(e);
        }
    }
}
