using System.Collections.Generic;

namespace MeldeRa.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A families library file: its families and their types.
    /// </summary>
    public class Families
    {
        public List<oFamily> Items { get; set; } = new List<oFamily>();
    }

    public class oFamily
    {
        public string Name { get; set; }
        public List<oType> Types { get; set; } = new List<oType>();
    }

    public class oType
    {
        public string Name { get; set; }
    }
}
