using System;
using Autodesk.Revit.DB;

namespace MeldeRa.Geometry.Extensions;

public static class GeometryExtensions
{
    public static Plane NewPlane(this XYZ origin, XYZ normal)
    {
        return Plane.CreateByNormalAndOrigin(normal, origin);
    }

    /// <summary>
    /// The unit vector from the curve's start to its end.
    /// </summary>
    public static XYZ Direction(this Curve curve)
    {
        return (curve.GetEndPoint(1) - curve.GetEndPoint(0)).Normalize();
    }

    /// <summary>
    /// The distance between two parallel planes: the other origin's distance from this plane.
    /// </summary>
    public static double DistanceTo(this Plane plane, Plane other)
    {
        return Math.Abs(plane.Normal.DotProduct(other.Origin - plane.Origin));
    }
}
