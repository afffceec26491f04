using System.Data;
using System.Windows.Forms;

namespace MeldeRa.Revit.SmartBrowser
{
    /// <summary>
    /// The browser window: a grid over the table of rows handed to it.
    /// </summary>
    public class SB_BidBrowser2 : Form
    {
        private readonly DataTable _rows;
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
        private DataView _view;

        public SB_BidBrowser2(DataTable rows)
        {
            _rows = rows;
            Controls.Add(_grid);
        }

        /// <summary>
        /// The view's sort expression.
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// The view's filter expression.
        /// </summary>
        public string RowFilter { get; set; }

        /// <summary>
        /// The grid's own filter, applied with RowFilter.
        /// </summary>
        public string RowFilterGrid { get; set; }

        /// <summary>
        /// Builds the view from the rows with the current sort and filters.
        /// </summary>
        public void CollectUiData()
        {
            string filter = string.IsNullOrEmpty(RowFilterGrid) ? RowFilter
                : string.IsNullOrEmpty(RowFilter) ? RowFilterGrid
                : $"({RowFilter}) AND ({RowFilterGrid})";
            _view = new DataView(_rows, filter, Sort, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Shows the view in the grid.
        /// </summary>
        public void SetUiData()
        {
            _grid.DataSource = _view;
        }
    }
}
