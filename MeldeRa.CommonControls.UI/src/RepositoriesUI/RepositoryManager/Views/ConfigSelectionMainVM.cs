/*
 * Dialog view model that holds a list of configurations and the current choice, and provides OK
 * and Close commands. Both commands end the dialog through CloseView: OK sets the owning view's
 * DialogResult to true, Close sets it to false, and the window is then closed. The view must be
 * passed to the constructor because the commands act on it directly.
 */
using System.Collections.Generic;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using MeldeRa.Wpf.Extensions.Base;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    public class ConfigSelectionMainVM<T> 
    {

        private ConfigSelectionMainView _view;

        public ConfigSelectionMainVM(ConfigSelectionMainView view)
        {
            this._view = view;

            this.OkCommand = new RelayCommandWithRS(this.ExecuteOkCommand);
            this.CloseCommand = new RelayCommandWithRS(ExecuteCloseCommand);
        }


        public IEnumerable<T> AvailableConfigurations { get; set; }
        public T CurrentConfig { get; set; }


        public RelayCommandWithRS OkCommand { get; private set; }

        /// <summary>
        /// Returns The Cancel Command
        /// </summary>
        public RelayCommandWithRS CloseCommand { get; private set; }


        private void ExecuteOkCommand(object obj)
        {
            CloseView(true);
        }

        private void ExecuteCloseCommand(object obj)
        {
            CloseView(false);
        }

        private void CloseView(bool result)
        {
            // WPF allows DialogResult to be set only on a window opened with ShowDialog, and
            // throws otherwise, so this view model must drive a modal window.
            _view.DialogResult = result;
            _view.Close();
        }
    }
}
