/*
 * Builds paths under the user's roaming application data folder (and, in one method, the local
 * one) from a product folder and a sub-product folder, creates missing folders, and decides what
 * happens when the target file already exists. Folder names come from ConfigAppDomain.GetValue,
 * where a value stored in the current AppDomain wins over the resource default, so
 * ConfigAppDomain.InitAppDomain must run before the first lookup for configured names to take
 * effect. The helpers that take only a file name (serialize, deserialize, delete, rename, copy)
 * resolve it through GetFileName, while the overloads with explicit product and sub-product
 * folders go through GetFullPath. The remaining methods probe write access with a throwaway file
 * and keep named entries in the host application's library path table.
 */
using MeldeRa.Utilities.Regression;
using MeldeRa.Utilities.SerializationUtils;
using MeldeRa.Utilities.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace MeldeRa.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what the path builders do when the file at the computed path already exists.
        /// GetFileName, GetFileNameInFolder, GetFileNameInToolsFolder and GetFullPath act on all
        /// four values; GetFileNameInUserLocal acts only on Delete.
        /// </summary>
        public enum FileExistsAction
        {

            /// <summary>
            /// The existing file is left alone and its path is returned, so the caller may
            /// overwrite or read it.
            /// </summary>
            None,

            /// <summary>
            /// The existing file is removed through InputOutputUtilities.DeleteFile before the path
            /// is returned.
            /// </summary>
            Delete,

            /// <summary>
            /// Deletion is tried with File.Delete; only if that throws, for example because the
            /// file is locked, does the method fall back to the numbered name of AddIndex.
            /// </summary>
            DeleteOrAddIndex,

            /// <summary>
            /// The existing file is kept and the first free name with a counter before the
            /// extension is returned: with data.xml and data1.xml present the result ends in
            /// data2.xml.
            /// </summary>
            AddIndex
        }

        /// <summary>
        /// Maps the flag onto Delete or None, so with false the path of an existing file comes back
        /// untouched.
        /// </summary>
        public static string GetFileName(string FileName , bool DeleteIfExist)
        {
            return ApplicationData.GetFileName(FileName , DeleteIfExist ? ApplicationData.FileExistsAction.Delete : ApplicationData.FileExistsAction.None);
        }

        /// <summary>
        /// Same mapping as the overload above, but the path lies directly in the product folder
        /// with no sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName , bool DeleteIfExist)
        {
            return ApplicationData.GetFileNameInToolsFolder(FileName , DeleteIfExist ? ApplicationData.FileExistsAction.Delete : ApplicationData.FileExistsAction.None);
        }

        /// <summary>
        /// Returns the product\sub-product folder without creating it. Unlike GetFileName it never
        /// switches to the StaticFolder key, so for the CLT or documentation variants the two can
        /// point at different folders.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string resourceProduct = Properties.Resources.ApplicationData_ProductB41;
            string resourceSubProduct = Properties.Resources.ApplicationData_SubProductB41;
            string productFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_ProductB41", resourceProduct);
            string subProductFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductB41", resourceSubProduct);
            // A value under the _HACK key replaces the sub-product chosen so far; when that key is
            // unset the previous value passes through as the default.
            subProductFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductB41_HACK", subProductFolderName);

            string subFolder = System.IO.Path.Combine(productFolderName , subProductFolderName);
            return System.IO.Path.Combine(ApplicationDataPath , subFolder);
        }

        /// <summary>
        /// Appends folderName to the product\sub-product folder and, by default, creates it when it
        /// is missing.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string path = GetApplicationDataAndToolFolder();
            path = System.IO.Path.Combine(path, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Puts toolName directly under the product folder, skipping the sub-product level; the
        /// folder is created only when asked, unlike GetFolderInApplicationDataAndToolFolder whose
        /// default is to create.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string resourceProduct = Properties.Resources.ApplicationData_ProductB41;

            string productFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_ProductB41", resourceProduct);

            string subFolder = System.IO.Path.Combine(productFolderName, toolName);
            string folderPath = System.IO.Path.Combine(ApplicationDataPath, subFolder);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folderPath))
            {
                InputOutputUtilities.CreateDirectory(folderPath);
            }
            return folderPath;
        }

        /// <summary>
        /// Ignores all configured folder names and only joins the two given names under the roaming
        /// folder; nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns the product folder alone, from the AppDomain value or the resource default,
        /// without creating it.
        /// </summary>
        public static string GetApplicationData()
        {
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string resourceProduct = Properties.Resources.ApplicationData_ProductB41;
            string productFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_ProductB41", resourceProduct);

            return System.IO.Path.Combine(ApplicationDataPath , productFolderName);
        }

        /// <summary>
        /// Builds roaming\product\sub-product\FileName, creates any missing folders, then applies
        /// fileExistsAction. FileName may contain subfolders, which end up inside the sub-product
        /// folder.
        /// </summary>
        public static string GetFileName(string FileName , ApplicationData.FileExistsAction fileExistsAction)
        {
            // The name goes through StringUtils.PrepareFileName before anything else, so every
            // later step works on its result, not on the raw argument.
            FileName = StringUtils.PrepareFileName(FileName);

            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string resourceProduct = Properties.Resources.ApplicationData_ProductB41;
            string resourceSubProduct = Properties.Resources.ApplicationData_SubProductB41;
            string productFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_ProductB41", resourceProduct);
            string subProductFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductB41", resourceSubProduct);

            // For the CLT and documentation variants the sub-product comes from the StaticFolder
            // key, and its fallback is the resource default, not the value just read: with CLT
            // stored under ApplicationData_SubProductB41 and no StaticFolder value, the folder is
            // the resource sub-product.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductB41StaticFolder", resourceSubProduct);
            }

            // Applied after the variant switch, so it overrides the StaticFolder choice as well.
            subProductFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_SubProductB41_HACK", subProductFolderName);

            string subFolder = System.IO.Path.Combine(productFolderName , subProductFolderName);

            // Combining and then splitting again moves any subfolder part of FileName into the
            // directory: with product P, sub-product S and FileName logs\run.txt, FileName becomes
            // run.txt and subFolder becomes P\S\logs.
            subFolder = Path.Combine(subFolder, FileName);
            FileName = Path.GetFileName(subFolder);
            subFolder = Path.GetDirectoryName(subFolder);

            string FullPath = Path.Combine(ApplicationDataPath , subFolder);

            if(!Directory.Exists(FullPath))
            {
                // Walks the relative folder one backslash-separated level at a time from the
                // roaming root, creating each level that is missing.
                string[] folders = subFolder.Split('\\');
                string folder = ApplicationDataPath;
                foreach(string f in folders)
                {
                    folder = Path.Combine(folder, f);
                    if(!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                }
            }

            string directoryPath = FullPath;
            // The path is assembled with a literal backslash; directoryPath keeps the folder so
            // the numbered names below can be rebuilt beside the original.
            FullPath += @"\";
            FullPath += FileName;

            if(File.Exists(FullPath))
            {
                switch(fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(FullPath);
                        }
                        catch (Exception ex1)
                        {
                            // Reached only when the delete throws; the counter starts at 1 and the
                            // loop stops at the first name that does not exist yet.
                            int index = 1;
                            do
                            {
                                string f = Path.GetFileNameWithoutExtension(FileName);
                                f += index.ToString();
                                f += Path.GetExtension(FileName);
                                FullPath = Path.Combine(directoryPath, f);
                                index ++;
                            }
                            while (File.Exists(FullPath));                        
                        }
                        break;

                    // The existing file is never touched here; only a new numbered name is chosen.
                    case ApplicationData.FileExistsAction.AddIndex:
                        int index2 = 1;
                        do
                        {
                            string f = Path.GetFileNameWithoutExtension(FileName);
                            f += index2.ToString();
                            f += Path.GetExtension(FileName);
                            FullPath = Path.Combine(directoryPath, f);
                            index2 ++;
                        }
                        while (File.Exists(FullPath));
                        break;
                }
            }

            return FullPath;
        }

        /// <summary>
        /// Builds a path in the local, non-roaming application data folder and creates Folder level
        /// by level. Only Delete is acted on; every other action returns the existing file's path
        /// unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder , string FileName , ApplicationData.FileExistsAction fileExistsAction)
        {
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string FullPath = Path.Combine(ApplicationDataPath , Folder);

            if(!Directory.Exists(FullPath))
            {
                string[] folders = Folder.Split('\\');

                string folder = ApplicationDataPath;
                for (int i = 0 ; i <= (folders.Length - 1) ; i++)
                {
                    folder = (folder + ("\\" + folders[i]));
                    if(!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                }
            }

            FullPath = Path.Combine(FullPath , FileName);

            if (File.Exists(FullPath) && fileExistsAction == ApplicationData.FileExistsAction.Delete)
                InputOutputUtilities.DeleteFile(FullPath);

            return FullPath;
        }

        /// <summary>
        /// Treats Folder as an absolute base instead of an application data folder, and the file is
        /// placed directly below it with FileName appended after a backslash.
        /// </summary>
        public static string GetFileNameInFolder(string FileName , string Folder , ApplicationData.FileExistsAction fileExistsAction)
        {
            string FullPath = Folder;

            if(!Directory.Exists(FullPath))
            {
                string[] folders = FileName.Split('\\');

                string folder = Folder;
                Directory.CreateDirectory(folder);
                // The bound is Length - 1 so the last part, the file name itself, is never created
                // as a folder: FileName a\b\c.txt creates Folder\a and Folder\a\b.
                for (int i = 0 ; i < (folders.Length - 1) ; i++)
                {
                    folder = (folder + ("\\" + folders[i]));
                    if(!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                }
            }

            FullPath += @"\";
            FullPath += FileName;

            if(File.Exists(FullPath))
            {
                switch(fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(FullPath);
                        }
                        catch (Exception ex1)
                        {
                            int index = 1;
                            do
                            {
                                string f = Path.GetFileNameWithoutExtension(FileName);
                                f += index.ToString();
                                f += Path.GetExtension(FileName);
                                FullPath = Path.Combine(Folder, f);
                                index ++;
                            }
                            while (File.Exists(FullPath));                        
                        }
                        break;

                    case ApplicationData.FileExistsAction.AddIndex:
                        int index2 = 1;
                        do
                        {
                            string f = Path.GetFileNameWithoutExtension(FileName);
                            f += index2.ToString();
                            f += Path.GetExtension(FileName);
                            FullPath = Path.Combine(Folder, f);
                            index2 ++;
                        }
                        while (File.Exists(FullPath));
                        break;
                }
            }

            return FullPath;
        }

        /// <summary>
        /// Returns only the configured product folder name, with no path in front of it.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string resourceProduct = Properties.Resources.ApplicationData_ProductB41;
            return AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_ProductB41", resourceProduct);
        }

        /// <summary>
        /// Gets a folder in a folder.
        /// </summary>
        /// <param name="FolderName">Name of the folder to get</param>
        /// <param name="Folder">Folder to look for the folder.</param>
        public static string GetFolderNameInFolder(string FolderName , string Folder , ApplicationData.FileExistsAction fileExistsAction)
        {
            // FolderName may contain backslash-separated levels; each missing one is created below
            // Folder, in order from the top.
            string FullPath = System.IO.Path.Combine(Folder,FolderName);

            if(!Directory.Exists(FullPath))
            {
                string[] folders = FolderName.Split('\\');

                string folder = Folder;
                for (int i = 0 ; i <= (folders.Length - 1) ; i++)
                {
                    folder = (folder + ("\\" + folders[i]));
                    if(!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                }
            }

            return FullPath;
        }

        /// <summary>
        /// Resolves FileName directly inside the product folder, creating that folder chain when
        /// missing, then applies fileExistsAction in the same way as GetFileName.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName , ApplicationData.FileExistsAction fileExistsAction)
        {
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string resourceProduct = Properties.Resources.ApplicationData_ProductB41;
            string productFolderName = AppDomainUtils.ConfigAppDomain.GetValue("ApplicationData_ProductB41", resourceProduct);

            string FullPath = Path.Combine(ApplicationDataPath , productFolderName);

            if(!Directory.Exists(FullPath))
            {
                // Splitting the product name lets a configured value such as A\B create both
                // levels one after the other.
                string[] folders = productFolderName.Split('\\');

                string folder = ApplicationDataPath;
                for (int i = 0 ; i <= (folders.Length - 1) ; i++)
                {
                    folder = (folder + ("\\" + folders[i]));
                    if(!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                }
            }

            string directoryPath = FullPath;
            FullPath += @"\";
            FullPath += FileName;

            if(File.Exists(FullPath))
            {
                switch(fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;
                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(FullPath);
                        }
                        catch (Exception ex1)
                        {
                            int index = 1;
                            do
                            {
                                string f = Path.GetFileNameWithoutExtension(FileName);
                                f += index.ToString();
                                f += Path.GetExtension(FileName);
                                FullPath = Path.Combine(directoryPath , f);
                                index ++;
                            }
                            while (File.Exists(FullPath));                        
                        }
                        break;

                    case ApplicationData.FileExistsAction.AddIndex:
                        int index2 = 1;
                        do
                        {
                            string f = Path.GetFileNameWithoutExtension(FileName);
                            f += index2.ToString();
                            f += Path.GetExtension(FileName);
                            FullPath = Path.Combine(directoryPath, f);
                            index2 ++;
                        }
                        while (File.Exists(FullPath));
                        break;
                }
            }

            return FullPath;
        }

        /// <summary>
        /// Serializes a object to path: Application Data/productFolderName/subProductFolderName/sFileName
        /// </summary>
        public static void SerializeXml(object oSerializationObject , string sFileName)
        {
            // Resolving with DeleteIfExist true removes any previous file and creates the folder
            // chain, so the serializer always writes a fresh file.
            string path = GetFileName(sFileName , true);
            Serializer.SerializeXml(oSerializationObject , path);
        }

        /// <summary>
        /// Writes to roaming\productFolder\subProductFolder\sFileName using the given folder names
        /// instead of the configured ones, creating missing levels and deleting an existing file
        /// first.
        /// </summary>
        public static void SerializeXml(object oSerializationObject , string sFileName , string productFolder , string subProductFolder)
        {
            string subFolder = System.IO.Path.Combine(productFolder , subProductFolder);
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string FullPath = System.IO.Path.Combine(ApplicationDataPath , subFolder);

            if(!Directory.Exists(FullPath))
            {
                string[] folders = subFolder.Split('\\');
                string folder = ApplicationDataPath;
                for (int i = 0 ; i <= (folders.Length - 1) ; i++)
                {
                    folder = (folder + ("\\" + folders[i]));
                    if(!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                }
            }

            string file = ApplicationData.GetFullPath(FullPath , sFileName , ApplicationData.FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject , file);
        }

        public static void DeleteFile(string sFileName)
        {
            // GetFileName with true already deletes an existing file while resolving and creates
            // the folder chain if it is missing.
            string path = GetFileName(sFileName , true);
            InputOutputUtilities.DeleteFile(path);
        }

        public static object DeserializeXml(Type oSerializationClass , string sFileName)
        {
            // Resolving with false still creates the folder chain but leaves the file; a missing
            // file yields null rather than an exception.
            string path = GetFileName(sFileName , false);

            if (System.IO.File.Exists(path))
            {
                return Serializer.DeserializeXml(oSerializationClass , path, false, false);
            }
            return null;
        }

        public static object DeserializeXml(Type oSerializationClass , string sFileName , string productFolder , string subProductFolder)
        {
            string subFolder = System.IO.Path.Combine(productFolder , subProductFolder);
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string FullPath = System.IO.Path.Combine(ApplicationDataPath , subFolder);

            // Unlike the name-only overload this creates no folders; a missing folder just means
            // the file is not found and null is returned.
            string file = ApplicationData.GetFullPath(FullPath , sFileName , ApplicationData.FileExistsAction.None);

            if (System.IO.File.Exists(file))
            {
                return Serializer.DeserializeXml(oSerializationClass , file, false, false);
            }
            return null;
        }

        /// <summary>
        /// Builds the path for explicit folder names without creating anything or touching an
        /// existing file.
        /// </summary>
        public static string GetFilePath(string sFileName , string productFolder , string subProductFolder)
        {
            string subFolder = System.IO.Path.Combine(productFolder , subProductFolder);
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string FullPath = System.IO.Path.Combine(ApplicationDataPath , subFolder);

            return ApplicationData.GetFullPath(FullPath , sFileName , ApplicationData.FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies fileExistsAction; it creates no
        /// folder, so callers that write must make sure folder exists.
        /// </summary>
        public static string GetFullPath(string folder , string FileName , ApplicationData.FileExistsAction fileExistsAction)
        {
            string FullPath = folder;

            FullPath += @"\";
            FullPath += FileName;

            if(System.IO.File.Exists(FullPath))
            {
                switch(fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(FullPath);
                        break;

                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(FullPath);
                        }
                        catch (Exception ex1)
                        {
                            int index = 1;
                            do
                            {
                                string f = System.IO.Path.GetFileNameWithoutExtension(FileName);
                                f += index.ToString();
                                f += System.IO.Path.GetExtension(FileName);
                                FullPath = System.IO.Path.Combine(folder , f);
                                index ++;
                            }
                            while (System.IO.File.Exists(FullPath));
                        }
                        break;

                    case ApplicationData.FileExistsAction.AddIndex:
                        int index2 = 1;
                        do
                        {
                            string f = System.IO.Path.GetFileNameWithoutExtension(FileName);
                            f += index2.ToString();
                            f += System.IO.Path.GetExtension(FileName);
                            FullPath = System.IO.Path.Combine(folder , f);
                            index2 ++;
                        }
                        while (System.IO.File.Exists(FullPath));
                        break;
                }
            }

            return FullPath;
        }

        /// <summary>
        /// Probes write access by creating, writing and deleting test_Permissions.txt. Folder names
        /// come straight from the resources, so the AppDomain values used by GetFileName are not
        /// applied here.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string ApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string subFolder = System.IO.Path.Combine(Properties.Resources.ApplicationData_ProductB41 , Properties.Resources.ApplicationData_SubProductB41);
            string FullPath = System.IO.Path.Combine(ApplicationDataPath , subFolder);

            string file = FullPath + @"\test_Permissions.txt";

            // When the sub-product folder does not exist yet, the roaming root itself is probed
            // instead.
            if (System.IO.Directory.Exists(FullPath))
            {
                try
                {
                    // FileMode.Create overwrites a leftover probe file, so an earlier run that
                    // stopped before deleting it does not block the check.
                    using (FileStream fs = new FileStream(file , FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }
                    File.Delete(file);
                }
                catch (UnauthorizedAccessException)
                {
                    // Any failure, access-related or not, counts as no write permission.
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                file = ApplicationDataPath + @"\test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(file , FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("sometext");
                        }
                    }
                    File.Delete(file);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Probes the given folder in the same way; when folder does not exist nothing is written
        /// and true is returned.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string file = folder + @"\test_Permissions.txt";

            if (System.IO.Directory.Exists(folder))
            {
                try
                {
                    using (FileStream fs = new FileStream(file , FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }
                    File.Delete(file);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Deserializes a xml object from path: Application Data/productFolderName/subProductFolderName/sFileName
        /// If File not exist, or with catchExceptions on a deserialization Exception, return null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass , string sFileName, bool catchExceptions)
        {
            // The try also covers GetFileName, so errors while creating folders are caught too;
            // the when filter lets exceptions pass with their stack intact when catchExceptions is
            // false.
            try
            {
                string path = GetFileName(sFileName , false);

                if (System.IO.File.Exists(path))
                {
                    return Serializer.DeserializeXml(oSerializationClass , path , false, false);
                }
                return null;
            }
            catch (Exception ex) when (catchExceptions)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads from an explicit path without any folder resolution; useCanDeserializeToCheck is
        /// passed on as the serializer's last argument and null comes back when the file is absent.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (System.IO.File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            return null;
        }

        /// <summary>
        /// Gets the full path of file which is expected to be saved using SerializeXml.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            // Resolving also creates the folder chain when it is missing, but never deletes the
            // file.
            return GetFileName(sFileName , false);
        }

        /// <summary>
        /// File.Copy overwrites an existing target, so the target is replaced only once the old
        /// file has been copied. Copying comes before deleting, so the old file is removed only
        /// once the copy exists. All errors are swallowed, and if the delete fails both files
        /// remain.
        /// </summary>
        public static void RenameFile(string pathOld , string pathNew)
        {
            try
            {
                // Both names are resolved inside the same product\sub-product folder, so a name
                // with subfolders moves the file between folders there.
                string oldFullName = ApplicationData.GetFileName(pathOld , false);
                string newFullName = ApplicationData.GetFileName(pathNew , false);

                File.Copy(oldFullName , newFullName , true);
                File.Delete(oldFullName);
            }
            catch{}
        }

        public static void SerializeXmlWithPath(object oSerializationObject , string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject , fullPath);
        }

        public static string GetFolderPath(string productFolder , string subProductFolder)
        {
            string subFolder = System.IO.Path.Combine(productFolder , subProductFolder);
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) , subFolder);
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch { }
        }

        /// <summary>
        /// Returns the new path, or an empty string if the copy fails, so callers must check for an
        /// empty result. An existing destination file is replaced only once the copy succeeds.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName , string destinationFileName)
        {
            // The destination is resolved in the product\sub-product folder without deleting an
            // old file; File.Copy with overwrite true replaces it.
            string destinationFullPath = ApplicationData.GetFileName(destinationFileName , false);

            try
            {
                File.Copy(sourceFullFileName , destinationFullPath , true);
                return destinationFullPath;
            }
            catch { }
            return string.Empty;
        }

        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application , string displayName , string libraryPath)
        {
            // Clears entries under the bare, T4B and T4R forms of displayName and commits that
            // change first, so the table read next starts without them.
            RemoveFromLibraryPath(application , displayName);

            System.Collections.Generic.IDictionary<string , string> paths = application.ControlledApplication.GetLibraryPaths();

            // The key is stored with the T4B prefix even though the caller passes the bare name.
            displayName = "T4B " + displayName;
            foreach (System.Collections.Generic.KeyValuePair<string , string> path in paths)
            {
                if (path.Key.Equals(displayName))
                {
                    if (!path.Value.Equals(libraryPath))
                    {
                        // Returning right after changing the dictionary keeps the foreach from
                        // going on over a modified collection; when the stored path already
                        // matches, nothing is written back.
                        paths.Remove(path);
                        paths.Add(displayName , libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }
                    return;
                }
            }
            // Reached when no entry has the prefixed key, which is the usual case after the
            // removal above.
            paths.Add(displayName , libraryPath);
            application.ControlledApplication.SetLibraryPaths(paths);
        }

        /// <summary>
        /// Removes the entry SetLibraryPaths stores for displayName, only when it holds libraryPath.
        /// </summary>
        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application , string displayName , string libraryPath)
        {
            System.Collections.Generic.IDictionary<string , string> paths = application.ControlledApplication.GetLibraryPaths();
            string name = "T4B " + displayName;
            // The value match is an exact, case-sensitive string comparison, so a path that
            // differs only by a trailing backslash leaves the entry in place.
            if (paths.TryGetValue(name , out string path) && path.Equals(libraryPath))
            {
                paths.Remove(name);
                application.ControlledApplication.SetLibraryPaths(paths);
            }
        }

        /// <summary>
        /// Removes whichever of the bare, T4B and T4R keys exist for displayName; the table is
        /// written back only if something was removed, and all errors are swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application , string displayName)
        {
            try
            {
                System.Collections.Generic.IDictionary<string , string> paths = application.ControlledApplication.GetLibraryPaths();
                string name = "T4B " + displayName;

                bool geandert = false;
                if(paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    geandert = true;
                }

                if(paths.ContainsKey(name))
                {
                    paths.Remove(name);
                    geandert = true;
                }

                name = "T4R " + displayName;
                if (paths.ContainsKey(name))
                {
                    paths.Remove(name);
                    geandert = true;
                }

                if(geandert)
                    application.ControlledApplication.SetLibraryPaths(paths);
            }
            catch {}
        }

    }
}
