using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Asks for a text processing keyword. Its own issue fills in the dialog.
	/// </summary>
	public class TextProcessingAddKeyword : Form
	{
		public string Keyword
		{
			get { return ""; }
		}
	}
}
