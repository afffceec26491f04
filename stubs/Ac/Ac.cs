// Stand-in for the maker's shared library (Ac): a small working replacement with only the members
// the project calls. Not the real library.
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Looks ML codes up in an assembly's embedded string resources (its .resources files).
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// The string of the code in the assembly's resources, or defaultValue. This stand-in has
        /// no satellite resources: culture and the two flags are taken for the callers' signature.
        /// </summary>
        public static string GetString(Assembly assembly, string mlCode, string defaultValue, CultureInfo culture, bool unused1, bool unused2)
        {
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(".resources"))
                    continue;
                using (var set = new ResourceSet(assembly.GetManifestResourceStream(name)))
                {
                    string value = set.GetString(mlCode);
                    if (value != null)
                        return value;
                }
            }
            return defaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode)
        {
            return GetString(Assembly.GetCallingAssembly(), mlCode, "", null, false, false);
        }

        /// <summary>
        /// Sets the Text of every control below the container from the code of its Name, empty where
        /// none is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlsText(Control container)
        {
            SetControlsText(container, Assembly.GetCallingAssembly());
        }

        private static void SetControlsText(Control container, Assembly assembly)
        {
            foreach (Control control in container.Controls)
            {
                control.Text = GetString(assembly, control.Name, "", null, false, false);
                SetControlsText(control, assembly);
            }
        }
    }
}

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the address with the system's handler.
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}

namespace Ac.Products
{
    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class Component
    {
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
    }
}

namespace Ac.ProgressBar
{
    public static class Progress
    {
        public static bool CancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
