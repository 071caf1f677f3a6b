using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The Image List page. Its own issue fills in the catalogue's add, delete and preview.
	/// </summary>
	public class ImageListApp : BasePanelApp
	{
		public delegate void NVLogoUICallEvnetHandler();

		private NVLogoUICallEvnetHandler nvLogoRedraw;

		/// <summary>
		/// The NV logo page is told to reload after each change of the catalogue.
		/// </summary>
		public void SetNVLogoUIRedrawEvent(NVLogoUICallEvnetHandler handler)
		{
			nvLogoRedraw = handler;
		}

		public void SaveXML(string configPath)
		{
		}
	}
}
