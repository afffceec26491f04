/*
 * Wraps one model curve for sorting. The constructor fixes the working curve, a start plane built
 * from its first endpoint and direction, and an unbound copy. Callers fill in the element list and
 * the lengthened curve later.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using MeldeRa.Geometry.Extensions;

namespace MeldeRa.Revit.Extentions.Common.Controls.SortMarkClasses.Config
{
    public class SortCurvesData
    {
        public ModelCurve CurveElement { get; private set; }
        public Curve Curve { get; private set; }
        public Curve CurveUnbound { get; private set; }
        public Curve CurveLengthenedByTolerance { get; set; }
        public Plane StartPlane { get; set; }
        public List<ElementData> Elements { get; set; } = new List<ElementData>();

        public SortCurvesData(ModelCurve modelCurve, Curve c)
        {
            if (modelCurve == null)
            {
                throw new ArgumentNullException("modelCurve", "Model curve can not be null");
            }
            this.CurveElement = modelCurve;
            // A null curve argument falls back to the model curve's own geometry curve.
            if (c != null)
            {
                this.Curve = c;
            }
            else
            {
                this.Curve = modelCurve.GeometryCurve;
            }

            StartPlane = this.Curve.GetEndPoint(0).NewPlane(this.Curve.Direction());

            // Clone before MakeUnbound so only the copy loses its bounds and Curve stays bounded.
            CurveUnbound = Curve.Clone();
            CurveUnbound.MakeUnbound();
        }
    }
}
