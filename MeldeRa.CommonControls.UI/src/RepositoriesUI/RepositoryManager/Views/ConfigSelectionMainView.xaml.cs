/*
 * A WPF window whose constructor only loads its XAML through InitializeComponent.
 */
using System.Windows;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    public partial class ConfigSelectionMainView : Window
    {
        public ConfigSelectionMainView()
        {
            InitializeComponent();
        }
    }
}
