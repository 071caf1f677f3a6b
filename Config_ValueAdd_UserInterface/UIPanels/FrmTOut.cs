/*
 * Collects a timeout value typed into textTimeOSec, which starts at 15000. Keystrokes other than
 * digits and backspace are dropped as they are typed. On OK, SetTimeOut parses the text and copies
 * it into the public timeOut field only when it lies within 100 to 120000. Any other input shows a
 * message box and leaves timeOut at its earlier value.
 */
using System;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class FrmTOut : Form
    {

        public UInt32 timeOut;

        public FrmTOut()
        {
            InitializeComponent();

            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonCancel.DialogResult = DialogResult.Cancel;


            textTimeOSec.Text = "15000";
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            SetTimeOut();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetTimeOut()
        {
            // Only typed keys are filtered, so the text can still be empty here. TryParse also
            // catches values past UInt32.MaxValue, such as "99999999999".
            if (textTimeOSec.Text == "") { MessageBox.Show("Specify Timeout second", "Timeout Sec"); return; }
            UInt32 value;
            if (!UInt32.TryParse(textTimeOSec.Text, out value)) { MessageBox.Show("Specify Timeout second", "Timeout Sec"); return; }
            // Both bounds are inclusive: 100 and 120000 are stored, 99 and 120001 are not.
            if ((value >= 100) && (value <= 120000))
            {
                timeOut = value;
            }
            else
            {
                MessageBox.Show("Specify Timeout second", "Timeout Sec");
            }
        }

        private void textTimeOSec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled discards the key; 0x08 is backspace, which is let through so digits
            // can be erased.
            if ((e.KeyChar < '0') || (e.KeyChar > '9')){
                // 処理しなかったときは、値をそのまま渡す[1]
                if (e.KeyChar != 0x08)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
