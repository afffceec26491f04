namespace MeldeRa.CommonControls.UI.ItemsMapping
{
    using System.Windows.Controls;



    /// <summary>
    /// Interaction logic for ItemsMappingDgvView.xaml
    /// </summary>
    public partial class ItemsMappingDgvView : UserControl
    {
        #region Constructor ---------------------------------------------

        /// <summary>Initializes a new instance of the
        /// <see cref="ItemsMappingDgvView"/> class.</summary>
        public ItemsMappingDgvView()
        {
            // Builds the content declared in the paired XAML, including the DataGrid named
            // dataGridMapping; that field stays null until this call returns.
            this.InitializeComponent();
        }

        #endregion -------------------------------------------- Constructor
    }
}
