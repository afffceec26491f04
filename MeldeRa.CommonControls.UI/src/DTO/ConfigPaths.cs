/*
 * Holds the saved path lines as an XML-serialisable list and builds the repository that stores
 * them in one file. ConstructRepository wires an XmlFileRepository to an XmlFullReader on the same
 * path. When the reader returns null, the private factory supplies an empty ConfigPaths, so Load
 * never returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeRa.Repository.Data.Factory.Interfaces;
using MeldeRa.Repository.Data.Xml.Implemantations;
using MeldeRa.Repository.Repositories.Implementations;
using MeldeRa.Repository.Repositories.Interfaces;

namespace MeldeRa.CommonControls.DTO
{
    public enum PathType
    {
        Personal,
        Shared
    }

    /// <summary>
    /// One saved path line.
    /// </summary>
    public class ConfigPath
    {
        public string PathText { get; set; }
        public bool IsSelected { get; set; }
        public PathType Type { get; set; }
        public Guid Uid { get; set; }
    }

    /// <summary>
    /// The saved path lines; with no file there are none.
    /// </summary>
    public class ConfigPaths
    {
        public List<ConfigPath> Configs { get; set; } = new List<ConfigPath>();

        /// <summary>
        /// The first selected line, or null.
        /// </summary>
        public ConfigPath GetSelected()
        {
            // List order decides among several selected lines.
            return Configs.FirstOrDefault(x => x.IsSelected);
        }

        public static IRepository<ConfigPaths> ConstructRepository(string path)
        {
            return new XmlFileRepository<ConfigPaths>(path, new XmlFullReader<ConfigPaths>(path), new EmptyFactory());
        }

        private class EmptyFactory : IFactory<ConfigPaths>
        {
            /// <summary>
            /// Builds a new instance on each call, so callers never share one list of lines.
            /// </summary>
            public ConfigPaths Construct() => new ConfigPaths();
        }
    }
}
