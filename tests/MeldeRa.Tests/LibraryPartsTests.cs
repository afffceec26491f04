/*
 * Covers small library parts: a provider of a document's elements of one class, the record of
 * inserted elements, category equality, the smart browser's text lookup, and a comparer of lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using MeldeRa.Common.ValueProviders.Implementations.ElementValues;
using MeldeRa.ElementExtentions.StorageClasses;
using MeldeRa.Geometry;
using MeldeRa.SmartBrowser.DAL.LibraryReaders.LibraryControllers;
using MeldeRa.SmartBrowser.Mui;
using Xunit;

namespace MeldeRa.Tests
{
    public class LibraryPartsTests
    {
        [Fact]
        public void ElementsProviderOfType_gives_only_the_elements_of_its_class()
        {
            var doc = new Document();
            var f1 = doc.Add(new Family());
            doc.Add(new Element());
            var f2 = doc.Add(new Family());

            var provider = new ElementsProviderOfType(typeof(Family));

            // Elements come in document order, and each call queries the document again, so a
            // family added later is counted.
            Assert.Equal(new Element[] { f1, f2 }, provider.Provide(doc));
            doc.Add(new Family());
            Assert.Equal(3, provider.Provide(doc).Count);
        }

        [Fact]
        public void InsertedElementData_deletes_the_first_pair_with_the_inserted_UniqueId()
        {
            var data = new InsertedElementData();
            var related = new Element { UniqueId = "r" };
            data.AddItem(related, new Element { UniqueId = "a" });
            data.AddItem(related, new Element { UniqueId = "b" });
            data.AddItem(related, new Element { UniqueId = "a" });

            // Only the first pair whose inserted UniqueId is a is removed; an unknown id changes
            // nothing.
            data.Delete(new Element { UniqueId = "a" });
            data.Delete(new Element { UniqueId = "x" });

            Assert.Equal(new[] { "b", "a" }, data.Items.Select(i => i.InsertedElement.UniqueId));
            Assert.Same(related, data.Items[0].RelatedElement);

            // With Items null, AddItem starts a new list.
            data.Items = null;
            data.AddItem(related, related);
            Assert.Single(data.Items);
        }

        [Fact]
        public void CategoryNameAndId_is_equal_by_id_alone()
        {
            var walls = new CategoryNameAndId("Walls", 1);

            Assert.Equal(walls, new CategoryNameAndId("Other name", 1));
            Assert.NotEqual(walls, new CategoryNameAndId("Walls", 2));
            Assert.False(walls.Equals(null));
            // Ids 1, 1 and 2 give two entries, so hashing follows the id as well.
            Assert.Equal(2, new HashSet<CategoryNameAndId> { walls, new CategoryNameAndId("x", 1), new CategoryNameAndId("y", 2) }.Count);
        }

        [Fact]
        public void SmartBrowserMui_gives_the_default_and_empties_texts_without_a_translation()
        {
            // A code without a translation gives the default passed in.
            Assert.Equal("fallback", SmartBrowserMui.GetString("No.Such.Code", "fallback"));

            var inner = new Label { Name = "labelInner", Text = "old" };
            var panel = new Panel { Name = "panel", Text = "old" };
            panel.Controls.Add(inner);
            var container = new Panel { Text = "kept" };
            container.Controls.Add(panel);

            // Named controls without a translation get an empty text, down through nested
            // controls, while the container passed in keeps its own text.
            SmartBrowserMui.SetControlsText(container);

            Assert.Equal("", panel.Text);
            Assert.Equal("", inner.Text);
            Assert.Equal("kept", container.Text);
        }

        [Fact]
        public void LineComparer_makes_lines_with_the_same_end_points_distinct_once()
        {
            var a = new XYZ(0, 0, 0);
            var b = new XYZ(1, 0, 0);
            var lines = new[]
            {
                Line.CreateBound(a, b), Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)),
                Line.CreateBound(b, a), Line.CreateBound(a, new XYZ(0, 1, 0))
            };

            var distinct = lines.Distinct(new LineComparer()).ToList();

            Assert.Equal(3, distinct.Count);
            Assert.Same(lines[0], distinct[0]);
        }
    }
}
