/*
 * Returns one language's translation.json as JSON. ProcessRequest builds
 * i18nFolder/<language>/translation.json. It reads the file only when IsInsideFolder keeps the
 * resolved path under the i18n folder and the file exists. Otherwise the body is empty but still
 * typed as JSON.
 */
using System;
using System.IO;
using System.Web;
using CalviLor.Util.Configuration;

namespace CalviLor.Handler
{
    public class I18nResourceHandler : IHttpHandler
    {
        ///<summary>
        /// A serialized set of translations.
        ///</summary>
        public void ProcessRequest(HttpContext context)
        {
            string language = context.Request.Params["language"];

            // A missing or empty language throws instead of returning an empty body.
            if (string.IsNullOrEmpty(language))
                throw new System.ArgumentException("Parameter language must not be null or empty.");

            String i18nFolderPath = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["i18nFolder"]);

            String translationFilePath =
                Path.Combine(
                    i18nFolderPath,
                    language,
                    "translation.json"
                );

            string translation = string.Empty;

            if (IsInsideFolder(i18nFolderPath, translationFilePath) && File.Exists(translationFilePath))
            {
                translation = File.ReadAllText(translationFilePath);
            }

            HttpResponse response = context.Response;

            response.ContentType = "application/json";
            response.Write(translation);
            response.Flush();
        }

        /// <summary>
        /// The separator added to the root makes a sibling such as i18n-old fail the prefix test. A
        /// language such as ..\x resolves outside the folder and fails too.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsReusable
        {
            get
            {
                // False tells ASP.NET not to reuse this instance for later requests.
                return false;
            }
        }
    }
}
