/*
 * Code-behind for a repository options user control. Its constructor creates a WpfStylesSHack
 * instance, without keeping it, before InitializeComponent loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using MeldeRa.Wpf.Styles;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    /// <summary>
    /// Interaction logic for ManageRepositoriesHorizontalOptionsView.xaml
    /// </summary>
    public partial class ManageRepositoriesHorizontalOptionsView : UserControl
    {
        public ManageRepositoriesHorizontalOptionsView()
        {
            new WpfStylesSHack();
            InitializeComponent();
        }
    }
}
