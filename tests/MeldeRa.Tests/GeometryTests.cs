/*
 * Runs the geometry helpers on simple boxes: splitting an element's faces into outside faces and
 * faces lining an opening, a parsed sheet's sizes between bounding planes, picking instances by
 * space and group, and the plane and curves kept for sorting. Loop, Ring and Plate build closed
 * square loops and a plate with or without a square opening, one face at a time, so expected faces
 * can be compared by identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using MeldeRa.GeometryAnalyzer.GeometryParsers;
using MeldeRa.GeometryAnalyzer.GeometryParsers.PartParsers;
using MeldeRa.GeometryAnalyzer.Models;
using MeldeRa.Revit.Extentions.Common.Controls.SortMarkClasses.Config;
using MeldeRa.Revit.Extentions.InsertElements.VirtualGrid;
using Xunit;

namespace MeldeRa.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Joins each corner to the next and the last one back to the first: four corners give four
        /// lines, the fourth running from corner 3 to corner 0.
        /// </summary>
        private static CurveLoop Loop(IEnumerable<XYZ> corners)
        {
            var points = corners.ToArray();
            return CurveLoop.Create(points.Select((p, i) => (Curve)Line.CreateBound(p, points[(i + 1) % points.Length])).ToList());
        }

        /// <summary>
        /// Corners of an axis-aligned square at height z, in the order (from,from), (to,from),
        /// (to,to), (from,to).
        /// </summary>
        private static IEnumerable<XYZ> Ring(double from, double to, double z) =>
            new[] { new XYZ(from, from, z), new XYZ(to, from, z), new XYZ(to, to, z), new XYZ(from, to, z) };

        /// <summary>
        /// A 10 x 10 x 1 plate: bottom, top, four outer sides, then, with an opening, the four sides
        /// lining the 2 x 2 opening, whose edges are the inner loops of the bottom and top.
        /// </summary>
        private static List<Face> Plate(bool opening)
        {
            var faces = new List<Face>();
            foreach (double z in new[] { 0.0, 1.0 })
            {
                var loops = new List<CurveLoop> { Loop(Ring(0, 10, z)) };
                if (opening)
                    loops.Add(Loop(Ring(4, 6, z)));
                faces.Add(new Face(loops));
            }
            // (0, 10) builds the four outer sides and (4, 6) the four around the opening, so faces
            // 0 to 5 are bottom, top and outer sides and faces 6 to 9 line the opening.
            foreach (var (from, to) in opening ? new[] { (0, 10), (4, 6) } : new[] { (0, 10) })
            {
                XYZ[] bottom = Ring(from, to, 0).ToArray(), top = Ring(from, to, 1).ToArray();
                for (int i = 0; i < 4; i++)
                    faces.Add(new Face(new[] { Loop(new[] { bottom[i], bottom[(i + 1) % 4], top[(i + 1) % 4], top[i] }) }));
            }
            return faces;
        }

        [Fact]
        public void OutsideFaces_sets_the_faces_lining_an_opening_apart()
        {
            var faces = Plate(true);
            var plate = new Element();
            plate.GeometryObjects.Add(new Solid(faces));

            var outside = plate.OutsideFaces(out var inside, null);

            // The outside faces keep the order in which the solid lists them.
            Assert.Equal(faces.Take(6), outside.Select(f => f.Face));
            Assert.Equal(faces.Skip(6), inside.Select(f => f.Face));
            Assert.All(outside.Concat(inside), f => Assert.Same(plate, f.Element));
            // The overload without the out parameter gives the same outside faces.
            Assert.Equal(faces.Take(6), plate.OutsideFaces(null).Select(f => f.Face));

            var solid = new Element();
            solid.GeometryObjects.Add(new Solid(Plate(false)));
            Assert.Equal(6, solid.OutsideFaces(out inside, null).Count);
            Assert.Empty(inside);
        }

        private static Plane At(double x, double y, double z, XYZ normal) => Plane.CreateByNormalAndOrigin(normal, new XYZ(x, y, z));

        /// <summary>
        /// A box l long, w wide and h high from the origin; FenceSide and TableSide sit one unit
        /// outside it, at y = -1 and z = -1.
        /// </summary>
        private static BoundingPlanes Planes(double l, double w, double h)
        {
            XYZ x = new XYZ(1, 0, 0), y = new XYZ(0, 1, 0), z = new XYZ(0, 0, 1);
            return new BoundingPlanes
            {
                CenterL = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(l, 0, 0)),
                Left = At(0, 0, 0, x), Right = At(l, 0, 0, x),
                Back = At(0, 0, 0, y), Front = At(0, w, 0, y),
                Bottom = At(0, 0, 0, z), Top = At(0, 0, h, z),
                FenceSide = At(0, -1, 0, y), FenceSideOp = At(0, w, 0, y),
                TableSide = At(0, 0, -1, z), TopSide = At(0, 0, h, z)
            };
        }

        [Fact]
        public void ParsedSheat_measures_its_sizes_between_the_bounding_planes()
        {
            var doc = new Document();
            var element = doc.Add(new Element());
            var sheet = new ParsedSheat(element);

            Assert.Same(doc, sheet.Doc);
            Assert.Equal(element.UniqueId, sheet.ElementUID);
            Assert.Null(new ParsedSheat(null).ElementUID);
            Assert.Equal(0, sheet.L_by_Solids);
            // Without planes L reads 0, while W throws.
            Assert.Throws<NullReferenceException>(() => sheet.W_by_Solids);

            sheet.BP = Planes(10, 2, 3);
            // The _PV sizes run between the outer side planes: W_PV from y = -1 to y = 2 is 3,
            // H_PV from z = -1 to z = 3 is 4, and L_PV stays 10.
            Assert.Equal(new[] { 10, 2, 3, 10, 3, 4.0 },
                new[] { sheet.L_by_Solids, sheet.W_by_Solids, sheet.H_by_Solids, sheet.L_by_Solids_PV, sheet.W_by_Solids_PV, sheet.H_by_Solids_PV });
            // Once BPOriginal is set, the plain sizes come from it instead of from BP.
            sheet.BPOriginal = Planes(20, 5, 6);
            Assert.Equal(new[] { 20, 5, 6.0 }, new[] { sheet.L_by_Solids, sheet.W_by_Solids, sheet.H_by_Solids });
            // Clearing CenterL in BPOriginal brings L back to 0.
            sheet.BPOriginal.CenterL = null;
            Assert.Equal(0, sheet.L_by_Solids);
        }

        [Fact]
        public void GetGroupElementsVG_keeps_the_instances_in_that_space_and_group()
        {
            var doc = new Document();
            Space space = doc.Add(new Space()), other = doc.Add(new Space());
            // Only this instance has both this space and group 7; the others differ in group or
            // space, or have no space.
            var kept = doc.Add(new FamilyInstance { Space = space, GroupId = new ElementId(7) });
            doc.Add(new FamilyInstance { Space = space, GroupId = new ElementId(8) });
            doc.Add(new FamilyInstance { Space = other, GroupId = new ElementId(7) });
            doc.Add(new FamilyInstance { GroupId = new ElementId(7) });

            // The group is passed as the text of its id.
            Assert.Equal(new[] { kept }, new VirtualGridGroupingManager().GetGroupElementsVG(space, "7"));
        }

        [Fact]
        public void SortCurvesData_starts_a_plane_at_the_curve_and_keeps_the_curve_bound()
        {
            var modelCurve = new ModelCurve { GeometryCurve = Line.CreateBound(new XYZ(1, 2, 0), new XYZ(1, 5, 0)) };
            var data = new SortCurvesData(modelCurve, null);

            Assert.Same(modelCurve.GeometryCurve, data.Curve);
            // The curve runs from (1, 2, 0) to (1, 5, 0), so the plane starts at its first point
            // and takes (0, 3, 0), normalized to (0, 1, 0), as its normal.
            Assert.True(data.StartPlane.Origin.IsAlmostEqualTo(new XYZ(1, 2, 0)));
            Assert.True(data.StartPlane.Normal.IsAlmostEqualTo(new XYZ(0, 1, 0)));
            Assert.True(data.Curve.IsBound);
            // CurveUnbound is unbound while Curve stays bound, so they cannot be the same object.
            Assert.False(data.CurveUnbound.IsBound);

            var curve = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 0, 2));
            // A curve passed in replaces the model curve's own, but a null model curve is rejected
            // even then.
            Assert.Same(curve, new SortCurvesData(modelCurve, curve).Curve);
            Assert.Throws<ArgumentNullException>(() => new SortCurvesData(null, curve));
        }
    }
}
