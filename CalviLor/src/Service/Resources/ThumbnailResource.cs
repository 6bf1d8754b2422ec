using System.Drawing;
using System.Resources;
using System.Text.RegularExpressions;

namespace CalviLor.Service.Resources
{
    /// <summary>
    /// Default thumbnails: "DefaultThumbnail_{width}x{height}" is a blank placeholder image of
    /// that size, made anew for each call as a resource would be.
    /// </summary>
    internal class ThumbnailResource
    {
        private static readonly ResourceManager resourceManager = new DefaultThumbnailResourceManager();

        internal static ResourceManager ResourceManager
        {
            get { return resourceManager; }
        }

        private class DefaultThumbnailResourceManager : ResourceManager
        {
            public override object GetObject(string name)
            {
                Match size = Regex.Match(name, @"^DefaultThumbnail_(\d+)x(\d+)$");
                if (!size.Success)
                {
                    return null;
                }
                var thumbnail = new Bitmap(int.Parse(size.Groups[1].Value), int.Parse(size.Groups[2].Value));
                using (Graphics graphics = Graphics.FromImage(thumbnail))
                {
                    graphics.Clear(Color.White);
                }
                return thumbnail;
            }
        }
    }
}
