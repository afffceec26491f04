/*
 * Mutable record that pairs a Revit element with two mark strings, an identifier string and two
 * XYZ points, all assigned by callers.
 */
using Autodesk.Revit.DB;

namespace MeldeRa.Revit.Extentions.Common.Controls.SortMarkClasses.Config
{
    public class ElementData
    {
        public Element Element { get; set; }
        public string SMmark { get; set; }
        public string OrderingMark { get; set; }
        public string ElementUID { get; set; }
        public XYZ LP { get; set; }
        public XYZ LPOnC { get; set; }
    }
}
