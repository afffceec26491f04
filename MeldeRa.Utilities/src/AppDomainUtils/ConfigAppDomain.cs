/*
 * Keeps string settings in the named data slots of the current AppDomain, so any code in that
 * domain reads what another part stored earlier. SetValue and GetValue do all the storing and
 * reading; the other members wrap fixed keys, and GetValue returns the given default when a slot
 * is empty or the read throws. InitAppDomain must run before readers such as ApplicationData
 * expect the product and sub-product names, otherwise they fall back to resource defaults. The
 * variant checks compare stored sub-product values with fixed text.
 */
using Ac.Gui.Controls;
using Ac.Products;
using System;

namespace MeldeRa.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the LibraryPathFull key, which SetComponentLibaryPath does not write; no member of
        /// this class sets it, so an empty string comes back until something else stores it.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return AppDomainUtils.ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsB41.LibraryPathFull" , "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                AppDomainUtils.ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsB41.LibraryPath" , path);
            }
            catch { }
        }

        public static string GetComponentLibaryPath()
        {
            return AppDomainUtils.ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsB41.LibraryPath" , "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                AppDomainUtils.ConfigAppDomain.SetValue("MeldeRa.Domain.LibraryPath" , path);
            }
            catch { }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return AppDomainUtils.ConfigAppDomain.GetValue("MeldeRa.Domain.LibraryPath" , "");
            }
            catch { }
            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return AppDomainUtils.ConfigAppDomain.GetValue("Ac.Domain.DataFolderPath" , "");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Stores value under code in the current domain; a later call with the same code replaces
        /// it, and exceptions are swallowed.
        /// </summary>
        public static void SetValue(string code , string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code , value);
            }
            catch { }
        }

        public static string GetValue(string code , string defaulValue)
        {
            try
            {
                object value = AppDomain.CurrentDomain.GetData(code);
                // Any stored object is returned through ToString, so non-string data under the key
                // still comes back as text.
                return value != null ? value.ToString() : defaulValue;
            }
            catch { }
            return defaulValue;
        }

        public static bool IsSmartDocumentation()
        {
            // Either key counts; the comparison is exact and case-sensitive, so documentation in
            // lower case does not match.
            if(GetValue("ApplicationData_SubProductB41" , "") == "DOCUMENTATION")
            {
                return true;
            }
            if(GetValue("ApplicationData_SubProductB41CLT" , "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only ApplicationData_SubProductB41 is checked, unlike IsSmartDocumentation which also
        /// looks at the CLT key.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if(GetValue("ApplicationData_SubProductB41" , "") == "CLT")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this to switch to the StaticFolder sub-product.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if(IsWoodFramingClt())
            {
                return true;
            }
            if(IsSmartDocumentation())
            {
                return true;
            }
            return false;
        }


        public static void InitAppDomain(string LocalizationLanguage , string ApplicationData_ProductB41 , string ApplicationData_SubProductB41 , string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsB41.LocalizationLanguage" , LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsB41.HelpURL" , HelpURL);
                SetValue("ApplicationData_ProductB41" , ApplicationData_ProductB41);
                SetValue("ApplicationData_SubProductB41" , ApplicationData_SubProductB41);
                // HideCancelButton sits inside the same try, so if it throws, the ActiveFunction
                // reset after it is skipped while the values set before it stay.
                Ac.ProgressBar.Progress.HideCancelButton();

                SetValue("PelreLiaRevitBidExtentionsB41.ActiveFunction" , "");
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// The display name is set only after the four base values.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage , string ApplicationData_ProductB41 , string ApplicationData_SubProductB41 , string HelpURL , string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductB41, ApplicationData_SubProductB41, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsB41.ComponentDisplayName" , ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsB41.ComponentName" , componentName);
        }


        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsB41.ComponentDisplayName" , "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsB41.ActiveFunction" , value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsB41.ActiveFunction" , "");
        }

        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsB41.ComponentName" , "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsB41.DisplayVersion" , displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsB41.DisplayVersion" , "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsB41.ProgramDataForlder" , programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsB41.ProgramDataForlder" , "");
        }

        public static void ShowHelp()
        {
            try
            {
                // Any exception from the lookup or the launch is swallowed.
                string url = GetHelpUrl("");
                if(url != null)
                    HttpLinkLauncher.OpenLink(url);
            }
            catch (Exception ex)
            { }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsB41.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                AppDomainUtils.ConfigAppDomain.SetValue("Ac.RevitTRME.Extentions.LibraryUnitType" , unitType);
            }
            catch { }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return AppDomainUtils.ConfigAppDomain.GetValue("Ac.RevitTRME.Extentions.LibraryUnitType" , "");
            }
            catch { }
            return "";
        }

        public static string GetHelpAdress(Component component)
        {
            try
            {
                // Looks for a parameter keyed AppGuid and builds the domain key from its value
                // plus HelpUrl: a value X reads key XHelpUrl.
                Parameter p = component.Parameters.Find((Parameter x) => { return x.Key == "AppGuid"; });
                if(p != null && !string.IsNullOrWhiteSpace(p.Value))
                {
                    string key = p.Value + "HelpUrl";
                    string helpAdress = GetValue(key ,"");
                    if(!string.IsNullOrWhiteSpace(helpAdress))
                        return helpAdress;
                }
            }
            catch { }
            // Returned when the parameter or the stored URL is missing or blank, or when anything
            // throws, including on a null component.
            return string.Empty;
        }

        /// <summary>
        /// These key names are public mutable fields, so reassigning one changes which slot every
        /// getter and setter below uses.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // A blank language is stored as en, so GetDesiredLanguage never gets whitespace from
            // this setter.
            if(string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
                twoLetterIsoLanguage = "en";
            SetValue(DesiredLanguageDomainKey , twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey , defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return ConfigAppDomain.GetValue(SmartDockVendorDomainKey , defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            return  ConfigAppDomain.GetValue(SmartDockVendorPanelNameDomainKey , "TOOLS 4 BIM");
        }
    }
}
