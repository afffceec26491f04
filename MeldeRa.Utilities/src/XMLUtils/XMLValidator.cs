/*
 * Declares two-valued success or failure results, one for reading and one for validation.
 */
using System.Xml.Schema;


namespace MeldeRa.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success,

        Failed
    }

    public enum ValidationResult
    {
        Success,

        Failed
    }
}
