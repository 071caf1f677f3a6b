using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Base for the title panels shown above each page. The menu lists each page under the title
	/// getPanelTitle returns.
	/// </summary>
	public class BasePanel : System.Windows.Forms.UserControl
	{
		public virtual string getPanelTitle()
		{
			return "";
		}
	}
}
