/*
 * Covers the app-domain settings and the application-data helpers: the product and mode flags kept
 * by ConfigAppDomain, help addresses, file names and folders under the tool folder, XML files,
 * write checks, and the host's library paths. AppDataTests gives each test a fresh product name,
 * clears mode keys left by earlier tests and removes the product folder afterwards, so the file
 * tests can check folders by their exact paths.
 */
using System;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using MeldeRa.Utilities.AppDomainUtils;
using Xunit;

namespace MeldeRa.Tests
{
    public class Sample
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Each test gets its own product folder under the application-data folder, through the
    /// app-domain settings, and removes it afterwards.
    /// </summary>
    public abstract class AppDataTests : IDisposable
    {
        /// <summary>
        /// A new product name for each test instance keeps the folders of different tests apart.
        /// </summary>
        protected readonly string _product = "MeldeRaTests" + Guid.NewGuid().ToString("N");
        protected readonly string _appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        protected AppDataTests()
        {
            // These keys persist in the app domain between tests; setting them to null undoes the
            // CLT, static-folder and hack modes that some tests switch on.
            foreach (var key in new[] { "ApplicationData_SubProductB41CLT", "ApplicationData_SubProductB41StaticFolder", "ApplicationData_SubProductB41_HACK" })
                AppDomain.CurrentDomain.SetData(key, null);
            // Tool files then go under the Sub folder of the product folder.
            ConfigAppDomain.InitAppDomain("en", _product, "Sub", "http://help");
        }

        public void Dispose()
        {
            // The folder is removed only if a test created it.
            if (Directory.Exists(Path.Combine(_appData, _product)))
                Directory.Delete(Path.Combine(_appData, _product), true);
        }

        protected string SubFolder => Path.Combine(_appData, _product, "Sub");
    }

    public class UtilitiesTests : AppDataTests
    {
        [Fact]
        public void ConfigAppDomain_keeps_the_settings_of_InitAppDomain()
        {
            ConfigAppDomain.SetActiveFunction("running");
            ConfigAppDomain.InitAppDomain("de", "P", "CLT", "http://h", "Display");

            Assert.Equal("http://h", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
            // InitAppDomain clears the active function that was set before it.
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.Equal("P", ApplicationData.GetToolNameFolderName());
            // The sub-product "CLT" given to InitAppDomain turns CLT mode on.
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());

            ConfigAppDomain.SetValue("ApplicationData_SubProductB41", "clt");
            // The check is case-sensitive, so a lowercase clt does not count.
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            // DOCUMENTATION under the CLT key turns on smart documentation.
            ConfigAppDomain.SetValue("ApplicationData_SubProductB41CLT", "DOCUMENTATION");
            Assert.True(ConfigAppDomain.IsSmartDocumentation());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void GetHelpAdress_reads_the_address_under_the_components_AppGuid()
        {
            // The help address is looked up under the AppGuid value followed by HelpUrl.
            ConfigAppDomain.SetValue("abcHelpUrl", "http://abc");
            var component = new Component();

            // A missing AppGuid parameter, an unknown value and a null component all give an empty
            // string.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "abc" });
            Assert.Equal("http://abc", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters[0].Value = "none";
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(null));
        }

        [Fact]
        public void GetFileName_applies_each_FileExistsAction_to_an_existing_file()
        {
            // None gives the plain path under Sub and does not create the file.
            string path = ApplicationData.GetFileName("report.xml", ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "x");

            Assert.Equal(path, ApplicationData.GetFileName("report.xml", ApplicationData.FileExistsAction.None));
            Assert.True(File.Exists(path));
            // AddIndex puts a 1 before the extension and leaves the existing file alone.
            Assert.Equal(Path.Combine(SubFolder, "report1.xml"), ApplicationData.GetFileName("report.xml", ApplicationData.FileExistsAction.AddIndex));
            // DeleteOrAddIndex deletes the existing file and returns its name; passing true does
            // the same.
            Assert.Equal(path, ApplicationData.GetFileName("report.xml", ApplicationData.FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));
            File.WriteAllText(path, "x");
            Assert.Equal(path, ApplicationData.GetFileName("report.xml", true));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetFileName_keeps_subfolders_and_takes_the_static_folder_in_CLT_mode()
        {
            // A folder inside the file name is created under Sub.
            ApplicationData.GetFileName("Exports\\a.xml", false);
            Assert.True(Directory.Exists(Path.Combine(SubFolder, "Exports")));

            // In CLT mode the file goes under Tools instead of Sub.
            ConfigAppDomain.SetValue("ApplicationData_SubProductB41", "CLT");
            ApplicationData.GetFileName("b.xml", false);
            Assert.True(Directory.Exists(Path.Combine(_appData, _product, "Tools")));
            ConfigAppDomain.SetValue("ApplicationData_SubProductB41StaticFolder", "Static");
            // When both are set, the hack folder is used and the static folder is not created.
            ConfigAppDomain.SetValue("ApplicationData_SubProductB41_HACK", "Hack");
            ApplicationData.GetFileName("b.xml", false);
            Assert.True(Directory.Exists(Path.Combine(_appData, _product, "Hack")));
            Assert.False(Directory.Exists(Path.Combine(_appData, _product, "Static")));
        }

        [Fact]
        public void SerializeXml_round_trips_and_a_missing_or_unreadable_file_gives_null()
        {
            ApplicationData.SerializeXml(new Sample { Name = "first" }, "sample.xml");
            // The second save overwrites the first.
            ApplicationData.SerializeXml(new Sample { Name = "second" }, "sample.xml");

            Assert.Equal("second", ((Sample)ApplicationData.DeserializeXml(typeof(Sample), "sample.xml")).Name);
            Assert.Null(ApplicationData.DeserializeXml(typeof(Sample), "missing.xml"));

            File.WriteAllText(ApplicationData.GetFilePath("bad.xml"), "not xml");
            // With the last argument true an unreadable file gives null; without it the error is
            // thrown.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Sample), "bad.xml", true));
            Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(Sample), ApplicationData.GetFilePath("bad.xml"), true));
            Assert.ThrowsAny<Exception>(() => ApplicationData.DeserializeXml(typeof(Sample), "bad.xml"));
        }

        [Fact]
        public void GetFileNameInFolder_creates_the_missing_folder_not_the_file()
        {
            string folder = Path.Combine(SubFolder, "missing", "deeper");

            // Only the folders are created; the test writes the file itself.
            string path = ApplicationData.GetFileNameInFolder("a.xml", folder, ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "x");

            Assert.True(File.Exists(Path.Combine(folder, "a.xml")));
            string other = Path.Combine(SubFolder, "other");
            // A subfolder in the name is kept below the given folder.
            File.WriteAllText(ApplicationData.GetFileNameInFolder("Exports\\b.xml", other, ApplicationData.FileExistsAction.None), "x");
            Assert.True(File.Exists(Path.Combine(other, "Exports", "b.xml")));
        }

        [Fact]
        public void CheckWritePermissions_is_false_only_where_a_file_cannot_be_written()
        {
            Directory.CreateDirectory(SubFolder);

            // The check leaves no file behind, and it also holds for a folder that does not exist
            // yet.
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(SubFolder));
            Assert.Empty(Directory.GetFiles(SubFolder));
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(Path.Combine(SubFolder, "none")));
            // The test expects the write check to fail for /proc.
            Assert.False(ApplicationData.CheckWritePermissionsInApplicationDataFolder("/proc"));
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());
        }

        [Fact]
        public void Library_paths_are_stored_under_T4B_and_removed_again()
        {
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string> { { "Doors", "old" }, { "Other", "o" } });

            // The path is stored under the name with a T4B prefix, and the plain key of the same
            // name is removed.
            ApplicationData.SetLibraryPaths(application, "Doors", "/lib/doors");
            Assert.Equal("/lib/doors", application.ControlledApplication.GetLibraryPaths()["T4B Doors"]);
            Assert.False(application.ControlledApplication.GetLibraryPaths().ContainsKey("Doors"));

            // RemoveLibraryPath removes the entry only when the path matches.
            ApplicationData.RemoveLibraryPath(application, "Doors", "/lib/other");
            Assert.True(application.ControlledApplication.GetLibraryPaths().ContainsKey("T4B Doors"));
            ApplicationData.RemoveLibraryPath(application, "Doors", "/lib/doors");
            Assert.False(application.ControlledApplication.GetLibraryPaths().ContainsKey("T4B Doors"));

            ApplicationData.SetLibraryPaths(application, "Doors", "/lib/doors");
            // RemoveFromLibraryPath removes the entry whatever its path and leaves other keys
            // alone.
            ApplicationData.RemoveFromLibraryPath(application, "Doors");
            Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }
    }
}
