using System.IO;
using MeldeRa.Utilities.AppDomainUtils;

namespace MeldeRa.Revit.Extentions.Common.Controls.Modify2.Controllers
{
    /// <summary>
    /// A saved sort and filter of a browser view.
    /// </summary>
    public class SortFilterSettings
    {
        public string Sort { get; set; }
        public string RowFilter { get; set; }
        public string RowFilterGrid { get; set; }
    }

    /// <summary>
    /// Reads saved sort and filter files; a missing or unreadable file gives null.
    /// </summary>
    public class SortFilterController2
    {
        private readonly string _appSubFolder;

        public SortFilterController2(string appSubFolder)
        {
            _appSubFolder = appSubFolder;
        }

        /// <summary>
        /// Reads serializationName.sfs from the category's folder in appSubFolder under the
        /// application-data folder.
        /// </summary>
        public SortFilterSettings Deserialize(string categoryName, string serializationName)
        {
            string folder = ApplicationData.GetFolderInApplicationDataAndToolFolder(Path.Combine(_appSubFolder, categoryName), false);
            return Deserialize(Path.Combine(folder, serializationName + ".sfs"));
        }

        public SortFilterSettings Deserialize(string path)
        {
            return (SortFilterSettings)ApplicationData.DeserializeXmlFromPath(typeof(SortFilterSettings), path, true);
        }
    }
}
