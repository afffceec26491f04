/*
 * Applies saved sort and row-filter settings to an SB_BidBrowser2, loading them through the
 * inherited Deserialize either by category and serialization name or from a path string. Both
 * overloads copy Sort, RowFilter and RowFilterGrid, then call CollectUiData and SetUiData in that
 * order.
 */
using MeldeRa.Revit.Extentions.Common.Controls.Modify2.Controllers;

namespace MeldeRa.Revit.SmartBrowser.ModifyManager
{
    public class SB_SortFilterContr : SortFilterController2
    {
        /// <summary>
        /// appSubFolder goes to the base constructor unchanged.
        /// </summary>
        public SB_SortFilterContr(string appSubFolder) : base(appSubFolder)
        {
        }

        public void SetSortAndFilter(ref SB_BidBrowser2 bidBrowser, string categoryName,
            string serializationName)
        {
            // Any exception is swallowed, so a failure leaves the browser unchanged or only partly
            // updated.
            try
            {
                var settings = Deserialize(categoryName, serializationName);

                // When Deserialize returns null, nothing is applied.
                if (settings != null)
                {
                    bidBrowser.Sort = settings.Sort;
                    bidBrowser.RowFilter = settings.RowFilter;
                    bidBrowser.RowFilterGrid = settings.RowFilterGrid;

                    bidBrowser.CollectUiData();
                    bidBrowser.SetUiData();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like the other overload, but Deserialize reads the settings from sfsPath.
        /// </summary>
        public void SetSortAndFilter(ref SB_BidBrowser2 bidBrowser, string sfsPath)
        {
            try
            {
                var settings = Deserialize(sfsPath);

                if (settings != null)
                {
                    bidBrowser.Sort = settings.Sort;
                    bidBrowser.RowFilter = settings.RowFilter;
                    bidBrowser.RowFilterGrid = settings.RowFilterGrid;

                    bidBrowser.CollectUiData();
                    bidBrowser.SetUiData();
                }
            }
            catch
            {
            }
        }
    }
}
