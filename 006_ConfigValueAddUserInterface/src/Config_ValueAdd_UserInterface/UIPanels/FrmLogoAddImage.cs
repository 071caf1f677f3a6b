using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Picks an image of the catalogue and its alignment. Its own issue fills in the dialog.
	/// </summary>
	public class FrmLogoAddImage : Form
	{
		public string ImageName
		{
			get { return ""; }
		}

		public string Alignment
		{
			get { return ""; }
		}
	}
}
