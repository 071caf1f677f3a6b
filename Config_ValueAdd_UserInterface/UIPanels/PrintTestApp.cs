using System;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// The Print Test page: prints a test page on the port chosen on the port panel, in the
    /// commands of the emulation chosen there.
    /// </summary>
    public partial class PrintTestApp : BasePanelApp
    {
        private Print pPrint = new Print();

        public PrintTestApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints the device, model, emulation and port, then feeds and cuts; the port is released
        /// afterwards. A port that does not open, a printer that reports offline or a failed write
        /// is shown as an error.
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            StarPort starport = StarPort.Instance;
            string emu = starport.comboEmulation.SelectedItem.ToString();
            // ESC @ initializes the printer in both emulations.
            string printjob = "\u001B@Print Test\n"
                + "Device: " + StarPortEmpV.strDevName + "\n"
                + "Model: " + starport.comboModel.SelectedItem.ToString() + "\n"
                + "Emulation: " + emu + "\n"
                + "Port: " + starport.ixneDor1.SelectedItem.ToString() + "\n";
            if (emu == "Star Line Mode")
            {
                // ESC d 3: feed to the cutter and cut partially
                printjob += "\u001Bd\u0003";
            }
            else
            {
                // GS V 66 0: feed to the cutter and cut partially
                printjob += "\u001DVB\0";
            }

            bool printed = false;
            if (pPrint.SetPrintTest())
            {
                if (pPrint.GetStatus())
                {
                    printed = pPrint.WritePrintTest(pPrint.ConvertStrToBytes(printjob));
                }
            }
            // Starter Interface Close
            pPrint.ReleasePortTest();

            if (!printed)
            {
                MessageBox.Show(ResCommonStrings.PrintTest_Failed,
                        ResCommonStrings.Err,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
        }
    }
}
