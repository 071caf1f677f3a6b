namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The Print Test page. Its own issue fills in the test print.
	/// </summary>
	public class PrintTestApp : BasePanelApp
	{
	}
}
