namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Adds or modifies a virtual port pair. Its own issue fills in the dialog.
	/// </summary>
	public class PortEmulatorAddPort : AbsPortEmulatorAddPort
	{
		private PortData data;

		public PortEmulatorAddPort(PortEmulatorApp.TitleType title, PortData data)
		{
			this.data = data;
		}

		public override PortEmulatorResult GetResult()
		{
			return null;
		}
	}
}
