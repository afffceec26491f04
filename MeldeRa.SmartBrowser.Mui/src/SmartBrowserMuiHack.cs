/*
 * Declares a public class with no fields, methods or other members.
 */
namespace MeldeRa.SmartBrowser.Mui
{
	public class SmartBrowserMuiHack
	{
	}
}
