using Autodesk.Revit.DB;

namespace MeldeRa.Geometry;

public static class CurveUtils
{
    /// <summary>
    /// End point 0 or 1; throws for an unbound curve or another index.
    /// </summary>
    public static XYZ GetEndPoint(Curve curve, int index)
    {
        return curve.GetEndPoint(index);
    }
}
