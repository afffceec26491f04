using MeldeRa.Revit.Extentions.Common.Controls.Modify2.Controllers;

namespace MeldeRa.Revit.SmartBrowser.ModifyManager
{
    public class SB_SortFilterContr : SortFilterController2
    {
        public SB_SortFilterContr(string appSubFolder) : base(appSubFolder)
        {
        }

        public void SetSortAndFilter(ref SB_BidBrowser2 bidBrowser, string categoryName,
            string serializationName)
        {
            // Any exception is swallowed, so a failure after some assignments leaves those
            // settings applied without a refresh.
            try
            {
                var deserilazation = Deserialize(categoryName, serializationName);

                // A null result leaves the browser's sort, filters and data unchanged.
                if (deserilazation != null)
                {
                    bidBrowser.Sort = deserilazation.Sort;
                    bidBrowser.RowFilter = deserilazation.RowFilter;
                    bidBrowser.RowFilterGrid = deserilazation.RowFilterGrid;

                    // Runs only after all three settings are assigned, so the refresh sees the
                    // restored values.
                    bidBrowser.CollectUiData();
                    bidBrowser.SetUiData();
                }
            }
            catch
            {
            }
        }

        public void SetSortAndFilter(ref SB_BidBrowser2 bidBrowser, string sfsPath)
        {
            try
            {
                var srz = Deserialize(sfsPath);

                // Same null rule and refresh order as the overload above.
                if (srz != null)
                {
                    bidBrowser.Sort = srz.Sort;
                    bidBrowser.RowFilter = srz.RowFilter;
                    bidBrowser.RowFilterGrid = srz.RowFilterGrid;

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
