/*
 * Declares, across four namespaces, marker interfaces and classes with no members, and
 * BoundingPlanes, which holds a centre curve and ten planes. Nothing here computes or checks the
 * planes; whatever fills BoundingPlanes decides what they mean.
 */
using Autodesk.Revit.DB;

namespace MeldeRa.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IParsedElement
    {
    }

    public interface IParsedSheat
    {
    }
}

namespace MeldeRa.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    public interface ICut
    {
    }

    public class CutInfo
    {
    }
}

namespace MeldeRa.GeometryAnalyzer.Models
{
    /// <summary>
    /// The planes that bound an element, and its centre line.
    /// </summary>
    public class BoundingPlanes
    {
        /// <summary>
        /// Every property starts null and is set on its own; nothing keeps FenceSide or the other
        /// side planes consistent with Back, Front, Top, Bottom, Left or Right.
        /// </summary>
        public Curve CenterL { get; set; }
        public Plane Back { get; set; }
        public Plane Front { get; set; }
        public Plane Top { get; set; }
        public Plane Bottom { get; set; }
        public Plane Left { get; set; }
        public Plane Right { get; set; }
        public Plane FenceSide { get; set; }
        public Plane FenceSideOp { get; set; }
        public Plane TableSide { get; set; }
        public Plane TopSide { get; set; }
    }

    public class FaceInfo
    {
    }

    public class BoundingFaces
    {
    }
}

namespace MeldeRa.GeometryAnalyzer.ValueObjects
{
    public class PositionVectors
    {
    }

    public class BoundaryPointsByFrame
    {
    }

    public class ProfileByVectors
    {
    }
}
