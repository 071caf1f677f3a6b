/*
 * Adds or edits one cash drawer entry of SOManage.DrawerSOList. Before showing the form, the
 * caller sets SOManage and blAddNewFlag, plus strDlgPortName for a new entry or DrawerSoIndex for
 * an existing one. Load runs myInit, which binds the drawer series list, creates or picks the
 * DrawerSO kept in dSO, and copies its values into the controls through UpdateCntrlsView. A port
 * whose name starts with "COM" loads its saved serial settings and widens the form to show
 * comSettingCtrl1; any other port narrows the form to hide it. On OK, OK_Procedure rejects a
 * logical name that another entry already uses, otherwise writes the control values back into dSO.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using OPosRegister;
using MyDebug;
using Config_ValueAdd_UserInterface.Properties;
using ComUISettings;
using BrisaNex;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class OPOSCashDrawerAddNew : Form
    {
        public string strDlgPortName;
        /// <summary>
        /// True makes myInit build a fresh DrawerSO; false edits DrawerSOList[DrawerSoIndex] in
        /// place.
        /// </summary>
        public bool blAddNewFlag;
        public OPOS_SO_Manage SOManage;
        public DrawerSO dSO;
        public int DrawerSoIndex;
        /// <summary>
        /// Full designed width, taken before any SetBounds call narrows the form, so a COM port can
        /// restore it.
        /// </summary>
        int UIwidth;
        MyDebugUtl _Debug = new MyDebugUtl();
        public OPosRegister.SerialSetting mySerialSetting = new OPosRegister.SerialSetting();
        xmlInformation xmlInfo = new xmlInformation();

        public OPOSCashDrawerAddNew()
        {
            InitializeComponent();
            UIwidth = this.Size.Width;
            comSettingCtrl1.VisibleCmbFlow(false);
        }

        private void myInit()
        {
            cmbPortName.SetPortDB(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName);
            // Replaces the wider set of port types assigned in InitializeComponent with these
            // three.
            cmbPortName.DisplayTypes = IxneDor.RalleMexPortsTypeEx.OPOSUSBType | IxneDor.RalleMexPortsType.OPUSBType | IxneDor.RalleMexPortsType.OPCOMType;

            // Items show NameUI while SelectedValue yields ChValue, the value SelectDrawerChannel
            // switches on and UpdateCntrlsView selects by.
            cmbDrawerNumber.DataSource = SOManage.SODrawerSerieslList;
            cmbDrawerNumber.ValueMember = "ChValue";
            cmbDrawerNumber.DisplayMember = "NameUI";

            if (blAddNewFlag)
            {
                dSO = new DrawerSO();
                dSO.SODrawerModelList = SOManage.SODrawerModelList;
                // A new entry starts on the first model, so SODrawerModelList must hold at least
                // one.
                dSO.Model_Current = (SODrawerModel)dSO.SODrawerModelList[0];
                cmbPortName.SelectedItem = strDlgPortName;
                dSO.PortName_Current = cmbPortName.Text;
                UpdateCntrlsView();
                // Runs after UpdateCntrlsView so the generated name overwrites the one copied from
                // the new dSO.
                txtDeviceName.Text = GenLogicalName();

                //--------add Port Type Com 2014/10/27 ----------//
                string strPortUsed = (string)cmbPortName.SelectedItem;
                // IndexOf equal to 0 means the name begins with "COM", as in "COM3".
                if (strPortUsed.IndexOf("COM") == 0)
                {
                    ArrayList list = new ArrayList();
                    list = xmlInfo.getSelectPortSettings(strPortUsed);
                    // Each item overwrites strComConfigs, so the last one wins; an empty list
                    // keeps the value already in the control.
                    foreach (xmlInformation.StarSendToStario it in list)
                    {
                        comSettingCtrl1.strComConfigs = it.strPortSettings;
                    }
                    // With BoundsSpecified.Width only the width is applied; the position and
                    // height arguments are ignored.
                    this.SetBounds(10, 10, UIwidth, 100, System.Windows.Forms.BoundsSpecified.Width);
                    comSettingCtrl1.Visible = true;
                    comSettingCtrl1.TabStop = true;
                }
                else
                {
                    // Cuts the width to just past the left edge of grpPortSettings, clipping the
                    // serial settings off the form.
                    this.SetBounds(10, 10, this.grpPortSettings.Location.X + 3, 100, System.Windows.Forms.BoundsSpecified.Width);
                    comSettingCtrl1.Visible = false;
                    comSettingCtrl1.TabStop = false;
                }
                //--------end---------------------------------------------//
            }
            else
            {
                dSO = (DrawerSO)SOManage.DrawerSOList[DrawerSoIndex];
                UpdateCntrlsView();
                // Called here so an edited entry gets the same width and visibility handling as a
                // new one.
                SeltectPort();
            }
        }

        /// <summary>
        /// Casts SelectedItem to string; with nothing selected the serial settings are hidden.
        /// </summary>
        private void SeltectPort()
        {
            //--------add Port Type Com 2014/10/27 ----------//
            string strPortUsed = (string)cmbPortName.SelectedItem;
            // A null SelectedItem, meaning nothing is selected, falls to the narrow layout.
            if (strPortUsed != null && strPortUsed.IndexOf("COM") == 0)
            {
                ArrayList list = new ArrayList();
                list = xmlInfo.getSelectPortSettings(strPortUsed);
                foreach (xmlInformation.StarSendToStario it in list)
                {
                    comSettingCtrl1.strComConfigs = it.strPortSettings;
                }
                this.SetBounds(10, 10, UIwidth, 100, System.Windows.Forms.BoundsSpecified.Width);
                comSettingCtrl1.Visible = true;
                comSettingCtrl1.TabStop = true;
            }
            else
            {
                this.SetBounds(10, 10, this.grpPortSettings.Location.X + 3, 100, System.Windows.Forms.BoundsSpecified.Width);
                comSettingCtrl1.Visible = false;
                comSettingCtrl1.TabStop = false;
            }
            //--------end---------------------------------------------//

            PortNameCnv PortName = new PortNameCnv();
            PortName.PortFullNameUI = cmbPortName.Text;
        }

        private void UpdateCntrlsView()
        {
            txtDeviceName.Text = dSO.LogicalName_Current;
            cmbPortName.Text = dSO.PortName_Current;
            // No model selects the first series; otherwise the series is found by its ChValue.
            if (dSO.Model_Current == null)
            {
                cmbDrawerNumber.SelectedIndex = 0;
            }
            else
            {
                cmbDrawerNumber.SelectedValue = dSO.Model_Current.Series.ChValue;
            }

            txtTimeout.Text = dSO.TimeOut_Current;
            cmbOnPulse.Text = dSO.OnPulse_Current;
            cmbOffPulse.Text = dSO.OffPulse_Current;
            //--------add Port Type Com 2014/10/27 ----------//
            comSettingCtrl1.Baud = dSO.PortSetting.Baud.ValueName_Current;
            comSettingCtrl1.Data = dSO.PortSetting.Data.ValueName_Current;
            comSettingCtrl1.Stop = dSO.PortSetting.Stop.ValueName_Current;
            comSettingCtrl1.Parity = dSO.PortSetting.Parity.ValueName_Current;
            //--------------------------  add end  --------------------------//
            //---------------add G-Register 2015/01/21 Start Start------------//
            chkStatus.Enabled = true;
            // Only "0" clears Status and locks Active; any other value checks Status and unlocks
            // Active.
            if (dSO.CapStatus_Current == "0")
            {
                chkStatus.Checked = false;
                chkActive.Enabled = false;
            }               
            else
            {
                chkStatus.Checked = true;
                chkActive.Enabled = true;
            }
            // Only "1" counts as active.
            if (dSO.Active_Current == "1")
                chkActive.Checked = true;
            else
                chkActive.Checked = false;
            //---------------add G-Register 2015/01/21 Start End------------//
        }
        /// <summary>
        /// Returns head + "_" + n with the smallest n from 1 up that no entry uses, ignoring case.
        /// With names X_1 and X_2 the first pass moves n to 3, the second finds no match, giving
        /// "X_3". Outside add mode the fixed default name is returned without a suffix.
        /// </summary>
        private string GenLogicalName()
        {
            string strLogicalNameHead = "OPOS Cash Drawer Device";
            string strLogicalName = strLogicalNameHead;

            if (dSO != null)
            {
                // Requires dSO.Model_Current to be set.
                strLogicalNameHead = dSO.Model_Current.Series.SeriesName;
            }

            if (blAddNewFlag)
            {
                int iLogical = 1;
                bool blDuplication = true;

                // The foreach compares entries against n as n grows, so a name passed over earlier
                // in a pass can only be caught by repeating the pass until a full pass finds no
                // match.
                while (blDuplication)
                {
                    blDuplication = false;
                    // An empty list yields suffix 1.
                    if (SOManage.DrawerSOList.Count == 0)
                    {
                        break;
                    }

                    foreach (DrawerSO drawer in SOManage.DrawerSOList)
                    {
                        if (string.Compare(drawer.LogicalName_Current, strLogicalNameHead + "_" + iLogical, true) == 0)
                        {
                            iLogical++;
                            blDuplication = true;
                        }
                    }
                }
                
                strLogicalName = strLogicalNameHead + "_" + iLogical;
            }

            return strLogicalName;
        }

        private void SelectDrawerChannel()
        {
            // "0" disables both pulse combos; "1" and any other value make them follow the form's
            // own Enabled state.
            switch (cmbDrawerNumber.SelectedValue.ToString())
            {
                case "1":     //两口
                    cmbOffPulse.Enabled = this.Enabled;
                    cmbOnPulse.Enabled = this.Enabled;
                    break;
                case "0":     //一口
                    cmbOffPulse.Enabled = false;
                    cmbOnPulse.Enabled = false;
                    break;
                default:
                    cmbOffPulse.Enabled = this.Enabled;
                    cmbOnPulse.Enabled = this.Enabled;
                    break;
            }
        }

        private void OK_Procedure()
        {
            // Before myInit has run there is no entry to write into.
            if (dSO == null)
            {
                return;
            }

            bool blDuplication = false;
            foreach (DrawerSO drawer in SOManage.DrawerSOList)
            {
                // Reference check that skips the entry being edited, so keeping its own name is
                // not counted as a duplicate.
                if (blAddNewFlag == false && drawer == SOManage.DrawerSOList[DrawerSoIndex])
                {
                    continue;
                }
                // Comparison ignores case, so "Drawer_1" clashes with "drawer_1".
                if (string.Compare(drawer.LogicalName_Current, txtDeviceName.Text, true) == 0)
                {
                    blDuplication = true;
                }
            }
            if (blDuplication)
            {
                string strMessage = string.Format(ResOPOS_Strings.OposDuplicationWarningMsg, txtDeviceName.Text);
                string strCaption = ResOPOS_Strings.OposDrawerFrmTitleConfigure;
                MessageBox.Show(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                // Whichever button is pressed, setting None stops btnOK's OK result from closing
                // the form, so the name can be corrected.
                this.DialogResult = DialogResult.None;
                return;
            }
            dSO.LogicalName_Current = txtDeviceName.Text;
            // The series is stored by its display text rather than its ChValue.
            dSO.Model_Current_SeriesNameUI = cmbDrawerNumber.Text;
            dSO.PortName_Current = cmbPortName.Text;
            //--------add Port Type Com 2014/10/27 ----------//
            dSO.PortSetting.Baud.Value_Current = comSettingCtrl1.Baud_Value;
            dSO.PortSetting.Data.Value_Current = comSettingCtrl1.Data_Value;
            dSO.PortSetting.Parity.Value_Current = comSettingCtrl1.Parity_Value;
            dSO.PortSetting.Stop.Value_Current = comSettingCtrl1.Stop_Value;
            //--------------------------  add end  --------------------------//
            dSO.TimeOut_Current = txtTimeout.Text;
            dSO.OnPulse_Current = cmbOnPulse.Text;
            dSO.OffPulse_Current = cmbOffPulse.Text;
            //---------------add G-Register 2015/01/21 Start Start------------//

            if (chkStatus.Checked)
                dSO.CapStatus_Current = "1";
            else
                dSO.CapStatus_Current = "0";

            // Both checkboxes are stored as "1" or "0", the strings UpdateCntrlsView reads back.
            if (chkActive.Checked)
                dSO.Active_Current = "1";
            else
                dSO.Active_Current = "0";
            //---------------add G-Register 2015/01/21 Start End------------//
        }

        #region cntrl envent

        private void OPOSCashDrawerAddNew_Load(object sender, EventArgs e)
        {
            // The caller's fields are set after construction, so setup waits for Load instead of
            // the constructor.
            myInit();
        }

        private void txtTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 0x08)
                {
                    e.Handled = true;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OK_Procedure();
        }

        private void cmbPortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when code changes the selection, such as SelectedItem being set in myInit.
            SeltectPort();
        }

        //-------------G-Register add  2015/01/21   Start Start----------------//
        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            // Active stays editable only while Status is checked; its checked state is kept either
            // way.
            chkActive.Enabled = chkStatus.Checked;
        }
        //-------------G-Register add  2015/01/21   Start End------------------//

        private void cmbDrawerNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectDrawerChannel();
        }

        #endregion
    }
}
