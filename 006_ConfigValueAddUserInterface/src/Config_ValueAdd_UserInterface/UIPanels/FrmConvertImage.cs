using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Shows an image of the catalogue as the printer prints it. Its own issue fills in the
	/// conversion.
	/// </summary>
	public class FrmConvertImage : Form
	{
		public PictureBox picOut = new PictureBox();

		public void Set(LogoData data)
		{
		}
	}
}
