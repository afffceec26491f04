/*
 * Covers the smart browser's parts: a controller that applies a saved sort-and-filter file to a
 * grid browser, the host type taken from a family's hosting behaviour, three readers of one
 * families XML file, and the family and type searchers. AppDataTests gives each test its own
 * product folder, so files written through ApplicationData land there and are removed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using MeldeRa.Common.Filtering.Interfaces;
using MeldeRa.Repository.Data.Factory.Interfaces;
using MeldeRa.Repository.Data.Xml.Interfaces;
using MeldeRa.Revit.Extentions.Common.Controls.Modify2.Controllers;
using MeldeRa.Revit.SmartBrowser;
using MeldeRa.Revit.SmartBrowser.ModifyManager;
using MeldeRa.Revit.SmartBrowser.ParameterUtils;
using MeldeRa.Revit.SmartBrowser.Repositiries;
using MeldeRa.SmartBrowser.Models.FamiliesRepresentation.TypesSearching;
using MeldeRa.SmartBrowser.Models.FamilyLibrary;
using MeldeRa.Utilities.AppDomainUtils;
using Xunit;

namespace MeldeRa.Tests
{
    public class BrowserTests : AppDataTests
    {
        /// <summary>
        /// Four rows with widths a=1, b=3, c=2 and d=5, so that sorting by width and each of the
        /// two filters visibly changes the result.
        /// </summary>
        private static SB_BidBrowser2 Browser()
        {
            var rows = new DataTable();
            rows.Columns.Add("Name");
            rows.Columns.Add("Width", typeof(int));
            foreach (var (name, width) in new[] { ("a", 1), ("b", 3), ("c", 2), ("d", 5) })
                rows.Rows.Add(name, width);
            return new SB_BidBrowser2(rows);
        }

        /// <summary>
        /// Reads the names in the order the grid's DataView presents them, so sorting and both
        /// filters show in the result; Single fails unless the browser holds exactly one grid.
        /// </summary>
        private static IEnumerable<string> Shown(SB_BidBrowser2 browser) =>
            ((DataView)browser.Controls.OfType<DataGridView>().Single().DataSource).Cast<DataRowView>().Select(r => (string)r["Name"]);

        [Fact]
        public void SetSortAndFilter_shows_the_rows_as_the_saved_file_says()
        {
            // The file sits in Browser and then Doors under the tool folder, where the controller
            // built with "Browser" is expected to find the settings named "mine" for "Doors".
            string path = Path.Combine(ApplicationData.GetFolderInApplicationDataAndToolFolder(Path.Combine("Browser", "Doors")), "mine.sfs");
            // Width DESC orders the rows d, b, c, a; Width > 1 drops a and Name <> 'd' drops d,
            // which leaves b, c.
            ApplicationData.SerializeXmlWithPath(new SortFilterSettings { Sort = "Width DESC", RowFilter = "Width > 1", RowFilterGrid = "Name <> 'd'" }, path);
            var controller = new SB_SortFilterContr("Browser");
            SB_BidBrowser2 byName = Browser(), byPath = Browser(), missing = Browser();
            // Setting a sort first lets the test see that a missing file leaves the browser as it
            // was.
            missing.Sort = "Name";

            controller.SetSortAndFilter(ref byName, "Doors", "mine");
            controller.SetSortAndFilter(ref byPath, path);
            controller.SetSortAndFilter(ref missing, "Doors", "none");
            controller.SetSortAndFilter(ref missing, path + ".none");

            Assert.Equal(new[] { "b", "c" }, Shown(byName));
            Assert.Equal(new[] { "b", "c" }, Shown(byPath));
            Assert.Equal("Name", missing.Sort);
            Assert.Null(missing.RowFilter);
        }

        [Fact]
        public void GetFamilyHostType_follows_the_owner_familys_hosting_behaviour()
        {
            var family = new Family();
            family.SetParameter(BuiltInParameter.FAMILY_HOSTING_BEHAVIOR, (int)FamilyHostingBehavior.Wall);

            Assert.Equal(HostTypeManager.HostType.Wall, HostTypeManager.GetFamilyHostType(new Document { OwnerFamily = family }, new FamilyManager()));
            // A value outside the enum falls back to Point.
            Assert.Equal(HostTypeManager.HostType.Point, HostTypeManager.GetFamilyHostType((FamilyHostingBehavior)42));
        }

        [Fact]
        public void Each_families_reader_factory_reads_a_families_file()
        {
            // The file is written directly under the product folder, not under Sub, because each
            // reader is given a full path.
            string path = Path.Combine(_appData, _product, "families.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var doors = new oFamily { Name = "Door", Types = { new oType { Name = "900" }, new oType { Name = "1000" } } };
            ApplicationData.SerializeXmlWithPath(new Families { Items = { doors, new oFamily { Name = "Window" } } }, path);

            // Each of the three factories must give the same result: the families in file order,
            // each with its types in order.
            foreach (IFactory<IXmlReader<Families>, string> factory in new IFactory<IXmlReader<Families>, string>[]
                     { new FamiliesReaderProviderByXmlSerialization(), new FamiliesReaderProviderByXmlSerializationAndParsing(), new FamiliesReaderByReader() })
            {
                var families = factory.Construct(path).Read();
                Assert.Equal(new[] { "Door", "Window" }, families.Items.Select(f => f.Name));
                Assert.Equal(new[] { "900", "1000" }, families.Items[0].Types.Select(t => t.Name));
            }
        }

        /// <summary>
        /// Turns a lambda into the factory that gives a searcher the values to test for one item.
        /// </summary>
        private class Values<T> : IManyFactory<object, T>
        {
            private readonly Func<T, IEnumerable<object>> _values;
            public Values(Func<T, IEnumerable<object>> values) => _values = values;
            public IEnumerable<object> Construct(T item) => _values(item);
        }

        private class StartsWith : ISearchFilter<object>
        {
            /// <summary>
            /// A null value never matches, and the criteria must be a string.
            /// </summary>
            public bool Belongs(object value, object criteria) => value != null && value.ToString().StartsWith((string)criteria);
        }

        [Fact]
        public void Searchers_keep_the_items_with_a_value_the_filter_accepts()
        {
            var families = new[]
            {
                new oFamily { Name = "Door", Types = { new oType { Name = "A1" }, new oType { Name = "B1" } } },
                new oFamily { Name = "Window", Types = { new oType { Name = "A2" }, new oType() } },
                new oFamily { Name = "Empty" },
                new oFamily { Name = "Wall", Types = { new oType { Name = "C" } } }
            };

            // With "A", Door (A1) and Window (A2) are kept; Empty has no types to match and Wall
            // has only C.
            var kept = new FamilyModelSearcher(new Values<oFamily>(f => f.Types.Select(t => t.Name)), new StartsWith(), "A").Search(families);
            Assert.Equal(new[] { "Door", "Window" }, kept.Select(f => f.Name));

            var types = families.SelectMany(f => f.Types).ToList();
            // An empty prefix matches every name, so all four named types pass; the Window type
            // without a name gives no values and is dropped.
            var keptTypes = new FamilyTypeModelSearcher(new Values<oType>(t => t.Name == null ? new object[0] : new[] { t.Name }), new StartsWith(), "").Search(types);
            Assert.Equal(new[] { "A1", "B1", "A2", "C" }, keptTypes.Select(t => t.Name));
        }
    }
}
