using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace MeldeRa.Geometry;

/// <summary>
/// A face of an element's geometry and the element it belongs to.
/// </summary>
public class FaceAndTransfom
{
    public Face Face { get; set; }
    public Element Element { get; set; }
}

public static class FaceUtils
{
    /// <summary>
    /// One FaceAndTransfom for every face of every solid in the element's geometry; with
    /// withElement each carries the element.
    /// </summary>
    public static List<FaceAndTransfom> GetFacesAll(Element element, Options options, bool withElement)
    {
        return element.get_Geometry(options).OfType<Solid>()
            .SelectMany(solid => solid.Faces)
            .Select(face => new FaceAndTransfom { Face = face, Element = withElement ? element : null })
            .ToList();
    }
}
