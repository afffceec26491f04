/*
 * Reads one T from a fixed file path through Serializer.
 */
using MeldeRa.Repository.Data.Xml.Interfaces;
using MeldeRa.Utilities.SerializationUtils;

namespace MeldeRa.Repository.Data.Xml.Implemantations
{
    /// <summary>
    /// Reads the whole file through the XML serializer.
    /// </summary>
    public class XmlFullReader<T> : IXmlReader<T>
    {
        private readonly string _path;

        public XmlFullReader(string path)
        {
            _path = path;
        }

        public T Read()
        {
            // catchExceptions is false, but the true check flag still makes Serializer's filter
            // catch every exception, so a missing or malformed file gives null.
            return (T)Serializer.DeserializeXml(typeof(T), _path, false, true);
        }
    }
}
