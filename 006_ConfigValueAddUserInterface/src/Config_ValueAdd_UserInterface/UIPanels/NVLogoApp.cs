namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The NV Logo page. Its own issue fills in adding, deleting and storing the logos.
	/// </summary>
	public class NVLogoApp : BasePanelApp
	{
		public void LoadXML()
		{
		}
	}
}
