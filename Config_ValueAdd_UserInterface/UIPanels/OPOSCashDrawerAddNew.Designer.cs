using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComUISettings;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class OPOSCashDrawerAddNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPOSCashDrawerAddNew));
            this.grpPortSettings = new System.Windows.Forms.GroupBox();
            this.comSettingCtrl1 = new ComUISettings.ComSettingCtrl();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblPortName = new System.Windows.Forms.Label();
            this.lblModelName = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.cmbOffPulse = new System.Windows.Forms.ComboBox();
            this.cmbOnPulse = new System.Windows.Forms.ComboBox();
            this.cmbDrawerNumber = new System.Windows.Forms.ComboBox();
            this.lblPostActivationPause = new System.Windows.Forms.Label();
            this.lblAvtivationPulseWidth = new System.Windows.Forms.Label();
            this.lblDrawerNumber2 = new System.Windows.Forms.Label();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.cmbPortName = new IxneDor.IxneDor();
            this.ipAddreddTextBox1 = new IpAddressTextBox.IPAddreddTextBox();
            this.grpPortSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPortSettings
            // 
            this.grpPortSettings.Controls.Add(this.comSettingCtrl1);
            resources.ApplyResources(this.grpPortSettings, "grpPortSettings");
            this.grpPortSettings.Name = "grpPortSettings";
            this.grpPortSettings.TabStop = false;
            // 
            // comSettingCtrl1
            // 
            this.comSettingCtrl1.Baud = "9600";
            this.comSettingCtrl1.Baud_Value = "3";
            this.comSettingCtrl1.Data = "8";
            this.comSettingCtrl1.Data_Value = "1";
            resources.ApplyResources(this.comSettingCtrl1, "comSettingCtrl1");
            this.comSettingCtrl1.Name = "comSettingCtrl1";
            this.comSettingCtrl1.Parity = "None";
            this.comSettingCtrl1.Parity_Value = "0";
            this.comSettingCtrl1.Stop = "1";
            this.comSettingCtrl1.Stop_Value = "0";
            this.comSettingCtrl1.strComConfigs = "9600,n,8,1,h";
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
            // txtTimeout
            // 
            resources.ApplyResources(this.txtTimeout, "txtTimeout");
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeout_KeyPress);
            // 
            // cmbOffPulse
            // 
            this.cmbOffPulse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffPulse.FormattingEnabled = true;
            this.cmbOffPulse.Items.AddRange(new object[] {
            resources.GetString("cmbOffPulse.Items"),
            resources.GetString("cmbOffPulse.Items1"),
            resources.GetString("cmbOffPulse.Items2"),
            resources.GetString("cmbOffPulse.Items3"),
            resources.GetString("cmbOffPulse.Items4"),
            resources.GetString("cmbOffPulse.Items5"),
            resources.GetString("cmbOffPulse.Items6"),
            resources.GetString("cmbOffPulse.Items7"),
            resources.GetString("cmbOffPulse.Items8"),
            resources.GetString("cmbOffPulse.Items9"),
            resources.GetString("cmbOffPulse.Items10"),
            resources.GetString("cmbOffPulse.Items11")});
            resources.ApplyResources(this.cmbOffPulse, "cmbOffPulse");
            this.cmbOffPulse.Name = "cmbOffPulse";
            // 
            // cmbOnPulse
            // 
            this.cmbOnPulse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnPulse.FormattingEnabled = true;
            this.cmbOnPulse.Items.AddRange(new object[] {
            resources.GetString("cmbOnPulse.Items"),
            resources.GetString("cmbOnPulse.Items1"),
            resources.GetString("cmbOnPulse.Items2"),
            resources.GetString("cmbOnPulse.Items3"),
            resources.GetString("cmbOnPulse.Items4"),
            resources.GetString("cmbOnPulse.Items5"),
            resources.GetString("cmbOnPulse.Items6"),
            resources.GetString("cmbOnPulse.Items7"),
            resources.GetString("cmbOnPulse.Items8"),
            resources.GetString("cmbOnPulse.Items9"),
            resources.GetString("cmbOnPulse.Items10"),
            resources.GetString("cmbOnPulse.Items11")});
            resources.ApplyResources(this.cmbOnPulse, "cmbOnPulse");
            this.cmbOnPulse.Name = "cmbOnPulse";
            // 
            // cmbDrawerNumber
            // 
            this.cmbDrawerNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrawerNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDrawerNumber, "cmbDrawerNumber");
            this.cmbDrawerNumber.Name = "cmbDrawerNumber";
            this.cmbDrawerNumber.SelectedIndexChanged += new System.EventHandler(this.cmbDrawerNumber_SelectedIndexChanged);
            // 
            // lblPostActivationPause
            // 
            resources.ApplyResources(this.lblPostActivationPause, "lblPostActivationPause");
            this.lblPostActivationPause.Name = "lblPostActivationPause";
            // 
            // lblAvtivationPulseWidth
            // 
            resources.ApplyResources(this.lblAvtivationPulseWidth, "lblAvtivationPulseWidth");
            this.lblAvtivationPulseWidth.Name = "lblAvtivationPulseWidth";
            // 
            // lblDrawerNumber2
            // 
            resources.ApplyResources(this.lblDrawerNumber2, "lblDrawerNumber2");
            this.lblDrawerNumber2.Name = "lblDrawerNumber2";
            // 
            // chkActive
            // 
            resources.ApplyResources(this.chkActive, "chkActive");
            this.chkActive.Checked = true;
            this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActive.Name = "chkActive";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // chkStatus
            // 
            resources.ApplyResources(this.chkStatus, "chkStatus");
            this.chkStatus.Checked = true;
            this.chkStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.UseVisualStyleBackColor = true;
            this.chkStatus.CheckedChanged += new System.EventHandler(this.chkStatus_CheckedChanged);
            // 
            // cmbPortName
            // 
            this.cmbPortName.DisplayTypes = ((IxneDor.RalleMexPortsType)((((((IxneDor.RalleMexPortsType)(((IxneDor.RalleMexPortsTypeEx.OPOSUSBType | IxneDor.RalleMexPortsType.COMType) 
            | IxneDor.RalleMexPortsType.TCPType) 
            | IxneDor.RalleMexPortsType.BluetoothType) 
            | IxneDor.RalleMexPortsType.OPCOMType) 
            | IxneDor.RalleMexPortsType.OPUSBType) 
            | IxneDor.RalleMexPortsType.OPTCPType) 
            | IxneDor.RalleMexPortsType.OPBluetoothType) 
            | IxneDor.RalleMexPortsType.FireWire));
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
            // OPOSCashDrawerAddNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cmbPortName);
            this.Controls.Add(this.grpPortSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.lblPortName);
            this.Controls.Add(this.lblModelName);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.ipAddreddTextBox1);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.cmbOffPulse);
            this.Controls.Add(this.cmbOnPulse);
            this.Controls.Add(this.cmbDrawerNumber);
            this.Controls.Add(this.lblPostActivationPause);
            this.Controls.Add(this.lblAvtivationPulseWidth);
            this.Controls.Add(this.lblDrawerNumber2);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.chkStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OPOSCashDrawerAddNew";
            this.Load += new System.EventHandler(this.OPOSCashDrawerAddNew_Load);
            this.grpPortSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox grpPortSettings;

        private Button btnCancel;
        private Button btnOK;

        private Label lblTimeout;

        private Label lblPortName;
        private Label lblModelName;
        private TextBox txtDeviceName;

        private IpAddressTextBox.IPAddreddTextBox ipAddreddTextBox1;

        private TextBox txtTimeout;
        private ComboBox cmbOffPulse;
        private ComboBox cmbOnPulse;
        private ComboBox cmbDrawerNumber;
        public IxneDor.IxneDor cmbPortName;

        private Label lblPostActivationPause;
        private Label lblAvtivationPulseWidth;
        private Label lblDrawerNumber2;

        private CheckBox chkActive;
        private CheckBox chkStatus;

        public ComUISettings.ComSettingCtrl comSettingCtrl1;
    }
}
