/*
 * View model for one editable path line. It wraps a ConfigPath's text, selection flag, type and
 * Uid, and offers a folder browse command that overwrites PathText with the picked folder. Through
 * IDataErrorInfo it reports a localized error when a non-empty PathText is not an existing
 * directory. The constructors write the fields directly, so no change notifications fire during
 * construction.
 */
using System;
using MeldeRa.CommonControls.DTO;
using MeldeRa.Wpf.Extensions.Base;
using System.Windows.Input;
using System.ComponentModel;
using System.IO;
using Ac.Mui;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView
{
    public class PathViewModel : ViewModelBase, IDataErrorInfo
    {
        private PathType _type;
        private Guid _uid;
        private bool _isSelected;
        private string _pathText;
        public PathType Type
        {
            get => _type;
            set => SetProperty(ref _type, value);
        }
        /// <summary>
        /// Identifies the line for RemoveLine in ConfigurationPathsViewModel and is copied back
        /// into ConfigPath on save.
        /// </summary>
        public Guid Uid
        {
            get => _uid;
            set => SetProperty(ref _uid, value);
        }
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
        public string PathText
        {
            get => _pathText;
            set => SetProperty(ref _pathText, value);
        }


        public ICommand BrowseCommand
        {
            get
            {
                if (_browseCommand == null)
                {
                    _browseCommand = new RelayCommandWithRS(
                        ExecuteBrowseProjectCommand, CanExecuteBrowseProjectCommand);
                }

                return _browseCommand;
            }

            set { _browseCommand = value; }
        }
        private ICommand _browseCommand;


        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="path"></param>
        public PathViewModel(ConfigPath path)
        {
            // Only the values are taken and the ConfigPath reference is not kept, so edits here
            // leave the loaded object untouched until the list is rebuilt on save.
            _pathText = path.PathText;
            _isSelected = path.IsSelected;
            _type = path.Type;
            _uid = path.Uid;
        }

        public PathViewModel(PathType type, Guid uid, bool isSelected, string pathText)
        {
            _type = type;
            _uid = uid;
            _isSelected = isSelected;
            _pathText = pathText;
        }

        private bool CanExecuteBrowseProjectCommand(object obj)
        {
            return true;
        }
        private void ExecuteBrowseProjectCommand(object obj)
        {
            // BrowseForFolder returns the previous path on cancel, so cancelling leaves PathText
            // as it was.
            var browseFolder = new BrowseForFolder();
            PathText = browseFolder.Browse(PathText);
        }

        public string Error
        {
            // No object-level error is reported; validation is per property only.
            get { return null; }
        }


        public string this[string propertyName]
        {
            get
            {
                string result = string.Empty;

                // Only PathText is validated, and every other property returns an empty string,
                // meaning no error. A null or empty path is not treated as an error, so a blank
                // line passes validation.
                if (propertyName == "PathText")
                {
                    if (string.IsNullOrEmpty(PathText))
                    {
                        result = string.Empty;
                    }
                    else if (!Directory.Exists(PathText))
                    {
                        result = Localization.GetString("labelSelectedDirectoryDoesNotExist");
                    }
                }

                return result;
            }
        }
    }
}
