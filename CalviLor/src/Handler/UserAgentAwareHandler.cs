/*
 * Caches the resolved theme for each user agent string in the ASP.NET cache, so ThemeResolver
 * reads its XML only on a cache miss.
 */
using System;
using System.Web.Caching;

namespace CalviLor.Handler
{
    public class UserAgentAwareHandler
    {
        protected string ResolveTheme()
        {
            Cache cache = System.Web.HttpContext.Current.Cache;
            String userAgent = System.Web.HttpContext.Current.Request.UserAgent;

            // A null user agent formats to the bare prefix, so all such requests share one entry.
            string cacheKey = String.Format("resolved_useragent_{0}", userAgent);
            if (cache.Get(cacheKey) == null)
            {
                ThemeResolver  resolver = new ThemeResolver();
                cache.Insert(cacheKey, resolver.GetTheme(userAgent));
            }

            return cache.Get(cacheKey).ToString();
        }
    }
}
