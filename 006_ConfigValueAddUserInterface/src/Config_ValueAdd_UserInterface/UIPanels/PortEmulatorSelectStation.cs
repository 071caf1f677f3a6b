using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Picks the station for the port emulator's test print. Its own issue fills in the dialog.
	/// </summary>
	public class PortEmulatorSelectStation : Form
	{
		public int ResultTestPrint;
	}
}
