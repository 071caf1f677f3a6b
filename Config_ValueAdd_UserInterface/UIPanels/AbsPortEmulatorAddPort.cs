using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Base of the dialogs that add or modify a virtual port pair.
	/// </summary>
	public abstract class AbsPortEmulatorAddPort : Form
	{
		/// <summary>
		/// Answers whether another pair already uses a port name.
		/// </summary>
		public delegate bool CheckPortNameEventHandler(string portName);

		protected CheckPortNameEventHandler checkPortName;

		/// <summary>
		/// The pair entered and the step to go to next, read after ShowDialog.
		/// </summary>
		public abstract PortEmulatorResult GetResult();

		/// <summary>
		/// Sets the check the dialog asks before it takes a port name.
		/// </summary>
		public void SetCheckEvent(CheckPortNameEventHandler handler)
		{
			checkPortName = handler;
		}
	}
}
