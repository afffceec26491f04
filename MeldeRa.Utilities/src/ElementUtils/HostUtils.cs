/*
 * Reads a family's hosting behaviour from its built-in parameter as an enum.
 */
using Autodesk.Revit.DB;

namespace MeldeRa.ElementUtils
{
    public static class HostUtils
    {
        public static FamilyHostingBehavior GetFamilyHostingBehavior(Family family)
        {
            // A family without that parameter makes get_Parameter return null, so this line
            // throws.
            return (FamilyHostingBehavior)family.get_Parameter(BuiltInParameter.FAMILY_HOSTING_BEHAVIOR).AsInteger();
        }
    }
}
