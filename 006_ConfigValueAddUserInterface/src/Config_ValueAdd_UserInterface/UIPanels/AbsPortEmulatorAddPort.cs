using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Base of the dialogs that add or modify a virtual port pair.
	/// </summary>
	public abstract class AbsPortEmulatorAddPort : Form
	{
		/// <summary>
		/// Answers whether a port name may be used.
		/// </summary>
		public delegate bool CheckPortNameEventHandler(string portName);

		protected CheckPortNameEventHandler checkPortName;

		public abstract PortEmulatorResult GetResult();

		public void SetCheckEvent(CheckPortNameEventHandler handler)
		{
			checkPortName = handler;
		}
	}
}
