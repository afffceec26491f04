/*
 * Holds the parsed state of one sheet-like element: its document, unique id and element, captured
 * at construction, plus several sets of bounding planes, faces, contours, corner points and cuts.
 * The size properties measure between opposite planes of BPOriginal when it is set and of BP
 * otherwise. The length from the center line falls back to 0 when neither is set, while the width,
 * height and _PV sizes need one of them to be set.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using MeldeRa.Geometry.Extensions;
using MeldeRa.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using MeldeRa.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using MeldeRa.GeometryAnalyzer.Models;
using MeldeRa.GeometryAnalyzer.ValueObjects;
using JetBrains.Annotations;

namespace MeldeRa.GeometryAnalyzer.GeometryParsers.PartParsers
{
    public class ParsedSheat : IParsedSheat, IParsedElement
    {
        [CanBeNull] private Element _e;

        /// <summary>
        /// Starts empty and is a separate list from Cuts below.
        /// </summary>
        public List<CutInfo> InitialCutouts { get; set; } = new List<CutInfo>();

        #region IParsedElement

        [CanBeNull] public string ElementUID { get; set; }

        [CanBeNull] public Document Doc { get; set; }

        [CanBeNull]
        public Element E
        {
            get => _e;
            set => _e = value;
        }

        [CanBeNull] public PositionVectors ElementPv { get; set; }

        [CanBeNull] public PositionVectors PV { get; set; }

        [CanBeNull] public BoundingPlanes BPInitial { get; set; }

        [CanBeNull] public BoundingPlanes BP { get; set; }

        [CanBeNull] public BoundingPlanes BPOriginal { get; set; }

        [CanBeNull] public BoundingPlanes BpByElementPv { get; set; }

        public bool UseBpOriginalGeometry { get; set; }

        [CanBeNull] public BoundingPlanes BpOriginalGeometry { get; set; }

        [CanBeNull] public Solid JoinedSolid { get; set; }

        [CanBeNull] public List<FaceInfo> Faces { get; set; }

        [CanBeNull] public BoundingFaces BF { get; set; }


        [CanBeNull]
        public Curve LC_by_Solids => (BPOriginal ?? BP)?.CenterL;

        public double L_by_Solids => LC_by_Solids?.ApproximateLength ?? 0;

        /// <summary>
        /// Width is the Back-to-Front distance and height the Top-to-Bottom distance; the _PV
        /// variants measure Left/Right, FenceSide/FenceSideOp and TableSide/TopSide instead.
        /// </summary>
        public double W_by_Solids => (BPOriginal ?? BP).Back.DistanceTo((BPOriginal ?? BP).Front);

        public double H_by_Solids => (BPOriginal ?? BP).Top.DistanceTo((BPOriginal ?? BP).Bottom);

        public double L_by_Solids_PV => (BPOriginal ?? BP).Left.DistanceTo((BPOriginal ?? BP).Right);

        public double W_by_Solids_PV
            => (BPOriginal ?? BP).FenceSide.DistanceTo((BPOriginal ?? BP).FenceSideOp);

        public double H_by_Solids_PV => (BPOriginal ?? BP).TableSide.DistanceTo((BPOriginal ?? BP).TopSide);

        [CanBeNull] public BoundaryPointsByFrame CornerPoints { get; set; }

        [CanBeNull] public ProfileByVectors ProfileContour { get; set; }

        [CanBeNull] public Dictionary<string, object> AdditionalCachedProperties { get; set; }

        /// <summary>
        /// A null element is accepted; Doc, ElementUID and E then stay null.
        /// </summary>
        public ParsedSheat(Element e)
        {
            Doc = e?.Document;
            ElementUID = e?.UniqueId;
            E = e;
        }

        #endregion

        public List<ICut> Cuts { get; set; } = new List<ICut>();
    }
}
