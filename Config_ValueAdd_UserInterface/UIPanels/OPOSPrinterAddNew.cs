/*
 * A dialog that adds a new printer service-object entry or edits an existing one in the list held
 * by SOManage. Before the dialog is shown, the caller sets SOManage and blAddNewFlag, plus
 * PrtSoIndex for editing or strDlgPortName for adding; Load then runs myInit, which fills the
 * combo boxes and either creates a fresh PrinterSO or loads the selected one into the controls.
 * Changing the model regenerates a unique logical name when adding, and changing the port shows
 * the serial settings only for COM ports, resizing the form to match. OK rejects a logical name
 * already used by another entry, and otherwise writes the control values into PrtSO, which the
 * caller can read back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using OPosRegister;


namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class OPOSPrinterAddNew : Form
    {
        private MyDebug.MyDebugUtl _Debug = new MyDebug.MyDebugUtl();

        /// <summary>
        /// myInit and OK_Procedure dereference SOManage without a null check, so it must be set
        /// before the form loads.
        /// </summary>
        public OPOS_SO_Manage SOManage;
        public PrinterSO PrtSO;
        /// <summary>
        /// Read only in edit mode, as an index into SOManage.PrinterSOList.
        /// </summary>
        public int PrtSoIndex;
        /// <summary>
        /// Read only in add mode, to preselect the port; it must match an item in cmbPortName,
        /// because the selected item is used right after without a null check.
        /// </summary>
        public string strDlgPortName;
        public bool blAddNewFlag;
        public SerialSetting mySerialSetting = new SerialSetting();
        /// <summary>
        /// Supplies the saved COM settings for a port name when a COM port is chosen.
        /// </summary>
        private xmlInformation xmlInfo = new xmlInformation();


        /// <summary>
        /// Full designed width, captured right after InitializeComponent so the form can widen
        /// again after being narrowed for a non-COM port.
        /// </summary>
        int UIwidth;

        public OPOSPrinterAddNew()
        {
            this.InitializeComponent();

            this.UIwidth = this.Size.Width;

            this.comSettingsCtrl1.VisibleCmbFlow(false);
        }

        private void myInit()
        {
            this.cmbPortName.SetPortDB(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName);
            // Takes All and subtracts the IP_ThinClient and COM_NETWORK types, so those two kinds
            // of port are left out of the list.
            this.cmbPortName.DisplayTypes = 
                IxneDor.RalleMexPortsType.All - 
                (int)IxneDor.RalleMexPortsType.IP_ThinClient -
                (int)IxneDor.RalleMexPortsType.COM_NETWORK;


            // Model name:
            if (this.SOManage.SOPrtSeriesList != null)
            {
                foreach (SOPrtSeries MySOPrtSer in this.SOManage.SOPrtSeriesList)
                {
                    // Items follow the order of SOPrtSeriesList, so index 0 below is the first
                    // series; that list must not be empty when adding.
                    cmbModel.Items.Add(MySOPrtSer.NameUI);
                }
            }

            if (this.blAddNewFlag)
            {
                // Add new
                this.PrtSO = new PrinterSO();
                this.PrtSO.SOPrtModelList = this.SOManage.SOPrtModelList;

                // Selecting the model raises cmbModel_SelectedIndexChanged, which fills
                // txtDeviceName with a generated unique name.
                this.cmbModel.SelectedIndex = 0;
                this.cmbPortName.SelectedItem = this.strDlgPortName;
                // Default timeout for a new entry, kept as text like the stored value.
                this.txtTimeout.Text = "10000";

                string PortNameStrSel = (string)this.cmbPortName.SelectedItem;

                if (PortNameStrSel.IndexOf("COM") == 0)
                {
                    ArrayList mySettingArrayList = new ArrayList();
                    mySettingArrayList = xmlInfo.getSelectPortSettings(PortNameStrSel);
                    // If several settings come back, the last one wins; if none do, the control
                    // keeps its current configuration.
                    foreach (xmlInformation.StarSendToStario MyPortSetting in mySettingArrayList)
                    {
                        this.comSettingsCtrl1.strComConfigs =
                            MyPortSetting.strPortSettings;
                    }
                    // BoundsSpecified.Width means only the width argument is applied; the 10, 10
                    // and 100 are ignored.
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    this.comSettingsCtrl1.Visible = true;
                    this.comSettingsCtrl1.TabStop = true;
                }
                else
                {
                    // Narrows the form to the group box's left edge plus 3 pixels, e.g. a group
                    // box at X = 400 gives a width of 403, which hides the serial settings.
                    this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    this.comSettingsCtrl1.Visible = false;
                    this.comSettingsCtrl1.TabStop = false;
                }
            }
            else
            {
                // Edit
                this.PrtSO = (PrinterSO)SOManage.PrinterSOList[PrtSoIndex];


                // On a drop-down-list combo, assigning Text selects the matching item; the model
                // change handler does nothing in edit mode, so the stored logical name set next is
                // not replaced.
                this.cmbModel.Text                  = this.PrtSO.Model_Current.Series.NameUI;
                this.txtDeviceName.Text             = this.PrtSO.LogicalName_Current;
                this.cmbPortName.Text               = this.PrtSO.PortName_Current;
                this.txtTimeout.Text                = this.PrtSO.TimeOut_Current;

                // Only "1" checks the box; any other stored value leaves it unchecked.
                if (this.PrtSO.CapRecNVBitImage_Current == "1")
                {
                    this.chkOptNv.Checked = true;
                }
                else
                {
                    this.chkOptNv.Checked = false;
                }

                this._Debug.Print(this.comSettingsCtrl1.Baud);
                // These set the display names; OK_Procedure later saves the matching *_Value
                // properties of the control instead.
                this.comSettingsCtrl1.Baud = this.PrtSO.PortSetting.Baud.ValueName_Current;
                this.comSettingsCtrl1.Data = this.PrtSO.PortSetting.Data.ValueName_Current;
                this.comSettingsCtrl1.Stop = this.PrtSO.PortSetting.Stop.ValueName_Current;
                this.comSettingsCtrl1.Parity = this.PrtSO.PortSetting.Parity.ValueName_Current;

                // SelectedItem reflects the port chosen by the Text assignment above, or is null
                // when no item matched.
                string PortNameStr = (string)this.cmbPortName.SelectedItem;
                if (PortNameStr != null && PortNameStr.IndexOf("COM") == 0)
                {
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    this.comSettingsCtrl1.Visible = true;
                    this.comSettingsCtrl1.TabStop = true;
                }
                else
                {
                    this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    this.comSettingsCtrl1.Visible = false;
                    this.comSettingsCtrl1.TabStop = false;
                }
            }
        }

        /// <summary>
        /// Runs when OK is clicked. It returns without changes if PrtSO was never created, and on a
        /// duplicate name it sets DialogResult to None, which cancels the OK button's
        /// DialogResult.OK and keeps the dialog open so the name can be changed.
        /// </summary>
        private void OK_Procedure()
        {
            if (this.PrtSO == null)
            {
                return;
            }

            bool DuplicationFlg = false;

            // The name check ignores case, as registry key names do, against every logical name in
            // the list.
            foreach (PrinterSO CheckPrtSO in SOManage.PrinterSOList)
            {
                // When editing, the entry being edited is skipped by reference, so keeping its own
                // name is not reported as a duplicate.
                if (!this.blAddNewFlag)
                {
                    if (CheckPrtSO == (PrinterSO)SOManage.PrinterSOList[PrtSoIndex])
                    {
                        continue;
                    }
                }

                if (string.Compare(CheckPrtSO.LogicalName_Current, this.txtDeviceName.Text, true) == 0)
                {
                    DuplicationFlg = true;
                }
            }

            if (DuplicationFlg == true)
            {
                string Msg = string.Format(Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings.OposDuplicationWarningMsg,
                    this.txtDeviceName.Text);
                string Title = Config_ValueAdd_UserInterface.Properties.ResOPOS_Strings.OposPrinterFrmTitleConfigure;

                System.Windows.Forms.MessageBox.Show(Msg, Title,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;

                return;
            }

            this.PrtSO.LogicalName_Current = this.txtDeviceName.Text;
            // The model is stored by its series UI name, the same text shown in cmbModel.
            this.PrtSO.Model_Current_SeriesNameUI   = this.cmbModel.Text;
            this.PrtSO.PortName_Current             = this.cmbPortName.Text;

            this.PrtSO.PortSetting.Baud.Value_Current = this.comSettingsCtrl1.Baud_Value;
            this.PrtSO.PortSetting.Data.Value_Current = this.comSettingsCtrl1.Data_Value;
            this.PrtSO.PortSetting.Parity.Value_Current = this.comSettingsCtrl1.Parity_Value;
            this.PrtSO.PortSetting.Stop.Value_Current = this.comSettingsCtrl1.Stop_Value;

            // Stored as typed; the KeyPress filter on txtTimeout admits only digits and backspace
            // from the keyboard.
            this.PrtSO.TimeOut_Current              = this.txtTimeout.Text;

            if (this.chkOptNv.Checked)
            {
                this.PrtSO.CapRecNVBitImage_Current = "1";
            }
            else
            {
                this.PrtSO.CapRecNVBitImage_Current = "0";
            }

        }

        /// <summary>
        /// Builds the logical name "&lt;model&gt;_&lt;n&gt;" with the smallest n from 1 up that no
        /// entry uses. The while loop repeats full passes until one finds no match: with TSP_1 and
        /// TSP_2 present, count goes from 1 to 2 to 3 and the next pass finds nothing, so the name
        /// is TSP_3.
        /// </summary>
        private void SelectPrinterModel()
        {
            if (this.blAddNewFlag)
            {
                // Add new 時 LogicalName
                int count = 1;
                bool BlLoopFlg = true;
                while (BlLoopFlg)
                {
                    BlLoopFlg = false;
                    // With no entries the loop ends at once and the name ends in _1.
                    if (this.SOManage.PrinterSOList.Count == 0)
                    {
                        break;
                    }
                    foreach (PrinterSO MyPrinterSO in this.SOManage.PrinterSOList)
                    {
                        if (string.Compare(MyPrinterSO.LogicalName_Current, ((string)(this.cmbModel.SelectedItem)) + "_" + count, true) == 0)
                        {
                            count++;
                            BlLoopFlg = true;
                        }
                    }
                }
                // Only add mode writes the name, so editing never overwrites the stored logical
                // name.
                this.txtDeviceName.Text = ((string)(this.cmbModel.SelectedItem)) + "_" + count;
            }
        }

        /// <summary>
        /// Repeats the port handling from myInit for later selections: a name starting with "COM"
        /// loads its saved settings and widens the form, and any other port narrows it.
        /// </summary>
        private void SelectPort()
        {
            string PortNameStr = (string)this.cmbPortName.SelectedItem;
            if (PortNameStr.IndexOf("COM") == 0)
            {
                ArrayList comSettingArrayList = new ArrayList();

                comSettingArrayList = xmlInfo.getSelectPortSettings(PortNameStr);
                foreach (xmlInformation.StarSendToStario myComArray in comSettingArrayList)
                {
                    this.comSettingsCtrl1.strComConfigs = myComArray.strPortSettings;
                }

                this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                this.comSettingsCtrl1.Visible = true;
                this.comSettingsCtrl1.TabStop = true;
            }
            else
            {
                this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                this.comSettingsCtrl1.Visible = false;
                this.comSettingsCtrl1.TabStop = false;
            }
        }

        /// <summary>
        /// Prints a series of IpAddrCnv round trips through the debug output, each showing the
        /// input, IpAddrBinStr and the address read back.
        /// </summary>
        private void test1()
        {
            MyDebug.MyDebugUtl myD1 = new MyDebug.MyDebugUtl();
            OPosRegister.IpAddrCnv myAddr = new IpAddrCnv();

            myAddr.IpAddr = "0.0.0.0";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

            myAddr.IpAddr = "0.0.0.1";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

            myAddr.IpAddr = "80.0.0.1";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

            myAddr.IpAddr = "127.255.255.255";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

            myAddr.IpAddr = "128.0.0.0";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

            myAddr.IpAddr = "128.0.0.1";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

            myAddr.IpAddr = "192.168.32.83";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

            myAddr.IpAddr = "255.255.255.255";
            myD1.Print("Input:" + myAddr.IpAddr + "  ,Output:" + myAddr.IpAddrBinStr + " = " + myAddr.IpAddr);

        }

        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectPrinterModel();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.OK_Procedure();
        }

        private void OPOSPrinterAddNew_Load(object sender, EventArgs e)
        {
            this.myInit();
        }

        private void cmbPortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectPort();
        }

        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key outside '0'–'9' other than backspace (char 8) is marked handled, so the text
            // box never receives it.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != (char)8)          // BackSpace Key
                {
                    e.Handled = true;
                }
            }
        }

        private void lblModel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs test1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            test1();
        }






    }
}
