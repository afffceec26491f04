/*
 * View model for editing a ConfigurationPathConfig. It loads the config from the injected
 * repository when the view reports it has loaded, lets the user pick each of the eight paths
 * through an IBrowseForItem, and saves the config back before closing. Config stays null until
 * ViewLoaded runs; the empty catch blocks in the browse methods turn a null Config or a failed
 * browse into a no-op. Save is enabled only while the base class's _uiErrors collection is empty.
 */
using System.Linq;
using System.Windows.Input;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.Model;
using MeldeRa.Repository.Repositories.Interfaces;
using MeldeRa.Wpf.Extensions.Base;



namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView
{
    public class ConfigurePathsViewModel : ViewModelBaseWithUIValidation
    {
        /// <summary>
        /// Replaced by LoadConfig. The browse methods set properties on whichever instance is
        /// current, and Save writes that same instance.
        /// </summary>
        private ConfigurationPathConfig _config;

        /// <summary>
        /// Source of picked paths. It defaults to BrowseForFolder, but BrowseForRvtFile or any
        /// other implementation may be injected.
        /// </summary>
        private IBrowseForItem _browseForItem;

        /// <summary>
        /// The store that LoadConfig reads from and CollectAndSaveConfig writes to.
        /// </summary>
        private IRepository<ConfigurationPathConfig> ConfigRep { get; set; }

        public ConfigurationPathConfig Config
        {
            get => _config;
            set => SetProperty(ref _config, value);
        }

        #region Commands

        /// <summary>
        /// Returns a command that Browses For path (Personal).
        /// </summary>
        public ICommand BrowseForPersonal
        {
            get
            {
                // The command is created on first read and then cached, and it can always execute.
                if (_browseForPersonal == null)
                {
                    _browseForPersonal = new RelayCommandWithRS(param =>
                    {
                        this.BrowsePersonal();
                    },
                    param => true);
                }

                return _browseForPersonal;
            }

            // The setter lets a view or test replace the command; setting it to null makes the
            // next read build the default again.
            set { _browseForPersonal = value; }
        }
        private ICommand _browseForPersonal;

        /// <summary>
        /// Returns a command that Browses For path (Shared).
        /// </summary>
        public ICommand BrowseForShared
        {
            get
            {
                if (_browseForShared == null)
                {
                    _browseForShared = new RelayCommandWithRS(param =>
                    {
                        this.BrowseShared();
                    },
                    param => true);
                }

                return _browseForShared;
            }

            set { _browseForShared = value; }
        }
        private ICommand _browseForShared;


        /// <summary>
        /// BrowseForShared1 through BrowseForShared6 repeat this lazily created pattern, each
        /// calling its matching BrowseSharedN method.
        /// </summary>
        public ICommand BrowseForShared1
        {
            get
            {
                if (_browseForShared1 == null)
                {
                    _browseForShared1 = new RelayCommandWithRS(param =>
                    {
                        this.BrowseShared1();
                    },
                    param => true);
                }

                return _browseForShared1;
            }

            set { _browseForShared1 = value; }
        }
        private ICommand _browseForShared1;

        /// <summary>
        /// Targets SharedPath2 through BrowseShared2.
        /// </summary>
        public ICommand BrowseForShared2
        {
            get
            {
                if (_browseForShared2 == null)
                {
                    _browseForShared2 = new RelayCommandWithRS(param =>
                    {
                        this.BrowseShared2();
                    },
                    param => true);
                }

                return _browseForShared2;
            }

            set { _browseForShared2 = value; }
        }
        private ICommand _browseForShared2;

        /// <summary>
        /// Targets SharedPath3 through BrowseShared3.
        /// </summary>
        public ICommand BrowseForShared3
        {
            get
            {
                if (_browseForShared3 == null)
                {
                    _browseForShared3 = new RelayCommandWithRS(param =>
                    {
                        this.BrowseShared3();
                    },
                    param => true);
                }

                return _browseForShared3;
            }

            set { _browseForShared3 = value; }
        }
        private ICommand _browseForShared3;

        /// <summary>
        /// Targets SharedPath4 through BrowseShared4.
        /// </summary>
        public ICommand BrowseForShared4
        {
            get
            {
                if (_browseForShared4 == null)
                {
                    _browseForShared4 = new RelayCommandWithRS(param =>
                    {
                        this.BrowseShared4();
                    },
                    param => true);
                }

                return _browseForShared4;
            }

            set { _browseForShared4 = value; }
        }
        private ICommand _browseForShared4;

        /// <summary>
        /// Targets SharedPath5 through BrowseShared5.
        /// </summary>
        public ICommand BrowseForShared5
        {
            get
            {
                if (_browseForShared5 == null)
                {
                    _browseForShared5 = new RelayCommandWithRS(param =>
                    {
                        this.BrowseShared5();
                    },
                    param => true);
                }

                return _browseForShared5;
            }

            set { _browseForShared5 = value; }
        }
        private ICommand _browseForShared5;

        /// <summary>
        /// Targets SharedPath6 through BrowseShared6.
        /// </summary>
        public ICommand BrowseForShared6
        {
            get
            {
                if (_browseForShared6 == null)
                {
                    _browseForShared6 = new RelayCommandWithRS(param =>
                    {
                        this.BrowseShared6();
                    },
                    param => true);
                }

                return _browseForShared6;
            }

            set { _browseForShared6 = value; }
        }
        private ICommand _browseForShared6;


        /// <summary>
        /// Gets the SaveCommand property.
        /// Return a command that closes the view after Saving.
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        #endregion //Commands

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ConfigurePathsViewModel class.
        /// </summary>
        public ConfigurePathsViewModel(IRepository<ConfigurationPathConfig> configRep, IBrowseForItem browseForItem = null)
        {

            // A null browseForItem falls back to folder browsing, so _browseForItem is never null
            // after construction.
            ConfigRep = configRep;
            _browseForItem = browseForItem;

            if (_browseForItem == null)
            {
                _browseForItem = new BrowseForFolder();
            }

            this.Initialize();
        }

        #endregion //Constructor

        #region Methods

        /// <summary>
        /// Method that initializes the class.
        /// </summary>
        private void Initialize()
        {
            // SaveCommand is built eagerly here, unlike the browse commands, so it exists as soon
            // as the constructor returns.
            this.SaveCommand = new RelayCommandWithRS(param => this.ExecuteSaveCommand(param), param => this.CanExecuteSaveCommand(param));
        }

        private bool CanExecuteSaveCommand(object obj)
        {
            // Save is blocked while any UI validation error is recorded by the base class.
            return !_uiErrors.Any();
        }

        private void ExecuteSaveCommand(object obj)
        {
            // Saving comes before closing, so the repository holds the values by the time the
            // dialog returns true. If Save throws, the view stays open.
            this.CollectAndSaveConfig();
            this.CloseView(true);
        }

        private void CollectAndSaveConfig()
        {
            ConfigRep.Save(Config);
        }




        /// <summary>
        /// Loading is deferred to this override instead of the constructor, so Config is null until
        /// the view has loaded.
        /// </summary>
        public override void ViewLoaded()
        {
            LoadConfig();
        }

        private void LoadConfig()
        {
            // Replacing Config raises a change notification, so bindings move over to the loaded
            // instance.
            Config = ConfigRep.Load();
        }



        /// <summary>
        /// Browses and retrieve file location.
        /// </summary>
        public void BrowsePersonal()
        {
            // Any exception, including one from a null Config before loading, is swallowed,
            // leaving the path unchanged.
            try
            {
                var result = BrowseForItem(Config.PersonalPath);

                // A null result means nothing was chosen. BrowseForRvtFile returns null on cancel,
                // while BrowseForFolder returns the previous path, which writes back the same
                // value.
                if (result != null)
                {
                    Config.PersonalPath = result;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Browses and retrieve file location.
        /// </summary>
        public void BrowseShared()
        {
            // Same flow for SharedPath; the write goes through SetProperty, so the bound field
            // updates.
            try
            {
                var result = BrowseForItem(Config.SharedPath);

                if (result != null)
                {
                    Config.SharedPath = result;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Same flow for SharedPath1.
        /// </summary>
        public void BrowseShared1()
        {
            try
            {
                var result = BrowseForItem(Config.SharedPath1);

                if (result != null)
                {
                    Config.SharedPath1 = result;
                }
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// Same flow for SharedPath2.
        /// </summary>
        public void BrowseShared2()
        {
            try
            {
                var result = BrowseForItem(Config.SharedPath2);

                if (result != null)
                {
                    Config.SharedPath2 = result;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Same flow for SharedPath3.
        /// </summary>
        public void BrowseShared3()
        {
            try
            {
                var result = BrowseForItem(Config.SharedPath3);

                if (result != null)
                {
                    Config.SharedPath3 = result;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Same flow for SharedPath4.
        /// </summary>
        public void BrowseShared4()
        {
            try
            {
                var result = BrowseForItem(Config.SharedPath4);

                if (result != null)
                {
                    Config.SharedPath4 = result;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Same flow for SharedPath5.
        /// </summary>
        public void BrowseShared5()
        {
            try
            {
                var result = BrowseForItem(Config.SharedPath5);

                if (result != null)
                {
                    Config.SharedPath5 = result;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Same flow for SharedPath6.
        /// </summary>
        public void BrowseShared6()
        {
            try
            {
                var result = BrowseForItem(Config.SharedPath6);

                if (result != null)
                {
                    Config.SharedPath6 = result;
                }
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// Delegates to whichever IBrowseForItem was injected, which may pick a folder or a file.
        /// </summary>
        private string BrowseForItem(string previousPath)
        {
            // No null check is needed because the constructor guarantees a browser.
            return _browseForItem.Browse(previousPath);
        }

        #endregion //Methods
    }
}
