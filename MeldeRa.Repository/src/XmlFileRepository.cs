/*
 * Keeps one item in one XML file. Save writes through Serializer, Load asks the injected reader
 * and falls back to the injected factory, and Delete removes the file. The reader is passed in
 * separately, so it need not read the path that Save writes.
 */
using System;
using System.IO;
using MeldeRa.Repository.Data.Factory.Interfaces;
using MeldeRa.Repository.Data.Xml.Interfaces;
using MeldeRa.Repository.Repositories.Interfaces;
using MeldeRa.Utilities.SerializationUtils;

namespace MeldeRa.Repository.Repositories.Implementations
{
    /// <summary>
    /// One item kept in one XML file: loads what the reader gives, or the defaults when there is
    /// no file or it can't be read.
    /// </summary>
    public class XmlFileRepository<T> : IRepository<T> where T : class
    {
        private readonly string _path;
        private readonly IXmlReader<T> _reader;
        private readonly IFactory<T> _defaults;

        public XmlFileRepository(string path, IXmlReader<T> reader, IFactory<T> defaults)
        {
            _path = path;
            _reader = reader;
            _defaults = defaults;
        }

        /// <summary>
        /// Only stored; Save, Load and Delete never read it.
        /// </summary>
        public RepositoryMode Mode { get; set; }

        public bool Save(T item)
        {
            try
            {
                // Any exception, such as a missing folder or a type the serializer can't handle,
                // becomes false instead of propagating.
                Serializer.SerializeXml(item, _path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public T Load()
        {
            // When the reader gives null, for example because there is no file, the factory's
            // fresh default is returned instead.
            return _reader.Read() ?? _defaults.Construct();
        }

        public bool Delete()
        {
            // A second Delete after a successful one therefore returns false.
            if (!File.Exists(_path))
            {
                return false;
            }
            File.Delete(_path);
            return true;
        }
    }
}
