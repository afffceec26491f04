/*
 * Lets hashed collections compare Revit lines: equality defers to LineUtils.AreLinesEqual, and the
 * hash comes from both endpoints' text in order.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace MeldeRa.Geometry;

public class LineComparer : IEqualityComparer<Line>
{
    public bool Equals(Line x, Line y)
    {
        return LineUtils.AreLinesEqual(x, y);
    }

    public int GetHashCode(Line obj)
    {
        try
        {
            return $"{CurveUtils.GetEndPoint(obj, 0)}{CurveUtils.GetEndPoint(obj, 1)}".GetHashCode();
        }
        catch
        {
        }

        // Reached only when reading either endpoint throws, since the empty catch swallows any
        // exception.
        return obj.GetHashCode();
    }
}
