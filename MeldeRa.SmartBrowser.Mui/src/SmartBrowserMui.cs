using System.Runtime.CompilerServices;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Ac.Mui;

namespace MeldeRa.SmartBrowser.Mui
{
    /// <summary>
    /// Contains methods for interacting with MeldeRa.SmartBrowser.Mui MUI </summary>
    public static class SmartBrowserMui
    {
        /// <summary>
        /// Get string of particular ML code </summary>
        /// <param name="mlCode">
        /// Full ML code, Ex: GadSel.CallerName </param>
        /// <param name="defaultValue">
        /// Value to return if translation not found </param>
        [MethodImpl(MethodImplOptions.NoInlining)] //Required for proper assembly resolution
        public static string GetString(string mlCode, string defaultValue = "")
        {
            // Translations are looked up in this assembly's resources. The NoInlining attribute
            // keeps this method from being inlined into a caller, where GetExecutingAssembly could
            // return the caller's assembly instead.
            return Localization.GetString(
                Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
        }

        /// <summary>
        /// Set 'Text', 'ToolTipText' to controls of this menu. 
        /// If 'Text' or 'ToolTip' of a control is not found, it will be empty  </summary>
        /// <param name="container">
        /// Top container to use </param>
        public static void SetControlsText(Control container)
        {
            // Unlike GetString, no assembly is passed here, and every control below the container
            // is handled.
            Localization.SetControlsText(container);
        }
    }
}
