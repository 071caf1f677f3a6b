namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class JposMICRAddNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JposMICRAddNew));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lblModelName = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.lblPortName = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.chkBlockPrinting = new System.Windows.Forms.CheckBox();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.DeviceSet1 = new System.Windows.Forms.Label();
            this.DeviceSet2 = new System.Windows.Forms.Label();
            this.DeviceSetTitle = new System.Windows.Forms.Label();
            this.InputIpAddress = new System.Windows.Forms.Label();
            this.InputPortName = new System.Windows.Forms.Label();
            this.InputTimeout = new System.Windows.Forms.Label();
            this.InstallPrinterDriver = new System.Windows.Forms.Label();
            this.grpPortSettings = new System.Windows.Forms.GroupBox();
            this.comSettingsDialog1 = new ComUISettings.ComSettingsDialog();
            this.InputDeviceName = new System.Windows.Forms.Label();
            this.cmbPortName = new IxneDor.IxneDor();
            this.ipAddreddTextBox1 = new IpAddressTextBox.IPAddreddTextBox();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.grpPortSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.Name = "txtDeviceName";
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.Name = "lblModelName";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModel, "cmbModel");
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // lblPortName
            // 
            resources.ApplyResources(this.lblPortName, "lblPortName");
            this.lblPortName.Name = "lblPortName";
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.Name = "lblTimeout";
            // 
            // chkBlockPrinting
            // 
            resources.ApplyResources(this.chkBlockPrinting, "chkBlockPrinting");
            this.chkBlockPrinting.Checked = true;
            this.chkBlockPrinting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBlockPrinting.Name = "chkBlockPrinting";
            this.chkBlockPrinting.UseVisualStyleBackColor = true;
            // 
            // txtTimeout
            // 
            resources.ApplyResources(this.txtTimeout, "txtTimeout");
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeout_KeyPress);
            // 
            // DeviceSet1
            // 
            resources.ApplyResources(this.DeviceSet1, "DeviceSet1");
            this.DeviceSet1.Name = "DeviceSet1";
            // 
            // DeviceSet2
            // 
            resources.ApplyResources(this.DeviceSet2, "DeviceSet2");
            this.DeviceSet2.Name = "DeviceSet2";
            // 
            // DeviceSetTitle
            // 
            resources.ApplyResources(this.DeviceSetTitle, "DeviceSetTitle");
            this.DeviceSetTitle.Name = "DeviceSetTitle";
            // 
            // InputIpAddress
            // 
            resources.ApplyResources(this.InputIpAddress, "InputIpAddress");
            this.InputIpAddress.Name = "InputIpAddress";
            // 
            // InputPortName
            // 
            resources.ApplyResources(this.InputPortName, "InputPortName");
            this.InputPortName.Name = "InputPortName";
            // 
            // InputTimeout
            // 
            resources.ApplyResources(this.InputTimeout, "InputTimeout");
            this.InputTimeout.Name = "InputTimeout";
            // 
            // InstallPrinterDriver
            // 
            resources.ApplyResources(this.InstallPrinterDriver, "InstallPrinterDriver");
            this.InstallPrinterDriver.Name = "InstallPrinterDriver";
            // 
            // grpPortSettings
            // 
            this.grpPortSettings.Controls.Add(this.comSettingsDialog1);
            resources.ApplyResources(this.grpPortSettings, "grpPortSettings");
            this.grpPortSettings.Name = "grpPortSettings";
            this.grpPortSettings.TabStop = false;
            // 
            // comSettingsDialog1
            // 
            resources.ApplyResources(this.comSettingsDialog1, "comSettingsDialog1");
            this.comSettingsDialog1.Name = "comSettingsDialog1";
            this.comSettingsDialog1.strComConfigs = "9600,n,8,1,h";
            // 
            // InputDeviceName
            // 
            resources.ApplyResources(this.InputDeviceName, "InputDeviceName");
            this.InputDeviceName.Name = "InputDeviceName";
            // 
            // cmbPortName
            // 
            this.cmbPortName.DisplayTypes = IxneDor.RalleMexPortsType.All & ~IxneDor.RalleMexPortsType.Parallel;
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPortName, "cmbPortName");
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.SelectedIndexChanged += new System.EventHandler(this.cmbPortName_SelectedIndexChanged_1);
            // 
            // ipAddreddTextBox1
            // 
            this.ipAddreddTextBox1.IpText = "...";
            resources.ApplyResources(this.ipAddreddTextBox1, "ipAddreddTextBox1");
            this.ipAddreddTextBox1.Name = "ipAddreddTextBox1";
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFormat, "cmbFormat");
            this.cmbFormat.Name = "cmbFormat";
            // 
            // lblFormat
            // 
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            // 
            // JposMICRAddNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.InputDeviceName);
            this.Controls.Add(this.cmbPortName);
            this.Controls.Add(this.grpPortSettings);
            this.Controls.Add(this.InstallPrinterDriver);
            this.Controls.Add(this.InputTimeout);
            this.Controls.Add(this.InputPortName);
            this.Controls.Add(this.InputIpAddress);
            this.Controls.Add(this.DeviceSetTitle);
            this.Controls.Add(this.DeviceSet2);
            this.Controls.Add(this.DeviceSet1);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.chkBlockPrinting);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.lblPortName);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblModelName);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JposMICRAddNew";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.JposMICRAddNew_Load);
            this.grpPortSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.Label lblPortName;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.CheckBox chkBlockPrinting;
        private System.Windows.Forms.TextBox txtTimeout;
        private IpAddressTextBox.IPAddreddTextBox ipAddreddTextBox1;
        private System.Windows.Forms.Label DeviceSet1;
        private System.Windows.Forms.Label DeviceSet2;
        private System.Windows.Forms.Label DeviceSetTitle;
        private System.Windows.Forms.Label InputIpAddress;
        private System.Windows.Forms.Label InputPortName;
        private System.Windows.Forms.Label InputTimeout;
        private System.Windows.Forms.Label InstallPrinterDriver;
        private System.Windows.Forms.GroupBox grpPortSettings;
        private System.Windows.Forms.Label InputDeviceName;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Label lblFormat;
        public ComUISettings.ComSettingsDialog comSettingsDialog1;
        public IxneDor.IxneDor cmbPortName;
    }
}
