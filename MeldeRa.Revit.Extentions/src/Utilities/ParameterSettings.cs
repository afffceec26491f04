/*
 * Declares an enumeration with no values and a class with no members.
 */
namespace MeldeRa.Revit.Extentions.Utilities
{
    public enum ActionStatus
    {
    }

    public class SharedParametersSettings
    {
    }
}
