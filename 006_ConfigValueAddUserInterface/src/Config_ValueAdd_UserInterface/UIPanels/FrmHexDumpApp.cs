using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// The Hex Dump dialog of the value-add window. Its own issue fills in the dump.
	/// </summary>
	public class FrmHexDumpApp : Form
	{
		private string strXmlFile;

		public string setXmlfile
		{
			set { strXmlFile = value; }
		}
	}
}
