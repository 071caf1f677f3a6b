using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Base for the pages shown below the port panel.
	/// </summary>
	public class BasePanelApp : System.Windows.Forms.UserControl
	{
	}
}
