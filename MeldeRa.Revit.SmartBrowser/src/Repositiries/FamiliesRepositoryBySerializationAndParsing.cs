using MeldeRa.Repository.Data.Xml.Implemantations;
using MeldeRa.SmartBrowser.Models.FamilyLibrary;

namespace MeldeRa.Repository.Data.Xml
{
    /// <summary>
    /// Reads a families library file through the XML serializer.
    /// </summary>
    public class FamiliesRepositoryBySerializationAndParsing : XmlFullReader<Families>
    {
        public FamiliesRepositoryBySerializationAndParsing(string xmlPath) : base(xmlPath)
        {
        }
    }
}
