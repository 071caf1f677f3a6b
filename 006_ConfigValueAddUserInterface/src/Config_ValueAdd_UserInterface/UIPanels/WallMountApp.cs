namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The Wall Mount page of the value-add window. Its own issue fills in the setting.
	/// </summary>
	public class WallMountApp : BasePanelApp
	{
		public void LoadXML(string strConfigPath)
		{
		}

		public void SaveXML(string strConfigPath)
		{
		}
	}
}
