// Stand-in for the host's API (Autodesk.Revit.DB): plain data with the real API's names for what
// the project calls. Not the real product; nothing here models a building.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_StructConnections = -2001330
    }

    public enum BuiltInParameter
    {
        FAMILY_HOSTING_BEHAVIOR = -1002360
    }

    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        public long Value { get; }

        public bool Equals(ElementId other) => other is object && other.Value == Value;

        public override bool Equals(object obj) => Equals(obj as ElementId);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class Category
    {
        public ElementId Id { get; set; }
        public string Name { get; set; }
    }

    public class Parameter
    {
        private readonly object _value;

        public Parameter(object value)
        {
            _value = value;
        }

        public int AsInteger() => Convert.ToInt32(_value);
    }

    public class Element
    {
        private readonly Dictionary<BuiltInParameter, Parameter> _parameters = new Dictionary<BuiltInParameter, Parameter>();

        public ElementId Id { get; set; } = ElementId.InvalidElementId;
        public string UniqueId { get; set; }
        public Category Category { get; set; }
        public Document Document { get; set; }
        public ElementId GroupId { get; set; } = ElementId.InvalidElementId;

        /// <summary>
        /// What get_Geometry gives, whatever the options.
        /// </summary>
        public List<GeometryObject> GeometryObjects { get; } = new List<GeometryObject>();

        /// <summary>
        /// This stub ignores options and always returns a list; in Revit the options choose detail
        /// level and view, and get_Geometry can return null.
        /// </summary>
        public GeometryElement get_Geometry(Options options) => new GeometryElement(GeometryObjects);

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            return _parameters.TryGetValue(parameterId, out var parameter) ? parameter : null;
        }

        public void SetParameter(BuiltInParameter parameterId, object value)
        {
            _parameters[parameterId] = new Parameter(value);
        }
    }

    public class Document
    {
        public List<Element> Elements { get; } = new List<Element>();

        /// <summary>
        /// The family of a family document.
        /// </summary>
        public Family OwnerFamily { get; set; }

        /// <summary>
        /// Puts the element in this document with the next id and, when it has none, a new UniqueId.
        /// </summary>
        public T Add<T>(T element) where T : Element
        {
            element.Document = this;
            element.Id = new ElementId(Elements.Count + 1);
            element.UniqueId = element.UniqueId ?? Guid.NewGuid().ToString();
            Elements.Add(element);
            return element;
        }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            // Keeps instances of any type and its subclasses; Revit's OfClass rejects some Element
            // subclasses with an exception.
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        /// <summary>
        /// Works with no filter applied, unlike Revit, whose collector throws when used without
        /// one.
        /// </summary>
        public IList<Element> ToElements() => _elements.ToList();
    }
}

namespace Autodesk.Revit.DB
{
    public enum FamilyHostingBehavior
    {
        None = 0,
        Wall = 1,
        Floor = 2,
        Ceiling = 3,
        Roof = 4,
        Face = 5
    }

    public class Family : Element
    {
    }

    public class FamilyManager
    {
    }

    public class FamilyInstance : Element
    {
        public Autodesk.Revit.DB.Mechanical.Space Space { get; set; }
    }

    public class View : Element
    {
    }

    public class ModelCurve : Element
    {
        public Curve GeometryCurve { get; set; }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : Element
    {
    }
}
