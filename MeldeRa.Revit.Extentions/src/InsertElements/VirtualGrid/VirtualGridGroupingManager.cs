/*
 * Implements IGroupingManager by handing the space and group ID straight to
 * RvtGroup.GetGroupElementsVG and returning its family-instance list unchanged.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

using MeldeRa.Revit.Extentions.InsertElements.Grouping;
using MeldeRa.Revit.Extentions.InsertElements.VirtualGrid.Grouping;

namespace MeldeRa.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            // No checks or filtering happen here, so null, empty and failing cases behave as
            // RvtGroup defines them.
            return RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
