// Stand-in for the host's API (Autodesk.Revit.UI, Autodesk.Revit.ApplicationServices): the
// application's library paths. Not the real product.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        /// <summary>
        /// The list starts empty here, whereas Revit fills it from its own library path settings.
        /// </summary>
        private IDictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            _libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public Autodesk.Revit.ApplicationServices.ControlledApplication ControlledApplication { get; } =
            new Autodesk.Revit.ApplicationServices.ControlledApplication();
    }
}
