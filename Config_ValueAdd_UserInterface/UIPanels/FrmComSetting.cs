using System;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Serial port settings and timeout of a COM port. The caller fills comSettingsDialog1 and
    /// textTimeOSec, and reads them back when ShowDialog returns OK.
    /// </summary>
    public partial class FrmComSetting : Form
    {
        public FrmComSetting()
        {
            InitializeComponent();

            textTimeOSec.Text = "15000";
        }

        private void textTimeOSec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (0x08) are typed in.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != 0x08)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
