/*
 * Checks the drive space manager on a small fixed tree: a temporary folder scanned as drive U:,
 * its files sorted into categories, the treemap's squarified layout and pie slice lookup by angle.
 * The constructor writes files of known sizes and sets MELDANIX_DRIVE_U to the folder before the
 * scan reads drive U:; Dispose deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using meldanix.apps.diskutilityapp;
using meldanix.apps.diskutilityapp.PieChart;
using meldanix.apps.diskutilityapp.TreeMap;
using meldanix.controllers;
using PelviMex.DataStore;
using Xunit;

namespace wpfview.Tests
{
    /// <summary>The drive space manager: a scanned drive sorted into file categories, the treemap's layout, the pie's slices.</summary>
    public class DiskUtilityTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test writes and deletes its own
        /// folder.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "diskutility-tests-" + Guid.NewGuid().ToString("N"));

        private class Category : ICategoryInfo
        {
            public Category(string name, params string[] extensions)
            {
                Name = name;
                Extensions = extensions.ToList();
                IsVisible = true;
            }
            public string Name { get; set; }
            public PelviMex.View.Color Color { get; set; }
            public List<string> Extensions { get; set; }
            public bool IsCustom { get; set; }
            public bool IsVisible { get; set; }
            public bool IsSavable { get { return true; } }
        }

        public DiskUtilityTests()
        {
            // The sizes add up to 957 bytes (500 + 300 + 100 + 50 + 7), the scanned total that the
            // Unscanned figure is derived from.
            Write(Path.Combine(root, "Windows", "system.dll"), 500);
            Write(Path.Combine(root, "Program Files", "app", "app.exe"), 300);
            Write(Path.Combine(root, "docs", "letter.DOC"), 100);
            Write(Path.Combine(root, "docs", "photo.jpg"), 50);
            Write(Path.Combine(root, "notes.xyz"), 7);
            Environment.SetEnvironmentVariable("MELDANIX_DRIVE_U", root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static void Write(string path, int size)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[size]);
        }

        [Fact]
        public void AScannedDriveIsSortedIntoTheFileCategories()
        {
            // The files' extensions differ in case from the categories' (.DOC against .doc, .jpg
            // against .JPG), so the expected sizes need case-insensitive matching; notes.xyz fits
            // no extension and lands in Other.
            var categories = new[]
            {
                new Category("Windows"), new Category("Programs"), new Category("Documents", ".doc"),
                new Category("Pictures", ".JPG"), new Category("Other"), new Category("Unscanned"), new Category("Free space")
            };
            // The third argument turns a name key into its display name, so Name reads
            // "[Documents]" while NameKey stays "Documents".
            var categorizer = new DriveInfoCategorizer("U:\\", categories, name => "[" + name + "]");
            var data = MainController.Instance.DiskScannerManager.Scan("U:");
            // The first number minus the scanned total gives Unscanned, 2000 − 957 = 1043, and the
            // second becomes Free space unchanged.
            categorizer.AddScan(data.m_Directory, 2000, 5000);
            // The scan data is held on the shared MainController, so it is cleared once the
            // categorizer has taken it.
            MainController.Instance.DiskScannerManager.ClearObserverData();

            var sizes = categorizer.categoryData.ToDictionary(category => category.NameKey, category => category.Size);
            Assert.Equal(500, sizes["Windows"]);
            Assert.Equal(300, sizes["Programs"]);
            Assert.Equal(100, sizes["Documents"]);
            Assert.Equal(50, sizes["Pictures"]);
            Assert.Equal(7, sizes["Other"]);
            Assert.Equal(2000 - 957, sizes["Unscanned"]);
            Assert.Equal(5000, sizes["Free space"]);
            var documents = categorizer.categoryData[2];
            Assert.Equal("[Documents]", documents.Name);
            var letter = Assert.Single(documents.Files);
            Assert.Equal("U:\\docs", letter.Directory);
            Assert.Equal(".DOC", letter.Extension);
            Assert.Equal("letter", letter.DisplayName);

            Assert.Equal(957, categorizer.GetRootFolderData().Size);
            Assert.Equal(5, categorizer.GetRootFolderData().FileCount);
            // A folder's size adds up its files: docs holds 100 + 50 = 150.
            Assert.Equal(150, categorizer.folderData["U:\\docs"].Size);
            var tree = new DiskTreemapEntry(categorizer.folderData, "U:\\");
            // The expected children come largest first, 500, 300, then docs with 150; notes.xyz
            // lies at the root and is no child entry.
            Assert.Equal(new[] { "Windows", "Program Files", "docs" }, tree.Children.Select(entry => entry.Name));
        }

        [Fact]
        public void TheTreemapGivesEachSizeItsShareOfTheAreaInSquareRows()
        {
            // The sizes sum to 24, the area of the 6 by 4 rectangle, so each rectangle's area must
            // equal its size.
            var sizes = new double[] { 6, 6, 4, 3, 2, 2, 1 };
            var rects = Treemap.Squarify(sizes, new RectangleF(0, 0, 6, 4));

            // The two 6s fill the left 3 by 4 column, stacked as two 3 by 2 rectangles.
            Assert.Equal(new RectangleF(0, 0, 3, 2), rects[0]);
            Assert.Equal(new RectangleF(0, 2, 3, 2), rects[1]);
            for (int i = 0; i < sizes.Length; i++)
            {
                Assert.Equal(sizes[i], rects[i].Width * rects[i].Height, 3);
                // The bounds are widened by 0.001 to allow float rounding at the edges, and
                // overlaps below 0.001 in area are allowed for the same reason.
                Assert.True(new RectangleF(0, 0, 6.001f, 4.001f).Contains(rects[i]));
                for (int j = 0; j < i; j++)
                {
                    var overlap = RectangleF.Intersect(rects[i], rects[j]);
                    Assert.True(overlap.Width * overlap.Height < 1e-3);
                }
            }
            // All-zero sizes must yield one empty rectangle each.
            Assert.All(Treemap.Squarify(new double[] { 0, 0 }, new RectangleF(0, 0, 6, 4)), rect => Assert.True(rect.IsEmpty));
        }

        [Fact]
        public void APieSliceIsFoundByItsAngleClockwiseFromTwelve()
        {
            // The expected results fit an angle measured clockwise from three o'clock, with slices
            // laid clockwise from twelve, which sits at 270: slice 0 covers 270 to 360, slice 1
            // covers 0 to 90 and slice 2 covers 90 to 270.
            var values = new double[] { 1, 1, 2 };
            Assert.Equal(0, PieChartControl.SliceAt(values, 280));
            Assert.Equal(1, PieChartControl.SliceAt(values, 10));
            Assert.Equal(2, PieChartControl.SliceAt(values, 100));
            Assert.Equal(2, PieChartControl.SliceAt(values, 265));
            // An empty value list has no slice, so the answer is -1.
            Assert.Equal(-1, PieChartControl.SliceAt(new double[0], 10));
        }
    }
}
