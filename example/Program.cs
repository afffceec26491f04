using System;
using System.IO;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.Model;

namespace MeldeRa.Example
{
    /// <summary>
    /// Stores a paths configuration for the folder given on the command line, loads it back and
    /// prints the path it gives.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: MeldeRa.Example.exe <folder>");
                return 2;
            }

            string configPath = Path.Combine(Path.GetTempPath(), "MeldeRaExamplePaths.xml");
            var repository = ConfigurationPathConfig.ConstructRepository(configPath, args[0]);
            repository.Save(new ConfigurationPathConfig { PersonalPath = Path.GetFullPath(args[0]) });

            Console.WriteLine("saved to " + configPath);
            Console.WriteLine("path: " + (repository.Load().GetPath() ?? "(none: the folder does not exist)"));
            return 0;
        }
    }
}
