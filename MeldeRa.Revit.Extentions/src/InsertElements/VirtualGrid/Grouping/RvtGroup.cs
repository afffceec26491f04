using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using MeldeRa.ElementUtils;

namespace MeldeRa.Revit.Extentions.InsertElements.VirtualGrid.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The family instances of the space's document that stand in that space and whose group
        /// id, as text, is groupID.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return CollectorUtils.GetElementsOfCategoryClass(space.Document, typeof(FamilyInstance))
                .OfType<FamilyInstance>()
                .Where(instance => instance.Space?.Id == space.Id && instance.GroupId.ToString() == groupID)
                .ToList();
        }
    }
}
