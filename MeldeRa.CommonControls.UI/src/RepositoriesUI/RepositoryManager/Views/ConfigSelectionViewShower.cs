/*
 * Shows a modal configuration-selection window bound to a given view model and turns the outcome
 * into a ViewModelResult. The view model closes the window by raising its Close event, which
 * CloseView handles by setting the dialog result, unsubscribing and closing. The window's Closing
 * event asks the view model CanClose and cancels the close when it refuses. Loaded is forwarded
 * once to the view model's ViewLoaded. VmResult is read only when ShowDialog returned true.
 */
using System.ComponentModel;
using System.Windows;
using Ac.Mui;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using MeldeRa.Wpf.Extensions.Base;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    public class ConfigSelectionViewShower<T>
    {
        private ConfigSelectionMainView _view;

        public ViewModelResult ShowConfigSelection(IConfigurationSelectionViewModel<T> viewModel, string title)
        {
            _view = new ConfigSelectionMainView();

            if (!string.IsNullOrWhiteSpace(title))
            {
                _view.Title = title;
            }
            else
            {
                _view.Title = Localization.GetString("labelSelectConfiguration");
            }

            _view.Closing += ViewClosing;
            _view.Loaded += MainView_Loaded;

            viewModel.Close += CloseView;
            _view.DataContext = viewModel;

            if (_view.ShowDialog().GetValueOrDefault())
            {
                // Falls back to Cancel when the DataContext is not a ViewModelBase or its VmResult
                // is null.
                var vm = (_view.DataContext as ViewModelBase)?.VmResult;

                return vm ?? ViewModelResult.Cancel;
            }

            return ViewModelResult.Cancel;
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            ((IConfigurationSelectionViewModel<T>)_view.DataContext).ViewLoaded();
            // Unsubscribing means ViewLoaded runs once even if the window raises Loaded again.
            _view.Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            var vm = ((IConfigurationSelectionViewModel<T>)_view.DataContext);

            if (!vm.CanClose(null))
            {
                e.Cancel = true;
            }
            else
            {
                vm.Close -= CloseView;
                vm.CloseView(true);
            }
        }

        private void CloseView(bool b)
        {
            _view.DialogResult = b;
            ((IConfigurationSelectionViewModel<T>)_view.DataContext).Close -= CloseView;
            _view.Close();
        }
    }
}
