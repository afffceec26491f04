namespace MeldeRa.Wpf.Styles
{
    /// <summary>
    /// Created by views before their XAML loads; declares no members.
    /// </summary>
    public class WpfStylesSHack
    {
    }
}
