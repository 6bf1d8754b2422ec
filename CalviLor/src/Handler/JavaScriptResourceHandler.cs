/*
 * Concatenates requested script files for the browser. GetContent strips braces from the source
 * parameter and splits it on commas. It maps each name to a physical path under jsFolder and
 * passes the list, in request order, to ResourceHelper. If any name resolves outside the folder,
 * the whole request is stopped with ArgumentException.
 */
using CalviLor.Helper;

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.IO;
using CalviLor.Util.Configuration;

namespace CalviLor.Handler
{
    public sealed class JavaScriptResourceHandler : CachedResourceHandler
    {
        public override string GetContentType()
        {
            return "text/javascript";
        }

        public override string GetContent(HttpRequest request)
        {
            var jsFolder = ConfigurationManager.AppSettings["jsFolder"];
            var jsFolderPath = HttpContext.Current.Server.MapPath(jsFolder);

            // For example, source={a.js,lib/b.js} yields a.js and lib/b.js. Names are not trimmed,
            // so a space after a comma stays part of the file name.
            return ResourceHelper.GetSerializedResources(
                            request.Params["source"]
                                .Replace("{", string.Empty)
                                .Replace("}", string.Empty)
                                .Split(',')
                                .ToList()
                                .Select(sourceFile =>
                                    {
                                        var sourcePath = HttpContext.Current.Server.MapPath(
                                                    Path.Combine(jsFolder,sourceFile) 
                                            );
                                        if (!IsInsideFolder(jsFolderPath, sourcePath))
                                            throw new ArgumentException("Parameter source must refer to files inside the scripts folder.");
                                        return sourcePath;
                                    }
                                ).ToList()
                    );
        }

        /// <summary>
        /// This is the same prefix check as in the i18n handler. The trailing separator keeps a
        /// sibling folder with the same name prefix from passing, and case is ignored.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        
    }
}
