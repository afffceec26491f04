using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace MeldeRa.Utilities.SerializationUtils
{
    /// <summary>
    /// The XML serializer to and from a file.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Writes the object to path, replacing a file that is already there.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string path)
        {
            var serializer = new XmlSerializer(oSerializationObject.GetType());
            using (var writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// With useCanDeserializeToCheck, or catchExceptions, a file the serializer can't read gives
        /// null instead of an exception.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(oSerializationClass);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions || useCanDeserializeToCheck)
            {
                return null;
            }
        }
    }
}
