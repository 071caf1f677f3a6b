namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class JposCashDrawerAddNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JposCashDrawerAddNew));
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.lblDrawerNumber2 = new System.Windows.Forms.Label();
            this.lblAvtivationPulseWidth = new System.Windows.Forms.Label();
            this.lblPostActivationPause = new System.Windows.Forms.Label();
            this.cmbDrawerNumber = new System.Windows.Forms.ComboBox();
            this.cmbAvtivationPulseWidth = new System.Windows.Forms.ComboBox();
            this.cmbPostActivationPause = new System.Windows.Forms.ComboBox();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblPortName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lblModelName = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpPortSettings = new System.Windows.Forms.GroupBox();
            this.comSettingsDialog1 = new ComUISettings.ComSettingsDialog();
            this.cmbPortName = new IxneDor.IxneDor();
            this.ipAddreddTextBox1 = new IpAddressTextBox.IPAddreddTextBox();
            this.grpPortSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkStatus
            // 
            resources.ApplyResources(this.chkStatus, "chkStatus");
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.UseVisualStyleBackColor = true;
            this.chkStatus.CheckedChanged += new System.EventHandler(this.chkStatus_CheckedChanged);
            // 
            // chkActive
            // 
            resources.ApplyResources(this.chkActive, "chkActive");
            this.chkActive.Checked = true;
            this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActive.Name = "chkActive";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // lblDrawerNumber2
            // 
            resources.ApplyResources(this.lblDrawerNumber2, "lblDrawerNumber2");
            this.lblDrawerNumber2.Name = "lblDrawerNumber2";
            // 
            // lblAvtivationPulseWidth
            // 
            resources.ApplyResources(this.lblAvtivationPulseWidth, "lblAvtivationPulseWidth");
            this.lblAvtivationPulseWidth.Name = "lblAvtivationPulseWidth";
            // 
            // lblPostActivationPause
            // 
            resources.ApplyResources(this.lblPostActivationPause, "lblPostActivationPause");
            this.lblPostActivationPause.Name = "lblPostActivationPause";
            // 
            // cmbDrawerNumber
            // 
            this.cmbDrawerNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrawerNumber.FormattingEnabled = true;
            this.cmbDrawerNumber.Items.AddRange(new object[] {
            resources.GetString("cmbDrawerNumber.Items"),
            resources.GetString("cmbDrawerNumber.Items1")});
            resources.ApplyResources(this.cmbDrawerNumber, "cmbDrawerNumber");
            this.cmbDrawerNumber.Name = "cmbDrawerNumber";
            this.cmbDrawerNumber.SelectedIndexChanged += new System.EventHandler(this.cmbDrawerNumber_SelectedIndexChanged);
            // 
            // cmbAvtivationPulseWidth
            // 
            this.cmbAvtivationPulseWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAvtivationPulseWidth.FormattingEnabled = true;
            this.cmbAvtivationPulseWidth.Items.AddRange(new object[] {
            resources.GetString("cmbAvtivationPulseWidth.Items"),
            resources.GetString("cmbAvtivationPulseWidth.Items1"),
            resources.GetString("cmbAvtivationPulseWidth.Items2"),
            resources.GetString("cmbAvtivationPulseWidth.Items3"),
            resources.GetString("cmbAvtivationPulseWidth.Items4"),
            resources.GetString("cmbAvtivationPulseWidth.Items5"),
            resources.GetString("cmbAvtivationPulseWidth.Items6"),
            resources.GetString("cmbAvtivationPulseWidth.Items7"),
            resources.GetString("cmbAvtivationPulseWidth.Items8"),
            resources.GetString("cmbAvtivationPulseWidth.Items9"),
            resources.GetString("cmbAvtivationPulseWidth.Items10"),
            resources.GetString("cmbAvtivationPulseWidth.Items11")});
            resources.ApplyResources(this.cmbAvtivationPulseWidth, "cmbAvtivationPulseWidth");
            this.cmbAvtivationPulseWidth.Name = "cmbAvtivationPulseWidth";
            // 
            // cmbPostActivationPause
            // 
            this.cmbPostActivationPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPostActivationPause.FormattingEnabled = true;
            this.cmbPostActivationPause.Items.AddRange(new object[] {
            resources.GetString("cmbPostActivationPause.Items"),
            resources.GetString("cmbPostActivationPause.Items1"),
            resources.GetString("cmbPostActivationPause.Items2"),
            resources.GetString("cmbPostActivationPause.Items3"),
            resources.GetString("cmbPostActivationPause.Items4"),
            resources.GetString("cmbPostActivationPause.Items5"),
            resources.GetString("cmbPostActivationPause.Items6"),
            resources.GetString("cmbPostActivationPause.Items7"),
            resources.GetString("cmbPostActivationPause.Items8"),
            resources.GetString("cmbPostActivationPause.Items9"),
            resources.GetString("cmbPostActivationPause.Items10"),
            resources.GetString("cmbPostActivationPause.Items11")});
            resources.ApplyResources(this.cmbPostActivationPause, "cmbPostActivationPause");
            this.cmbPostActivationPause.Name = "cmbPostActivationPause";
            // 
            // txtTimeout
            // 
            resources.ApplyResources(this.txtTimeout, "txtTimeout");
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeout_KeyPress);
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
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // JposCashDrawerAddNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cmbPortName);
            this.Controls.Add(this.grpPortSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.lblPortName);
            this.Controls.Add(this.lblModelName);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.cmbPostActivationPause);
            this.Controls.Add(this.cmbAvtivationPulseWidth);
            this.Controls.Add(this.cmbDrawerNumber);
            this.Controls.Add(this.lblPostActivationPause);
            this.Controls.Add(this.lblAvtivationPulseWidth);
            this.Controls.Add(this.lblDrawerNumber2);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.chkStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JposCashDrawerAddNew";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.JposCashDrawerConfig_Load);
            this.grpPortSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkStatus;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Label lblDrawerNumber2;
        private System.Windows.Forms.Label lblAvtivationPulseWidth;
        private System.Windows.Forms.Label lblPostActivationPause;
        private System.Windows.Forms.ComboBox cmbDrawerNumber;
        private System.Windows.Forms.ComboBox cmbAvtivationPulseWidth;
        private System.Windows.Forms.ComboBox cmbPostActivationPause;
        private System.Windows.Forms.TextBox txtTimeout;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Label lblPortName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtDeviceName;
        private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private IpAddressTextBox.IPAddreddTextBox ipAddreddTextBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpPortSettings;
        public ComUISettings.ComSettingsDialog comSettingsDialog1;
        public IxneDor.IxneDor cmbPortName;
    }
}
