/*
 * Builds the main configuration window. At construction it reads from the registry which optional
 * tools are installed, and from the command-line arguments how the program was launched. It then
 * builds a grouped list box menu with blank separator rows between three groups. Each non-blank
 * menu entry maps to one content panel in splitContainer1.Panel1 and one app panel in
 * splitContainer2.Panel2, both kept at the same index, plus one of three shared port panels in
 * splitContainer2.Panel1 chosen by panel name. intPSetValue and intAppSetValue hold the group
 * sizes used to turn a list index into a panel index.
 */
#region Using

using System;
using System.Collections;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;
using System.Collections.ObjectModel;
using Config_ValueAdd_UserInterface.UIPanels;
using Config_ValueAdd_UserInterface.Forms;
using Microsoft.Win32;


#endregion

#region Config_ValueAdd_UserInterface

namespace Config_ValueAdd_UserInterface {
    public partial class FrmMain : Form {
        /// <summary>
        /// Pairs a panel's index in panels and panelApp with that panel's class name, so
        /// displayPanelPort can choose a port panel by name rather than by position.
        /// </summary>
        public class PanelName {
            public int intID;
            public string strPanelname;
            public PanelName(int setID, string setPanelname) {
                intID = setID;
                strPanelname = setPanelname;
            }
        }

        // variable
        Collection<BasePanel> panels = new Collection<BasePanel>();
        /// <summary>
        /// Holds exactly three port panels in fixed order (starPEmp, starP, starPJava), indexed
        /// directly by displayPanelPort; unlike the other collections it is not aligned with menu
        /// entries.
        /// </summary>
        Collection<BasePanelPort> panelPort = new Collection<BasePanelPort>();
        /// <summary>
        /// Filled in step with panels, so panelApp[i] is always the app panel shown alongside
        /// panels[i].
        /// </summary>
        Collection<BasePanelApp> panelApp = new Collection<BasePanelApp>();
        /// <summary>
        /// One PanelName per panel index, rebuilt by SetPanels.
        /// </summary>
        ArrayList arrListIndex = new ArrayList();

        // class
        StarPort starP;
        StarPortEmpV starPEmp;
        StarPortJava starPJava;
        PrinterSettingsApp panelPrinterSetting;
        ImageListApp panelImageList;
        NVLogoApp panelNVLogo;
        PrintTestApp panelPrinterTest;
        EthSetupApp panelEthSetup;
        AppsettingsApp panelAppSetting;
        OPOSApp panelOPOS;
        JavaPOSApp panelJavaPOS;
        PortEmulatorApp panelPortEmulator;
        CommonDataApp panelCommonData;

        // instance
        static string strTool;
        static string strFrom;
        static string strDevName;
        static string strQueueName;
        static string strDisplay;
        /// <summary>
        /// Last list index accepted by the selection handler, used to tell which way the user moved
        /// when a separator row gets selected.
        /// </summary>
        int intSelectIndex;
        string strLaunch;

        /// <summary>
        /// Number of entries in the first menu group; the first blank separator row sits at exactly
        /// this list index.
        /// </summary>
        int intPSetValue;
        /// <summary>
        /// Number of entries in the second menu group; the second separator sits at list index
        /// intPSetValue + intAppSetValue + 1.
        /// </summary>
        int intAppSetValue;

        /// <summary>
        /// Install flags set by getInstallInfo and read by SetPanels to decide which optional
        /// panels exist.
        /// </summary>
        bool blInstEthSetupTool;
        bool blInstPortEmulator;
        bool blInstOPOS;
        bool blInstJavaPOS;

        /// <summary>
        /// The entry point of our class
        /// </summary>
        public FrmMain () {
            InitializeComponent();
            // getInstallInfo and getLaunchInfo must run before SetPanels, which reads the install
            // flags, strLaunch and strDisplay that they set.
            getInstallInfo();
            getLaunchInfo();
            SetPanels();
        }

        /// <summary>
        /// Get Installer Info
        /// </summary>
        private void getInstallInfo () {
            // Init
            this.intPSetValue = 4;
            // Base sizes: four group-one entries (PrinterSettingsPanel, MemSwSettingsPanel,
            // NVLogoPanel, PrintTestPanel) and one group-two entry (AppsettingsPanel); each
            // installed tool below adds one.
            this.intAppSetValue = 1;

            // Execute
            Microsoft.Win32.RegistryKey SubKey = Microsoft.Win32.Registry.LocalMachine;
            SubKey = SubKey.OpenSubKey(@"SOFTWARE\\MivaDex\\HSP7000\\Configuration");

            // Each value must equal the exact string "Installed"; a missing value or any other
            // text leaves the flag false and the count unchanged.
            if ((string)SubKey.GetValue("EthSetupTool") == "Installed") {
                this.blInstEthSetupTool = true;
                this.intPSetValue++;
            } else {
                this.blInstEthSetupTool = false;
            }

            // PortEmulator, OPOS and JavaPOS each add one group-two entry, so with all three
            // installed intAppSetValue is 4 before SetPanels may add one more.
            if ((string)SubKey.GetValue("PortEmulator") == "Installed") {
                this.blInstPortEmulator = true;
                this.intAppSetValue++;
            } else {
                this.blInstPortEmulator = false;
            }

            if ((string)SubKey.GetValue("OPOS") == "Installed") {
                this.blInstOPOS = true;
                this.intAppSetValue++;
            } else {
                this.blInstOPOS = false;
            }
            if ((string)SubKey.GetValue("JavaPOS") == "Installed") {
                this.intAppSetValue++;
                this.blInstJavaPOS = true;
            } else {
                this.blInstJavaPOS = false;
            }
        }

        /// <summary>
        /// Get Launch Info
        /// </summary>
        private void getLaunchInfo () {
            // Init
            string[] result = Environment.GetCommandLineArgs();
            /*
            <Argument>
                0:AppName, 
                1:Tool, 
                2:From, 
                3:DevName, 
                4:Launch(std, opt, xxx)
            */

            FrmMain.strTool = "";
            FrmMain.strFrom = "";
            FrmMain.strDevName = "";
            FrmMain.strQueueName = "";
            string QueuePort = "";

            // Execute
            FrmMain.strTool = result[1];
            // Arguments are read by fixed position, so indexes 1 to 3 must exist or an
            // IndexOutOfRangeException is thrown; the menu, PDInstaller and default cases also
            // need index 4, PDInstaller index 5, and PrinterDriver index 6.
            FrmMain.strFrom = result[2];
            FrmMain.strDevName = result[3];

            // strLaunch decides whether SetPanels adds SelectValueAddPanel; strDisplay is assigned
            // only in the PDInstaller case, so only that launch can request the EthSetupPanel
            // start page.
            switch (FrmMain.strFrom) {
                case "PrinterDriver":
                    // The queue name is used as a key under the Printers registry key, whose Port
                    // value names the queue's port.
                    FrmMain.strQueueName = result[6];
                    Microsoft.Win32.RegistryKey QueueInfoKey = Microsoft.Win32.Registry.LocalMachine;
                    QueueInfoKey = QueueInfoKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Print\\Printers\\" + FrmMain.strQueueName);
                    QueuePort = (string)QueueInfoKey.GetValue("Port");

                    Microsoft.Win32.RegistryKey QueueTypeKey = Microsoft.Win32.Registry.LocalMachine;
                    QueueTypeKey = QueueTypeKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Print\\Monitors\Standard TCP/IP Port\Ports\\" + QueuePort);
                    // A port with no key under the Standard TCP/IP port monitor is cut to its
                    // first three characters in lower case, for example "COM1" becomes "com",
                    // which needs a name of at least three characters; a port with such a key
                    // becomes "tcp".
                    if (QueueTypeKey == null) {
                        QueuePort = QueuePort.Substring(0, 3).ToLower();
                    } else {
                        QueuePort = "tcp";
                        QueueTypeKey.Close();
                    }

                    // A launch from the printer driver always uses the "opt" layout.
                    this.strLaunch = "opt";
                    QueueInfoKey.Close();
                    break;
                case "menu":
                    // Any fourth argument other than "opt", ignoring case, selects the standard
                    // layout.
                    if (result[4].ToLower() == "opt") {
                        this.strLaunch = "opt";
                    } else {
                        this.strLaunch = "std";
                    }
                    break;
                case "PDInstaller":
                    if (result[4].ToLower() == "opt") {
                        this.strLaunch = "opt";
                    } else {
                        this.strLaunch = "std";
                    }
                    // Only "ethsetuptool", ignoring case, requests the EthSetupPanel start page;
                    // anything else requests PrinterSetting.
                    if (result[5].ToLower() == "ethsetuptool") {
                        FrmMain.strDisplay = "EthSetupTool";
                    } else {
                        FrmMain.strDisplay = "PrinterSetting";
                    }
                    break;
                default:
                    if (result[4].ToLower() == "opt") {
                        this.strLaunch = "opt";
                    } else {
                        this.strLaunch = "std";
                    }
                    break;
            }
        }

        /// <summary>
        /// Set Panel
        /// </summary>
        private void SetPanels () {
            // Init
            starPEmp = StarPortEmpV.Instance;
            // The port panels, MemSwSettingsApp1 and JavaPOSApp come from their Instance
            // properties, while the other app panels are created fresh here.
            starP = StarPort.Instance;
            starPJava = StarPortJava.Instance;
            panelPrinterSetting = new PrinterSettingsApp();
            panelImageList = new ImageListApp();
            panelNVLogo = new NVLogoApp();
            panelPrinterTest = new PrintTestApp();
            panelEthSetup = new EthSetupApp();
            panelAppSetting = new AppsettingsApp();
            panelOPOS = new OPOSApp();
            panelJavaPOS = JavaPOSApp.Instance;
            panelPortEmulator = new PortEmulatorApp();
            panelCommonData = new CommonDataApp();

            // Cleared so the recorded panel indexes restart at zero.
            arrListIndex.Clear();

            // num is the index of the panel just added, equal to its index in both panels and
            // panelApp.
            int num = 0;
            int intEthSetupToolIndex = 0;

            // Execute

            /* ---- Group1&A Start ---- */

            addDisplayPanel(new PrinterSettingsPanel());
            // Port panels are added in the order starPEmp, starP, starPJava, giving the panelPort
            // indexes 0, 1 and 2 that displayPanelPort relies on.
            addDisplayPanelPort(starPEmp);
            addDisplayPanelApp(panelPrinterSetting);
            arrListIndex.Add(new PanelName(num, "PrinterSettingsPanel"));

            addDisplayPanelB(new MemSwSettingsPanel());
            addDisplayPanelPort(starP);
            addDisplayPanelApp(MemSwSettingsApp1.Instance);
            num++;
            arrListIndex.Add(new PanelName(num, "MemSwSettingsPanel"));

            // starPJava is added without a content or app panel, only to fill panelPort index 2.
            addDisplayPanelPort(starPJava);

            addDisplayPanelB(new NVLogoPanel());
            addDisplayPanelApp(panelNVLogo);
            num++;
            arrListIndex.Add(new PanelName(num, "NVLogoPanel"));

            addDisplayPanelB(new PrintTestPanel());
            addDisplayPanelApp(panelPrinterTest);
            num++;
            arrListIndex.Add(new PanelName(num, "PrintTestPanel"));

            if (this.blInstEthSetupTool) {
                addDisplayPanelB(new EthSetupPanel());
                addDisplayPanelApp(panelEthSetup);
                num++;
                // Kept so the start page can jump here; in the first group the list index equals
                // the panel index.
                intEthSetupToolIndex = num;
                arrListIndex.Add(new PanelName(num, "EthSetupPanel"));
            } else {
                // Without the tool, the fourth title and explanation labels on the printer
                // settings app panel are hidden.
                panelPrinterSetting.lblTitle4.Visible = false;
                panelPrinterSetting.lblExplanation4.Visible = false;
            }

            /* ---- Group2 Start ---- */
            listBoxUIPanelMenu.Items.Add("");
            addDisplayPanel(new AppsettingsPanel());
            addDisplayPanelApp(panelAppSetting);
            num++;
            arrListIndex.Add(new PanelName(num, "AppsettingsPanel"));

            // Each missing tool hides its own label pair on the app settings panel: OPOS pair 3,
            // JavaPOS pair 1, PortEmulator pair 2.
            if (this.blInstOPOS) {
                addDisplayPanelB(new OPOSPanel());
                addDisplayPanelApp(panelOPOS);
                num++;
                arrListIndex.Add(new PanelName(num, "OPOSPanel"));
            } else {
                panelAppSetting.lblTitle3.Visible = false;
                panelAppSetting.lblExplanation3.Visible = false;
            }
            
            if (this.blInstJavaPOS) {
                addDisplayPanelB(new JavaPOSPanel());
                addDisplayPanelApp(panelJavaPOS);
                num++;
                arrListIndex.Add(new PanelName(num, "JavaPOSPanel"));
            } else {
                panelAppSetting.lblTitle1.Visible = false;
                panelAppSetting.lblExplanation1.Visible = false;
            }

            if (this.blInstPortEmulator) {
                addDisplayPanelB(new PortEmulatorPanel());
                addDisplayPanelApp(panelPortEmulator);
                num++;
                arrListIndex.Add(new PanelName(num, "PortEmulatorPanel"));
            } else {
                panelAppSetting.lblTitle2.Visible = false;
                panelAppSetting.lblExplanation2.Visible = false;
            }

            if (this.strLaunch == "opt") {
                addDisplayPanelB(new SelectValueAddPanel());
                addDisplayPanelApp(new SelectValueAddApp());
                num++;
                // getInstallInfo did not count this entry, so the group-two size is raised here to
                // keep the list offsets right.
                this.intAppSetValue++;
                arrListIndex.Add(new PanelName(num, "SelectValueAddPanel"));
            }

            /* ---- Group3 Start ---- */
            listBoxUIPanelMenu.Items.Add("");
            addDisplayPanel(new CommonDataPanel());
            addDisplayPanelApp(panelCommonData);
            num++;
            arrListIndex.Add(new PanelName(num, "CommonDataPanel"));

            addDisplayPanelB(new ImageListPanel());
            addDisplayPanelApp(panelImageList);
            num++;
            arrListIndex.Add(new PanelName(num, "ImageListPanel"));

            /* ---- The End ---- */
            if (this.blInstEthSetupTool && FrmMain.strDisplay == "EthSetupTool") {
                displayPanel(intEthSetupToolIndex);
                displayPanelPort(intEthSetupToolIndex);
                displayPanelApp(intEthSetupToolIndex);
            } else {
                displayPanel(0);
                displayPanelPort(0);
                displayPanelApp(0);
            }

            // Set the callback event
            panelImageList.SetNVLogoUIRedrawEvent(new ImageListApp.NVLogoUICallEvnetHandler(panelNVLogo.LoadXML));
        }

        /// <summary>
        /// Display panel
        /// </summary>
        /// <param name="panelToAdd"></param>
        private void addDisplayPanel (BasePanel panelToAdd) {
            // Group header: the title is added unindented, and the panel starts hidden and docked
            // to fill splitContainer1.Panel1 until displayPanel shows it.
            panels.Add(panelToAdd);
            listBoxUIPanelMenu.Items.Add(panelToAdd.getPanelTitle());

            panelToAdd.Visible = false;
            panelToAdd.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(panelToAdd);
        }

        /// <summary>
        /// Add Panel B
        /// </summary>
        /// <param name="panelToAdd"></param>
        private void addDisplayPanelB (BasePanel panelToAdd) {
            panels.Add(panelToAdd);
            // Child entry: four leading spaces indent the title under its group header; otherwise
            // it matches addDisplayPanel.
            listBoxUIPanelMenu.Items.Add("    " + panelToAdd.getPanelTitle());

            panelToAdd.Visible = false;
            panelToAdd.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(panelToAdd);
        }

        /// <summary>
        /// Display Panel
        /// </summary>
        /// <param name="p"></param>
        private void displayPanel (int p) {
            // Shows only the panel at index p and hides the rest; an index outside the collection,
            // such as -1, hides them all.
            for (int i = 0; i < panels.Count; ++i) {
                if (i == p) {
                    panels[i].Dock = DockStyle.Fill;
                    panels[i].Visible = true;
                    panels[i].Width = splitContainer1.Panel1.Width;
                } else {
                    panels[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Add Port Panel 
        /// </summary>
        /// <param name="panelToAdd"></param>
        private void addDisplayPanelPort (BasePanelPort panelToAdd) {
            // Port panels go into splitContainer2.Panel1, hidden until displayPanelPort chooses
            // one.
            panelPort.Add(panelToAdd);
            panelToAdd.Visible = false;
            panelToAdd.Dock = DockStyle.Fill;
            splitContainer2.Panel1.Controls.Add(panelToAdd);
        }

        /// <summary>
        /// Display Port Panel
        /// </summary>
        /// <param name="p"></param>
        private void displayPanelPort (int p) {
            string strTmp = "";
            // Finds the name recorded for panel index p; if none matches, strTmp stays empty and
            // the default case shows panelPort[0].
            foreach (PanelName itemPanel in arrListIndex) {
                if (itemPanel.intID == p) {
                    strTmp = itemPanel.strPanelname;
                    break;
                }
            }

            switch (strTmp) {
                // PrinterSettings, EthSetup, Appsettings, OPOS, PortEmulator, CommonData and
                // unmatched names show starPEmp; MemSw, NVLogo, PrintTest and ImageList show
                // starP; JavaPOS shows starPJava. SelectValueAddPanel has no case and uses the
                // default.
                case "PrinterSettingsPanel":
                    panelPort[0].Dock = DockStyle.Fill;
                    panelPort[0].Visible = true;
                    panelPort[1].Visible = false;
                    panelPort[2].Visible = false;
                    // Only the port panel being shown is re-docked and set to the host panel's
                    // width.
                    panelPort[0].Width = splitContainer2.Panel1.Width;
                    break;
                case "MemSwSettingsPanel":
                case "NVLogoPanel":
                case "PrintTestPanel":
                    panelPort[1].Dock = DockStyle.Fill;
                    panelPort[0].Visible = false;
                    panelPort[1].Visible = true;
                    panelPort[2].Visible = false;
                    panelPort[1].Width = splitContainer2.Panel1.Width;
                    break;
                case "EthSetupPanel":
                case "AppsettingsPanel":
                case "OPOSPanel":
                case "PortEmulatorPanel":
                case "CommonDataPanel":
                    panelPort[0].Dock = DockStyle.Fill;
                    panelPort[0].Visible = true;
                    panelPort[1].Visible = false;
                    panelPort[2].Visible = false;
                    panelPort[0].Width = splitContainer2.Panel1.Width;
                    break;
                case "JavaPOSPanel":
                    panelPort[2].Dock = DockStyle.Fill;
                    panelPort[0].Visible = false;
                    panelPort[1].Visible = false;
                    panelPort[2].Visible = true;
                    panelPort[2].Width = splitContainer2.Panel1.Width;
                    break;
                case "ImageListPanel":
                    panelPort[1].Dock = DockStyle.Fill;
                    panelPort[0].Visible = false;
                    panelPort[1].Visible = true;
                    panelPort[2].Visible = false;
                    panelPort[1].Width = splitContainer2.Panel1.Width;
                    break;
                default:
                    panelPort[0].Dock = DockStyle.Fill;
                    panelPort[0].Visible = true;
                    panelPort[1].Visible = false;
                    panelPort[2].Visible = false;
                    panelPort[0].Width = splitContainer2.Panel1.Width;
                    break;
            }
        }

        /// <summary>
        /// Add App Panel
        /// </summary>
        /// <param name="panelToAdd"></param>
        private void addDisplayPanelApp (BasePanelApp panelToAdd) {
            // App panels go into splitContainer2.Panel2 in the same order as panels, keeping their
            // indexes aligned.
            panelApp.Add(panelToAdd);
            panelToAdd.Visible = false;
            panelToAdd.Dock = DockStyle.Fill;
            splitContainer2.Panel2.Controls.Add(panelToAdd);
        }

        /// <summary>
        /// Display App Panel
        /// </summary>
        /// <param name="p"></param>
        private void displayPanelApp (int p) {
            // Exceptions while toggling or sizing are caught and ignored, so the selection handler
            // still continues afterwards.
            try {
                for (int i = 0; i < panelApp.Count; ++i) {
                    if (i == p) {
                        panelApp[i].Dock = DockStyle.Fill;
                        panelApp[i].Visible = true;
                        panelApp[i].Width = splitContainer2.Panel2.Width;
                    } else {
                        panelApp[i].Visible = false;
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// The listbox was changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxUIPanelMenu_SelectedIndexChanged (object sender, EventArgs e) {
            // Init
            ListBox listBoxSender = (ListBox)sender;
            // intWorkIndex starts as the list index and becomes a panel index by subtracting the
            // separator rows above it; -1 passes through unchanged, hiding all content and app
            // panels.
            int intWorkIndex = listBoxSender.SelectedIndex;

            // Execute
            if (listBoxSender.SelectedIndex <= (this.intPSetValue - 1)) {
                intSelectIndex = intWorkIndex;
            }

            // Landing on the first separator moves the selection: from group one it goes down to
            // row intPSetValue + 1, otherwise up to intPSetValue - 1. Setting SelectedIndex raises
            // this event again, which shows the panel, so this call returns.
            if (listBoxSender.SelectedIndex == (this.intPSetValue)) {
                if (intSelectIndex <= (this.intPSetValue - 1)) {
                    listBoxSender.SelectedIndex = this.intPSetValue + 1;
                } else {
                    listBoxSender.SelectedIndex = this.intPSetValue - 1;
                }
                return;
            } else if ((listBoxSender.SelectedIndex >= (this.intPSetValue + 1)) && (listBoxSender.SelectedIndex <= (this.intPSetValue + this.intAppSetValue))) {
                // Group-two row: one separator above, so row 5 in the example becomes panel 4.
                intSelectIndex = intWorkIndex;
                intWorkIndex = intWorkIndex - 1;
            }

            // Same redirect for the second separator, row 6 in the example.
            if (listBoxSender.SelectedIndex == (this.intPSetValue + this.intAppSetValue + 1)) {
                if (intSelectIndex <= (this.intPSetValue + this.intAppSetValue)) {
                    listBoxSender.SelectedIndex = this.intPSetValue + this.intAppSetValue + 2;
                } else {
                    listBoxSender.SelectedIndex = this.intPSetValue + this.intAppSetValue;
                }
                return;
            } else if (listBoxSender.SelectedIndex >= (this.intPSetValue + this.intAppSetValue + 2)) {
                // Group-three row: two separators above, so row 7 becomes panel 5,
                // CommonDataPanel.
                intSelectIndex = intWorkIndex;
                intWorkIndex = intWorkIndex - 1;
                intWorkIndex = intWorkIndex - 1;
            }


            // The same panel index drives the content, port and app areas.
            displayPanel(intWorkIndex);
            displayPanelPort(intWorkIndex);
            displayPanelApp(intWorkIndex);

            
            // Runs after every selection that reaches the display step; separator redirects return
            // early and reach it through the re-raised event.
            MemSwSettingsApp1.Instance.setEmuChangedFlag();
        }

        /// <summary>
        /// Click Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeXToolStripMenuItem_Click (object sender, EventArgs e) {
            // Ends the whole application, not just this form; buttonClose does the same.
            Application.Exit();
        }

        /// <summary>
        /// Click Button Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click (object sender, EventArgs e) {
            Application.Exit();
        }

        /// <summary>
        /// Rescan Port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click (object sender, EventArgs e) {
            // Only a Yes answer rescans ports on the shared StarPort instance and then calls
            // displayPortRefresh with null.
            StarPort o = StarPort.Instance;
            if (MessageBox.Show(ResCommonStrings.RescanPortMsg, ResCommonStrings.RescanPort, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                o.ScanPort();
                StarPort.displayPortRefresh(null);
            }
        }

        /// <summary>
        /// Click Version
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripVersion_Click (object sender, EventArgs e) {
            // Shown modally over this form; it is disposed when closed with OK.
            Config_ValueAdd_UserInterface.Forms.Version_ValueAdd version = new Config_ValueAdd_UserInterface.Forms.Version_ValueAdd();
            if (version.ShowDialog(this) == DialogResult.OK) {
                version.Dispose();
            }
        }

        /// <summary>
        /// Click StarIO Setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripStarIO_Click (object sender, EventArgs e) {
            // The StarIO settings dialog is shown modally over this form, as the version dialog
            // is.
            FrmStarIOSetting StarIOSetting = new FrmStarIOSetting();
            if (StarIOSetting.ShowDialog(this) == DialogResult.OK) {
                StarIOSetting.Dispose();
            }
        }
    }
}

#endregion
