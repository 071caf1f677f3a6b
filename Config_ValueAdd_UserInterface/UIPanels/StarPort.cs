/*
 * Builds the port selection panel for StarPortEmpV.strDevName: ports come from the ixneDor1
 * control, are written into an xmlInformation store, and the model, emulation and current-port
 * choices are read back from it. One shared instance is reached through Instance, and Dispose
 * clears it so the next read builds a new panel. Each committed change to model, port or emulation
 * writes all three selections back through setToConfigu and then calls setEmuChangedFlag. The port
 * button opens a serial or timeout-only dialog and stores the result for that port. Two native
 * enumerations fill public arrays through a size-then-fill call pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Config_ValueAdd_UserInterface.UIPanels;

using IxneDor; 

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public sealed class StarPort : BasePanelPort
    {
        #region defined structure
        /// <summary>
        /// Managed image of one entry returned by SMJUSBDirectEnumInformation. GetVenderClassInfo
        /// reads entries at a stride of Marshal.SizeOf of this struct, so field order and count
        /// must stay as they are. With eight string fields, each marshaled as a pointer, the stride
        /// is 64 bytes in a 64-bit process and 32 in a 32-bit one.
        /// </summary>
        public struct _SMJUSBDIRECT_INFO
        {
            public string lpzClass;
            public string lpzReserved1;
            public string lpzReserved2;
            public string lpzReserved3;
            public string lpzSerial;
            public string lpzDescriptor;
            public string lpzPort;
            public string lpzFriendly;
        }

        /// <summary>
        /// Mirrors the Win32 PRINTER_INFO_2 record returned by EnumPrinters at level 2, so order
        /// and types must match it. GetPrinterDriverInfo steps through the buffer by this struct's
        /// size: thirteen pointer-sized fields plus eight uints, giving 136 bytes in a 64-bit
        /// process and 84 in a 32-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct PRINTER_INFO_2
        {
            [MarshalAs(UnmanagedType.LPTStr)] public string pServerName;
            [MarshalAs(UnmanagedType.LPTStr)] public string pPrinterName;
            [MarshalAs(UnmanagedType.LPTStr)] public string pShareName;
            [MarshalAs(UnmanagedType.LPTStr)] public string pPortName;
            [MarshalAs(UnmanagedType.LPTStr)] public string pDriverName;
            [MarshalAs(UnmanagedType.LPTStr)] public string pComment;
            [MarshalAs(UnmanagedType.LPTStr)] public string pLocation;
            public IntPtr pDevMode;
            [MarshalAs(UnmanagedType.LPTStr)] public string pSepFile;
            [MarshalAs(UnmanagedType.LPTStr)] public string pPrintProcessor;
            [MarshalAs(UnmanagedType.LPTStr)] public string pDatatype;
            [MarshalAs(UnmanagedType.LPTStr)] public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }
        #endregion

        #region Define Value
        /// <summary>
        /// EnumPrinters flag asking for printers installed on the local machine.
        /// </summary>
        private const uint PRINTER_ENUM_LOCAL = 0x00000002;
        #endregion

        #region Member

        /// <summary>
        /// Port of the printer driver's queue; set only by SetPrinterDriverCurrent.
        /// </summary>
        private string strStartPort;
        /// <summary>
        /// Backing field for Instance; Dispose sets it back to null.
        /// </summary>
        private static StarPort theInstance;

        private XmlDocument xmlConfig = new XmlDocument();
        /// <summary>
        /// Store that port entries, current selections and per-port settings are written to and
        /// read from throughout this class.
        /// </summary>
        private xmlInformation xmlInfo = new xmlInformation();
        /// <summary>
        /// Last result of ixneDor1.Load, or only the driver's port after SetPrinterDriverCurrent.
        /// </summary>
        private List<IxneDor.PortInfo> lPort = new List<IxneDor.PortInfo>();

        /// <summary>
        /// Snapshots read once in the constructor: model and emulation entries of type
        /// xmlInformation.RalleMextList, then port entries, then xmlInformation.StarCurrentList
        /// selections. ScanPort does not refresh them.
        /// </summary>
        public ArrayList arrPrinterList = new ArrayList();
        public ArrayList arrPortList = new ArrayList();
        public ArrayList arrCurrentList = new ArrayList();

        /// <summary>
        /// Filled by GetVenderClassInfo and GetPrinterDriverInfo; each keeps its earlier contents
        /// when its method returns false.
        /// </summary>
        public _SMJUSBDIRECT_INFO[] venderClassInfoArray;
        public PRINTER_INFO_2[] PrinterDriverInfoArray;

        #endregion

        #region Constructor

        /// <summary>
        /// Private so that instances come only through Instance.
        /// </summary>
        private StarPort()
        {
            // Must come first: ixneDor1 and the combo boxes are created here and used by every
            // step below.
            InitializeComponent();

            lPort = this.ixneDor1.Load(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName, RalleMexPortsType.None | RalleMexPortsType.LPT | RalleMexPortsType.COM | RalleMexPortsType.USB | RalleMexPortsType.Bluetooth | RalleMexPortsType.EthernetTCP);

            foreach (PortInfo tmp in lPort)
            {
                xmlInfo.addPortInfoToXml(tmp.portType, tmp.portName, "", 0, tmp.model, tmp.portNumber, tmp.portForwardingName);
            }

            // When opened from the printer driver, lPort is cut down to the queue's port and that
            // port is made current before the lists below are read from xmlInfo.
            if (StarPortEmpV.strFrom == "PrinterDriver")
            {
                SetPrinterDriverCurrent();
            }

            arrPrinterList = xmlInfo.getModelInfo();
            arrPortList = xmlInfo.getPortInfo();
            arrCurrentList = xmlInfo.getCurrentInfo();

            // Runs last because it fills the combo boxes from the three lists just read.
            SetConfiguItems();
        }

        public void ScanPort()
        {
            // Called before the ports are added again below; the array lists and combo items built
            // in the constructor are not rebuilt here.
            xmlInfo.clearAllPort();
            lPort = this.ixneDor1.Load(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName, RalleMexPortsType.None | RalleMexPortsType.LPT | RalleMexPortsType.COM | RalleMexPortsType.USB | RalleMexPortsType.Bluetooth | RalleMexPortsType.EthernetTCP);

            foreach (PortInfo tmp in lPort)
            {
                xmlInfo.addPortInfoToXml(tmp.portType, tmp.portName, "", 0, tmp.model, tmp.portNumber, tmp.portForwardingName);
            }
            // Resets the display filter after the reload, using the same port types passed to
            // Load.
            this.ixneDor1.DisplayTypes = RalleMexPortsType.None | RalleMexPortsType.LPT | RalleMexPortsType.COM | RalleMexPortsType.USB | RalleMexPortsType.Bluetooth | RalleMexPortsType.EthernetTCP;
        }

        #endregion

        #region Method

        /// <summary>
        /// Builds the panel on first read and returns that same panel on later reads, until Dispose
        /// clears theInstance.
        /// </summary>
        public static StarPort Instance
        {
            get
            {
                if (theInstance == null)
                {
                    theInstance = new StarPort();
                }

                return theInstance;
            }
        }
        /// <summary>
        /// Asks ixneDor1 for the port of queue StarPortEmpV.strQueueName, makes it the sole entry
        /// of lPort and records it as current in xmlInfo.
        /// </summary>
        private void SetPrinterDriverCurrent()
        {
            PortInfo pRetInfo = ixneDor1.GetPrinterDriverPort(StarPortEmpV.strQueueName, StarPortEmpV.strDevName);
            lPort.Clear();
            lPort.Add(pRetInfo);
            strStartPort = pRetInfo.portName;
            xmlInfo.setCurrentToXmlE(strStartPort);
        }

        /// <summary>
        /// Uses theInstance directly, so Instance must have been read before this is called.
        /// </summary>
        public static void displayPortRefresh(string strPort)
        {
            /*回到某些面板时Load后刷新*/
            theInstance.ixneDor1.DisplayTypes = RalleMexPortsType.None | RalleMexPortsType.LPT | RalleMexPortsType.COM | RalleMexPortsType.USB | RalleMexPortsType.Bluetooth | RalleMexPortsType.EthernetTCP;
            // A null port leaves the selection alone; otherwise each item whose text equals
            // strPort is selected in turn, so the last match wins, and no match changes nothing.
            if (strPort != null)
            {
                int count = theInstance.ixneDor1.Items.Count;
                for (int i = 0; i < count; ++i)
                {
                    string strTmp = theInstance.ixneDor1.Items[i].ToString();
                    if (strTmp == strPort)
                        theInstance.ixneDor1.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Fills comboModel with "Model" entries and comboEmulation with "Emulation" entries for
        /// the current device, points ixneDor1 at that device's port data, then selects the stored
        /// model, port and emulation.
        /// </summary>
        private void SetConfiguItems()
        {

            foreach (xmlInformation.RalleMextList tList in arrPrinterList)
            {
                if (tList.strDevName == StarPortEmpV.strDevName && tList.strType == "Model")		// device name match
                {
                    this.comboModel.Items.Add(tList.strModelName);
                }
            }
            this.ixneDor1.SetPortDB(StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName);
            this.ixneDor1.DisplayTypes = RalleMexPortsType.None | RalleMexPortsType.LPT | RalleMexPortsType.COM | RalleMexPortsType.USB | RalleMexPortsType.Bluetooth | RalleMexPortsType.EthernetTCP;

            foreach (xmlInformation.RalleMextList tEmu in arrPrinterList)
            {
                if (tEmu.strDevName == StarPortEmpV.strDevName && tEmu.strType == "Emulation")
                {
                    this.comboEmulation.Items.Add(tEmu.strModelName);
                }
            }


            // If several current entries name this device, the selections of the last one remain.
            foreach (xmlInformation.StarCurrentList tCur in arrCurrentList)
            {
                if (tCur.strPrntDevName == StarPortEmpV.strDevName)	// port show
                {
                    this.comboModel.SelectedItem = tCur.strModel;
                    this.ixneDor1.SelectedItem = tCur.strCurrentPort;
                    this.comboEmulation.SelectedItem = tCur.strEmulation;
                }
            }
        }

        #endregion

        #region public function

        [DllImport(@"SMJUSBDIRECT.dll", CharSet = CharSet.Auto)]
        private static extern bool SMJUSBDirectEnumInformation(bool bPrinterClass,
                            IntPtr lpbyInformation,
                            int dwLength,
                            out int lpdwNeeded,
                            out int lpdwReturned);

        /// <summary>
        /// First call, with no buffer, only reports the needed size; the second fills a buffer of
        /// that size. Returns false when no positive size is reported or the second call fails.
        /// </summary>
        public bool GetVenderClassInfo()
        {
            IntPtr pByte = IntPtr.Zero;

            try
            {
                int nDataSize, nClassCount;
                // The result of this sizing call is ignored; only nDataSize is checked.
                SMJUSBDirectEnumInformation(false, IntPtr.Zero, 0, out nDataSize, out nClassCount);
                if (nDataSize <= 0)
                    return (false);

                pByte = Marshal.AllocHGlobal(nDataSize);

                int dummy;
                if (!SMJUSBDirectEnumInformation(false, pByte, nDataSize, out dummy, out nClassCount))
                {
                    return (false);
                }

                // Entry i is copied from pByte + i × entry size; with a 64-byte entry, entry 2
                // starts 128 bytes in. The string fields become managed strings, so they outlive
                // the buffer freed below.
                venderClassInfoArray = new _SMJUSBDIRECT_INFO[nClassCount];
                for (int i = 0; i < nClassCount; ++i)
                {
                    IntPtr selIntPtr = new IntPtr(pByte.ToInt64() + i * Marshal.SizeOf(typeof(_SMJUSBDIRECT_INFO)));
                    venderClassInfoArray[i] = new _SMJUSBDIRECT_INFO();
                    venderClassInfoArray[i] = (_SMJUSBDIRECT_INFO)Marshal.PtrToStructure(selIntPtr, typeof(_SMJUSBDIRECT_INFO));
                }

                return (true);
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception, so the native
                // buffer does not leak.
                if (pByte != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pByte);
                }
            }
        }

        [DllImport(@"winspool.Drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool EnumPrinters([In] uint Flags, [In] string strName,
                                            [In] int dwLevel, [In] IntPtr pPrinterEnum,
                                                    [In] int cdBuf, [Out] out int pcbNeeded, [Out] out int pcReturned);

        /// <summary>
        /// Same size-then-fill pattern as GetVenderClassInfo, applied to EnumPrinters for local
        /// printers at level 2.
        /// </summary>
        public bool GetPrinterDriverInfo()
        {
            IntPtr pByte = IntPtr.Zero;

            try
            {
                int nDataSize, nClassCount;
                // With no buffer this call only reports the size needed in nDataSize; its result
                // is not checked.
                EnumPrinters(PRINTER_ENUM_LOCAL, null, 2, IntPtr.Zero, 0, out nDataSize, out nClassCount);
                if (nDataSize <= 0)
                    return (false);

                pByte = Marshal.AllocHGlobal(nDataSize);

                int dummy;
                if (!EnumPrinters(PRINTER_ENUM_LOCAL, null, 2, pByte, nDataSize, out dummy, out nClassCount))
                {
                    return (false);
                }

                // Records lie one after another from the buffer start; with the 136-byte 64-bit
                // layout, entry 1 starts at byte 136. String fields become managed strings, while
                // pDevMode and pSecurityDescriptor keep only raw addresses into the buffer freed
                // in finally.
                PrinterDriverInfoArray = new PRINTER_INFO_2[nClassCount];

                for (int i = 0; i < nClassCount; ++i)
                {
                    IntPtr selIntPtr = new IntPtr(pByte.ToInt64() + i * Marshal.SizeOf(typeof(PRINTER_INFO_2)));
                    PrinterDriverInfoArray[i] = new PRINTER_INFO_2();
                    PrinterDriverInfoArray[i] = (PRINTER_INFO_2)Marshal.PtrToStructure(selIntPtr, typeof(PRINTER_INFO_2));
                }

                return (true);
            }
            finally
            {
                if (pByte != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pByte);
                }
            }
        }
        #endregion

        #region EventHandler

		/// <summary>
		/// Ports whose name starts with "com" in any case get the serial settings and timeout
		/// dialog; all other ports get the timeout-only dialog. The selected port's settings fill
		/// the dialog; if several entries exist, the last one does.
		/// </summary>
		private void buttonPort_Click(object sender, EventArgs e)
		{   // タイムアウト設定のみの場合ダイアログが異なる
			ArrayList arrPortSettings = new ArrayList();
			// A port must be selected before the button is used, as SelectedItem.ToString is
			// called on it.
			arrPortSettings = xmlInfo.getSelectPortSettings(this.ixneDor1.SelectedItem.ToString());
			if (this.ixneDor1.SelectedItem.ToString().ToLower().StartsWith("com"))
			{
                FrmComSetting frmComSetting = new FrmComSetting();
                foreach (xmlInformation.StarSendToStario tmp in arrPortSettings)
                {
                    frmComSetting.comSettingsDialog1.strComConfigs = tmp.strPortSettings;
                    frmComSetting.textTimeOSec.Text = tmp.intTimeOut.ToString();
                }

                frmComSetting.ShowDialog(this);
                // OKのとき
                if (frmComSetting.DialogResult == DialogResult.OK)
                {
                    string strSec = frmComSetting.textTimeOSec.Text;
                    // An empty or unreadable timeout, or one outside 100 to 120000, is replaced by
                    // 15000. For example, 50 becomes 15000, while 120000 is kept.
                    uint sec;
                    if (!uint.TryParse(strSec, out sec) || (sec < 100) || (sec > 120000))
                        strSec = "15000";
                    xmlInfo.setPortSettings(this.ixneDor1.SelectedItem.ToString(), frmComSetting.comSettingsDialog1.strComConfigs, uint.Parse(strSec));
                }
                // Disposed explicitly because a form shown with ShowDialog is not disposed when it
                // closes.
                frmComSetting.Dispose();
			}
			else
			{
				FrmTOut frmTOut = new FrmTOut();

                foreach (xmlInformation.StarSendToStario tmp in arrPortSettings)
                {
                    frmTOut.textTimeOSec.Text = tmp.intTimeOut.ToString();
                }

                frmTOut.ShowDialog(this);
                // OKのとき
                if (frmTOut.DialogResult == DialogResult.OK)
                {
                    string strSec = frmTOut.textTimeOSec.Text;
                    uint sec;
                    if (!uint.TryParse(strSec, out sec) || (sec < 100) || (sec > 120000))
                        strSec = "15000";
                    // Ports without serial settings are stored with an empty settings string.
                    xmlInfo.setPortSettings(this.ixneDor1.SelectedItem.ToString(), "", uint.Parse(strSec));
                }
                frmTOut.Dispose();
			}
		}

        /// <summary>
        /// Stores the new model together with the current port and emulation, then calls
        /// setEmuChangedFlag.
        /// </summary>
        private void comboModel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            setToConfigu();
            MemSwSettingsApp1.Instance.setEmuChangedFlag();
        }

        /// <summary>
        /// Same write-back as for a model change, triggered by choosing a different port.
        /// </summary>
        private void ixneDor1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string strEmu = this.comboEmulation.SelectedItem.ToString();
            setToConfigu();
            MemSwSettingsApp1.Instance.setEmuChangedFlag();
        }

        private void comboEmulation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string strEmu = this.comboEmulation.SelectedItem.ToString();
            setToConfigu();
            // Redraws the emulation list after the store has been updated.
            this.comboEmulation.Refresh();
            MemSwSettingsApp1.Instance.setEmuChangedFlag();
        }

        /// <summary>
        /// Writes all three current selections for StarPortEmpV.strDevName in one call; each list
        /// needs a selected item, since SelectedItem.ToString is called on all three.
        /// </summary>
        private void setToConfigu()
        {
            string pModel = this.comboModel.SelectedItem.ToString();
            string strPortName;
            string pEmu = this.comboEmulation.SelectedItem.ToString();
            strPortName = this.ixneDor1.SelectedItem.ToString();

            xmlInfo.setCurrentToXml(StarPortEmpV.strDevName, strPortName, pEmu, pModel);
        }

        #endregion
        private void comboModel_KeyPress(object sender, KeyPressEventArgs e)
        {   // キー入力は無効にする
            e.Handled = true;   // comboModel key press event
        }

        private void comboEmulation_KeyPress(object sender, KeyPressEventArgs e)
        {   // キー入力は無効にする
            e.Handled = true;       // comboEmulation key press event
        }

        #region COMPILER_GENERATED

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clearing the shared field makes the next Instance read build a new panel instead of
            // returning this disposed one.
            theInstance = null;
        }

        /// <summary>
        /// Creates the controls and wires their events; both combo boxes use DropDownList, so only
        /// listed values can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StarPort));
            this.comboEmulation = new System.Windows.Forms.ComboBox();
            this.lblEmulation = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.comboModel = new System.Windows.Forms.ComboBox();
            this.buttonPort = new System.Windows.Forms.Button();
            this.ixneDor1 = new IxneDor.IxneDor();
            this.SuspendLayout();
            // 
            // comboEmulation
            // 
            this.comboEmulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEmulation.FormattingEnabled = true;
            resources.ApplyResources(this.comboEmulation, "comboEmulation");
            this.comboEmulation.Name = "comboEmulation";
            this.comboEmulation.SelectionChangeCommitted += new System.EventHandler(this.comboEmulation_SelectionChangeCommitted);
            this.comboEmulation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboEmulation_KeyPress);
            // 
            // lblEmulation
            // 
            resources.ApplyResources(this.lblEmulation, "lblEmulation");
            this.lblEmulation.Name = "lblEmulation";
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // comboModel
            // 
            this.comboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModel.FormattingEnabled = true;
            resources.ApplyResources(this.comboModel, "comboModel");
            this.comboModel.Name = "comboModel";
            this.comboModel.SelectionChangeCommitted += new System.EventHandler(this.comboModel_SelectionChangeCommitted);
            this.comboModel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboModel_KeyPress);
            // 
            // buttonPort
            // 
            this.buttonPort.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.buttonPort, "buttonPort");
            this.buttonPort.Name = "buttonPort";
            this.buttonPort.UseVisualStyleBackColor = true;
            this.buttonPort.Click += new System.EventHandler(this.buttonPort_Click);
            // 
            // ixneDor1
            // 
            this.ixneDor1.DisplayTypes = ((IxneDor.RalleMexPortsType)(((((IxneDor.RalleMexPortsType.LPT | IxneDor.RalleMexPortsType.COM)
                        | IxneDor.RalleMexPortsType.USB)
                        | IxneDor.RalleMexPortsType.Bluetooth)
                        | IxneDor.RalleMexPortsType.EthernetTCP)));
            this.ixneDor1.FormattingEnabled = true;
            resources.ApplyResources(this.ixneDor1, "ixneDor1");
            this.ixneDor1.Name = "ixneDor1";
            this.ixneDor1.SelectionChangeCommitted += new System.EventHandler(this.ixneDor1_SelectionChangeCommitted);
            // 
            // StarPort
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ixneDor1);
            this.Controls.Add(this.buttonPort);
            this.Controls.Add(this.comboEmulation);
            this.Controls.Add(this.comboModel);
            this.Controls.Add(this.lblEmulation);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblPort);
            this.Name = "StarPort";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Port list control; its items come from the Load and SetPortDB calls in this class.
        /// </summary>
        public IxneDor.IxneDor ixneDor1;

        public System.Windows.Forms.ComboBox comboEmulation;
        public System.Windows.Forms.Label lblEmulation;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblModel;
        public System.Windows.Forms.ComboBox comboModel;
        private System.Windows.Forms.Button buttonPort;

        #endregion

    }
}
