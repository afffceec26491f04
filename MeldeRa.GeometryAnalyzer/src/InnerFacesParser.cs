/*
 * Splits an element's faces into outside and inside faces. It reads every face of the element,
 * then pools the curves of all the faces' inner loops (the openings). A face counts as inside when
 * any curve of its outer loops matches one of those opening curves in either direction. Structural
 * connections are read through the view; other elements are read at fine detail level.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using MeldeRa.Geometry;
using MeldeRa.Utilities.Extensions;
using MeldeRa.GeometryAnalyzer.Analyzers;
using XYZ = Autodesk.Revit.DB.XYZ;

namespace MeldeRa.GeometryAnalyzer.GeometryParsers
{
    public static class InnerFacesParser
    {
        /// <summary>
        /// Same as the overload below, but the inside faces are discarded.
        /// </summary>
        public static IList<FaceAndTransfom> OutsideFaces(this Element element, View view)
        {
            return OutsideFaces(element, out _, view);
        }

        public static IList<FaceAndTransfom> OutsideFaces(this Element element, out IList<FaceAndTransfom> insideFaces, View view)
        {
            var options = new Options
            {
                ComputeReferences = true,
                DetailLevel = ViewDetailLevel.Fine
            };

            // Structural connections get options tied to the passed view and no fine detail level;
            // the category id is compared as a number against the built-in category value.
            if (element?.Category?.Id?.IntOrLong() == (int) BuiltInCategory.OST_StructConnections)
            {
                options = new Options
                {
                    ComputeReferences = true,
                    View = view
                };
            }

            var faces = FaceUtils.GetFacesAll(element, options, true);

            // нам нужно знать профиль отверстий чтобы отбросить грани с полностью повторяющими ему
            var innerCurves = GetInnerCurveLoops(faces);

            var list = new List<FaceAndTransfom>();
            insideFaces = new List<FaceAndTransfom>();
            foreach (var face in faces)
            {
                try
                {
                    // A single matching curve, within a 0.0001 tolerance and in either direction,
                    // is enough to mark the whole face as inside.
                    var faceIsInner = BaseProfileManager.GetOuterLoopsFromFace(face.Face)
                        .Any(outerCurve => innerCurves.Any(innerCurve =>
                            innerCurve.IsCurvesEqualAnyDirection(outerCurve, 0.0001)));

                    if (faceIsInner)
                        insideFaces.Add(face);
                    else
                        list.Add(face);
                }
                catch
                {
                    // A face whose loops can't be read matches no opening, so it counts as outside.
                    list.Add(face);
                }

                // Runs after the try, so every face is tagged with the element.
                face.Element = element;
            }

            return list;
        }

        /// <summary>
        /// Flattens the inner loops of every face into one curve list, so loop grouping is lost and
        /// only curve-to-curve matches are possible; faces with no inner loops add nothing.
        /// </summary>
        private static List<Curve> GetInnerCurveLoops(IEnumerable<FaceAndTransfom> faces)
        {
            var innerCurves = new List<Curve>();
            foreach (var face in faces)
            {
                var profile = BaseProfileManager.GetInnerLoopsFromFace(face.Face);
                if (profile.Any())
                    innerCurves.AddRange(profile.SelectMany(x => x));
            }

            return innerCurves;
        }
    }
}
