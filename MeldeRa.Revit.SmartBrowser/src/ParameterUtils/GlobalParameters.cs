/*
 * Declares a public class in the ParameterUtils namespace that has no members.
 */
using Autodesk.Revit.DB;

namespace MeldeRa.Revit.SmartBrowser.ParameterUtils
{
    public class GlobalParameters
    {
    }
}
