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

    /// <summary>
    /// True when the end points match, in either order, within the tolerance.
    /// </summary>
    public static bool IsCurvesEqualAnyDirection(this Curve curve, Curve other, double tolerance)
    {
        XYZ a0 = curve.GetEndPoint(0), a1 = curve.GetEndPoint(1);
        XYZ b0 = other.GetEndPoint(0), b1 = other.GetEndPoint(1);
        return (a0.DistanceTo(b0) <= tolerance && a1.DistanceTo(b1) <= tolerance)
            || (a0.DistanceTo(b1) <= tolerance && a1.DistanceTo(b0) <= tolerance);
    }
}
