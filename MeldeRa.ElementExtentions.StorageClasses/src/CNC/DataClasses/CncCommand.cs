/*
 * Declares an enumeration with no named values, so only its default, zero, exists.
 */
namespace MeldeRa.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public enum CncCommand
    {
    }
}
