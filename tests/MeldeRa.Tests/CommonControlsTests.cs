/*
 * Covers the repository-path settings: the order in which ConfigurationPathConfig picks a path,
 * its XML repository, the two view models that edit and save paths, the error text for each line,
 * and the example program. xUnit builds a new instance for each test, so every test gets its own
 * temporary folder, created in the constructor and deleted with its contents in Dispose. Folder
 * creates named subfolders there, so a path can be made to exist or not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeRa.CommonControls.DTO;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.Model;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView;
using MeldeRa.Utilities.AppDomainUtils;
using MeldeRa.Wpf.Extensions.Base;
using Xunit;

namespace MeldeRa.Tests
{
    public class CommonControlsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "MeldeRaTests" + Guid.NewGuid().ToString("N"));

        public CommonControlsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string Folder(string name) => Directory.CreateDirectory(Path.Combine(_dir, name)).FullName;

        /// <summary>
        /// Answers every browse with Result and ignores the previous path, so the test decides what
        /// was picked, including null.
        /// </summary>
        private class Browser : IBrowseForItem
        {
            public string Result;
            public string Browse(string previousPath) => Result;
        }

        [Fact]
        public void GetPath_gives_the_first_enabled_existing_path_in_order()
        {
            // SharedPath2 points to a file, not a folder, and still counts as an existing path.
            string file = Path.Combine(Folder("shared2"), "model.rvt");
            File.WriteAllText(file, "");
            // The personal path is missing, SharedPath exists but its flag is not set, and
            // SharedPath1 is missing, so the first hit is SharedPath2.
            var config = new ConfigurationPathConfig
            {
                PersonalPath = Path.Combine(_dir, "missing"),
                SharedPath = Folder("disabled"),
                Shared1 = true, SharedPath1 = Path.Combine(_dir, "missing1"),
                Shared2 = true, SharedPath2 = file,
                Shared3 = true, SharedPath3 = Folder("shared3")
            };

            Assert.Equal(file, config.GetPath());
            // Once the personal folder exists it comes before every shared path; Personal is on
            // without being set.
            config.PersonalPath = Folder("personal");
            Assert.Equal(config.PersonalPath, config.GetPath());
            // With every enabled path missing or switched off, the result is null rather than an
            // empty string.
            config.Personal = config.Shared2 = config.Shared3 = false;
            Assert.Null(config.GetPath());
        }

        [Fact]
        public void ConstructRepository_saves_and_loads_and_gives_the_default_without_a_file()
        {
            string configPath = Path.Combine(_dir, "paths.xml");
            // No file exists yet, so Load gives a new config whose personal path is the default
            // passed here.
            var repository = ConfigurationPathConfig.ConstructRepository(configPath, "/personal");

            Assert.Equal("/personal", repository.Load().PersonalPath);
            // A blank default is replaced by the tool's application-data folder.
            Assert.Equal(ApplicationData.GetApplicationDataAndToolFolder(), ConfigurationPathConfig.ConstructRepository(configPath, " ").Load().PersonalPath);

            Assert.True(repository.Save(new ConfigurationPathConfig { PersonalPath = "/p", Personal = false, Shared4 = true, SharedPath4 = "/s4" }));
            var loaded = repository.Load();
            Assert.Equal(new object[] { "/p", false, true, "/s4" }, new object[] { loaded.PersonalPath, loaded.Personal, loaded.Shared4, loaded.SharedPath4 });

            // A file that cannot be read is treated like a missing one and gives the default
            // again.
            File.WriteAllText(configPath, "broken");
            Assert.Equal("/personal", repository.Load().PersonalPath);
        }

        [Fact]
        public void ConfigurePathsViewModel_loads_on_view_load_browses_and_saves()
        {
            string configPath = Path.Combine(_dir, "paths.xml");
            var repository = ConfigurationPathConfig.ConstructRepository(configPath, "");
            repository.Save(new ConfigurationPathConfig { PersonalPath = "/a", SharedPath3 = "/s3" });
            var browser = new Browser { Result = "/b" };
            var viewModel = new ConfigurePathsViewModel(repository, browser);
            bool? closed = null;
            viewModel.Close += result => closed = result;

            // Nothing is loaded before ViewLoaded, which reads the saved config.
            viewModel.ViewLoaded();
            Assert.Equal("/a", viewModel.Config.PersonalPath);
            viewModel.BrowsePersonal();
            // A browse that returns null leaves the path as it was.
            browser.Result = null;
            viewModel.BrowseShared3();
            Assert.Equal("/s3", viewModel.Config.SharedPath3);

            // A validation error reported by the view blocks saving until it is removed under the
            // same property name.
            viewModel.AddUIValidationError("Config.PersonalPath", "error");
            Assert.False(viewModel.SaveCommand.CanExecute(null));
            viewModel.RemoveUIValidationError("Config.PersonalPath");
            viewModel.SaveCommand.Execute(null);

            // Saving closes the view with true, and the repository now holds the browsed path
            // "/b".
            Assert.True(closed);
            Assert.Equal(ViewModelResult.Ok, viewModel.VmResult);
            Assert.Equal("/b", repository.Load().PersonalPath);
        }

        [Fact]
        public void ConfigurationPathsViewModel_removes_lines_and_saves_the_selected_folder()
        {
            string configPath = Path.Combine(_dir, "lines.xml");
            var repository = ConfigPaths.ConstructRepository(configPath);
            Guid removed = Guid.NewGuid(), kept = Guid.NewGuid();
            string folder = Folder("selected");
            repository.Save(new ConfigPaths
            {
                Configs = new List<ConfigPath>
                {
                    new ConfigPath { Type = PathType.Shared, Uid = removed, PathText = "" },
                    new ConfigPath { Type = PathType.Personal, Uid = kept, PathText = folder, IsSelected = true }
                }
            });
            var viewModel = new ConfigurationPathsViewModel(repository);
            bool? closed = null;
            viewModel.Close += result => closed = result;

            // RemoveLine takes the Uid as a string; a Guid object that matches no line leaves the
            // lines unchanged.
            viewModel.RemoveLine.Execute(removed.ToString());
            viewModel.RemoveLine.Execute(Guid.NewGuid());
            Assert.Equal(new[] { kept }, viewModel.ConfigNew.PathViewModels.Select(x => x.Uid));

            viewModel.SaveCommandNew.Execute(null);

            Assert.True(closed);
            // Saving writes the selected folder with "Tool Settings" appended into this app-domain
            // setting, and stores only the remaining line with all its values.
            Assert.Equal(Path.Combine(folder, "Tool Settings"), ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsB41.SpecialFolderForUserSpecificFiles.Window", ""));
            var saved = repository.Load().Configs.Single();
            Assert.Equal(new object[] { kept, folder, true, PathType.Personal }, new object[] { saved.Uid, saved.PathText, saved.IsSelected, saved.Type });
        }

        [Fact]
        public void SaveCommandNew_needs_the_first_selected_line_to_be_an_existing_folder()
        {
            var line = new ConfigPath { PathText = Folder("ok"), IsSelected = true };
            var paths = new ConfigPaths { Configs = new List<ConfigPath> { new ConfigPath { PathText = null, IsSelected = true }, line } };
            var viewModel = new ConfigurationPathsViewModel(ConfigPaths.ConstructRepository(Path.Combine(_dir, "none.xml")));
            viewModel.ConfigNew = new CommonControls.UI.RepositoriesUI.RepositoryPath.Persistance.ConfigurationPathConfigVMNew(paths);

            Assert.True(viewModel.SaveCommandNew.CanExecute(null));
            viewModel.ConfigNew.PathViewModels[1].PathText = Path.Combine(_dir, "missing");
            Assert.False(viewModel.SaveCommandNew.CanExecute(null));
            viewModel.ConfigNew.PathViewModels[1].PathText = "";
            Assert.False(viewModel.SaveCommandNew.CanExecute(null));
            viewModel.ConfigNew.PathViewModels[1].IsSelected = false;
            viewModel.ConfigNew.PathViewModels[1].PathText = Folder("ok");
            Assert.False(viewModel.SaveCommandNew.CanExecute(null));
        }

        [Fact]
        public void PathViewModel_reports_a_missing_folder_with_the_label_text()
        {
            // The indexer gives the error text for a named property, in the way data-binding
            // validation asks for it.
            var line = new PathViewModel(PathType.Shared, Guid.NewGuid(), false, Path.Combine(_dir, "missing"));

            Assert.Equal("The selected directory does not exist", line["PathText"]);
            line.PathText = _dir;
            Assert.Equal("", line["PathText"]);
            // An empty path is not reported as missing.
            line.PathText = "";
            Assert.Equal("", line["PathText"]);
        }

        [Fact]
        public void Example_prints_the_folder_it_stored()
        {
            // Output is captured to check what Main prints; the finally block restores it so later
            // tests do not write into this StringWriter.
            var original = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Example.Program.Main(new[] { _dir }));
            }
            finally
            {
                Console.SetOut(original);
            }

            Assert.Contains("path: " + _dir, output.ToString());
        }
    }
}
