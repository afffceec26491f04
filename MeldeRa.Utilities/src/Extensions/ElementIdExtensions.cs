using Autodesk.Revit.DB;

namespace MeldeRa.Utilities.Extensions
{
    public static class ElementIdExtensions
    {
        /// <summary>
        /// The id's number.
        /// </summary>
        public static long IntOrLong(this ElementId id) => id.Value;
    }
}
