using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class PortEmulatorSelectStation
    {

        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortEmulatorSelectStation));
            this.lblSelectStation = new System.Windows.Forms.Label();
            this.rdoReceipt = new System.Windows.Forms.RadioButton();
            this.rdoSlip = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectStation
            // 
            resources.ApplyResources(this.lblSelectStation, "lblSelectStation");
            this.lblSelectStation.Name = "lblSelectStation";
            // 
            // rdoReceipt
            // 
            resources.ApplyResources(this.rdoReceipt, "rdoReceipt");
            this.rdoReceipt.Checked = true;
            this.rdoReceipt.Name = "rdoReceipt";
            this.rdoReceipt.TabStop = true;
            this.rdoReceipt.UseVisualStyleBackColor = true;
            // 
            // rdoSlip
            // 
            resources.ApplyResources(this.rdoSlip, "rdoSlip");
            this.rdoSlip.Name = "rdoSlip";
            this.rdoSlip.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PortEmulatorSelectStation
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSelectStation);
            this.Controls.Add(this.rdoReceipt);
            this.Controls.Add(this.rdoSlip);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortEmulatorSelectStation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblSelectStation;
        private RadioButton rdoReceipt;
        private RadioButton rdoSlip;
        private Button btnOK;
        private Button btnCancel;
    }
}
