/*
 * WPF user control with no logic of its own; its content comes from XAML markup.
 */
using System.Windows.Controls;

namespace MeldeRa.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Views
{
    public partial class NumberingPartSelectionView : UserControl
    {
        public NumberingPartSelectionView()
        {
            // Builds the XAML-defined content; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
