using Autodesk.Revit.DB;

namespace MeldeRa.ElementExtentions.StorageClasses
{
    /// <summary>
    /// One inserted element and the element it was inserted for.
    /// </summary>
    public class InsertedElementDataItem
    {
        public Element RelatedElement { get; set; }
        public Element InsertedElement { get; set; }
    }
}
