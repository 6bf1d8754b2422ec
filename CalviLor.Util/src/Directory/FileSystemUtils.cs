using System.IO;

namespace CalviLor.Util.Directory
{
    public static class FileSystemUtils
    {
        /// <summary>
        /// Copies files and subfolders recursively. File.Copy does not overwrite, so an existing
        /// file of the same name in destination throws.
        /// </summary>
        public static void CopyDirectory(string source, string destination)
        {
            // Create the destination directory of not exist
            if (!System.IO.Directory.Exists(destination))
            {
                System.IO.Directory.CreateDirectory(destination);
            }

            // Get the files in the source directory and copy it into the destination
            var sourceDirectoryInfo = new DirectoryInfo(source);

            foreach (FileInfo file in sourceDirectoryInfo.GetFiles())
            {
                File.Copy(file.FullName, Path.Combine(destination, file.Name));
            }

            foreach (DirectoryInfo subDir in sourceDirectoryInfo.GetDirectories())
            {
                CopyDirectory(subDir.FullName, Path.Combine(destination, subDir.Name));
            }
        }
    }
}
