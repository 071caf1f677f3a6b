/*
 * Dialog for adding or editing a cash drawer device entry, with public fields carrying values in
 * and out. Load either fills defaults and a generated unused name (add mode) or copies the fields
 * into the controls (edit mode). The OK handler validates the name and timeout, then writes every
 * control back into the same fields. A port whose displayed name starts with "COM" shows the
 * serial settings control at full width; any other port narrows the form so the settings group is
 * cut off. Invalid input on OK resets DialogResult to None so the dialog stays open.
 */
using System.Collections;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class JposCashDrawerAddNew : Form
    {
        /// <summary>
        /// Existing device names: used to build an unused default name in add mode and to reject
        /// duplicate names on OK.
        /// </summary>
        public ArrayList DeviceNameList = new ArrayList();
        public string strDlgDeviceName;
        public string strDlgPortName;
        public string strDlgTimeout;
        public bool blDlgStatus;
        public bool blDlgActive;
        /// <summary>
        /// True stands for the first drawer-number entry (index 0), false for the second.
        /// </summary>
        public bool blDlgDraweNumber;
        public string strDlgActivationPulseWidth;
        public string strDlgPostActivationPause;

        /// <summary>
        /// Set only by the OK handler, from the displayed port item, while strDlgPortName takes the
        /// raw item.
        /// </summary>
        public string strStarIOPortName;
        /// <summary>
        /// Serial settings string. In edit mode Load copies it into the settings control; on OK it
        /// becomes empty for any port not starting with "COM".
        /// </summary>
        public string strStarIOPortSetting;
        /// <summary>
        /// Chooses Load's branch: true fills defaults and generates a name, false restores the
        /// values held in the fields.
        /// </summary>
        public bool blAddNewFlag = false;
        private xmlInformation xmlInfo = new xmlInformation();

        /// <summary>
        /// Created in Load, so the OK handler's message lookups depend on Load having run first.
        /// </summary>
        public System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Full designed width, captured right after InitializeComponent and restored whenever a
        /// COM port is shown after the form was narrowed.
        /// </summary>
        private int UIwidth;

        public JposCashDrawerAddNew()
        {
            InitializeComponent();
            this.UIwidth = this.Size.Width;
        }

        private void JposCashDrawerConfig_Load(object sender, EventArgs e)
        {
            // The port list gets its source and is switched from the designer's all-ports type to
            // jposUse before any item is selected.
            this.cmbPortName.SetPortDB(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName);
            this.cmbPortName.DisplayTypes = IxneDor.RalleMexPortsType.jposUse;
            System.Reflection.Assembly myAssembly = this.GetType().Assembly;
            this.LocRM = new System.Resources.ResourceManager("Config_ValueAdd_UserInterface.UIPanels.JposPrinterAddNew", myAssembly);
            if (this.blAddNewFlag)
            {
                // Assigning the selection may raise cmbPortName_SelectedIndexChanged, which
                // applies the COM layout; the branch below applies it again explicitly.
                this.cmbPortName.SelectedItem = this.strDlgPortName;
                // SelectedText on an empty box inserts the text, so this sets the default timeout
                // of 15000.
                this.txtTimeout.SelectedText = "15000";
                this.cmbDrawerNumber.SelectedIndex = 0;
                // Index 1 is the entry the OK handler maps to "200", the same value its default
                // case uses.
                this.cmbAvtivationPulseWidth.SelectedIndex = 1;
                this.cmbPostActivationPause.SelectedIndex = 1;
                string strTmpPortName = (string)this.cmbPortName.SelectedItem;
                // A prefix test: "COM3" matches, a name merely containing "COM" later on does not.
                if (strTmpPortName.IndexOf("COM") == 0)
                {
                    ArrayList tmpPortSetting = new ArrayList();
                    tmpPortSetting = xmlInfo.getSelectPortSettings(strTmpPortName);
                    foreach (xmlInformation.StarSendToStario temp in tmpPortSetting)
                    {
                        // If several settings entries come back, the last one wins.
                        comSettingsDialog1.strComConfigs = temp.strPortSettings;
                    }
                    // BoundsSpecified.Width means only the width argument is applied; the 10, 10
                    // and 100 values are ignored.
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = true;
                    this.comSettingsDialog1.TabStop = true;
                }
                else
                {
                    // Narrowing the form to just past the group's left edge hides the serial
                    // settings area.
                    this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = false;
                    this.comSettingsDialog1.TabStop = false;
                }

                int iCnt = 1;
                // Repeats full scans until a pass finds no match, because iCnt can grow past a
                // name already passed over. Example: name "A", list ["A_CashDrawer_2",
                // "A_CashDrawer_1"]: pass one matches _1 and moves iCnt to 2, pass two matches _2
                // and moves it to 3, pass three finds nothing, giving "A_CashDrawer_3".
                for (bool assignedFlag = true; assignedFlag;)
                {
                    assignedFlag = false;
                    // With no existing names the loop exits at once and the suffix stays 1.
                    if (DeviceNameList.Count == 0)
                    {
                        break;
                    }
                    foreach (string str in DeviceNameList)
                    {
                        if (str == strDlgDeviceName + "_CashDrawer_" + iCnt)
                        {
                            iCnt++;
                            assignedFlag = true;
                        }
                    }
                }

                // Clearing first makes the SelectedText insertion replace the whole box rather
                // than add to text already there.
                this.txtDeviceName.ResetText();
                this.txtDeviceName.SelectedText = strDlgDeviceName + "_CashDrawer_" + iCnt;
            }
            else
            {
                // Edit mode restores each control from the fields; the status and active
                // checkboxes are restored only here, while add mode keeps the designer defaults.
                this.txtDeviceName.SelectedText = strDlgDeviceName;
                this.cmbPortName.SelectedItem = this.strDlgPortName;
                this.txtTimeout.SelectedText = this.strDlgTimeout;
                this.chkStatus.Checked = this.blDlgStatus;
                this.chkActive.Checked = this.blDlgActive;
                if (this.blDlgDraweNumber)
                {
                    this.cmbDrawerNumber.SelectedIndex = 0;
                }
                else
                {
                    this.cmbDrawerNumber.SelectedIndex = 1;
                }

                this.cmbAvtivationPulseWidth.SelectedItem = this.strDlgActivationPulseWidth;
                this.cmbPostActivationPause.SelectedItem = this.strDlgPostActivationPause;

                string strTmpPortName = (string)this.cmbPortName.SelectedItem;
                // Guards against no port being selected, in which case the narrow layout is used.
                if (strTmpPortName != null && strTmpPortName.IndexOf("COM") == 0)
                {
                    // Assigned after the port selection so the stored settings override whatever
                    // the SelectedIndexChanged handler loaded for that port.
                    this.comSettingsDialog1.strComConfigs = this.strStarIOPortSetting;
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = true;
                    this.comSettingsDialog1.TabStop = true;
                }
                else
                {
                    this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = false;
                    this.comSettingsDialog1.TabStop = false;
                }
            }
        }

        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only the digits 0 to 9 and backspace; every other key is swallowed by setting
            // Handled.
            if (!((e.KeyChar >= '0') && (e.KeyChar <= '9')) && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // SelectAll followed by SelectedText reads the whole box contents.
            txtDeviceName.SelectAll();
            strDlgDeviceName = txtDeviceName.SelectedText;
            if (strDlgDeviceName == "")
            {
                MessageBox.Show(
                                            LocRM.GetString("InputDeviceName.Text"),
                                            "JavaPOS CashDrawer",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                // The OK button's DialogResult is already on the form when Click runs; resetting
                // it to None keeps the dialog open so the user can correct the input.
                this.DialogResult = DialogResult.None;
                return;
            }
            else
            {
                // Exact, case-sensitive comparison against every existing name; any match rejects
                // the entry.
                foreach (string str in DeviceNameList)
                {
                    if (str == strDlgDeviceName)
                    {
                        string strMessage = LocRM.GetString("DeviceSet1.Text") + "'" + strDlgDeviceName + "'" + LocRM.GetString("DeviceSet2.Text");
                        MessageBox.Show(
                                                    strMessage,
                                                    LocRM.GetString("DeviceSetTitle.Text"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            txtTimeout.SelectAll();
            strDlgTimeout = txtTimeout.SelectedText;
            if (strDlgTimeout == "")
            {
                MessageBox.Show(
                                            LocRM.GetString("InputTimeout.Text"),
                                            "JavaPOS CashDrawer",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }
            else
            {
                if (strDlgTimeout != "")
                {
                    int temp;
                    // Accepts 100 to 120000 inclusive: "99" and "150000" fail, and digit strings
                    // too long for an int fail TryParse.
                    if (!int.TryParse(strDlgTimeout, out temp) || temp < 100 || temp > 120000)
                    {
                        MessageBox.Show(
                                                    LocRM.GetString("InputTimeout.Text"),
                                                    "JavaPOS CashDrawer",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }

            this.strStarIOPortName = (string)this.cmbPortName.SelectedItem;
            this.strDlgPortName = this.cmbPortName.SelectedItemRaw;
            string strTmpPortName = (string)this.cmbPortName.SelectedItem;
            // Only ports whose displayed name starts with "COM" keep the serial settings string;
            // others store an empty string.
            if (strTmpPortName.IndexOf("COM") == 0)
            {
                this.strStarIOPortSetting = this.comSettingsDialog1.strComConfigs;
            }
            else
            {
                this.strStarIOPortSetting = "";
            }
            this.blDlgStatus = this.chkStatus.Checked;
            this.blDlgActive = this.chkActive.Checked;
            // Index 0 maps to true and any other index, including -1 for no selection, to false.
            if (this.cmbDrawerNumber.SelectedIndex == 0)
            {
                this.blDlgDraweNumber = true;
            }
            else
            {
                this.blDlgDraweNumber = false;
            }

            // Index n maps to (n + 1) * 100, so index 4 gives "500"; no selection (-1) falls to
            // the default "200".
            switch (this.cmbAvtivationPulseWidth.SelectedIndex)
            {
                case 0:
                    this.strDlgActivationPulseWidth = "100";
                    break;
                case 1:
                    this.strDlgActivationPulseWidth = "200";
                    break;
                case 2:
                    this.strDlgActivationPulseWidth = "300";
                    break;
                case 3:
                    this.strDlgActivationPulseWidth = "400";
                    break;
                case 4:
                    this.strDlgActivationPulseWidth = "500";
                    break;
                case 5:
                    this.strDlgActivationPulseWidth = "600";
                    break;
                case 6:
                    this.strDlgActivationPulseWidth = "700";
                    break;
                case 7:
                    this.strDlgActivationPulseWidth = "800";
                    break;
                case 8:
                    this.strDlgActivationPulseWidth = "900";
                    break;
                case 9:
                    this.strDlgActivationPulseWidth = "1000";
                    break;
                case 10:
                    this.strDlgActivationPulseWidth = "1100";
                    break;
                case 11:
                    this.strDlgActivationPulseWidth = "1200";
                    break;
                default:
                    this.strDlgActivationPulseWidth = "200";
                    break;
            }

            // Same index-to-value table as the pulse width: index 9 gives "1000", and the default
            // is "200".
            switch (this.cmbPostActivationPause.SelectedIndex)
            {
                case 0:
                    this.strDlgPostActivationPause = "100";
                    break;
                case 1:
                    this.strDlgPostActivationPause = "200";
                    break;
                case 2:
                    this.strDlgPostActivationPause = "300";
                    break;
                case 3:
                    this.strDlgPostActivationPause = "400";
                    break;
                case 4:
                    this.strDlgPostActivationPause = "500";
                    break;
                case 5:
                    this.strDlgPostActivationPause = "600";
                    break;
                case 6:
                    this.strDlgPostActivationPause = "700";
                    break;
                case 7:
                    this.strDlgPostActivationPause = "800";
                    break;
                case 8:
                    this.strDlgPostActivationPause = "900";
                    break;
                case 9:
                    this.strDlgPostActivationPause = "1000";
                    break;
                case 10:
                    this.strDlgPostActivationPause = "1100";
                    break;
                case 11:
                    this.strDlgPostActivationPause = "1200";
                    break;
                default:
                    this.strDlgPostActivationPause = "200";
                    break;
            }
        }

        private void cmbPortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every port change, including those made by Load's assignment, and repeats
            // the COM layout and settings lookup used in add mode.
            string strTmpPortName = (string)this.cmbPortName.SelectedItem;
            if (strTmpPortName.IndexOf("COM") == 0)
            {
                ArrayList tmpPortSetting = new ArrayList();
                tmpPortSetting = xmlInfo.getSelectPortSettings(strTmpPortName);
                foreach (xmlInformation.StarSendToStario temp in tmpPortSetting)
                {
                    comSettingsDialog1.strComConfigs = temp.strPortSettings;
                }
                this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                this.comSettingsDialog1.Visible = true;
                this.comSettingsDialog1.TabStop = true;
            }
            else
            {
                this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                this.comSettingsDialog1.Visible = false;
                this.comSettingsDialog1.TabStop = false;
            }
        }

        private void cmbDrawerNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the second drawer entry disables the pulse width and pause lists; OK still
            // reads their selected indexes.
            if (cmbDrawerNumber.SelectedIndex == 1)
            {
                cmbAvtivationPulseWidth.Enabled = false;
                cmbPostActivationPause.Enabled = false;
            }
            else
            {
                cmbAvtivationPulseWidth.Enabled = true;
                cmbPostActivationPause.Enabled = true;
            }
        }

        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            // The active checkbox can be changed only while status is checked; disabling it keeps
            // its checked value.
            if (chkStatus.Checked == false)
            {
                chkActive.Enabled = false;
            }
            else
            {
                chkActive.Enabled = true;
            }
        }

    }
}
