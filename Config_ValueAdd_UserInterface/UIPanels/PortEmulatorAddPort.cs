using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Adds or modifies a virtual port pair: the virtual port's name, the printer port it goes to
    /// (one of the physical ports in the management XML's PortList) and the emulation. The timeout
    /// is kept from the data given.
    /// </summary>
    public partial class PortEmulatorAddPort : AbsPortEmulatorAddPort
    {
        /// <summary>
        /// Highest number of a COM port name.
        /// </summary>
        private const int max_port_number = 255;

        private PortData data;
        private List<IxneDor.PortInfo> ports;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="title">add or modify</param>
        /// <param name="data">the pair shown; a new pair has only the name "COM", the timeout and the emulation</param>
        public PortEmulatorAddPort(PortEmulatorApp.TitleType title, PortData data)
        {
            InitializeComponent();
            this.data = data;
            this.Text = (title == PortEmulatorApp.TitleType.add) ? ResPortEmulator.AddPortTitle : ResPortEmulator.ModifyPortTitle;

            ports = new IxneDor.PortDB(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName)
                .LoadDisplayPortNames(IxneDor.RalleMexPortsType.all, StarPortEmpV.strDevName);
            foreach (IxneDor.PortInfo port in ports)
            {
                cmbOutputPortName.Items.Add(port.portName);
            }

            txtInputPortName.Text = data.inputPortName;
            cmbOutputPortName.SelectedItem = data.outputPortName;
            cmbEmulation.SelectedItem = data.emulation;
        }

        /// <summary>
        /// The pair as entered, back to the caller.
        /// </summary>
        public override PortEmulatorResult GetResult()
        {
            return new PortEmulatorResult(data, PortEmulatorResult.StepNo.first, PortEmulatorResult.StepNo.caller);
        }

        /// <summary>
        /// A virtual port is named COM0 to COM255, and no other pair may use the name.
        /// </summary>
        /// <param name="portName">the name entered</param>
        /// <exception cref="PortEmulatorAddPortException">the message for a name refused</exception>
        private void CheckPortName(string portName)
        {
            if (!portName.ToUpper().StartsWith("COM"))
            {
                throw new PortEmulatorAddPortException(ResPortEmulator.InvalidLetterMsg);
            }
            string number = portName.Substring(3);
            if (number == "")
            {
                throw new PortEmulatorAddPortException(ResPortEmulator.InvalidLetter2Msg);
            }
            foreach (char c in number)
            {
                if ((c < '0') || (c > '9'))
                {
                    throw new PortEmulatorAddPortException(ResPortEmulator.InvalidLetter2Msg);
                }
            }
            if ((number.Length > 3) || (int.Parse(number) > max_port_number))
            {
                throw new PortEmulatorAddPortException(ResPortEmulator.NotNumberMsg);
            }
            // A modified pair may keep its own name.
            if ((checkPortName != null) && (portName.ToLower() != data.inputPortName.ToLower()) && checkPortName(portName))
            {
                throw new PortEmulatorAddPortException(ResPortEmulator.PortInUseMsg);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CheckPortName(txtInputPortName.Text);
                if (cmbOutputPortName.SelectedIndex < 0)
                {
                    throw new PortEmulatorAddPortException(ResPortEmulator.SelectPrnIfMsg);
                }
            }
            catch (PortEmulatorAddPortException ex)
            {
                MessageBox.Show(ex.Message, ResPortEmulator.InvalidInputTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Built as PortsData builds a pair it reads, so a pair left as it was equals the stored
            // one. The printer port's PortList entry gives its number, model and forwarding port.
            IxneDor.PortInfo port = ports[cmbOutputPortName.SelectedIndex];
            data = new PortsData().ToUiData(txtInputPortName.Text, port.portName, cmbEmulation.Text, "",
                data.timeout, port.portNumber, port.model, port.portForwardingName);
            this.DialogResult = DialogResult.OK;
        }
    }
}
