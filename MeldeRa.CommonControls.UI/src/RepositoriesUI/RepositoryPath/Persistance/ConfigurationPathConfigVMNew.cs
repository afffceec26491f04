/*
 * Wraps each saved path line in a PathViewModel, keeping list order, and exposes the wrappers as
 * an observable collection for binding.
 */
using System.Collections.ObjectModel;
using System.Linq;
using MeldeRa.CommonControls.DTO;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.Persistance
{
    /// <summary>
    /// The editable lines made from the saved path lines.
    /// </summary>
    public class ConfigurationPathConfigVMNew
    {
        public ConfigurationPathConfigVMNew(ConfigPaths paths)
        {
            // The collection copies the sequence, so lines added to or removed from paths.Configs
            // later don't show here.
            PathViewModels = new ObservableCollection<PathViewModel>(paths.Configs.Select(x => new PathViewModel(x)));
        }

        public ObservableCollection<PathViewModel> PathViewModels { get; }
    }
}
