using System;
using System.Web;
using System.Web.Caching;
using CalviLor.Util.Configuration;
using Yahoo.Yui.Compressor;

namespace CalviLor.Handler
{
    /// <summary>
    /// Caches resources by resource type (such as JavaScript or CSS): returns a cached resource
    /// or the resource the derived class generates
    /// </summary>
    public abstract class CachedResourceHandler : UserAgentAwareHandler, IHttpHandler, ICachedResourceHandler
    {
        private const string RESOURCE_CACHE_CONTENT = "ResourceCacheContent_";

        /// <summary>
        /// get HTTP content-type, e.g. text/html or image/png
        /// </summary>
        /// <returns>http content type</returns>
        public abstract string GetContentType();

        /// <summary>
        /// Get dynamic created resource content (if necessary).
        /// </summary>
        /// <param name="request">http request</param>
        /// <returns>resource as string</returns>
        public abstract string GetContent(HttpRequest request);

        public void ProcessRequest(HttpContext context)
        {
            string resourceType = context.Request.Params["resourceType"];
            string theme = ResolveTheme();
            if (string.IsNullOrEmpty(resourceType))
            {
                throw new ArgumentException("Parameter resourceType must not be null or empty.");
            }
            // Key is the prefix, theme, type and source joined directly, e.g. theme "blue" and type
            // "css" with no source give "ResourceCacheContent_bluecss".
            string cacheKey = RESOURCE_CACHE_CONTENT + theme + resourceType + context.Request.Params["source"];
            Cache cache = context.Cache;
            String resourceContent = cache.Get(cacheKey) as String;
            // An empty cached string counts as a miss, so empty content is regenerated on every
            // request.
            if (string.IsNullOrEmpty(resourceContent) || !IsResourceCacheEnabled())
            {
                resourceContent = GetContent(context.Request);
                if (IsResourceCacheEnabled())
                {
                    cache.Insert(cacheKey, resourceContent);
                }
            }
            // Compression runs on every request after the cache lookup, so the cache holds
            // uncompressed content. Boolean.Parse throws if this setting is missing or not
            // "true"/"false".
            if (Boolean.Parse(ConfigurationManager.AppSettings["compressResourceOutput"]))
            {
                // Only the exact lowercase types "css" and "javascript" are compressed; any other
                // type is sent unchanged.
                if ("css".Equals(resourceType))
                {
                    resourceContent = CompressCss(resourceContent);
                }
                else if ("javascript".Equals(resourceType))
                {
                    resourceContent = CompressJavaScript(resourceContent);
                }
            }
            HttpResponse response = context.Response;
            response.ContentType = GetContentType();
            response.Write(resourceContent);
            response.Flush();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private bool IsResourceCacheEnabled()
        {
            bool useResourceCache = false;
            // A missing or unparsable setting leaves caching disabled.
            Boolean.TryParse(ConfigurationManager.AppSettings["useResourceCache"], out useResourceCache);
            return useResourceCache;
        }

        private string CompressCss(string css)
        {
            return new CssCompressor { RemoveComments = true }.Compress(css);
        }

        private string CompressJavaScript(string javaScript)
        {
            return new JavaScriptCompressor { ObfuscateJavascript = true }.Compress(javaScript);
        }
    }
}
