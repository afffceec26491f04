using Autodesk.Revit.DB;

namespace MeldeRa.Geometry;

public static class LineUtils
{
    /// <summary>
    /// Equal when both end points match in the same order, as LineComparer's hash reads them.
    /// </summary>
    public static bool AreLinesEqual(Line x, Line y)
    {
        return x.GetEndPoint(0).IsAlmostEqualTo(y.GetEndPoint(0)) && x.GetEndPoint(1).IsAlmostEqualTo(y.GetEndPoint(1));
    }
}
