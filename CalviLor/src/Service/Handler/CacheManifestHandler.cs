/*
 * Serves the cache manifest for the theme resolved for the request, reading Cache.Manifest from
 * that theme's folder under the configured themes folder.
 */
using System.IO;
using System.Web;
using CalviLor.Handler;
using CalviLor.Util.Configuration;

namespace CalviLor.Service.Handler
{
    public class CacheManifestHandler : UserAgentAwareHandler, IHttpHandler
    {
        #region IHttpHandler Members

        public void ProcessRequest(HttpContext context)
        {
            // Example: a themesFolder of ~/Themes and the theme default map to the physical path
            // of ~/Themes/default/Cache.Manifest.
            string path = HttpContext.Current.Server.MapPath(Path.Combine(ConfigurationManager.AppSettings["themesFolder"], ResolveTheme(), "Cache.Manifest"));
            // Browsers honour an HTML5 application cache manifest only when it is served with this
            // MIME type.
            context.Response.ContentType = "text/cache-manifest";
            context.Response.WriteFile(path);
        }

        public bool IsReusable
        {
            get { return false; }
        }

        #endregion
    }
}
