/*
 * Joins text files into one string, each followed by a newline: either the .css files of a
 * directory tree, which are filtered and recursed into, or an explicit list of paths.
 */
namespace CalviLor.Helper
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public static class ResourceHelper
    {
        public static string GetSerializedResources(string path, string filter)
        {
            var directoryInfo = new DirectoryInfo(path);
            var content = new StringBuilder();
            // Files are appended in name order, and all of them come before the output of any
            // subdirectory.
            var files = directoryInfo.GetFiles("*.css").OrderBy(f => f.Name).ToList();
            foreach (var fileInfo in files)
            {
                // A non-empty filter must equal the extension exactly, dot and case included, as
                // in ".css"; an empty or null filter keeps every matched file.
                if (!string.IsNullOrEmpty(filter) && !fileInfo.Extension.Equals(filter)) continue;
                content.Append(File.ReadAllText(fileInfo.FullName));
                content.Append('\n');
            }
            
            var dirs = directoryInfo.GetDirectories();
            foreach (var dir in dirs)
            {
                // The same filter is passed down, so each nested level follows the same rules.
                content.Append(GetSerializedResources(dir.FullName, filter));
            }

            return content.ToString();
        }

        public static string GetSerializedResources(List<string> paths)
        {
            var content = new StringBuilder();
            // Paths are read in list order with no existence check, so a missing file stops the
            // whole join with an exception.
            paths.ForEach(path =>
                              {
                                  content.Append(File.ReadAllText(path));
                                  content.Append('\n');
                              });
            return content.ToString();
        }
    }
}
