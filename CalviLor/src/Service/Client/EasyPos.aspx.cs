using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using CalviLor.Util.Configuration;
using CalviLor.Service.Handler;
using CalviLor.Service.OAuth;

namespace CalviLor.Service.Client
{
    public partial class EasyPos : System.Web.UI.Page
    {
        /// <summary>
        ///     Redirects to an unsupported browser page when the <code>User-Agent</code> HTTP header
        ///     matches one of the expressions in the user agent blacklist file.
        /// </summary>
        /// <param name="e">The <code>PreLoad</code> event argument.</param>
        /// <remarks>
        ///     Such page is specified in the configuration as the *unsupportedBrowserPageUrl* setting.
        /// </remarks>
        protected override void OnPreLoad(EventArgs e)
        {
            // Checking whether the user agent matches one of the blacklist expressions
            if (UserAgentBlacklistMatcher.IsBlacklisted(HttpContext.Current.Request.UserAgent))
            {
                // Redirects to the page for unsupported browsers
                HttpContext.Current.Response.Redirect(ConfigurationManager.AppSettings["unsupportedBrowserPageUrl"]);
            }

            // Response.Redirect ends the response, so a blacklisted agent never reaches the base
            // PreLoad handling.
            base.OnPreLoad(e);
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The label text follows the OAuthContext limit, so changing that value changes what
            // the page announces.
            lblNumeroClientContemporanei.InnerText = string.Format(@"È possibile collegare fino a {0} client contemporaneamente.", OAuthContext.maximiumAccessTokenConteporaryManaged);
        }
    }
}
