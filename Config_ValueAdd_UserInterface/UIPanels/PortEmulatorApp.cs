/*
 * Manages virtual port entries and the Windows service behind them from a WinForms panel. The
 * constructor loads the entries from an XML file into portsData and shows each one as a row of
 * lstPorts, so row i stands for portsData.Item(i). Add, delete and modify update both collections
 * at the same index and then save the file. PortEmulatorService reports status changes through an
 * event that sets the status label and the Start and Stop buttons, and the startup-type combo is
 * kept in step with the service. The health check waits for the selected port to appear, asks for
 * a station and then calls a native test-print function.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace Config_ValueAdd_UserInterface.UIPanels

{
    public class PortEmulatorApp : BasePanelApp
    {
        private IContainer components;
        /// <summary>
        /// Port entries in the same order as the lstPorts rows. Every handler that turns a list
        /// index into a port entry depends on that order. The object is created anew in
        /// LoadVirtualPortConfig.
        /// </summary>
        private PortsData portsData;
        private GroupBox groupBoxServiceInfo;
        private Button btnStop;
        private Button btnStart;
        /// <summary>
        /// Set in ReadyPortEmulatorService. If opening the service throws, this can stay null, and
        /// btnCheckHealth_Click tests for that before using it.
        /// </summary>
        private PortEmulatorService service;
        private ComboBox cmbStartupType;
        private Label lblDisplayStatus;
        private Label lblStartup;
        private Label lblCurrentStatus;
        private Button btnCheckHealth;
        private Button btnDeletePort;
        private Button btnAddPort;
        private ListView lstPorts;
        private Button btnModifyPort;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label lblPortsList;
        private TextBox txtNote;
        private ColumnHeader columnHeader3;
        /// <summary>
        /// Provides the XML path used by the initial load and by every save after an add, delete or
        /// modify.
        /// </summary>
        private FileLocation fileLocation;

        // デバイスリストの上限
        private const int MAX_DEVICE = 30;

        /// <summary>
        /// Native entry point for the health-check print. btnCheckHealth_Click passes the selected
        /// port's input name, whether its emulation is ESC/POS, and the station chosen in the
        /// selection dialog. A negative return is treated as an error.
        /// </summary>
        [DllImport("PeServiceStartup.DLL", EntryPoint = "TestPrint")]
        extern static int TestPrint(string portName, bool escposEmulation, int station);

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and when it exists, then
        /// lets the base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortEmulatorApp));
            this.btnCheckHealth = new System.Windows.Forms.Button();
            this.groupBoxServiceInfo = new System.Windows.Forms.GroupBox();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.cmbStartupType = new System.Windows.Forms.ComboBox();
            this.lblDisplayStatus = new System.Windows.Forms.Label();
            this.lblStartup = new System.Windows.Forms.Label();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.btnDeletePort = new System.Windows.Forms.Button();
            this.btnAddPort = new System.Windows.Forms.Button();
            this.lstPorts = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnModifyPort = new System.Windows.Forms.Button();
            this.lblPortsList = new System.Windows.Forms.Label();
            this.groupBoxServiceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCheckHealth
            // 
            this.btnCheckHealth.AccessibleDescription = null;
            this.btnCheckHealth.AccessibleName = null;
            resources.ApplyResources(this.btnCheckHealth, "btnCheckHealth");
            this.btnCheckHealth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCheckHealth.BackgroundImage = null;
            this.btnCheckHealth.Font = null;
            this.btnCheckHealth.Name = "btnCheckHealth";
            this.btnCheckHealth.UseVisualStyleBackColor = true;
            this.btnCheckHealth.Click += new System.EventHandler(this.btnCheckHealth_Click);
            // 
            // groupBoxServiceInfo
            // 
            this.groupBoxServiceInfo.AccessibleDescription = null;
            this.groupBoxServiceInfo.AccessibleName = null;
            resources.ApplyResources(this.groupBoxServiceInfo, "groupBoxServiceInfo");
            this.groupBoxServiceInfo.BackgroundImage = null;
            this.groupBoxServiceInfo.Controls.Add(this.txtNote);
            this.groupBoxServiceInfo.Controls.Add(this.btnStop);
            this.groupBoxServiceInfo.Controls.Add(this.btnStart);
            this.groupBoxServiceInfo.Controls.Add(this.cmbStartupType);
            this.groupBoxServiceInfo.Controls.Add(this.lblDisplayStatus);
            this.groupBoxServiceInfo.Controls.Add(this.lblStartup);
            this.groupBoxServiceInfo.Controls.Add(this.lblCurrentStatus);
            this.groupBoxServiceInfo.Font = null;
            this.groupBoxServiceInfo.Name = "groupBoxServiceInfo";
            this.groupBoxServiceInfo.TabStop = false;
            // 
            // txtNote
            // 
            this.txtNote.AccessibleDescription = null;
            this.txtNote.AccessibleName = null;
            resources.ApplyResources(this.txtNote, "txtNote");
            this.txtNote.BackColor = System.Drawing.Color.White;
            this.txtNote.BackgroundImage = null;
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNote.Font = null;
            this.txtNote.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNote.Name = "txtNote";
            this.txtNote.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.AccessibleDescription = null;
            this.btnStop.AccessibleName = null;
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStop.BackgroundImage = null;
            this.btnStop.Font = null;
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.AccessibleDescription = null;
            this.btnStart.AccessibleName = null;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStart.BackgroundImage = null;
            this.btnStart.Font = null;
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // cmbStartupType
            // 
            this.cmbStartupType.AccessibleDescription = null;
            this.cmbStartupType.AccessibleName = null;
            resources.ApplyResources(this.cmbStartupType, "cmbStartupType");
            this.cmbStartupType.BackgroundImage = null;
            this.cmbStartupType.Font = null;
            this.cmbStartupType.FormattingEnabled = true;
            this.cmbStartupType.Items.AddRange(new object[] {
            resources.GetString("cmbStartupType.Items"),
            resources.GetString("cmbStartupType.Items1")});
            this.cmbStartupType.Name = "cmbStartupType";
            this.cmbStartupType.SelectedIndexChanged += new System.EventHandler(this.cmbStartupType_SelectedIndexChanged);
            // 
            // lblDisplayStatus
            // 
            this.lblDisplayStatus.AccessibleDescription = null;
            this.lblDisplayStatus.AccessibleName = null;
            resources.ApplyResources(this.lblDisplayStatus, "lblDisplayStatus");
            this.lblDisplayStatus.Font = null;
            this.lblDisplayStatus.Name = "lblDisplayStatus";
            // 
            // lblStartup
            // 
            this.lblStartup.AccessibleDescription = null;
            this.lblStartup.AccessibleName = null;
            resources.ApplyResources(this.lblStartup, "lblStartup");
            this.lblStartup.Font = null;
            this.lblStartup.Name = "lblStartup";
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.AccessibleDescription = null;
            this.lblCurrentStatus.AccessibleName = null;
            resources.ApplyResources(this.lblCurrentStatus, "lblCurrentStatus");
            this.lblCurrentStatus.Font = null;
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            // 
            // btnDeletePort
            // 
            this.btnDeletePort.AccessibleDescription = null;
            this.btnDeletePort.AccessibleName = null;
            resources.ApplyResources(this.btnDeletePort, "btnDeletePort");
            this.btnDeletePort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeletePort.BackgroundImage = null;
            this.btnDeletePort.Font = null;
            this.btnDeletePort.Name = "btnDeletePort";
            this.btnDeletePort.UseVisualStyleBackColor = true;
            this.btnDeletePort.Click += new System.EventHandler(this.btnDeletePort_Click);
            // 
            // btnAddPort
            // 
            this.btnAddPort.AccessibleDescription = null;
            this.btnAddPort.AccessibleName = null;
            resources.ApplyResources(this.btnAddPort, "btnAddPort");
            this.btnAddPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddPort.BackgroundImage = null;
            this.btnAddPort.Font = null;
            this.btnAddPort.Name = "btnAddPort";
            this.btnAddPort.UseVisualStyleBackColor = true;
            this.btnAddPort.Click += new System.EventHandler(this.btnAddPort_Click);
            // 
            // lstPorts
            // 
            this.lstPorts.AccessibleDescription = null;
            this.lstPorts.AccessibleName = null;
            resources.ApplyResources(this.lstPorts, "lstPorts");
            this.lstPorts.BackgroundImage = null;
            this.lstPorts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lstPorts.Font = null;
            this.lstPorts.FullRowSelect = true;
            this.lstPorts.GridLines = true;
            this.lstPorts.HideSelection = false;
            this.lstPorts.MultiSelect = false;
            this.lstPorts.Name = "lstPorts";
            this.lstPorts.UseCompatibleStateImageBehavior = false;
            this.lstPorts.View = System.Windows.Forms.View.Details;
            this.lstPorts.SelectedIndexChanged += new System.EventHandler(this.lstPorts_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // btnModifyPort
            // 
            this.btnModifyPort.AccessibleDescription = null;
            this.btnModifyPort.AccessibleName = null;
            resources.ApplyResources(this.btnModifyPort, "btnModifyPort");
            this.btnModifyPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnModifyPort.BackgroundImage = null;
            this.btnModifyPort.Font = null;
            this.btnModifyPort.Name = "btnModifyPort";
            this.btnModifyPort.UseVisualStyleBackColor = true;
            this.btnModifyPort.Click += new System.EventHandler(this.btnModifyPort_Click);
            // 
            // lblPortsList
            // 
            this.lblPortsList.AccessibleDescription = null;
            this.lblPortsList.AccessibleName = null;
            resources.ApplyResources(this.lblPortsList, "lblPortsList");
            this.lblPortsList.Name = "lblPortsList";
            // 
            // PortEmulatorApp
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblPortsList);
            this.Controls.Add(this.btnModifyPort);
            this.Controls.Add(this.lstPorts);
            this.Controls.Add(this.btnAddPort);
            this.Controls.Add(this.btnDeletePort);
            this.Controls.Add(this.groupBoxServiceInfo);
            this.Controls.Add(this.btnCheckHealth);
            this.Font = null;
            this.Name = "PortEmulatorApp";
            this.groupBoxServiceInfo.ResumeLayout(false);
            this.groupBoxServiceInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// One row of the enable table, holding the flags for Add, Delete, Modify and Check Health.
        /// The type field is the key that SetButtonEnable searches for.
        /// </summary>
        private class ButtonView
        {
            public ViewType type;
            public bool addButton;
            public bool deleteButton;
            public bool modifyButton;
            public bool checkHealthButton;
            public ButtonView(ViewType type_, bool add_, bool delete_, bool modify_, bool check_)
            {
                type = type_;
                addButton = add_;
                deleteButton = delete_;
                modifyButton = modify_;
                checkHealthButton = check_;
            }
        }

        /// <summary>
        /// Passed to the add/modify dialog so that one dialog class serves both flows.
        /// </summary>
        public enum TitleType
        {
            add,
            modify
        }

        /// <summary>
        /// Names a combination of enabled port buttons. Each value has a matching row in
        /// buttonViewMatrix.
        /// </summary>
        private enum ViewType
        {
            allDisable,
            add,
            add_delete,
            add_delete_modify,
            allEnable
        }
        /// <summary>
        /// Each view type maps to one row of enable flags. SetButtonEnable uses the first row that
        /// matches, and does nothing for a type that has no row.
        /// </summary>
        private ButtonView[] buttonViewMatrix = {new ButtonView(ViewType.allDisable, false, false, false, false),
			new ButtonView(ViewType.add, true, false, false, false),
			new ButtonView(ViewType.add_delete, true, true, false, false),
			new ButtonView(ViewType.add_delete_modify, true, true, true, false),
			new ButtonView(ViewType.allEnable, true, true, true, true)};

        /// <summary>
        /// Order matters here. Controls must exist before rows are loaded, and the Add-only view is
        /// applied after loading, whether or not any ports were read. The service is opened last,
        /// so its status event finds the buttons already created.
        /// </summary>
        public PortEmulatorApp()
        {
            InitializeComponent();
            LoadVirtualPortConfig();
            SetButtonEnable(ViewType.add);
            ReadyPortEmulatorService();

            // A width of -2 sizes the column to fit its header. The middle column takes 55 percent
            // of the list's width.
            lstPorts.Columns[0].Width = -2;
            lstPorts.Columns[1].Width = (lstPorts.Width * 55) / 100;
            lstPorts.Columns[2].Width = -2;

            // Add Start
            txtNote.Text = Properties.ResPortEmulator.ServiceNameText;
            // Add End
        }

        /// <summary>
        /// Handed to each add/modify dialog through SetCheckEvent. It returns true when portName is
        /// already a row in the list. During a modify, the entry being edited is still in the list,
        /// so its own current name also returns true.
        /// </summary>
        public bool QueryPortNameEventHandler(string portName)
        {
            foreach (ListViewItem item in lstPorts.Items)
            {
                // Port names are compared case-insensitively, so "com3" counts as a duplicate of
                // "COM3".
                if (item.Text.ToLower() == portName.ToLower()) return true;
            }
            return false;
        }

        /// <summary>
        /// Does a linear scan of buttonViewMatrix. The break stops at the first matching row, so
        /// only that row's flags are applied. This method does not touch the Start and Stop
        /// buttons.
        /// </summary>
        private void SetButtonEnable(ViewType type)
        {
            foreach (ButtonView buttonView in buttonViewMatrix)
            {
                if (buttonView.type == type)
                {
                    btnAddPort.Enabled = buttonView.addButton;
                    btnDeletePort.Enabled = buttonView.deleteButton;
                    btnModifyPort.Enabled = buttonView.modifyButton;
                    btnCheckHealth.Enabled = buttonView.checkHealthButton;
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds portsData and fileLocation from scratch and adds one list row per loaded entry,
        /// in load order. Any exception makes it return false, and rows added before the failure
        /// stay in the list.
        /// </summary>
        private bool LoadVirtualPortConfig()
        {
            try
            {
                portsData = new PortsData();
                fileLocation = new FileLocation();
                portsData.Load(fileLocation.XmlFileLocation);

                for (int i = 0; i < portsData.Count; i++)
                {
                    AssignmentAttributes(portsData.Item(i));
                }

                // With no entries only Add makes sense. The constructor applies the same view
                // right after this call in any case.
                if (portsData.Count == 0)
                {
                    SetButtonEnable(ViewType.add);
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Builds one three-column row: the input port name, the output port text, and the timeout.
        /// Any exception is swallowed, and in that case no row is added for the entry.
        /// </summary>
        private void AssignmentAttributes(PortData port)
        {
            try
            {
                ListViewItem lstItem = new ListViewItem();
                lstItem.Text = port.inputPortName;

                string outputPort;

                // Write Format -> portNumber:PortName
                // Display Format -> Port Name (portNumber)
                if (port.portNumber != null)
                {
                    // For example, portNumber "2" with outputPortName "Printer" gives "2:Printer".
                    // A null portNumber leaves only "Printer".
                    outputPort = port.portNumber + ":" + port.outputPortName;
                }
                else
                {
                    outputPort = port.outputPortName;
                }

                // The combined text goes through ToUiDiData only for display. The stored entry
                // keeps portNumber and outputPortName as separate fields.
                lstItem.SubItems.Add(IxneDor.IxneDor.ToUiDiData(outputPort));


                // The timeout is shown as its raw number with no unit conversion.
                lstItem.SubItems.Add(port.timeout.ToString());
                lstPorts.Items.Add(lstItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the service was opened and the combo set up. It returns false when
        /// opening threw InvalidOperationException, and in that case the startup combo is disabled.
        /// </summary>
        private bool ReadyPortEmulatorService()
        {
            // Both buttons stay disabled until ServiceStatusEventHandler reports Running or
            // Stopped. Any other status leaves them as they are.
            btnStart.Enabled = btnStop.Enabled = false;
            try
            {
                service = new PortEmulatorService();
                // Subscribes before the combo is set, so status changes reported from then on
                // reach ServiceStatusEventHandler.
                service.StatusChangeListner += new PortEmulatorService.UiEventHandler(this.ServiceStatusEventHandler);
                // StartupType values are offset by 2 from the combo indexes: an enum value of 2
                // maps to index 0 (auto), 3 to 1, and 4 to 2. Setting SelectedIndex here raises
                // SelectedIndexChanged, which writes the same startup type back to the service.
                cmbStartupType.SelectedIndex = (int)service.Startup - (int)PortEmulatorService.StartupType.auto;
                // DropDownList lets the user pick only one of the listed startup types and not
                // type text. It is applied only on the success path.
                cmbStartupType.DropDownStyle = ComboBoxStyle.DropDownList;
                return true;
            }
            catch (InvalidOperationException)
            {
                // Reached when the service cannot be opened. The service field may then be unset,
                // so the Start, Stop and startup-type handlers would fail on use.
                cmbStartupType.SelectedIndex = -1;
                cmbStartupType.Enabled = false;
                return false;
            }
        }

        /// <summary>
        /// Only starts the service. The Start and Stop buttons and the label change later, when the
        /// service reports Running through ServiceStatusEventHandler.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            service.Start();
            this.Cursor = Cursors.Default;
        }

        private void btnStop_Click(object sender, System.EventArgs e)
        {
            VPortConnectionChecker checker = new VPortConnectionChecker();
            // The service is not stopped while a virtual port is connected, because stopping it
            // would cut the client off.
            if (checker.isConnected == true)
            {
                MessageBox.Show(Properties.ResPortEmulator.PortInUseMsg,
                    Properties.ResPortEmulator.PortInUseTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                service.Stop();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps combo positions 0, 1 and 2 to the auto, manual and disable startup types. Any other
        /// index, including -1 when nothing is selected, leaves the service's startup type
        /// unchanged.
        /// </summary>
        private void cmbStartupType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (cmbStartupType.SelectedIndex)
            {
                case 0: //auto
                    service.Startup = PortEmulatorService.StartupType.auto;
                    break;
                case 1: //manual
                    service.Startup = PortEmulatorService.StartupType.manual;
                    break;
                case 2: //disable
                    service.Startup = PortEmulatorService.StartupType.disable;
                    break;
            }
        }

        /// <summary>
        /// The only place that sets btnStart.Enabled after construction. btnModifyPort_Click reads
        /// that flag to decide whether the service counts as stopped. Only Running and Stopped
        /// change the display.
        /// </summary>
        private void ServiceStatusEventHandler(ServiceControllerStatus status)
        {
            if (status == ServiceControllerStatus.Running)
            {
                lblDisplayStatus.Text = Properties.ResPortEmulator.RunningText;
                btnStart.Enabled = false;
                btnStop.Enabled = true;
            }
            else if (status == ServiceControllerStatus.Stopped)
            {
                lblDisplayStatus.Text = Properties.ResPortEmulator.StopText;
                btnStart.Enabled = true;
                btnStop.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true when the shared StarPort emulation combo's selected item does not contain
        /// "Star". It returns false when it does, or when reading the selection throws, for example
        /// because nothing is selected.
        /// </summary>
        private bool CheckCurrentEmulation()
        {
            bool result = false;
            try
            {
                //StarLinePageコントロールはdisposeされるらしく、this.comboEmulationでアクセスする部分をもう少し書き換えないとだめ
                //いまのところは、エミュレーションの種類は固定(StarLine&ESC_POS)なので例外はおきないはず。
                if (StarPort.Instance.comboEmulation.SelectedItem.ToString().Contains("Star"))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Checks for an exact, case-sensitive match against the names from GetVirtualPortName.
        /// This differs from QueryPortNameEventHandler, which ignores case. For example, "com3"
        /// does not match "COM3" here.
        /// </summary>
        private bool IsExistVirtualPort(string portName)
        {
            List<string> virtualPort = null;

            virtualPort = IxneDor.ExSerialPort.GetVirtualPortName();

            bool ret = false;
            foreach (string vp in virtualPort)
            {
                if (vp == portName)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Refuses to run unless the service exists and is Running. It then polls for the selected
        /// port, waits a further 2000 ms, and asks for a station; cancelling that dialog ends
        /// without printing. Finally it calls TestPrint and shows a message for the result.
        /// </summary>
        private void btnCheckHealth_Click(object sender, EventArgs e)
        {
            try
            {
                // service is null when ReadyPortEmulatorService could not open the service, so the
                // null test must come before ServiceStatus is read.
                if (service == null || service.ServiceStatus != ServiceControllerStatus.Running)
                {
                    MessageBox.Show(Properties.ResPortEmulator.ServiceStoppedMsg,
                        Properties.ResPortEmulator.ServiceStoppedTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    //Set the Cursor type to wait
                    this.Cursor = Cursors.WaitCursor;

                    //Index of the selected item
                    int index = lstPorts.SelectedItems[0].Index;

                    // The retry count follows the number of configured ports, so a longer list
                    // waits longer for the virtual port to appear after the service starts.
                    int retryCount = lstPorts.Items.Count;
                    // Reads the port name from portsData at the list index, which relies on the
                    // rows and entries staying in the same order.
                    string portName = portsData.Item(index).inputPortName;
                    for (int i = 0; i < retryCount + 1; i++)
                    {
                        if (IsExistVirtualPort(portName) == true)
                        {
                            break;
                        }
                        // The first wait is 5000 ms and each later one 2000 ms, with one more
                        // attempt than there are list entries: for 3 entries that is 4 checks and
                        // at most 5000 + 3 × 2000 = 11000 ms before giving up. The loop never
                        // fails on its own, so the test print still runs if the port never
                        // appeared.
                        System.Threading.Thread.Sleep((i == 0)? 5000 : 2000);
                    }
                    //サービスが使用するポートの状態(Open\Close)を確認。
                    System.Threading.Thread.Sleep(2000);

                    // Any emulation string starting with "esc", in any case, selects ESC/POS.
                    // Everything else, including Star Line, is sent as non-ESC/POS.
                    bool escposEmulation = portsData.Item(index).emulation.ToLower().StartsWith("esc") ? true : false;
                    // Stays 0 unless the station dialog returns OK, and it is used only on that
                    // path.
                    int station = 0;

                    //Select Doc -> ReceiptSetting
                    using (PortEmulatorSelectStation form = new PortEmulatorSelectStation())
                    {
                        // Shown modally. Its DialogResult decides whether the print goes ahead.
                        form.ShowDialog();
                        if (form.DialogResult != DialogResult.OK)
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        station = form.ResultTestPrint;
                    }

                    // Negative return codes are errors: -1 and -2 each get their own message,
                    // other negative values show nothing, and zero or positive counts as success.
                    int ret = TestPrint(portName, escposEmulation, station);

                    if (ret < 0)
                    {
                        if (ret == -1) //COMポートが使用できない or サービスが動作していない
                        {
                            MessageBox.Show(Properties.ResPortEmulator.OpenPortMsg,
                                Properties.ResPortEmulator.OpenPortTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                        }
                        else if (ret == -2) //書き込み失敗
                        {
                            MessageBox.Show(Properties.ResPortEmulator.CheckHealthFMsg,
                                Properties.ResPortEmulator.CheckHealthFTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Properties.ResPortEmulator.CheckHealthSMsg,
                            Properties.ResPortEmulator.CheckHealthSTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }

                }
            }
            catch (ArgumentException)
            {
                // Reached when no row is selected: SelectedItems[0] then throws
                // ArgumentOutOfRangeException, which derives from ArgumentException.
                MessageBox.Show(Properties.ResPortEmulator.SelectPortMsg,
                    Properties.ResPortEmulator.SelectPortTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }

            // Restores the cursor after the ArgumentException path and after the normal paths. The
            // dialog-cancel path resets it itself before returning early.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The one place where the add/modify dialog is constructed. Both flows use it for the
        /// first dialog and for each dialog that replaces it at a step change.
        /// </summary>
        private AbsPortEmulatorAddPort CreateDialog(TitleType title, PortData data)
        {
            return new PortEmulatorAddPort(title, data);
        }

        /// <summary>
        /// Checks run in this order: the entry limit first, then whether any virtual port is
        /// connected. Only then is a dialog opened with defaults. Nothing is saved unless the
        /// dialog loop ends with OK.
        /// </summary>
        private void btnAddPort_Click(object sender, System.EventArgs e)
        {
            // 設定上限値チェック
            if (portsData.Count >= MAX_DEVICE)
            {
                MessageBox.Show(Properties.ResPortEmulator.TooManyPortsMsg,
                    Properties.ResPortEmulator.TooManyPortsTitle,
				    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            //Check ports in use
            VPortConnectionChecker checker = new VPortConnectionChecker();
            if (checker.isConnected == true)
            {
                MessageBox.Show(Properties.ResPortEmulator.PortInUseMsg,
                    Properties.ResPortEmulator.PortInUseTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }


            PortData data = new PortData();
            // Pre-fills the input name with "COM" for the user to complete. The duplicate check
            // attached below decides whether the final name is accepted.
            data.inputPortName = "COM";
            // The default timeout is 15 * 1000 = 15000, which is shown in the list as-is.
            data.timeout = 15 * 1000;
            StarPort starPort = StarPort.Instance;
            // The new port's emulation defaults to whatever the shared StarPort emulation combo
            // currently shows.
            data.emulation = starPort.comboEmulation.Text.StartsWith("ESC/POS") ? "ESC/POS Mode" : "Star Line Mode";

            AbsPortEmulatorAddPort dialog = CreateDialog(TitleType.add, data);
            dialog.SetCheckEvent(QueryPortNameEventHandler);
            dialog.ShowDialog();

            // Each pass reads the current dialog's result. OK commits the entry, Cancel discards
            // it, and any other result swaps in a new dialog for the next step and shows it before
            // the loop checks again.
            while (true)
            {
                if (dialog.DialogResult == DialogResult.OK)
                {
                    // A non-default next step on an OK result restarts the loop without showing
                    // the dialog again. DialogResult and GetResult are read from the same instance
                    // each time, so the loop only ends if that result changes.
                    if (dialog.GetResult().nextStep != default(PortEmulatorResult.StepNo)) continue;
                    // The dialog's result data is stored directly in portsData. The default values
                    // prepared above are only the starting point the dialog was given.
                    PortData resultData = dialog.GetResult().data;

                    // The list item is appended at the end of the ListView, in the same order as
                    // portsData, so list index i always matches portsData.Item(i). Delete and
                    // modify rely on this.
                    portsData.Add(resultData);
                    ListViewItem lstItem = new ListViewItem();
                    lstItem.Text = resultData.inputPortName;
                    string outputPort;

                    // Write Format -> portNumber:PortName
                    // Display Format -> Port Name (portNumber)
                    if (resultData.portNumber != null)
                    {
                        outputPort = resultData.portNumber + ":" + resultData.outputPortName;
                    }
                    else
                    {
                        outputPort = resultData.outputPortName;
                    }

                    lstItem.SubItems.Add(IxneDor.IxneDor.ToUiDiData(outputPort));
                    lstItem.SubItems.Add(resultData.timeout.ToString());
                    lstPorts.Items.Add(lstItem);
                    // Saved only after both collections have the new entry, so the file and the
                    // list agree.
                    portsData.Save(fileLocation.XmlFileLocation);
                    dialog.Dispose();
                    // Selecting the new last row raises SelectedIndexChanged, which also enables
                    // all buttons.
                    lstPorts.Items[lstPorts.Items.Count - 1].Selected = true;
                    SetButtonEnable(ViewType.allEnable);
                    break;
                }
                else if (dialog.DialogResult == DialogResult.Cancel)
                {
                    // Cancel at any step drops everything entered. Neither portsData nor the file
                    // is changed.
                    dialog.Dispose();
                    break;
                }
                else
                {
                    // Any result other than OK or Cancel means a step change. The current dialog
                    // is replaced by a new one seeded with its data. The duplicate-name check is
                    // attached again only when returning to the first step.
                    PortEmulatorResult.StepNo stepNo = dialog.GetResult().nextStep;
                    PortData data_ = dialog.GetResult().data;
                    dialog.Dispose();

                    // A replacement dialog keeps the add title and starts from the data the
                    // previous step returned.
                    dialog = CreateDialog(TitleType.add, data_);
                    if (stepNo == PortEmulatorResult.StepNo.first)
                    {
                        dialog.SetCheckEvent(QueryPortNameEventHandler);
                    }
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Needs a selected row and no connected virtual port, then asks the user to confirm. Only
        /// Yes removes the entry and saves.
        /// </summary>
        private void btnDeletePort_Click(object sender, System.EventArgs e)
        {
            if (lstPorts.SelectedItems.Count == 0)
            {
                MessageBox.Show(Properties.ResPortEmulator.SelectPortMsg,
                    Properties.ResPortEmulator.SelectPortTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            //Check ports in use
            VPortConnectionChecker checker = new VPortConnectionChecker();
            if (checker.isConnected == true)
            {
                MessageBox.Show(Properties.ResPortEmulator.PortInUseMsg,
                    Properties.ResPortEmulator.PortInUseTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            DialogResult result;
            string message;
            // Every "PortName" in the message template is replaced with the selected row's input
            // name. For example, a row "COM3" makes the message name "COM3".
            message = Properties.ResPortEmulator.DeletePortMsg.Replace("PortName", lstPorts.SelectedItems[0].Text);
            result = MessageBox.Show(message,
                Properties.ResPortEmulator.DeletePortTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                int index = lstPorts.SelectedItems[0].Index;
                // The item is removed from both the ListView and portsData at the same index,
                // before saving, so the two collections stay aligned.
                lstPorts.Items.RemoveAt(index);
                portsData.RemoveAt(index);
                portsData.Save(fileLocation.XmlFileLocation);

                // With the last row gone, only Add stays enabled.
                if (lstPorts.Items.Count == 0)
                {
                    SetButtonEnable(ViewType.add);
                }
            }
        }

        /// <summary>
        /// Needs a selected row and a stopped service. It edits a copy through the same multi-step
        /// dialog loop as Add, and it writes back and saves only when the result differs from the
        /// stored entry.
        /// </summary>
        private void btnModifyPort_Click(object sender, System.EventArgs e)
        {
            if (lstPorts.SelectedItems.Count == 0)
            {
                MessageBox.Show(Properties.ResPortEmulator.SelectPortMsg,
                    Properties.ResPortEmulator.SelectPortTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            // Start being disabled is used here as the sign that the service is running or its
            // state is unknown. Editing is refused in both cases.
            if (btnStart.Enabled == false)
            {
                MessageBox.Show(Properties.ResPortEmulator.ServiceRunningMsg,
                    Properties.ResPortEmulator.ServiceRunningTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            int index = lstPorts.SelectedItems[0].Index;
            PortData data = new PortData();
            // The dialog works on a copy, so cancelling leaves the stored entry unchanged.
            portsData.Item(index).CopyTo(data);

            AbsPortEmulatorAddPort dialog = CreateDialog(TitleType.modify, data);
            dialog.SetCheckEvent(QueryPortNameEventHandler);
            dialog.ShowDialog();

            while (true)
            {
                if (dialog.DialogResult == DialogResult.OK)
                {
                    if (dialog.GetResult().nextStep != default(PortEmulatorResult.StepNo)) continue;
                    PortData originalData = new PortData();
                    // Refers to the stored entry itself, not a copy. The Equals test below
                    // therefore compares the live entry with the dialog's result.
                    originalData = portsData.Item(index);
                    PortData resultData = dialog.GetResult().data;
                    // The file is saved and the row rebuilt only when the edited data differs from
                    // the stored entry.
                    if (!originalData.Equals(resultData))
                    {
                        // Replaces the entry at the same index. The matching row is rebuilt below
                        // in the same format as at load time.
                        portsData.ReplaceAt(index, resultData);
                        ListViewItem lstItem = new ListViewItem();
                        lstItem.Text = resultData.inputPortName;

                        string outputPort;

                        // Write Format -> portNumber:PortName
                        // Display Format -> Port Name (portNumber)
                        if (resultData.portNumber != null)
                        {
                            outputPort = resultData.portNumber + ":" + resultData.outputPortName;
                        }
                        else
                        {
                            outputPort = resultData.outputPortName;
                        }

                        lstItem.SubItems.Add(IxneDor.IxneDor.ToUiDiData(outputPort));

                        lstItem.SubItems.Add(resultData.timeout.ToString());
                        // Removing the row and inserting the new one at the same index keeps row i
                        // matched to portsData.Item(i).
                        lstPorts.Items.RemoveAt(index);
                        lstPorts.Items.Insert(index, lstItem);
                        // Clears any selection on the last row before selecting the edited row.
                        // MultiSelect is off, so selecting the edited row also replaces the
                        // selection.
                        lstPorts.Items[lstPorts.Items.Count - 1].Selected = false;
                        lstPorts.Items[index].Selected = true;
                        portsData.Save(fileLocation.XmlFileLocation);
                    }
                    dialog.Dispose();
                    // All buttons are enabled again whether or not anything changed, because a row
                    // is still selected.
                    SetButtonEnable(ViewType.allEnable);
                    break;
                }
                else if (dialog.DialogResult == DialogResult.Cancel)
                {
                    dialog.Dispose();
                    break;
                }
                else
                {
                    PortEmulatorResult.StepNo stepNo = dialog.GetResult().nextStep;
                    PortData data_ = dialog.GetResult().data;
                    dialog.Dispose();

                    // A replacement dialog keeps the modify title and starts from the previous
                    // step's data.
                    dialog = CreateDialog(TitleType.modify, data_);
                    if (stepNo == PortEmulatorResult.StepNo.first)
                    {
                        dialog.SetCheckEvent(QueryPortNameEventHandler);
                    }
                    dialog.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Ties the port buttons to the selection: no selected row gives the Add-only view, and any
        /// selected row enables all four.
        /// </summary>
        private void lstPorts_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstPorts.SelectedItems.Count == 0)
            {
                SetButtonEnable(ViewType.add);
            }
            else
            {
                SetButtonEnable(ViewType.allEnable);
            }
        }
    }
}
