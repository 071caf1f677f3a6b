/*
 * Backs a dialog that adds or edits one MICR service-object entry in SOManage. Before showing it,
 * the caller sets SOManage, blAddNewFlag and either strDlgPortName (add) or MICRSoIndex (edit),
 * because the Load handler reads them in myInit. myInit fills the lists and either builds a fresh
 * MICRSO or copies the existing one into the controls. After that, a model change proposes a
 * unique logical name, and a port change shows or hides the serial settings and resizes the form.
 * OK rejects a duplicate logical name, and otherwise writes every control value back into MICRSO.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;
using OPosRegister;
using MyDebug;
using System.Collections;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class OPOSMICRAddNew : Form
    {
        MyDebugUtl _Debug = new MyDebugUtl();
        public SerialSetting mySerialSetting = new SerialSetting();

        /// <summary>
        /// Owner of the series, model and existing MICRSO lists that this dialog reads; it must be
        /// assigned before Load.
        /// </summary>
        public OPOS_SO_Manage SOManage;
        /// <summary>
        /// The entry being edited: a new object in add mode, or the list element itself in edit
        /// mode, so OK_Procedure changes it in place.
        /// </summary>
        public MICRSO MICRSO;
        public int MICRSoIndex;
        public string strDlgPortName;
        public bool blAddNewFlag;
        /// <summary>
        /// Full designed width, recorded in the constructor before any resize, so that selecting a
        /// COM port can restore it.
        /// </summary>
        int UIwidth;

        xmlInformation xmlInfo = new xmlInformation();

        public OPOSMICRAddNew()
        {
            InitializeComponent();
            UIwidth = this.Size.Width;
            comSettingsCtrl1.VisibleCmbFlow(false);

        }

        /// <summary>
        /// Order matters here: the lists must be filled before SelectedIndex is set, because
        /// setting it raises the change handlers that read them.
        /// </summary>
        private void myInit()
        {
            this.cmbPortName.SetPortDB(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName);
            this.cmbPortName.DisplayTypes = IxneDor.RalleMexPortsType.SERIAL | IxneDor.RalleMexPortsType.USB | IxneDor.RalleMexPortsType.LPT | IxneDor.RalleMexPortsType.PARALLEL;
            // A null series list leaves cmbModel empty.
            if (SOManage.SOMICRSeriesList != null)
            {
                foreach (SOMICRSeries SeriesItem in SOManage.SOMICRSeriesList)
                {
                    this.cmbModel.Items.Add(SeriesItem.NameUI);
                }
            }
            // The order of these items is what Format_Current relies on: index 0 maps to "0" and
            // any other index maps to "1".
            cmbFormat.Items.Add("E13B");
            cmbFormat.Items.Add("CMC7");
            if (blAddNewFlag)
            {
                MICRSO = new MICRSO();
                MICRSO.SOMICRModelList = SOManage.SOMICRModelList;
                // This selection raises cmbModel_SelectedIndexChanged, which fills txtDeviceName
                // with the first free default name.
                this.cmbModel.SelectedIndex = 0;
                this.cmbPortName.SelectedItem = strDlgPortName;
                this.txtTimeout.Text = "10000";
                this.cmbFormat.SelectedIndex = 0;

                string portName;

                // Same logic as SelectPort, run here so the layout matches the initial port even
                // if no change event fired.
                portName = (string)this.cmbPortName.SelectedItem;
                if (portName.IndexOf("COM") == 0)
                {
                    ArrayList mArry = new ArrayList();
                    mArry = xmlInfo.getSelectPortSettings(portName);
                    // If several settings entries come back, the last one wins.
                    foreach (xmlInformation.StarSendToStario tmp in mArry)
                    {
                        comSettingsCtrl1.strComConfigs = tmp.strPortSettings;
                    }
                    // Only the width is applied because of BoundsSpecified.Width; the 100 passed
                    // as height is ignored.
                    this.SetBounds(this.Location.X, this.Location.Y, UIwidth, 100, BoundsSpecified.Width);
                    comSettingsCtrl1.Visible = true;
                    comSettingsCtrl1.TabStop = true;
                }
                else
                {
                    // Narrows the form to just past the left edge of the port-settings group (+3
                    // px), which hides the group for non-serial ports.
                    this.SetBounds(this.Location.X, this.Location.Y, this.grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    comSettingsCtrl1.Visible = false;
                    comSettingsCtrl1.TabStop = false;
                }
            }
            else
            {
                // Edit mode: the selected list element is used directly, not a copy.
                MICRSO = (MICRSO)SOManage.MICRSOList[MICRSoIndex];
                // For a DropDownList combo this selects the matching item, and SelectMICRModel
                // then does nothing because blAddNewFlag is false.
                this.cmbModel.Text = MICRSO.Model_Current.Series.NameUI;
                this.txtDeviceName.Text = MICRSO.LogicalName_Current;
                this.cmbPortName.Text = MICRSO.PortName_Current;
                this.txtTimeout.Text = MICRSO.TimeOut_Current;
                if (MICRSO.Format_Current == "0")
                {
                    this.cmbFormat.SelectedIndex = 0;
                }
                else
                {
                    this.cmbFormat.SelectedIndex = 1;
                }
                _Debug.Print(comSettingsCtrl1.Baud);
                comSettingsCtrl1.Baud = MICRSO.PortSetting.Baud.ValueName_Current;
                comSettingsCtrl1.Data = MICRSO.PortSetting.Data.ValueName_Current;
                comSettingsCtrl1.Stop = MICRSO.PortSetting.Stop.ValueName_Current;
                comSettingsCtrl1.Parity = MICRSO.PortSetting.Parity.ValueName_Current;

                string portName;

                portName = (string)this.cmbPortName.SelectedItem;
                // Unlike the add path, this guards against null, which covers a stored port name
                // that is not among the listed ports.
                if (portName != null && portName.IndexOf("COM") == 0)
                {
                    this.SetBounds(this.Location.X, this.Location.Y, UIwidth, 100, BoundsSpecified.Width);
                    comSettingsCtrl1.Visible = true;
                    comSettingsCtrl1.TabStop = true;
                }
                else
                {
                    this.SetBounds(this.Location.X, this.Location.Y, this.grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    comSettingsCtrl1.Visible = false;
                    comSettingsCtrl1.TabStop = false;
                }
            }
        }

        /// <summary>
        /// Runs on the OK click. The button's DialogResult is OK, so the form closes unless this
        /// method resets DialogResult.
        /// </summary>
        private void OK_Procedure()
        {
            if (MICRSO == null)
            {
                return;
            }
            bool blDeviceNameUsedFlag;
            string strMsg;
            string strTitle;
            blDeviceNameUsedFlag = false;
            foreach (MICRSO ObjMICRSO in SOManage.MICRSOList)
            {
                // In edit mode the entry being edited is skipped by reference, so keeping its own
                // name does not count as a clash.
                if ((this.blAddNewFlag == true)
                   || ((MICRSO)SOManage.MICRSOList[this.MICRSoIndex] != ObjMICRSO))
                {
                    // The comparison ignores case: "MICR_1" clashes with "micr_1".
                    if (string.Compare(ObjMICRSO.LogicalName_Current, this.txtDeviceName.Text, true) == 0)
                    {
                        blDeviceNameUsedFlag = true;
                    }
                }
            }
            if (blDeviceNameUsedFlag == true)
            {
                strMsg = string.Format(ResOPOS_Strings.OposDuplicationWarningMsg, this.txtDeviceName.Text);
                strTitle = ResOPOS_Strings.OposMICRFrmTitleConfigure;
                MessageBox.Show(strMsg,
                                strTitle,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning);
                // Cancels the OK result so the dialog stays open; the Yes/No answer is not read.
                this.DialogResult = DialogResult.None;
                return;
            }
            // Model is stored by its UI series name, and port parameters are stored by the value
            // codes of the settings control, not by display text.
            MICRSO.LogicalName_Current = this.txtDeviceName.Text;
            MICRSO.Model_Current_SeriesNameUI = this.cmbModel.Text;
            MICRSO.PortName_Current = this.cmbPortName.Text;
            MICRSO.PortSetting.Baud.Value_Current = comSettingsCtrl1.Baud_Value;
            MICRSO.PortSetting.Data.Value_Current = comSettingsCtrl1.Data_Value;
            MICRSO.PortSetting.Parity.Value_Current = comSettingsCtrl1.Parity_Value;
            MICRSO.PortSetting.Stop.Value_Current = comSettingsCtrl1.Stop_Value;
            MICRSO.TimeOut_Current = this.txtTimeout.Text;
            if (this.cmbFormat.SelectedIndex == 0)
            {
                MICRSO.Format_Current = "0";
            }
            else
            {
                MICRSO.Format_Current = "1";
            }
        }

        /// <summary>
        /// Add mode only. It proposes "&lt;model&gt;_&lt;n&gt;" with the smallest n, starting at 1,
        /// found free by repeated rescans. Example: with existing names X_2 and X_1, pass one
        /// matches X_1 and gives n=2; pass two matches X_2 and gives n=3; pass three finds nothing,
        /// so the result is X_3.
        /// </summary>
        private void SelectMICRModel()
        {
            if (blAddNewFlag)
            {
                int index = 1;
                bool loop = true;
                while (loop)
                {
                    loop = false;
                    // An empty list skips the scan, so the proposal is "<model>_1".
                    if (SOManage.MICRSOList.Count == 0)
                    {
                        break;
                    }
                    foreach (MICRSO ObjMICRSO in SOManage.MICRSOList)
                    {
                        if (string.Compare(ObjMICRSO.LogicalName_Current,
                            (string)this.cmbModel.SelectedItem + "_" + index, true) == 0)
                        {
                            index++;
                            loop = true;
                        }
                    }
                }
                this.txtDeviceName.Text = (string)this.cmbModel.SelectedItem + "_" + index;
            }
        }

        /// <summary>
        /// COM ports widen the form and enable the serial settings, which are preloaded from the
        /// stored settings for that port; other ports narrow the form and take the settings control
        /// out of the tab order.
        /// </summary>
        private void SelectPort()
        {
            //port select
            string portName;

            portName = (string)this.cmbPortName.SelectedItem;
            if (portName.IndexOf("COM") == 0)
            {
                ArrayList mArry = new ArrayList();
                mArry = xmlInfo.getSelectPortSettings(portName);
                foreach (xmlInformation.StarSendToStario tmp in mArry)
                {
                    comSettingsCtrl1.strComConfigs = tmp.strPortSettings;
                }
                this.SetBounds(this.Location.X, this.Location.Y, UIwidth, 100, BoundsSpecified.Width);
                comSettingsCtrl1.Visible = true;
                comSettingsCtrl1.TabStop = true;
            }
            else
            {
                this.SetBounds(this.Location.X, this.Location.Y, this.grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                comSettingsCtrl1.Visible = false;
                comSettingsCtrl1.TabStop = false;
            }
        }

        /// <summary>
        /// Writes a fixed set of addresses, with IpAddrBinStr and the address read back, to debug
        /// output.
        /// </summary>
        private void test1()
        {
            MyDebugUtl Debug = new MyDebugUtl();
            IpAddrCnv ObjIpAddrCnv = new IpAddrCnv();
            ObjIpAddrCnv.IpAddr = "0.0.0.0";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
            ObjIpAddrCnv.IpAddr = "0.0.0.1";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
            ObjIpAddrCnv.IpAddr = "80.0.0.1";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
            ObjIpAddrCnv.IpAddr = "127.255.255.255";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
            ObjIpAddrCnv.IpAddr = "128.0.0.0";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
            ObjIpAddrCnv.IpAddr = "128.0.0.1";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
            ObjIpAddrCnv.IpAddr = "192.168.32.83";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
            ObjIpAddrCnv.IpAddr = "255.255.255.255";
            Debug.Print("Input:" + ObjIpAddrCnv.IpAddr + "  ,Output:"
                                + ObjIpAddrCnv.IpAddrBinStr + " = " + ObjIpAddrCnv.IpAddr);
        }

        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectMICRModel();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OK_Procedure();
        }

        private void OPOSMICRAddNew_Load(object sender, EventArgs e)
        {
            myInit();
        }

        private void cmbPortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectPort();
        }

        /// <summary>
        /// Suppresses every typed character except the digits 0-9 and Backspace, so the timeout can
        /// be typed only as a non-negative integer.
        /// </summary>
        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            const char Delete = (char)8;    //Backspace
            // Is it a number? Delete?
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != Delete)
            {
                e.Handled = true;   //Mark as invalid
            }
        }

        private void lblModel_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            test1();
        }
    }
}
