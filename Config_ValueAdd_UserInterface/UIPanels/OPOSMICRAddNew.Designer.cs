namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class OPOSMICRAddNew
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPOSMICRAddNew));
            this.grpPortSettings = new System.Windows.Forms.GroupBox();
            this.comSettingsCtrl1 = new ComUISettings.ComSettingCtrl();
            this.cmbPortName = new IxneDor.IxneDor();
            this.ipAddreddTextBox1 = new IpAddressTextBox.IPAddreddTextBox();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.chkOptNv = new System.Windows.Forms.CheckBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblPortName = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblModelName = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.grpPortSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPortSettings
            // 
            this.grpPortSettings.Controls.Add(this.comSettingsCtrl1);
            resources.ApplyResources(this.grpPortSettings, "grpPortSettings");
            this.grpPortSettings.Name = "grpPortSettings";
            this.grpPortSettings.TabStop = false;
            // 
            // comSettingsCtrl1
            // 
            this.comSettingsCtrl1.Baud = "9600";
            this.comSettingsCtrl1.Baud_Value = "3";
            this.comSettingsCtrl1.Data = "8";
            this.comSettingsCtrl1.Data_Value = "1";
            resources.ApplyResources(this.comSettingsCtrl1, "comSettingsCtrl1");
            this.comSettingsCtrl1.Name = "comSettingsCtrl1";
            this.comSettingsCtrl1.Parity = "None";
            this.comSettingsCtrl1.Parity_Value = "0";
            this.comSettingsCtrl1.Stop = "1";
            this.comSettingsCtrl1.Stop_Value = "0";
            this.comSettingsCtrl1.strComConfigs = "9600,n,8,1,h";
            // 
            // cmbPortName
            // 
            this.cmbPortName.DisplayTypes = IxneDor.RalleMexPortsType.all;
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPortName, "cmbPortName");
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.SelectedIndexChanged += new System.EventHandler(this.cmbPortName_SelectedIndexChanged);
            // 
            // ipAddreddTextBox1
            // 
            this.ipAddreddTextBox1.IpText = "...";
            resources.ApplyResources(this.ipAddreddTextBox1, "ipAddreddTextBox1");
            this.ipAddreddTextBox1.Name = "ipAddreddTextBox1";
            // 
            // txtTimeout
            // 
            resources.ApplyResources(this.txtTimeout, "txtTimeout");
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeout_KeyPress);
            // 
            // chkOptNv
            // 
            resources.ApplyResources(this.chkOptNv, "chkOptNv");
            this.chkOptNv.Checked = true;
            this.chkOptNv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptNv.Name = "chkOptNv";
            this.chkOptNv.UseVisualStyleBackColor = true;
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.Name = "lblTimeout";
            // 
            // lblPortName
            // 
            resources.ApplyResources(this.lblPortName, "lblPortName");
            this.lblPortName.Name = "lblPortName";
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModel, "cmbModel");
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.Name = "lblModelName";
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.Name = "txtDeviceName";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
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
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            // OPOSMICRAddNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmbPortName);
            this.Controls.Add(this.grpPortSettings);
            this.Controls.Add(this.ipAddreddTextBox1);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkOptNv);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.lblPortName);
            this.Controls.Add(this.lblModelName);
            this.Controls.Add(this.lblModel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OPOSMICRAddNew";
            this.Load += new System.EventHandler(this.OPOSMICRAddNew_Load);
            this.grpPortSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpPortSettings;
        private IpAddressTextBox.IPAddreddTextBox ipAddreddTextBox1;
        private System.Windows.Forms.TextBox txtTimeout;
        private System.Windows.Forms.CheckBox chkOptNv;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Label lblPortName;
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Label lblFormat;
        public IxneDor.IxneDor cmbPortName;
        public ComUISettings.ComSettingCtrl comSettingsCtrl1;
    }
}
