/*
 * Three factories turn an XML file path into an IXmlReader of Families. The first and third build
 * the same XmlFullReader, and the second builds a FamiliesRepositoryBySerializationAndParsing.
 * Each Construct call returns a new reader, and the factories keep no state of their own.
 */
using System.Xml.Serialization;
using MeldeRa.Repository.Data.Factory.Interfaces;
using MeldeRa.Repository.Data.Xml;
using MeldeRa.Repository.Data.Xml.Implemantations;
using MeldeRa.Repository.Data.Xml.Interfaces;
using MeldeRa.SmartBrowser.Models.FamilyLibrary;

namespace MeldeRa.Revit.SmartBrowser.Repositiries
{
    public class FamiliesReaderProviderByXmlSerialization : IFactory<IXmlReader<Families>, string>
    {
        public IXmlReader<Families> Construct(string xmlPath)
        {
            return new XmlFullReader<Families>(xmlPath);
        }
    }

    public class FamiliesReaderProviderByXmlSerializationAndParsing : IFactory<IXmlReader<Families>, string>
    {
        public IXmlReader<Families> Construct(string xmlPath)
        {
            // The path is passed on as is, with no check here.
            return new FamiliesRepositoryBySerializationAndParsing(xmlPath);
        }
    }



    public class FamiliesReaderByReader : IFactory<IXmlReader<Families>, string>
    {
        public IXmlReader<Families> Construct(string xmlPath)
        {
            // This gives the same result as FamiliesReaderProviderByXmlSerialization, so the two
            // factories can be swapped.
            return new XmlFullReader<Families>(xmlPath);
        }
    }
}
