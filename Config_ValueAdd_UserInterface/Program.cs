using System;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface
{
	static class Program
	{
		/// <summary>
		/// The main entry point. FrmMain reads its own arguments:
		/// tool from device std|opt [ethsetuptool] [queue].
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FrmMain());
		}
	}
}
