/*
 * Bindable model holding a personal path and seven shared paths, each with an on/off flag, that
 * raises change notifications through SetProperty. GetPath resolves these in a fixed priority
 * order: personal first, then SharedPath, then SharedPath1 through SharedPath6. It returns the
 * first path whose flag is set and that exists on disk as a directory or a file. The static
 * ConstructRepository overloads build an XML file repository for the model and pass a
 * DefaultSettingsFactory, or a given factory, as its default-settings provider.
 */
using System.IO;
using MeldeRa.Repository.Data.Factory.Interfaces;
using MeldeRa.Repository.Data.Xml.Implemantations;
using MeldeRa.Repository.Repositories.Implementations;
using MeldeRa.Repository.Repositories.Interfaces;
using MeldeRa.Utilities;
using MeldeRa.Wpf.Extensions.Base;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.Model
{
    public class ConfigurationPathConfig: BindableBase
    {

        /// <summary>
        /// Paths start as empty strings rather than null. An empty path never passes Exists, so
        /// GetPath skips an unset slot even when its flag is on.
        /// </summary>
        private string _personalPath = "";
        private string _sharedPath = "";
        private string _sharedPath1 = "";
        private string _sharedPath2 = "";
        private string _sharedPath3 = "";
        private string _sharedPath4 = "";
        private string _sharedPath5 = "";
        private string _sharedPath6 = "";



        //default true so it is true of someone is not aware of this option.
        private bool _personal = true;
        /// <summary>
        /// All shared flags start false, so a freshly constructed instance lets only the personal
        /// path take part in GetPath.
        /// </summary>
        private bool _shared;
        private bool _shared1 = false;
        private bool _shared2 = false;
        private bool _shared3 = false;
        private bool _shared4 = false;
        private bool _shared5 = false;
        private bool _shared6 = false;

        public string PersonalPath
        {
            get => _personalPath;
            set => SetProperty(ref _personalPath, value);
        }

        public string SharedPath
        {
            get => _sharedPath;
            set => SetProperty(ref _sharedPath, value);
        }

        public string SharedPath1
        {
            get => _sharedPath1;
           set => SetProperty(ref _sharedPath1, value);
        }

        public string SharedPath2
        {
            get => _sharedPath2;
            set
            {
                SetProperty(ref _sharedPath2, value);
            }
        }
        public string SharedPath3
        {
            get => _sharedPath3;
            set
            {
                SetProperty(ref _sharedPath3, value);
            }
        }
        public string SharedPath4
        {
            get => _sharedPath4;
            set
            {
                SetProperty(ref _sharedPath4, value);
            }
        }
        public string SharedPath5
        {
            get => _sharedPath5;
            set
            {
                SetProperty(ref _sharedPath5, value);
            }
        }
        public string SharedPath6
        {
            get => _sharedPath6;
            set
            {
                SetProperty(ref _sharedPath6, value);
            }
        }


        public bool Personal
        {
            get => _personal;
            set => SetProperty(ref _personal, value);
        }

        public bool Shared
        {
            get => _shared;
            set => SetProperty(ref _shared, value);
        }

        public bool Shared1
        {
            get => _shared1;
            set => SetProperty(ref _shared1, value);
        }


        public bool Shared2
        {
            get => _shared2;
            set => SetProperty(ref _shared2, value);
        }
        public bool Shared3
        {
            get => _shared3;
            set => SetProperty(ref _shared3, value);
        }
        public bool Shared4
        {
            get => _shared4;
            set => SetProperty(ref _shared4, value);
        }
        public bool Shared5
        {
            get => _shared5;
            set => SetProperty(ref _shared5, value);
        }
        public bool Shared6
        {
            get => _shared6;
            set => SetProperty(ref _shared6, value);
        }



        public ConfigurationPathConfig()
        {
        }


        /// <summary>
        /// Returns the first enabled path that exists, or null. For example, with Personal true but
        /// PersonalPath missing, Shared false, and Shared1 true with an existing SharedPath1: the
        /// personal check fails on Exists, Shared is skipped by its flag, and SharedPath1 is
        /// returned. A path that exists but is disabled is never returned.
        /// </summary>
        public string GetPath()
        {
            // Any exception thrown inside is swallowed, and the method falls through to return
            // null.
            try
            {
                if (Personal && Exists(PersonalPath))
                {
                    return PersonalPath;
                }

                if (Shared && Exists(SharedPath))
                {
                    return SharedPath;
                }
                if (Shared1 && Exists(SharedPath1))
                {
                    return SharedPath1;
                }

                if (Shared2 && Exists(SharedPath2))
                {
                    return SharedPath2;
                }
                if (Shared3 && Exists(SharedPath3))
                {
                    return SharedPath3;
                }
                if (Shared4 && Exists(SharedPath4))
                {
                    return SharedPath4;
                }
                if (Shared5 && Exists(SharedPath5))
                {
                    return SharedPath5;
                }
                if (Shared6 && Exists(SharedPath6))
                {
                    return SharedPath6;
                }
            }
            catch
            {
                // ignored
            }

            return null;
        }

        /// <summary>
        /// Accepts either a folder or a file, so a path picked with a file browser also counts.
        /// Both checks return false for null, empty or malformed paths instead of throwing.
        /// </summary>
        private bool Exists(string path)
        {
            return Directory.Exists(path) || File.Exists(path);
        }

        /// <summary>
        /// Convenience overload that wraps personalPath in a DefaultSettingsFactory. That factory
        /// substitutes the application-data tool folder when personalPath is blank.
        /// </summary>
        public static IRepository<ConfigurationPathConfig> ConstructRepository(string configPath, string personalPath)
        {
            return ConstructRepository(configPath, new DefaultSettingsFactory(personalPath));
        }

        /// <summary>
        /// The same configPath is given to both the repository and its XML reader, so reading and
        /// writing target one file.
        /// </summary>
        public static IRepository<ConfigurationPathConfig> ConstructRepository(string configPath, IFactory<ConfigurationPathConfig> defaultSettingsProvider)
        {
            return new XmlFileRepository<ConfigurationPathConfig>(configPath, new XmlFullReader<ConfigurationPathConfig>(configPath), defaultSettingsProvider);
        }
    }

    /// <summary>
    /// Supplies a default ConfigurationPathConfig with only PersonalPath set. With the default
    /// flags, GetPath then considers that one path alone.
    /// </summary>
    public class DefaultSettingsFactory : IFactory<ConfigurationPathConfig>
    {
        private readonly string _initialPath;

        public DefaultSettingsFactory(string initialPath, bool allowEmpty = false)
        {
            // When allowEmpty is false, a null, empty or whitespace path is replaced by the
            // application-data tool folder. When allowEmpty is true, the value is kept as given,
            // so PersonalPath may end up blank.
            if (string.IsNullOrWhiteSpace(initialPath) && !allowEmpty)
            {
                _initialPath = AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder();
            }
            else
            {
                _initialPath = initialPath;
            }
        }

        /// <summary>
        /// Each call returns a new instance.
        /// </summary>
        public ConfigurationPathConfig Construct()
        {
            return new ConfigurationPathConfig()
            {
                PersonalPath = _initialPath
            };
        }
    }
}
