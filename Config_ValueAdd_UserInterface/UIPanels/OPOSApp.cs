/*
 * Runs a settings panel with three matching sections (POS printer, cash drawer, MICR). Each
 * section has a list of SO entries, Add New / Delete / Configure / Check Health buttons, and a
 * checkbox tied to COManage's registration of that section's CO. On Load, myInit sets up the
 * columns and checkboxes, reads each SO list from the registry through SOManage, and fills the
 * list views. Add and Configure open a modal dialog that shares the same SOManage. On OK the list
 * is written to the registry, read back, and redisplayed, and the chosen port is recorded through
 * xmlInfo and pushed into StarPort.Instance. Button enablement comes from the
 * m_ManageBtnFor*SoList methods, which are driven by selection, focus, checkbox and click events.
 */
using System;
using System.Collections.Generic;

// For UI添付
using System.Windows.Forms;
using System.Collections;
using OPosRegister;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class OPOSApp : BasePanelApp
    {
        //-----------------------------------------------
        // MyDebug 
        //-----------------------------------------------
        MyDebug.MyDebugUtl _Debug = new MyDebug.MyDebugUtl();
        //OPOSApp UIControl 管理変数
        OPOS_SO_Manage SOManage = new OPOS_SO_Manage();
        /// <summary>
        /// Every CO registration, installed-state query and check-health call in this panel goes
        /// through this one instance. The checkboxes read its state in myInit and write it back
        /// through the *_Install methods.
        /// </summary>
        OPOS_CO_Manage COManage = new OPOS_CO_Manage();

        /// <summary>
        /// Holds a current port for each device and settings for each port. An Add dialog reads it
        /// to preselect a port, and every confirmed Add or Configure writes the chosen port and,
        /// for serial ports, its settings back.
        /// </summary>
        xmlInformation xmlInfo = new xmlInformation();


        /// <summary>
        /// Holds the states passed to the m_ManageBtnFor*SoList methods. ST_INIT disables all four
        /// buttons. ST_NO_SO and ST_EXIST_SO both enable only Add New. ST_EXIST_SO_SELECTED enables
        /// all four, subject to the checkbox gate on Check Health.
        /// </summary>
        private class SoListState
        {
            #region const
            public const int ST_INIT = 0;
            public const int ST_NO_SO = 1;
            public const int ST_EXIST_SO = 2;
            public const int ST_EXIST_SO_SELECTED = 3;
            public const int EV_INIT = 0;
            public const int EV_LD_XML = 0;
            public const int EV_SLCT_LST_ITEM = 0;
            public const int EV_ADD_SO = 0;
            public const int EV_DEL_SO = 0;
            public const int EV_MOD_SO = 0;
            public const int EV_CK_HLTH = 0;    

            #endregion
        }

        public int iStatePrSoList = 0;
        public int iStateCdSoList = 0;
        public int iStateMiSoList = 0;

        private const long OPOS_SUCCESS = 0;
        private const int OPOS_CH_INTERACTIVE = 3;  // Checks the device by accessing it. May cause the device to become busy or produce audible sounds, or both. Done asynchronously.

        /// <summary>
        /// An exception thrown while the designer controls are built is caught and discarded here,
        /// so construction does not fail from that step.
        /// </summary>
        public OPOSApp()
        {
            try
            {
                InitializeComponent();
            }
            catch { }
            
        }

        #region [ボタン状態管理]
        /// <summary>
        /// Sets the four printer buttons from iSt. It returns true for the four ST_ values, and for
        /// any other value it leaves the buttons as they were and returns false. Example: iSt =
        /// ST_EXIST_SO_SELECTED with checkBox1 unticked enables Add New, Delete and Configure, but
        /// the check after the switch then turns Check Health off again.
        /// </summary>
        public bool m_ManageBtnForPrSoList(int iSt)
        {
            bool bRet = false;
            switch (iSt)
            {
                case SoListState.ST_INIT:
                    btnPrinterAddNew.Enabled = false;
                    btnPrinterDelete.Enabled = false;
                    btnPrinterConfig.Enabled = false;
                    btnPrinterChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_NO_SO:
                    btnPrinterAddNew.Enabled = true;
                    btnPrinterDelete.Enabled = false;
                    btnPrinterConfig.Enabled = false;
                    btnPrinterChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_EXIST_SO:
                    btnPrinterAddNew.Enabled = true;
                    btnPrinterDelete.Enabled = false;
                    btnPrinterConfig.Enabled = false;
                    btnPrinterChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_EXIST_SO_SELECTED:
                    btnPrinterAddNew.Enabled = true;
                    btnPrinterDelete.Enabled = true;
                    btnPrinterConfig.Enabled = true;
                    btnPrinterChkHealth.Enabled = true;
                    bRet = true;
                    break;
            }
            // This runs after the switch, so it overrides every state: printer Check Health is
            // only usable while checkBox1 is ticked.
            if (!checkBox1.Checked)
            {
                btnPrinterChkHealth.Enabled = false;
            }
            return bRet;
        }

        /// <summary>
        /// Uses the same state table as the printer version, applied to the cash drawer buttons.
        /// Here checkBox2 gates Check Health, and unknown states return false without touching any
        /// button.
        /// </summary>
        public bool m_ManageBtnForCdSoList(int iSt)
        {
            bool bRet = false;
            switch (iSt)
            {
                case SoListState.ST_INIT:
                    btnCashDraweAddNew.Enabled = false;
                    btnCashDrawerDelete.Enabled = false;
                    btnCashDrawerConfig.Enabled = false;
                    btnCashDrawerChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_NO_SO:
                    btnCashDraweAddNew.Enabled = true;
                    btnCashDrawerDelete.Enabled = false;
                    btnCashDrawerConfig.Enabled = false;
                    btnCashDrawerChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_EXIST_SO:
                    btnCashDraweAddNew.Enabled = true;
                    btnCashDrawerDelete.Enabled = false;
                    btnCashDrawerConfig.Enabled = false;
                    btnCashDrawerChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_EXIST_SO_SELECTED:
                    btnCashDraweAddNew.Enabled = true;
                    btnCashDrawerDelete.Enabled = true;
                    btnCashDrawerConfig.Enabled = true;
                    btnCashDrawerChkHealth.Enabled = true;
                    bRet = true;
                    break;
            }
            if (!checkBox2.Checked)
            {
                btnCashDrawerChkHealth.Enabled = false;
            }
            return bRet;
        }

        /// <summary>
        /// Uses the same state table again for the MICR buttons, with checkBox3 gating Check
        /// Health.
        /// </summary>
        public bool m_ManageBtnForMiSoList(int iSt)
        {
            bool bRet = false;
            switch (iSt)
            {
                case SoListState.ST_INIT:
                    btnMICRAddNew.Enabled = false;
                    btnMICRDelete.Enabled = false;
                    btnMICRConfig.Enabled = false;
                    btnMICRChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_NO_SO:
                    btnMICRAddNew.Enabled = true;
                    btnMICRDelete.Enabled = false;
                    btnMICRConfig.Enabled = false;
                    btnMICRChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_EXIST_SO:
                    btnMICRAddNew.Enabled = true;
                    btnMICRDelete.Enabled = false;
                    btnMICRConfig.Enabled = false;
                    btnMICRChkHealth.Enabled = false;
                    bRet = true;
                    break;
                case SoListState.ST_EXIST_SO_SELECTED:
                    btnMICRAddNew.Enabled = true;
                    btnMICRDelete.Enabled = true;
                    btnMICRConfig.Enabled = true;
                    btnMICRChkHealth.Enabled = true;
                    bRet = true;
                    break;
            }
            if (!checkBox3.Checked)
            {
                btnMICRChkHealth.Enabled = false;
            }
            return bRet;
        }
        #endregion //[ボタン状態管理]

        #region [初期化]
        /// <summary>
        /// Called from OPOSApp_Load, after InitializeComponent has created the list views. Each
        /// list gets the columns Device, Model, Port in that order, matching the item text and two
        /// subitems that the UpDateListView methods add. MultiSelect is turned off so the selection
        /// is never larger than one row.
        /// </summary>
        private void myInit()
        {
            lstPosPrinerView.Columns.Add(ResOPOS_Strings.OposCmnWordDevice, 130, HorizontalAlignment.Left);
            lstPosPrinerView.Columns.Add(ResOPOS_Strings.OposCmnWordModel, 90, HorizontalAlignment.Left);
            lstPosPrinerView.Columns.Add(ResOPOS_Strings.OposCmnWordPort, 203, HorizontalAlignment.Left);
            lstPosPrinerView.MultiSelect = false;

            lstCashDrawerView.Columns.Add(ResOPOS_Strings.OposCmnWordDevice, 130, HorizontalAlignment.Left);
            lstCashDrawerView.Columns.Add(ResOPOS_Strings.OposCmnWordModel, 100, HorizontalAlignment.Left);
            lstCashDrawerView.Columns.Add(ResOPOS_Strings.OposCmnWordPort, 193, HorizontalAlignment.Left);
            lstCashDrawerView.MultiSelect = false;

            lstMICRView.Columns.Add(ResOPOS_Strings.OposCmnWordDevice, 130, HorizontalAlignment.Left);
            lstMICRView.Columns.Add(ResOPOS_Strings.OposCmnWordModel, 100, HorizontalAlignment.Left);
            lstMICRView.Columns.Add(ResOPOS_Strings.OposCmnWordPort, 193, HorizontalAlignment.Left);
            lstMICRView.MultiSelect = false;

            // No row is selected yet, so each section starts with only Add New enabled.
            m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
            m_ManageBtnForCdSoList(SoListState.ST_NO_SO);
            m_ManageBtnForMiSoList(SoListState.ST_NO_SO);

            // When this assignment changes Checked from false to true it raises
            // checkBox1_CheckedChanged, which runs OPosPrinterCO_Install and registers the printer
            // CO again during load. Enabled is set to true first so the rule below is the only
            // thing that can disable the box.
            checkBox1.Checked = COManage.IsPrtCOInstalled;
            checkBox1.Enabled = true;
            if (checkBox1.Checked)
            {
                // Once the control layer is installed, the user can untick the box only when
                // IsDalterelPrtCO is true. Otherwise the box stays checked and disabled.
                checkBox1.Enabled = COManage.IsDalterelPrtCO;
            }

            // Follows the same rule as the printer box, except the test reads
            // COManage.IsDrawerCOInstalled directly rather than checkBox2.Checked.
            checkBox2.Checked = COManage.IsDrawerCOInstalled;
            checkBox2.Enabled = true;
            if (COManage.IsDrawerCOInstalled)
            {
                checkBox2.Enabled = COManage.IsDalterelDrawerCO;
            }

            checkBox3.Checked = COManage.IsMICRCOInstalled;
            checkBox3.Enabled = true;
            if (checkBox3.Checked)
            {
                checkBox3.Enabled = COManage.IsDalterelMICRCO;
            }

            // The SO lists are read only after the checkboxes are set, so any CheckedChanged
            // handler raised above runs before these registry reads. Each read is followed by a
            // rebuild of the matching view so rows and list entries line up.
            SOManage.ReadAllPrtSOFromReg();
            UpDateListViewPrtSo();
            SOManage.ReadAllDrawerSOFromReg();
            UpDateListViewDrawerSo();
            SOManage.ReadAllMICRSOFromReg();
            UpDateListViewMICRSo();
        }
        #endregion //[初期化]

        #region [ListView表示]
        /// <summary>
        /// Returns the index of the selected row, or -1 when the list is empty or nothing is
        /// selected. Callers use the index directly on SOManage.PrinterSOList, which is valid
        /// because UpDateListViewPrtSo adds rows in list order.
        /// </summary>
        private int GetSelectedPrinterIndex()
        {
            int iIndex = -1;
            if (lstPosPrinerView.Items.Count != 0 && lstPosPrinerView.SelectedItems.Count != 0)
            {
                ListViewItem item = lstPosPrinerView.SelectedItems[0];
                iIndex = item.Index;
            }
            return iIndex;
        }

        /// <summary>
        /// Clears and rebuilds the view, so any selection is lost and row i always shows
        /// PrinterSOList[i]. Each row holds the logical name, the model series' UI name and the
        /// port name, filling the three columns from myInit.
        /// </summary>
        private void UpDateListViewPrtSo()
        {
            lstPosPrinerView.Items.Clear();
            foreach (PrinterSO so in SOManage.PrinterSOList)
            {
                ListViewItem item = new ListViewItem();
                item.Text = so.LogicalName_Current;
                item.SubItems.Add(so.Model_Current.Series.NameUI);
                item.SubItems.Add(so.PortName_Current);
                lstPosPrinerView.Items.Add(item);
            }
        }

        /// <summary>
        /// Works like GetSelectedPrinterIndex for the cash drawer list. A result of -1 means there
        /// is no usable selection, and any other value indexes SOManage.DrawerSOList.
        /// </summary>
        private int GetSelectedDrawerIndex()
        {
            int iIndex = -1;
            if (lstCashDrawerView.Items.Count != 0 && lstCashDrawerView.SelectedItems.Count != 0)
            {
                ListViewItem item = lstCashDrawerView.SelectedItems[0];
                iIndex = item.Index;
            }
            return iIndex;
        }

        /// <summary>
        /// Rebuilds the drawer view in DrawerSOList order, keeping the row index equal to the list
        /// index that GetSelectedDrawerIndex relies on.
        /// </summary>
        private void UpDateListViewDrawerSo()
        {
            lstCashDrawerView.Items.Clear();
            foreach (DrawerSO so in SOManage.DrawerSOList)
            {
                ListViewItem item = new ListViewItem();
                item.Text = so.LogicalName_Current;
                item.SubItems.Add(so.Model_Current.Series.NameUI);
                item.SubItems.Add(so.PortName_Current);
                lstCashDrawerView.Items.Add(item);
            }
        }

        /// <summary>
        /// Works like GetSelectedPrinterIndex for the MICR list. A result of -1 means nothing is
        /// selected or the list is empty.
        /// </summary>
        private int GetSelectedMICRIndex()
        {
            int iIndex = -1;
            if (lstMICRView.Items.Count != 0 && lstMICRView.SelectedItems.Count != 0)
            {
                ListViewItem item = lstMICRView.SelectedItems[0];
                iIndex = item.Index;
            }
            return iIndex;
        }

        /// <summary>
        /// Rebuilds the MICR view in MICRSOList order with the same three columns as the other
        /// sections.
        /// </summary>
        private void UpDateListViewMICRSo()
        {
            lstMICRView.Items.Clear();
            foreach (MICRSO so in SOManage.MICRSOList)
            {
                ListViewItem item = new ListViewItem();
                item.Text = so.LogicalName_Current;
                item.SubItems.Add(so.Model_Current.Series.NameUI);
                item.SubItems.Add(so.PortName_Current);
                lstMICRView.Items.Add(item);
            }
        }
        #endregion //[ListView表示]

        #region [AddNew]
        /// <summary>
        /// Before the dialog opens, the printer CO is registered if checkBox1 is unticked. Setting
        /// the box raises checkBox1_CheckedChanged, which registers again through
        /// OPosPrinterCO_Install. The SO DLL is registered next, and only then is the add dialog
        /// shown.
        /// </summary>
        private void AddNewPrinter()
        {
            if (!checkBox1.Checked)
            {
                COManage.RegPrinterCO();
                checkBox1.Checked = true;
            }
            SOManage.RegPrinterSODll();

            // The dialog gets the shared SOManage. With blAddNewFlag true it returns a new entry
            // in PrtSO instead of editing an indexed one.
            OPOSPrinterAddNew dlg = new OPOSPrinterAddNew();
            dlg.SOManage = SOManage;
            dlg.blAddNewFlag = true;

            StarPort starPort = StarPort.Instance;
            // Each entry returned here pairs a device name with its current port. The loop below
            // uses it to preset the dialog's port for StarPortEmpV.strDevName.
            ArrayList currentList = xmlInfo.getCurrentInfo();
            // When several entries match StarPortEmpV.strDevName, the last one wins. When none
            // match, strDlgPortName keeps the dialog's own value.
            foreach (xmlInformation.StarCurrentList current in currentList)
            {
                if (current.strPrntDevName == StarPortEmpV.strDevName)
                {
                    dlg.strDlgPortName = current.strCurrentPort;
                }
            }

            dlg.Text = ResOPOS_Strings.OposPrinterFrmTitleAddNew;
            dlg.ShowDialog(this);

            // Cancel or close skips everything below except Dispose. On OK the new entry is
            // appended, the whole list is written to the registry and read back, and the view is
            // rebuilt from what was read.
            if (dlg.DialogResult == DialogResult.OK)
            {
                SOManage.PrinterSOList.Add(dlg.PrtSO);
                SOManage.WriteAllPrtSOtoReg();
                SOManage.ReadAllPrtSOFromReg();
                UpDateListViewPrtSo();
                UpDateListViewPrtSo();

                // The dialog's port becomes the current port for StarPortEmpV.strDevName, stored
                // with StarPort's selected emulation and model. Each of these three combos needs a
                // selection, because SelectedItem.ToString() is called on it directly.
                string strPortName = dlg.cmbPortName.SelectedItem.ToString();
                xmlInfo.setCurrentToXml(StarPortEmpV.strDevName, strPortName, starPort.comboEmulation.SelectedItem.ToString(), starPort.comboModel.SelectedItem.ToString());
                // Serial ports also get their settings saved. The name is lowercased first, so
                // "COM3" becomes "com3" and matches. strTimeOut starts at "10000" and takes the
                // intTimeOut of the last stored setting for the port; one stored setting of 5000
                // gives "5000". The value is then parsed back to uint and saved with the dialog's
                // strComConfigs.
                if (strPortName.ToLower().StartsWith("com"))
                {
                    string strTimeOut = "10000";
                    ArrayList portSettings = xmlInfo.getSelectPortSettings(strPortName);
                    foreach (xmlInformation.StarSendToStario setting in portSettings)
                    {
                        strTimeOut = setting.intTimeOut.ToString();
                    }
                    xmlInfo.setPortSettings(strPortName, dlg.comSettingsCtrl1.strComConfigs, uint.Parse(strTimeOut));
                }
                // The same port is then selected in StarPort's ixneDor1, so both panels show it.
                starPort.ixneDor1.SelectedItem = strPortName;
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here on every path.
            dlg.Dispose();
        }

        /// <summary>
        /// Follows the same sequence as AddNewPrinter for the cash drawer: checkBox2 and
        /// RegDrawerCO, then RegDrawerSODll, and the new entry comes back in dlg.dSO. On this
        /// dialog the serial settings control is comSettingCtrl1.
        /// </summary>
        private void AddNewDrawer()
        {
            if (!checkBox2.Checked)
            {
                COManage.RegDrawerCO();
                checkBox2.Checked = true;
            }
            SOManage.RegDrawerSODll();

            OPOSCashDrawerAddNew dlg = new OPOSCashDrawerAddNew();
            dlg.SOManage = SOManage;
            dlg.blAddNewFlag = true;

            StarPort starPort = StarPort.Instance;
            ArrayList currentList = xmlInfo.getCurrentInfo();
            foreach (xmlInformation.StarCurrentList current in currentList)
            {
                if (current.strPrntDevName == StarPortEmpV.strDevName)
                {
                    dlg.strDlgPortName = current.strCurrentPort;
                }
            }

            dlg.Text = ResOPOS_Strings.OposDrawerFrmTitleAddNew;
            dlg.ShowDialog(this);

            if (dlg.DialogResult == DialogResult.OK)
            {
                SOManage.DrawerSOList.Add(dlg.dSO);
                SOManage.WriteAllDrawerSOtoReg();
                SOManage.ReadAllDrawerSOFromReg();
                UpDateListViewDrawerSo();
                UpDateListViewDrawerSo();

                string strPortName = dlg.cmbPortName.SelectedItem.ToString();
                xmlInfo.setCurrentToXml(StarPortEmpV.strDevName, strPortName, starPort.comboEmulation.SelectedItem.ToString(), starPort.comboModel.SelectedItem.ToString());
                if (strPortName.ToLower().StartsWith("com"))
                {
                    string strTimeOut = "10000";
                    ArrayList portSettings = xmlInfo.getSelectPortSettings(strPortName);
                    foreach (xmlInformation.StarSendToStario setting in portSettings)
                    {
                        strTimeOut = setting.intTimeOut.ToString();
                    }
                    xmlInfo.setPortSettings(strPortName, dlg.comSettingCtrl1.strComConfigs, uint.Parse(strTimeOut));
                }
                starPort.ixneDor1.SelectedItem = strPortName;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Follows the same sequence for MICR: checkBox3 and RegMICRCO, then RegMICRSODll, and the
        /// new entry comes back in dlg.MICRSO.
        /// </summary>
        private void AddNewMICR()
        {
            if (!checkBox3.Checked)
            {
                COManage.RegMICRCO();
                checkBox3.Checked = true;
            }
            SOManage.RegMICRSODll();

            OPOSMICRAddNew dlg = new OPOSMICRAddNew();
            dlg.SOManage = SOManage;
            dlg.blAddNewFlag = true;

            StarPort starPort = StarPort.Instance;
            ArrayList currentList = xmlInfo.getCurrentInfo();
            foreach (xmlInformation.StarCurrentList current in currentList)
            {
                if (current.strPrntDevName == StarPortEmpV.strDevName)
                {
                    dlg.strDlgPortName = current.strCurrentPort;
                }
            }

            dlg.Text = ResOPOS_Strings.OposMICRFrmTitleAddNew;
            dlg.ShowDialog(this);

            if (dlg.DialogResult == DialogResult.OK)
            {
                SOManage.MICRSOList.Add(dlg.MICRSO);
                SOManage.WriteAllMICRSOtoReg();
                SOManage.ReadAllMICRSOFromReg();
                UpDateListViewMICRSo();
                UpDateListViewMICRSo();

                string strPortName = dlg.cmbPortName.SelectedItem.ToString();
                xmlInfo.setCurrentToXml(StarPortEmpV.strDevName, strPortName, starPort.comboEmulation.SelectedItem.ToString(), starPort.comboModel.SelectedItem.ToString());
                if (strPortName.ToLower().StartsWith("com"))
                {
                    string strTimeOut = "10000";
                    ArrayList portSettings = xmlInfo.getSelectPortSettings(strPortName);
                    foreach (xmlInformation.StarSendToStario setting in portSettings)
                    {
                        strTimeOut = setting.intTimeOut.ToString();
                    }
                    xmlInfo.setPortSettings(strPortName, dlg.comSettingsCtrl1.strComConfigs, uint.Parse(strTimeOut));
                }
                starPort.ixneDor1.SelectedItem = strPortName;
            }
            dlg.Dispose();
        }
        #endregion //[AddNew]

        #region [Delete]
        /// <summary>
        /// Removes the selected printer entry only after the user answers Yes. With no selection
        /// (index -1), No, or a closed box, it returns with the list and registry unchanged.
        /// </summary>
        private void DeletePrinterSo()
        {
            int iIndex = GetSelectedPrinterIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO Printer SO Device]");
                return;
            }
            PrinterSO so = (PrinterSO)SOManage.PrinterSOList[iIndex];
            _Debug.Print("[Selected Printer SO Device] Index = " + iIndex + " : " + so.LogicalName_Current);

            string strMsg = string.Format(ResOPOS_Strings.OposDeleteDeviceMsg, so.LogicalName_Current);
            string strTitle = ResOPOS_Strings.OposDeleteDeviceTitle;
            if (MessageBox.Show(strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The entry is removed by object, then the list is written and read back so the view
            // reflects the registry after deletion.
            SOManage.PrinterSOList.Remove(so);
            SOManage.WriteAllPrtSOtoReg();
            SOManage.ReadAllPrtSOFromReg();
            UpDateListViewPrtSo();
            // After the rebuild no row is selected, so the printer buttons drop back to Add New
            // only. The click handler then applies ST_EXIST_SO to all three sections.
            m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
        }

        /// <summary>
        /// Cash drawer version of the delete flow, indexing DrawerSOList with the row from
        /// GetSelectedDrawerIndex and asking for the same Yes/No confirmation.
        /// </summary>
        private void DeleteDrawerSo()
        {
            int iIndex = GetSelectedDrawerIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO Drawer SO Device]");
                return;
            }
            DrawerSO so = (DrawerSO)SOManage.DrawerSOList[iIndex];
            _Debug.Print("[Selected Drawer SO Device] Index = " + iIndex + " : " + so.LogicalName_Current);

            string strMsg = string.Format(ResOPOS_Strings.OposDeleteDeviceMsg, so.LogicalName_Current);
            string strTitle = ResOPOS_Strings.OposDeleteDeviceTitle;
            if (MessageBox.Show(strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            SOManage.DrawerSOList.Remove(so);
            SOManage.WriteAllDrawerSOtoReg();
            SOManage.ReadAllDrawerSOFromReg();
            UpDateListViewDrawerSo();
            m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
        }

        /// <summary>
        /// MICR version of the delete flow. A missing selection only writes a debug line, and a Yes
        /// answer removes, writes, rereads and redisplays MICRSOList.
        /// </summary>
        private void DeleteMICRSo()
        {
            int iIndex = GetSelectedMICRIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO MICR SO Device]");
                return;
            }
            MICRSO so = (MICRSO)SOManage.MICRSOList[iIndex];
            _Debug.Print("[Selected MICR SO Device] Index = " + iIndex + " : " + so.LogicalName_Current);

            string strMsg = string.Format(ResOPOS_Strings.OposDeleteDeviceMsg, so.LogicalName_Current);
            string strTitle = ResOPOS_Strings.OposDeleteDeviceTitle;
            if (MessageBox.Show(strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            SOManage.MICRSOList.Remove(so);
            SOManage.WriteAllMICRSOtoReg();
            SOManage.ReadAllMICRSOFromReg();
            UpDateListViewMICRSo();
            m_ManageBtnForMiSoList(SoListState.ST_NO_SO);
        }
        #endregion //[Delete]

        #region [Configure]
        /// <summary>
        /// Opens the same dialog as Add New, but in edit mode with PrtSoIndex set to the selected
        /// entry. On OK this method adds nothing to the list: it writes SOManage.PrinterSOList as
        /// the dialog left it, reads it back and rebuilds the view.
        /// </summary>
        private void EditPrinterSo()
        {
            int iIndex = GetSelectedPrinterIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO Printer SO Device]");
                return;
            }
            PrinterSO so = (PrinterSO)SOManage.PrinterSOList[iIndex];
            _Debug.Print("[Selected Printer SO Device] Index = " + iIndex + " : " + so.LogicalName_Current);

            OPOSPrinterAddNew dlg = new OPOSPrinterAddNew();
            dlg.SOManage = SOManage;
            dlg.PrtSoIndex = iIndex;
            dlg.blAddNewFlag = false;
            dlg.Text = ResOPOS_Strings.OposPrinterFrmTitleConfigure;
            dlg.ShowDialog(this);

            if (dlg.DialogResult == DialogResult.OK)
            {
                SOManage.WriteAllPrtSOtoReg();
                SOManage.ReadAllPrtSOFromReg();
                UpDateListViewPrtSo();
                UpDateListViewPrtSo();

                // Here strDlgPortName is not preset from xmlInfo as it is in AddNewPrinter. After
                // OK, the current port and serial settings are saved exactly as in the add flow,
                // including the "10000" fallback.
                StarPort starPort = StarPort.Instance;
                string strPortName = dlg.cmbPortName.SelectedItem.ToString();
                xmlInfo.setCurrentToXml(StarPortEmpV.strDevName, strPortName, starPort.comboEmulation.SelectedItem.ToString(), starPort.comboModel.SelectedItem.ToString());
                if (strPortName.ToLower().StartsWith("com"))
                {
                    string strTimeOut = "10000";
                    ArrayList portSettings = xmlInfo.getSelectPortSettings(strPortName);
                    foreach (xmlInformation.StarSendToStario setting in portSettings)
                    {
                        strTimeOut = setting.intTimeOut.ToString();
                    }
                    xmlInfo.setPortSettings(strPortName, dlg.comSettingsCtrl1.strComConfigs, uint.Parse(strTimeOut));
                }
                starPort.ixneDor1.SelectedItem = strPortName;
            }
            dlg.Dispose();
            m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
        }

        /// <summary>
        /// Drawer edit flow: DrawerSoIndex selects the entry, and on OK DrawerSOList is written,
        /// reread and shown again before the port is recorded.
        /// </summary>
        private void EditDrawerSo()
        {
            int iIndex = GetSelectedDrawerIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO Drawer SO Device]");
                return;
            }
            DrawerSO so = (DrawerSO)SOManage.DrawerSOList[iIndex];
            _Debug.Print("[Selected Drawer SO Device] Index = " + iIndex + " : " + so.LogicalName_Current);

            OPOSCashDrawerAddNew dlg = new OPOSCashDrawerAddNew();
            dlg.SOManage = SOManage;
            dlg.DrawerSoIndex = iIndex;
            dlg.blAddNewFlag = false;
            dlg.Text = ResOPOS_Strings.OposDrawerFrmTitleConfigure;
            dlg.ShowDialog(this);

            if (dlg.DialogResult == DialogResult.OK)
            {
                SOManage.WriteAllDrawerSOtoReg();
                SOManage.ReadAllDrawerSOFromReg();
                UpDateListViewDrawerSo();

                StarPort starPort = StarPort.Instance;
                string strPortName = dlg.cmbPortName.SelectedItem.ToString();
                xmlInfo.setCurrentToXml(StarPortEmpV.strDevName, strPortName, starPort.comboEmulation.SelectedItem.ToString(), starPort.comboModel.SelectedItem.ToString());
                if (strPortName.ToLower().StartsWith("com"))
                {
                    string strTimeOut = "10000";
                    ArrayList portSettings = xmlInfo.getSelectPortSettings(strPortName);
                    foreach (xmlInformation.StarSendToStario setting in portSettings)
                    {
                        strTimeOut = setting.intTimeOut.ToString();
                    }
                    xmlInfo.setPortSettings(strPortName, dlg.comSettingCtrl1.strComConfigs, uint.Parse(strTimeOut));
                }
                starPort.ixneDor1.SelectedItem = strPortName;
            }
            dlg.Dispose();
            m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
        }

        /// <summary>
        /// MICR edit flow: MICRSoIndex selects the entry, and on OK the same write, reread,
        /// redisplay and port recording follow.
        /// </summary>
        private void EditMICRSo()
        {
            int iIndex = GetSelectedMICRIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO MICR SO Device]");
                return;
            }
            MICRSO so = (MICRSO)SOManage.MICRSOList[iIndex];
            _Debug.Print("[Selected MICR SO Device] Index = " + iIndex + " : " + so.LogicalName_Current);

            OPOSMICRAddNew dlg = new OPOSMICRAddNew();
            dlg.SOManage = SOManage;
            dlg.MICRSoIndex = iIndex;
            dlg.blAddNewFlag = false;
            dlg.Text = ResOPOS_Strings.OposMICRFrmTitleConfigure;
            dlg.ShowDialog(this);

            if (dlg.DialogResult == DialogResult.OK)
            {
                SOManage.WriteAllMICRSOtoReg();
                SOManage.ReadAllMICRSOFromReg();
                UpDateListViewMICRSo();
                UpDateListViewMICRSo();

                StarPort starPort = StarPort.Instance;
                string strPortName = dlg.cmbPortName.SelectedItem.ToString();
                xmlInfo.setCurrentToXml(StarPortEmpV.strDevName, strPortName, starPort.comboEmulation.SelectedItem.ToString(), starPort.comboModel.SelectedItem.ToString());
                if (strPortName.ToLower().StartsWith("com"))
                {
                    string strTimeOut = "10000";
                    ArrayList portSettings = xmlInfo.getSelectPortSettings(strPortName);
                    foreach (xmlInformation.StarSendToStario setting in portSettings)
                    {
                        strTimeOut = setting.intTimeOut.ToString();
                    }
                    xmlInfo.setPortSettings(strPortName, dlg.comSettingsCtrl1.strComConfigs, uint.Parse(strTimeOut));
                }
                starPort.ixneDor1.SelectedItem = strPortName;
            }
            dlg.Dispose();
            m_ManageBtnForMiSoList(SoListState.ST_NO_SO);
        }
        #endregion //[Configure]

        #region [Check Health]
        /// <summary>
        /// Runs COManage.CheckHealthPrinter on the selected entry's logical name. Any exception is
        /// turned into the generic check-health failure message and does not leave the click
        /// handler; a normal return shows nothing here.
        /// </summary>
        private void CheckHelthPrt()
        {
            int iIndex = GetSelectedPrinterIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO Printer SO Device]");
                return;
            }
            PrinterSO so = (PrinterSO)SOManage.PrinterSOList[iIndex];
            string strTitle = ResOPOS_Strings.OPosErrTitle;
            string strMsg = ResOPOS_Strings.OPosCkHealthFailed;
            try
            {
                COManage.CheckHealthPrinter(so.LogicalName_Current);
            }
            catch
            {
                MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            lblPosPrinter.Select();
        }

        /// <summary>
        /// Drawer check health does the same: the logical name is passed to
        /// COManage.CheckHealthDrawer, and any exception becomes the shared failure message box.
        /// </summary>
        private void CheckHelthDrawer()
        {
            int iIndex = GetSelectedDrawerIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO CashDrawer SO Device]");
                return;
            }
            DrawerSO so = (DrawerSO)SOManage.DrawerSOList[iIndex];
            string strTitle = ResOPOS_Strings.OPosErrTitle;
            string strMsg = ResOPOS_Strings.OPosCkHealthFailed;
            try
            {
                COManage.CheckHealthDrawer(so.LogicalName_Current);
            }
            catch
            {
                MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            lblCashDrawer.Select();
        }

        /// <summary>
        /// MICR check health does the same with COManage.CheckHealthMICR. With no selection it only
        /// writes a debug line.
        /// </summary>
        private void CheckHelthMICR()
        {
            int iIndex = GetSelectedMICRIndex();
            if (iIndex < 0)
            {
                _Debug.Print("[NO MICR SO Device]");
                return;
            }
            MICRSO so = (MICRSO)SOManage.MICRSOList[iIndex];
            string strTitle = ResOPOS_Strings.OPosErrTitle;
            string strMsg = ResOPOS_Strings.OPosCkHealthFailed;
            try
            {
                COManage.CheckHealthMICR(so.LogicalName_Current);
            }
            catch
            {
                MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            lblMICR.Select();
        }
        #endregion //[Check Health]


        //コントロール部据付
        //Load設定
        private void OPOSApp_Load(object sender, EventArgs e)
        {
            // Columns, checkbox states and list contents are set up on Load, after the constructor
            // has built the controls.
            myInit();
        }

        // POSプリンタ欄ボタン処理
        // [AddNew]ボタン処理
        private void btnPrinterAddNew_Click(object sender, EventArgs e)
        {
            // AddNewPrinter handles Cancel itself, so the resets below run whatever the dialog
            // result was.
            AddNewPrinter();

            // After any printer action, all three lists lose Delete, Configure and Check Health
            // until a row is selected again.
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        // [Delete]ボタン処理
        private void btnPrinterDelete_Click(object sender, EventArgs e)
        {
            // These resets also run when the delete was declined or nothing was selected, so the
            // buttons always end at ST_EXIST_SO after this click.
            DeletePrinterSo();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        //[Configure]ボタン処理
        private void btnPrinterConfig_Click(object sender, EventArgs e)
        {
            _Debug.Print("// btnPrinterConfig_Click //");
            EditPrinterSo();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        //[Check Health]ボタン処理
        private void btnPrinterChkHealth_Click(object sender, EventArgs e)
        {
            // A failed check has already shown its message box by the time the buttons are reset.
            CheckHelthPrt();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }

        // キャッシュドロワ欄ボタン処理
        // [AddNew]ボタン処理
        private void btnCashDraweAddNew_Click(object sender, EventArgs e)
        {
            // After any drawer action, all three lists are reset to ST_EXIST_SO.
            AddNewDrawer();

            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        // [Delete]ボタン処理
        private void btnCashDrawerDelete_Click(object sender, EventArgs e)
        {
            DeleteDrawerSo();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        //[Configure]ボタン処理
        private void btnCashDrawerConfig_Click(object sender, EventArgs e)
        {
            // Each drawer handler runs its action first and then resets all three sections. The
            // next selection or focus event is what re-enables the row actions.
            EditDrawerSo();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        //[Check Health]ボタン処理
        private void btnCashDrawerChkHealth_Click(object sender, EventArgs e)
        {
            CheckHelthDrawer();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }

        // MICR欄ボタン処理
        // [AddNew]ボタン処理
        private void btnMICRAddNew_Click(object sender, EventArgs e)
        {
            // After any MICR action, all three lists are reset to ST_EXIST_SO.
            AddNewMICR();

            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        // [Delete]ボタン処理
        private void btnMICRDelete_Click(object sender, EventArgs e)
        {
            // Each MICR handler follows the same order: action first, then all three sections
            // reset to ST_EXIST_SO.
            DeleteMICRSo();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        //[Configure]ボタン処理
        private void btnMICRConfig_Click(object sender, EventArgs e)
        {
            EditMICRSo();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }
        //[Check Health]ボタン処理
        private void btnMICRChkHealth_Click(object sender, EventArgs e)
        {
            CheckHelthMICR();
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }


        #region [Focus状態によるボタン制御(Edit/Delete)]
        /// <summary>
        /// Runs when the printer list gains focus. Exactly one selected row enables all printer
        /// buttons, and zero rows leaves only Add New. The drawer and MICR sections drop to
        /// ST_EXIST_SO, so only the focused section offers row actions. Example: a row left
        /// selected here gets its Delete and Configure back as soon as focus returns to the list.
        /// </summary>
        private void m_ManagePrBtnStateWithListFoucusEvent() 
        {
            int iDev = SoListState.ST_NO_SO;
            
            ListView.SelectedListViewItemCollection coSel = this.lstPosPrinerView.SelectedItems;
            if (1 != coSel.Count)
            {
                iDev = SoListState.ST_NO_SO;
            }
            else
            {
                iDev = SoListState.ST_EXIST_SO_SELECTED;
            }
            m_ManageBtnForPrSoList(iDev);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }

        /// <summary>
        /// Drawer list focus: its own buttons follow the selection count, while the printer and
        /// MICR sections lose their row actions.
        /// </summary>
        private void m_ManageCdBtnStateWithListFoucusEvent() 
        {
            int iDev = SoListState.ST_NO_SO;

            ListView.SelectedListViewItemCollection coSel = this.lstCashDrawerView.SelectedItems;
            if (1 != coSel.Count)
            {
                iDev = SoListState.ST_NO_SO;
            }
            else
            {
                iDev = SoListState.ST_EXIST_SO_SELECTED;
            }
            m_ManageBtnForCdSoList(iDev);
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
        }

        /// <summary>
        /// MICR list focus: its own buttons follow the selection count, while the printer and
        /// drawer sections lose their row actions.
        /// </summary>
        private void m_ManageMiBtnStateWithListFoucusEvent() {
            int iDev = SoListState.ST_NO_SO;

            ListView.SelectedListViewItemCollection coSel = this.lstMICRView.SelectedItems;
            if (1 != coSel.Count)
            {
                iDev = SoListState.ST_NO_SO;
            }
            else
            {
                iDev = SoListState.ST_EXIST_SO_SELECTED;
            }
            m_ManageBtnForMiSoList(iDev);
            m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
            m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
        }
        #endregion //[Focus状態によるボタン制御(Edit/Delete)]

        // ListView内容変更(Add/Dell/Edit)によるButton処理
        private void lstPosPrinerView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the Enter handlers, this only updates the printer section. Deselecting a row
            // also raises this event with Count 0, which leaves only Add New enabled.
            int iDev = SoListState.ST_NO_SO;
            
            ListView.SelectedListViewItemCollection coSel = this.lstPosPrinerView.SelectedItems;
            if(1 != coSel.Count)
            {
                iDev = SoListState.ST_NO_SO;
            }
            else 
            {
                iDev = SoListState.ST_EXIST_SO_SELECTED;
            }
            m_ManageBtnForPrSoList(iDev);
        }

        /// <summary>
        /// Drawer selection changes update only the drawer buttons: one selected row gives
        /// ST_EXIST_SO_SELECTED, any other count gives ST_NO_SO.
        /// </summary>
        private void lstCashDrawerView_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iDev = SoListState.ST_NO_SO;
            
            ListView.SelectedListViewItemCollection coSel = this.lstCashDrawerView.SelectedItems;
            if (1 != coSel.Count)
            {
                iDev = SoListState.ST_NO_SO;
            }
            else
            {
                iDev = SoListState.ST_EXIST_SO_SELECTED;
            }
            m_ManageBtnForCdSoList(iDev);
        }

        /// <summary>
        /// MICR selection changes update only the MICR buttons, using the same one-row rule.
        /// </summary>
        private void lstMICRView_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iDev = SoListState.ST_NO_SO;

            ListView.SelectedListViewItemCollection coSel = this.lstMICRView.SelectedItems;
            if (1 != coSel.Count)
            {
                iDev = SoListState.ST_NO_SO;
            }
            else
            {
                iDev = SoListState.ST_EXIST_SO_SELECTED;
            }
            m_ManageBtnForMiSoList(iDev);
        }


        // COインストール状態によるボタン処理
        #region [COインストール状態によるボタン処理]
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            _Debug.Print("---" + this.checkBox1.Checked.ToString());

            // Install registers or unregisters the layer according to the new Checked value. The
            // call with ST_NO_SO that follows then overrides whatever state Install set.
            OPosPrinterCO_Install();
            m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
        }

        /// <summary>
        /// Fires for user clicks and for code that assigns Checked, as in myInit and AddNewDrawer,
        /// so registration can also happen as a side effect of those assignments.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            _Debug.Print("---" + this.checkBox2.Checked.ToString());

            OPosDrawerCO_Install();
            m_ManageBtnForCdSoList(SoListState.ST_NO_SO);
        }

        /// <summary>
        /// Same sequence for MICR: register or unregister according to checkBox3, then reset the
        /// MICR buttons to ST_NO_SO.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            _Debug.Print("---" + this.checkBox3.Checked.ToString());

            OPosMICRCO_Install();
            m_ManageBtnForMiSoList(SoListState.ST_NO_SO);
        }

        //[OPosPrinterCO Install]ボタン処理
        private void OPosPrinterCO_Install()
        {
            // Unticked unregisters the printer CO, and ticked registers it. ST_EXIST_SO and
            // ST_NO_SO set the same buttons, so every branch leaves only Add New enabled, with
            // Check Health also gated by the box.
            if (this.checkBox1.Checked == false)
            {
                COManage.UnRegPrinterCO();
                m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
            }
            else
            {
                COManage.RegPrinterCO();

                if (SOManage.PrinterSOList.Count > 0)
                {
                    m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
                }
                else
                {
                    m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
                }
            }
            if (COManage.IsPrtCOInstalled == checkBox1.Checked)
            {
                checkBox1.Checked = COManage.IsPrtCOInstalled;
            }
        }

        //[OPosDrawerCO Install]ボタン処理
        private void OPosDrawerCO_Install()
        {
            // Drawer counterpart: UnRegDrawerCO when unticked, RegDrawerCO when ticked, then the
            // drawer buttons are set from the size of DrawerSOList.
            if (this.checkBox2.Checked == false)
            {
                COManage.UnRegDrawerCO();
                m_ManageBtnForCdSoList(SoListState.ST_NO_SO);

            }
            else
            {
                COManage.RegDrawerCO();

                if (SOManage.DrawerSOList.Count > 0)
                {
                    m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
                }
                else
                {
                    m_ManageBtnForCdSoList(SoListState.ST_NO_SO);
                }
            }
            if (COManage.IsDrawerCOInstalled == checkBox2.Checked)
            {
                checkBox2.Checked = COManage.IsDrawerCOInstalled;
            }
        }

        //[OPosMICR CO Install]ボタン処理
        private void OPosMICRCO_Install()
        {
            // MICR counterpart: UnRegMICRCO or RegMICRCO according to checkBox3, then the MICR
            // buttons are set from the size of MICRSOList.
            if (this.checkBox3.Checked == false)
            {
                COManage.UnRegMICRCO();
                m_ManageBtnForMiSoList(SoListState.ST_NO_SO);

            }
            else
            {
                COManage.RegMICRCO();

                if (SOManage.MICRSOList.Count > 0)
                {
                    m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);
                }
                else
                {
                    m_ManageBtnForMiSoList(SoListState.ST_NO_SO);
                }
            }
            if (COManage.IsMICRCOInstalled == checkBox3.Checked)
            {
                checkBox3.Checked = COManage.IsMICRCOInstalled;
            }
        }

        private void checkBox1_MouseClick(object sender, MouseEventArgs e)
        {
            
        }
        #endregion //[COインストール状態によるボタン処理]

        //フォーカス処理関数
        private void lstPosPrinerView_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Focus entering the list, by click or Tab, recomputes every section's buttons from this
        /// list's selection.
        /// </summary>
        private void lstPosPrinerView_Enter(object sender, EventArgs e)
        {
            // ListView内の選択状態
            m_ManagePrBtnStateWithListFoucusEvent();
        }


        private void lstCashDrawerView_Enter(object sender, EventArgs e)
        {
            // ListView内の選択状態
            m_ManageCdBtnStateWithListFoucusEvent();
        }

        /// <summary>
        /// When the MICR list gains focus, the MICR section takes the row actions and the other two
        /// sections lose theirs.
        /// </summary>
        private void lstMICRView_Enter(object sender, EventArgs e)
        {
            // ListView内の選択状態
            m_ManageMiBtnStateWithListFoucusEvent();
        }
    }
}
