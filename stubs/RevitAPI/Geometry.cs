// Stand-in for the host's API (Autodesk.Revit.DB geometry): points, curves, planes and solids made
// of faces made of curve loops, with the geometry arithmetic the project calls. Not the real
// product; nothing here models.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static XYZ operator *(XYZ a, double f) => new XYZ(a.X * f, a.Y * f, a.Z * f);

        public double DotProduct(XYZ other) => X * other.X + Y * other.Y + Z * other.Z;

        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);

        public double DistanceTo(XYZ other) => (this - other).GetLength();

        public XYZ Normalize() => this * (1 / GetLength());

        public bool IsAlmostEqualTo(XYZ other) => DistanceTo(other) < 1e-9;

        public override string ToString() => $"({X:F9}, {Y:F9}, {Z:F9})";
    }

    public abstract class GeometryObject
    {
    }

    public abstract class Curve : GeometryObject
    {
        public bool IsBound { get; protected set; } = true;

        public abstract double ApproximateLength { get; }

        public abstract XYZ GetEndPoint(int index);

        public abstract Curve Clone();

        public void MakeUnbound()
        {
            IsBound = false;
        }
    }

    public class Line : Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end)
        {
            _start = start;
            _end = end;
        }

        /// <summary>
        /// Unlike Revit's Line.CreateBound, which throws when the two points are closer than its
        /// short-curve tolerance, this stub builds a line from any pair, even two equal points.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);

        public override double ApproximateLength => IsBound ? _start.DistanceTo(_end) : double.PositiveInfinity;

        public override XYZ GetEndPoint(int index)
        {
            if (!IsBound)
                throw new InvalidOperationException("The curve is unbound.");
            if (index != 0 && index != 1)
                throw new ArgumentOutOfRangeException(nameof(index));
            return index == 0 ? _start : _end;
        }

        public override Curve Clone() => new Line(_start, _end) { IsBound = IsBound };
    }

    public class Plane : GeometryObject
    {
        private Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize();
            Origin = origin;
        }

        public XYZ Normal { get; }
        public XYZ Origin { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
    }

    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> _curves;

        private CurveLoop(IEnumerable<Curve> curves)
        {
            _curves = curves.ToList();
        }

        /// <summary>
        /// Unlike Revit's CurveLoop.Create, which throws for curves that are not contiguous, this
        /// stub takes the curves without checking that each ends where the next begins.
        /// </summary>
        public static CurveLoop Create(IList<Curve> curves) => new CurveLoop(curves);

        public double GetExactLength() => _curves.Sum(c => c.ApproximateLength);

        public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A face given by its edge loops.
    /// </summary>
    public class Face : GeometryObject
    {
        private readonly IList<CurveLoop> _loops;

        public Face(IList<CurveLoop> loops)
        {
            _loops = loops;
        }

        public IList<CurveLoop> GetEdgesAsCurveLoops() => _loops.ToList();
    }

    public class Solid : GeometryObject
    {
        public Solid(IList<Face> faces)
        {
            Faces = faces;
        }

        public IList<Face> Faces { get; }
    }

    public class GeometryElement : IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> _objects;

        public GeometryElement(IEnumerable<GeometryObject> objects)
        {
            _objects = objects.ToList();
        }

        public IEnumerator<GeometryObject> GetEnumerator() => _objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum ViewDetailLevel
    {
        Fine = 3
    }

    public class Options
    {
        public bool ComputeReferences { get; set; }
        public ViewDetailLevel DetailLevel { get; set; }
        public View View { get; set; }
    }
}
