using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace MeldeRa.GeometryAnalyzer.Analyzers
{
    /// <summary>
    /// Splits a face's edge loops into the outer loop, the longest one, and the inner loops, the
    /// openings.
    /// </summary>
    public static class BaseProfileManager
    {
        public static List<Curve> GetOuterLoopsFromFace(Face face)
        {
            return LoopsOuterFirst(face).First().ToList();
        }

        public static List<CurveLoop> GetInnerLoopsFromFace(Face face)
        {
            return LoopsOuterFirst(face).Skip(1).ToList();
        }

        private static IEnumerable<CurveLoop> LoopsOuterFirst(Face face)
        {
            return face.GetEdgesAsCurveLoops().OrderByDescending(loop => loop.GetExactLength());
        }
    }
}
