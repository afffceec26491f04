/*
 * Maps a Revit family's hosting behavior onto the local HostType enum. The value can come straight
 * from a FamilyHostingBehavior, or from a family document by way of its owner family. The document
 * overload hands off to the value overload, so both share one mapping.
 */
using Autodesk.Revit.DB;

namespace MeldeRa.Revit.SmartBrowser.ParameterUtils
{
    public class HostTypeManager
    {
        public enum HostType
        {
            Point = -1,
            Ceiling = 1,
            Floor = 2,
            Roof = 3,
            Wall = 4,
            Line = 5,
            Face = 6,
            AreaPlan = 7
        }

        public static HostType GetFamilyHostType(Document oFamilyDocument, FamilyManager oFamilyManager, bool close = true)
        {
            // Reads the hosting behavior of the document's OwnerFamily through HostUtils, then
            // maps it with the overload below.
            return GetFamilyHostType(MeldeRa.ElementUtils.HostUtils.GetFamilyHostingBehavior(oFamilyDocument.OwnerFamily));
        }

        public static HostType GetFamilyHostType(FamilyHostingBehavior fbh)
        {
            switch (fbh)
            {
                case FamilyHostingBehavior.None:
                    return HostType.Point;

                case FamilyHostingBehavior.Wall:
                    return HostType.Wall;

                case FamilyHostingBehavior.Face:
                    return HostType.Face;

                case FamilyHostingBehavior.Ceiling:
                    return HostType.Ceiling;

                case FamilyHostingBehavior.Floor:
                    return HostType.Floor;

                case FamilyHostingBehavior.Roof:
                    return HostType.Roof;

                // Any behavior not listed above falls back to Point, the same result as None.
                default:
                    return HostType.Point;
            }
        }
    }
}
