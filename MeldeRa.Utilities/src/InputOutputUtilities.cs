/*
 * Thin System.IO wrappers that check for and create folders and delete files.
 */
using System.IO;

namespace MeldeRa.Utilities
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path) => Directory.Exists(path);

        /// <summary>
        /// Does nothing when the folder already exists.
        /// </summary>
        public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

        public static void DeleteFile(string path) => File.Delete(path);
    }
}
