/*
 * Serves a JPEG thumbnail of a dish, category or variation image, scaled to the requested width
 * and height. The item id becomes a jpg path in the folder for its type, and that path is kept
 * only if it stays inside that folder. A missing file falls back to a size-specific default
 * thumbnail resource. With useCache=1, a generated thumbnail is kept in a shared static cache
 * under a key made from type, id and size, and the response gets public caching headers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using CalviLor.Service.Caching;
using CalviLor.Service.Resources;
using CalviLor.Util.Configuration;
using CalviLor.Util.Drawing;

namespace CalviLor.Service.Handler
{
    public class ThumbnailHandler : IHttpHandler
    {
        /// <summary>
        /// These are resolved once, on the type's first use, which has to happen during a request
        /// because MapPath goes through HttpContext.Current.
        /// </summary>
        private static readonly string DISH_THUMBNAILS_FOLDER = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["dishThunbnailsFolder"]);
        private static readonly string CATEGORY_THUMBNAILS_FOLDER = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["categoryThunbnailsFolder"]);
        private static readonly string VARIATION_THUMBNAILS_FOLDER = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["variationThunbnailsFolder"]);

        #region Cache Thumbnail Images

        private static readonly ResourceCache<Image> thumbnailsCache = new ResourceCache<Image>(int.Parse(ConfigurationManager.AppSettings["cache.resource.thumbnail"]));
        /// <summary>
        /// The validity is given in seconds, so a setting of 3600 lets clients keep a thumbnail for
        /// one hour.
        /// </summary>
        private static readonly TimeSpan cacheValidityTimeSpan = new TimeSpan(0, 0, int.Parse(ConfigurationManager.AppSettings["cache.resource.thumbnail.client.validity"]));

        #endregion

        #region IHttpHandler Members

        public void ProcessRequest(HttpContext context)
        {
            string itemId = context.Request.Params["id"];
            string type = context.Request.Params["type"];
            string width = context.Request.Params["width"];
            string height = context.Request.Params["height"];
            bool useCache = "1".Equals(context.Request.Params["useCache"]);

            // Example: type=dish, id=42, width=80 and height=60 give the key dish_42_80x60.
            string key = string.Format("{0}_{1}_{2}x{3}", type, itemId, width, height);

            Image thumbnail = null;
            bool addedToCache = false;
            string imageFile;
            // Any type other than dish or category, including a missing one, uses the variation
            // folder.
            if ("dish".Equals(type)) imageFile = ResolveImageFile(DISH_THUMBNAILS_FOLDER, itemId); else
                if ("category".Equals(type)) imageFile = ResolveImageFile(CATEGORY_THUMBNAILS_FOLDER, itemId); else imageFile = ResolveImageFile(VARIATION_THUMBNAILS_FOLDER, itemId);

            if (!(addedToCache = thumbnailsCache.TryGetValue(key, out thumbnail)))
            {
                // A null path from ResolveImageFile makes File.Exists false, so the default
                // thumbnail is used.
                if (File.Exists(imageFile))
                {
                    using (Image originalImage = Image.FromFile(imageFile))
                    {
                        thumbnail = ImageUtils.GetThumbnail(originalImage, new Size(int.Parse(width), int.Parse(height)));
                    }
                    // If the add does not succeed, addedToCache stays false and the thumbnail is
                    // disposed after it is written.
                    if (useCache) addedToCache = thumbnailsCache.TryAdd(key, thumbnail);
                }
                else
                {
                    // The resource name carries the requested size, for example
                    // DefaultThumbnail_80x60.
                    thumbnail = (Image) ThumbnailResource.ResourceManager.GetObject(string.Format("DefaultThumbnail_{0}x{1}", width, height));
                }
            }

            using (MemoryStream ms = new MemoryStream())
            {
                // A cached image is shared by the requests for its key, and an Image is not safe
                // to use from several threads at once.
                lock (thumbnail) thumbnail.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                context.Response.ContentType = "image/jpg";
                context.Response.BinaryWrite(ms.ToArray());
                if (useCache)
                {
                    context.Response.Cache.SetExpires(DateTime.Now.Add(cacheValidityTimeSpan));
                    context.Response.Cache.SetMaxAge(cacheValidityTimeSpan);
                    // Public cacheability lets browsers and shared proxies store the thumbnail for
                    // the validity span.
                    context.Response.Cache.SetCacheability(HttpCacheability.Public);
                    context.Response.Cache.SetValidUntilExpires(true);
                }
                ms.Close();
                // addedToCache is also true for an image taken from the cache: that one stays.
                if (!addedToCache) thumbnail.Dispose();
                context.Response.End();
            }
        }

        public bool IsReusable
        {
            get { return true; }
        }

        private bool GetThumbnailImageAbortCallback()
        {
            return false;
        }

        /// <summary>
        /// Returns the full path of itemId.jpg inside folder, or null when the combined path
        /// resolves outside that folder.
        /// </summary>
        private static string ResolveImageFile(string folder, string itemId)
        {
            string baseFolder = Path.GetFullPath(folder);
            string candidate = Path.GetFullPath(Path.Combine(baseFolder, string.Format("{0}.jpg", itemId)));
            // The trailing separator stops a sibling folder with the same name prefix, such as
            // dish2 beside dish, from passing the check. Example: folder C:\site\dish and id ../x
            // resolve to C:\site\x.jpg, which lacks the prefix C:\site\dish\, so the method
            // returns null.
            string prefix = baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFolder : baseFolder + Path.DirectorySeparatorChar;
            return candidate.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? candidate : null;
        }

        #endregion
    }
}
