using System.IO;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// File operations on the data folder that do nothing for what is already gone.
    /// </summary>
    internal static class IOHelpers
    {
        public static void DeleteFileSave(string path)
        {
            if (File.Exists(path))
            {
                File.SetAttributes(path, FileAttributes.Normal);
                File.Delete(path);
            }
        }

        public static void DeleteDirectorySave(string dir)
        {
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Copies the folder with all its files and subfolders; existing files are overwritten.
        /// </summary>
        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo target)
        {
            if (!source.Exists)
            {
                return;
            }
            Directory.CreateDirectory(target.FullName);
            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(target.FullName, file.Name), true);
            }
            foreach (DirectoryInfo sub in source.GetDirectories())
            {
                CopyDirectory(sub, new DirectoryInfo(Path.Combine(target.FullName, sub.Name)));
            }
        }
    }
}
