using System;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    /// <summary>
    /// The view model ConfigSelectionViewShower drives; ViewModelBase's members fulfil it.
    /// </summary>
    public interface IConfigurationSelectionViewModel<T>
    {
        event Action<bool> Close;
        void ViewLoaded();
        bool CanClose(object obj);
        void CloseView(bool result);
    }
}
