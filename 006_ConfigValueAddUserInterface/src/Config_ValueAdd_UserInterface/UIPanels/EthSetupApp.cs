namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The Ethernet Setup page. Its own issue fills in the print server search.
	/// </summary>
	public class EthSetupApp : BasePanelApp
	{
	}
}
