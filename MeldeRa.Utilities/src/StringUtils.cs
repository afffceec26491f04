using System.IO;

namespace MeldeRa.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Replaces each character a file name can't hold with '_'. Folder separators stay, so a
        /// name with subfolders ("Exports\a.xml") keeps them.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                if (c != '\\' && c != '/')
                {
                    fileName = fileName.Replace(c, '_');
                }
            }
            return fileName;
        }
    }
}
