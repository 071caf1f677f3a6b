using System;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Picks the station the port emulator's test print goes to: receipt or slip.
    /// </summary>
    public partial class PortEmulatorSelectStation : Form
    {
        /// <summary>
        /// The station chosen, set when OK is pressed: 0 receipt, 1 slip.
        /// </summary>
        public int ResultTestPrint;

        public PortEmulatorSelectStation()
        {
            InitializeComponent();

            this.Text = ResPortEmulator.SelectStationDialogTitle;
            lblSelectStation.Text = ResPortEmulator.SelectStationMsg;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ResultTestPrint = rdoSlip.Checked ? 1 : 0;
        }
    }
}
