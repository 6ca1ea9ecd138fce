/*
 * Carries the tab to open and the data passed along when a GenericWindow is shown.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class TabWindowHistoryData
	{
		public object Data;
		public ATab Current;
	}
}
