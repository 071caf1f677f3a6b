/*
 * A dialog for adding or editing one MICR device entry, exchanging all data with its caller
 * through public fields. Before showing it, the caller fills DeviceNameList, blAddNewFlag and the
 * strDlg* fields; Load then fills the model, port and format lists and either restores the stored
 * values or applies defaults. btnOK_Click validates the inputs and writes the results back into
 * the same public fields for the caller to read once the dialog closes. Any failed check sets
 * DialogResult to None, which keeps the dialog open. The model and port handlers propose a unique
 * device name and show the serial settings panel only for ports whose name starts with "COM".
 */
#region using

using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class JposMICRAddNew : Form
    {
        #region Constructor, Destructor

        /// <summary>
        /// Device names already in use, filled by the caller. btnOK_Click rejects an exact,
        /// case-sensitive match, and the model handler skips generated names found here.
        /// </summary>
        public ArrayList DeviceNameList = new ArrayList();

        /// <summary>
        /// Source of the stored port settings looked up whenever a COM port is selected in add mode
        /// or picked by the user.
        /// </summary>
        xmlInformation xmlInfo = new xmlInformation();

        /// <summary>
        /// These fields are both input and output. In edit mode Load copies them into the controls,
        /// and btnOK_Click overwrites them with the validated entries.
        /// </summary>
        public string strDlgModel;
        public string strDlgDeviceName;
        public string strDlgPortName;
        public string strDlgTimeout;
        public string strDlgFormat;
        public string strStarIOPortName;
        /// <summary>
        /// Holds the COM configuration string from comSettingsDialog1, or an empty string when the
        /// chosen port is not a COM port.
        /// </summary>
        public string strStarIOPortSetting;
        /// <summary>
        /// False means edit an existing entry. cmbModel_SelectedIndexChanged sets it to true after
        /// its first run.
        /// </summary>
        public bool blAddNewFlag;
        /// <summary>
        /// Created in Load, so btnOK_Click relies on Load having run before OK is pressed.
        /// </summary>
        private System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Full form width as designed. It is restored when the COM panel is shown; otherwise the
        /// form is narrowed to end 3 pixels past the left edge of grpPortSettings.
        /// </summary>
        private int UIwidth;

        public JposMICRAddNew()
        {
            InitializeComponent();

            UIwidth = this.Size.Width;
        }

        #endregion

        #region Clicked Event Handler

        /// <summary>
        /// Validation runs in this order: device name not empty, device name not already listed,
        /// timeout numeric and in range. Only when all three pass are the port, port settings and
        /// format collected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            StringBuilder duplicateMessage;
            int timeOut;

            strDlgModel = (string)cmbModel.SelectedItem;

            // SelectAll followed by SelectedText reads the whole text of the box.
            txtDeviceName.SelectAll();
            strDlgDeviceName = txtDeviceName.SelectedText;

            if (strDlgDeviceName == "")
            {
                MessageBox.Show(this.LocRM.GetString("InputDeviceName.Text"), "JavaPOS MICR",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }

            foreach (string strName in DeviceNameList)
            {
                if (strName == strDlgDeviceName)
                {
                    // The warning is built as the DeviceSet1 text, then the name in single quotes,
                    // then the DeviceSet2 text.
                    duplicateMessage = new StringBuilder(100);
                    duplicateMessage.Append(this.LocRM.GetString("DeviceSet1.Text"));
                    duplicateMessage.Append("'");
                    duplicateMessage.Append(strDlgDeviceName);
                    duplicateMessage.Append("'");
                    duplicateMessage.Append(this.LocRM.GetString("DeviceSet2.Text"));

                    MessageBox.Show(duplicateMessage.ToString(), 
                        this.LocRM.GetString("DeviceSetTitle.Text"), 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            txtTimeout.SelectAll();
            strDlgTimeout = txtTimeout.SelectedText;

            if (strDlgTimeout == "")
            {
                MessageBox.Show(this.LocRM.GetString("InputTimeout.Text"), "JavaPOS MICR",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }

            if (strDlgTimeout != "")
            {
                // TryParse also rejects digit strings too large for an int. The range is
                // inclusive, so "99" is refused while "100" and "120000" pass.
                if (!int.TryParse(strDlgTimeout, out timeOut) || (timeOut < 100) || (timeOut > 120000))
                {
                    MessageBox.Show(this.LocRM.GetString("InputTimeout.Text"), "JavaPOS MICR",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // The displayed item and the control's SelectedItemRaw value are kept in separate
            // fields.
            strStarIOPortName = (string)cmbPortName.SelectedItem;
            strDlgPortName = cmbPortName.SelectedItemRaw;
						
            string strPortName = (string)cmbPortName.SelectedItem;
            // IndexOf returning 0 means the name starts with "COM". Only such ports carry serial
            // settings into strStarIOPortSetting.
            if (strPortName.IndexOf("COM") == 0)
            {
                /* COMポートなら COMポートの設定を設定 */
                strStarIOPortSetting = comSettingsDialog1.strComConfigs;
            }
            else
            {
                /* USB, LAN, Bluetoothならポート設定は空にする */
                strStarIOPortSetting = "";
            }

            strDlgFormat = (string)cmbFormat.SelectedItem;
        }

        #endregion

        #region Changed Event Handler

        /// <summary>
        /// In add mode, proposes "&lt;model&gt;_MICR_&lt;n&gt;" with the smallest n, starting at 1,
        /// that is absent from DeviceNameList. A match bumps n and forces a full rescan, because an
        /// earlier name in the list may equal the new number. For example, with the list
        /// ["X_MICR_2", "X_MICR_1"], the first pass moves n to 2, the second pass moves it to 3,
        /// and the third pass finds no match.
        /// </summary>
        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blAddNewFlag == true)
            {
                int newNo = 1;
                bool Dupli = true;
                while (Dupli == true)
                {
                    Dupli = false;
                    if (DeviceNameList.Count == 0)
                    {
                        break;
                    }
                    foreach (string sName in DeviceNameList)
                    {
                        if (sName == ((string)cmbModel.SelectedItem) + "_MICR_" + newNo)
                        {
                            newNo++;
                            Dupli = true;
                        }
                    }
                }
                // ResetText clears the box so that assigning SelectedText replaces the whole name
                // instead of inserting into it.
                txtDeviceName.ResetText();
                txtDeviceName.SelectedText = ((string)cmbModel.SelectedItem) + "_MICR_" + newNo;
            }
            // In edit mode the selection made in Load keeps the stored name. Every later model
            // change, including one made by the user, proposes a new name.
            blAddNewFlag = true;
        }

        #endregion

        #region Load Event Handler
        /// <summary>
        /// Order matters here: the port database is set before a port is selected, and the model
        /// list is filled before a model is selected. LocRM is created here for btnOK_Click to use
        /// later.
        /// </summary>
        private void JposMICRAddNew_Load(object sender, EventArgs e)
        {
            this.cmbPortName.SetPortDB(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName);
            // Replaces the port types set in InitializeComponent with serial, USB, LAN and
            // Bluetooth.
            this.cmbPortName.DisplayTypes = 
                (IxneDor.RalleMexPortsType.Serial |
                 IxneDor.RalleMexPortsType.USB |
                 IxneDor.RalleMexPortsType.LAN |
                 IxneDor.RalleMexPortsType.Bluetooth);

            // E13BとCMC-7のフォーマットをコンボボックスにセットする
            cmbFormat.Items.Add("E13B");
            cmbFormat.Items.Add("CMC7");

            // Lists only entries whose strDevName equals StarPortEmpV.strDevName and whose strType
            // is "Model".
            foreach( xmlInformation.RalleMextList objModelNameList in StarPort.Instance.arrPrinterList)
            {
                if (objModelNameList.strDevName == StarPortEmpV.strDevName && objModelNameList.strType == "Model")
                    this.cmbModel.Items.Add(objModelNameList.strModelName);
            }
            Assembly thisEXE = this.GetType().Assembly;
            // Messages are read from the JposPrinterAddNew resources using keys such as
            // "InputDeviceName.Text".
            LocRM = new System.Resources.ResourceManager(
                "Config_ValueAdd_UserInterface.UIPanels.JposPrinterAddNew",
                thisEXE);

            if (blAddNewFlag == false)
            {
                cmbModel.SelectedItem = strDlgModel;
                txtDeviceName.SelectedText = strDlgDeviceName;
                this.cmbPortName.SelectedItem = strDlgPortName;
                this.txtTimeout.SelectedText = strDlgTimeout;

                // Any stored format other than "E13B", including null, selects index 1, which is
                // "CMC7".
                if (strDlgFormat == "E13B")
                {
                    cmbFormat.SelectedIndex = 0;
                }
                else
                {
                    cmbFormat.SelectedIndex = 1;
                }

                // With nothing selected (no port listed) the serial settings are hidden.
                string strPortName = (string)this.cmbPortName.SelectedItem;
                // In edit mode the saved setting string is restored as is, rather than looked up
                // through xmlInfo.
                if (strPortName != null && strPortName.IndexOf("COM") == 0)
                {
                    /* COMポートならComSettingパネルにVisableをセット */
                    //　comSettingsDialog1.strComConfigs;　これが、Com設定です
                    comSettingsDialog1.strComConfigs = strStarIOPortSetting; // 設定は保存してある形式です。

                    // With BoundsSpecified.Width only the width changes; the x, y and height
                    // arguments are ignored.
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = true;
                    this.comSettingsDialog1.TabStop = true;
                }
                else
                {
                    /* USB, LAN, BluetoothならCOM設定パネルを隠す */
                    this.SetBounds(10, 10, this.grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = false;
                    this.comSettingsDialog1.TabStop = false;
                }
            }
            else
            {
                // In add mode the timeout defaults to 15000, which lies inside the 100 to 120000
                // range that btnOK_Click accepts, and the format defaults to E13B.
                this.cmbModel.SelectedItem = strDlgModel;
                this.cmbPortName.SelectedItem = strDlgPortName;
                this.txtTimeout.SelectedText = "15000";

                // デフォルトのE13Bを指定
                cmbFormat.SelectedIndex = 0;

                string strPortName = (string)this.cmbPortName.SelectedItem;
                if (strPortName.IndexOf("COM") == 0)
                {
                    /* COMポートならComSettingパネルにVisableをセット */
                    ArrayList al = new ArrayList();
                    
                    //　comSettingsDialog1.strComConfigs;　これが、Com設定です
                    al = xmlInfo.getSelectPortSettings(strPortName);  // Com1 ともらって　9600,N,8.1,H ともらう

                    // If the lookup returns several entries, the last one wins. If it returns
                    // none, the panel keeps whatever configuration it already held.
                    foreach (xmlInformation.StarSendToStario data in al)
                    {
                        comSettingsDialog1.strComConfigs = data.strPortSettings;
                    }
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = true;
                    this.comSettingsDialog1.TabStop = true;
                }
                else
                {
                    // USB, LAN, BluetoothならCOM設定パネルを隠す
                    this.SetBounds(10, 10, this.grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    this.comSettingsDialog1.Visible = false;
                    this.comSettingsDialog1.TabStop = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Discards every typed key except digits and backspace. btnOK_Click still parses the text
        /// and checks its range.
        /// </summary>
        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Repeats the COM test from Load each time the user picks a port. Choosing a COM port
        /// reloads its stored settings into the panel, replacing any edits made there.
        /// </summary>
        private void cmbPortName_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            string strPortName = (string)this.cmbPortName.SelectedItem;
            if (strPortName.IndexOf("COM") == 0)
            {
                /* COMポートならComSettingパネルにVisableをセット */
                ArrayList al = new ArrayList();

                al = xmlInfo.getSelectPortSettings(strPortName);
                foreach (xmlInformation.StarSendToStario data in al)
                {
                    comSettingsDialog1.strComConfigs = data.strPortSettings;
                }
                this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                this.comSettingsDialog1.Visible = true;
                this.comSettingsDialog1.TabStop = true;
            }
            else
            {
                /* USB, LAN, BluetoothならCOM設定パネルを隠す */
                this.SetBounds(10, 10, this.grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                this.comSettingsDialog1.Visible = false;
                this.comSettingsDialog1.TabStop = false;
            }
        }
    }
}
