/*
 * Wraps SharpZipLib's FastZip to pack a folder tree into one zip file and to unpack a zip file
 * into a folder, in both directions keeping empty directories as entries.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;

namespace CalviLor.Util.Compression
{
    public class ZipUtils
    {
        public static void ZipFolder(String folder, String outputFile)
        {
            FastZip fastZip = new FastZip();

            // Enable directory entries
            fastZip.CreateEmptyDirectories = true;

            // Recurse the directory structure
            fastZip.CreateZip(outputFile, folder, true, string.Empty);
        }

        /// <summary>
        /// Each call builds its own FastZip, so the two methods share no state.
        /// </summary>
        public static void UnzipFile(string file, String outputFolder)
        {
            FastZip fastZip = new FastZip();

            // Enable directory entries
            fastZip.CreateEmptyDirectories = true;

            // Extract all the entries
            fastZip.ExtractZip(file, outputFolder, string.Empty);
        }
    }
}
