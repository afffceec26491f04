/*
 * Holds a Revit element's id, insertion point and host, plus optional facing and hand orientations
 * and rotation, as a plain mutable record with no logic of its own.
 */
using Autodesk.Revit.DB;

namespace MeldeRa.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        private double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation { get => _facingOrientation; set => _facingOrientation = value; }
        public double Rotation { get => _rotation; set => _rotation = value; }
        public Element Host { get => _host; set => _host = value; }

        /// <summary>
        /// Leaves FacingOrientation and HandOrientation null and Rotation at 0, so code reading
        /// those values must know which constructor was used.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }

        /// <summary>
        /// Stores every argument as given, with no checks, so null references stay null.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host,
            XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        /// <summary>
        /// Every property has a public setter, so any value, including Id, can be replaced after
        /// construction.
        /// </summary>
        public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }
        public ElementId Id { get => _id; set => _id = value; }
    }
}
