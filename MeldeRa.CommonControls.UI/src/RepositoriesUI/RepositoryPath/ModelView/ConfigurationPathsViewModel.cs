/*
 * Edits a variable-length list of configuration paths loaded from a repository of ConfigPaths and
 * saves it back. The loaded ConfigPaths is wrapped in a ConfigurationPathConfigVMNew, whose
 * PathViewModels collection the add and remove commands change. Saving copies every PathViewModel
 * into a fresh list of ConfigPath entries on the same ConfigPaths object and stores it. It then
 * records a settings folder under the selected path in the application-domain config and closes
 * the view.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MeldeRa.Utilities;
using MeldeRa.Wpf.Extensions.Base;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView
{

    public class ConfigurationPathsViewModel : ViewModelBaseWithUIValidation
    {
        /// <summary>
        /// The repository used both to load the paths at construction and to save them in
        /// ExecuteSaveCommand.
        /// </summary>
        private Repository.Repositories.Interfaces.IRepository<DTO.ConfigPaths> _dockSettingsProvider;

        private Persistance.ConfigurationPathConfigVMNew _configNew;


        public Persistance.ConfigurationPathConfigVMNew ConfigNew
        {
            get => this._configNew;
            set => this.SetProperty(ref this._configNew, value);
        }


        /// <summary>
        /// Gets the AddNewLine property.
        /// Returns a command that adds a new path line.
        /// </summary>
        public  RelayCommandWithRS AddNewLine { get; private set; }


        /// <summary>
        /// Gets the RemoveLine property.
        /// Returns a command that removes a path line.
        /// </summary>
        public  RelayCommandWithRS RemoveLine { get; private set; }



        /// <summary>
        /// Gets the SaveCommand property.
        /// Return a command that closes the view after Saving.
        /// </summary>
        public ICommand SaveCommandNew { get; private set; }



        /// <summary>
        /// The same object is loaded, wrapped and later saved, so ExecuteSaveCommand updates the
        /// instance the repository returned.
        /// </summary>
        private DTO.ConfigPaths _paths = new DTO.ConfigPaths();
        /// <summary>
        /// The parameterless constructor reads from and writes to a fixed XML file name in the
        /// application-data folder.
        /// </summary>
        public ConfigurationPathsViewModel()
        { 
            _dockSettingsProvider = DTO.ConfigPaths.ConstructRepository(AppDomainUtils.ApplicationData.GetFileName("TemplateProjectPathSettingsNew.xml", false));
            _paths = _dockSettingsProvider.Load();
            ConfigNew = new Persistance.ConfigurationPathConfigVMNew(_paths);
            Init();
        }

        /// <summary>
        /// Lets a caller supply the repository, so the same view model can work against a different
        /// store.
        /// </summary>
        public ConfigurationPathsViewModel(Repository.Repositories.Interfaces.IRepository<DTO.ConfigPaths> dockSettingsProvider)
        {
            _paths = dockSettingsProvider.Load();
            ConfigNew = new Persistance.ConfigurationPathConfigVMNew(_paths);
            _dockSettingsProvider = dockSettingsProvider;
            Init();
        }


        private void Init()
        {
            AddNewLine = new RelayCommandWithRS(ExecuteAddCommand, CanExecuteAddCommand);
            RemoveLine = new RelayCommandWithRS(ExecuteRemoveCommand, CanExecuteRemoveCommand);
            SaveCommandNew = new RelayCommandWithRS(ExecuteSaveCommand, CanExecuteSaveCommand);
             
        }

        private bool CanExecuteAddCommand(object obj)
        {
            return true;
        }

        private void ExecuteAddCommand(object obj)
        {
            // Adding stops at 22 lines; instead of adding another line, a message box is shown.
            if (ConfigNew.PathViewModels.Count == 22)
            {
                MessageBox.Show("Maximum amount reached");
                return;
            }

            // New lines have the Shared type, are unselected, have an empty path and get a fresh
            // Guid, which RemoveLine later uses to find them.
            this.ConfigNew.PathViewModels.Add(new PathViewModel(DTO.PathType.Shared, System.Guid.NewGuid(),false,""));
        }

        private bool CanExecuteRemoveCommand(object obj)
        {
            return true;
        }

        private void ExecuteRemoveCommand(object obj)
        {
            // The command parameter must be a line's Uid in string form; Guid.Parse throws on
            // anything else. An unknown Uid simply returns.
            var uidString = obj.ToString();
            var guid = System.Guid.Parse(uidString);
            var toRemove = ConfigNew.PathViewModels.FirstOrDefault(x => x.Uid == guid);
            if (toRemove == null)
            {
                return;
            }

            this.ConfigNew.PathViewModels.Remove(toRemove);
        }




        /// <summary>
        /// Only the first selected line with a non-null path decides: Save is enabled when that
        /// path is a non-empty, existing directory. For example, with line A selected and a null
        /// path, and line B selected with an existing folder, Save is enabled because A is passed
        /// over. If B's folder is missing, Save stays disabled even when a later selected line is
        /// valid. With no qualifying line, Save is disabled.
        /// </summary>
        private bool CanExecuteSaveCommand(object obj)
        {
            foreach (var pathViewModel in ConfigNew.PathViewModels)
            {
                if (pathViewModel.IsSelected && pathViewModel.PathText != null)
                {
                    if (pathViewModel.PathText == null || pathViewModel.PathText == string.Empty)
                    {
                        return false;
                    }
                    if (!Directory.Exists(pathViewModel.PathText))
                    {
                        return false;
                    }

                    return true;
                }
            }

            return false;
        }

        private void ExecuteSaveCommand(object obj)
        {
            // Replacing the list rather than editing it makes the saved order and contents match
            // the view exactly, so removed lines disappear from the store.
            _paths.Configs = new List<DTO.ConfigPath>();

            foreach (var pathViewModel in ConfigNew.PathViewModels)
            {
                var item = new DTO.ConfigPath()
                {
                    PathText = pathViewModel.PathText,
                    IsSelected = pathViewModel.IsSelected,
                    Type = pathViewModel.Type,
                    Uid = pathViewModel.Uid

                };

                _paths.Configs.Add(item);
            }

            _dockSettingsProvider.Save(_paths);

            // GetSelected chooses which entry supplies the settings folder; nothing is recorded
            // when it returns null or a blank path.
            var selected = _paths.GetSelected();

            if (selected != null && !string.IsNullOrWhiteSpace(selected.PathText))
            {
                // For example, a selected path of D:\Data gives D:\Data\Tool Settings as the
                // stored value.
                var configFolderPath = Path.Combine(selected.PathText, "Tool Settings");

                AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsB41.SpecialFolderForUserSpecificFiles.Window", configFolderPath);
            }

            // Closing comes after the repository save, with a true dialog result.
            this.CloseView(true);
        }
    }
}
