using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class PortEmulatorAddPort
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortEmulatorAddPort));
            this.lblInputPortName = new System.Windows.Forms.Label();
            this.txtInputPortName = new System.Windows.Forms.TextBox();
            this.lblOutputPortName = new System.Windows.Forms.Label();
            this.cmbOutputPortName = new System.Windows.Forms.ComboBox();
            this.lblEmulation = new System.Windows.Forms.Label();
            this.cmbEmulation = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInputPortName
            // 
            resources.ApplyResources(this.lblInputPortName, "lblInputPortName");
            this.lblInputPortName.Name = "lblInputPortName";
            // 
            // txtInputPortName
            // 
            resources.ApplyResources(this.txtInputPortName, "txtInputPortName");
            this.txtInputPortName.Name = "txtInputPortName";
            // 
            // lblOutputPortName
            // 
            resources.ApplyResources(this.lblOutputPortName, "lblOutputPortName");
            this.lblOutputPortName.Name = "lblOutputPortName";
            // 
            // cmbOutputPortName
            // 
            resources.ApplyResources(this.cmbOutputPortName, "cmbOutputPortName");
            this.cmbOutputPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputPortName.FormattingEnabled = true;
            this.cmbOutputPortName.Name = "cmbOutputPortName";
            // 
            // lblEmulation
            // 
            resources.ApplyResources(this.lblEmulation, "lblEmulation");
            this.lblEmulation.Name = "lblEmulation";
            // 
            // cmbEmulation
            // 
            resources.ApplyResources(this.cmbEmulation, "cmbEmulation");
            this.cmbEmulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmulation.FormattingEnabled = true;
            this.cmbEmulation.Items.AddRange(new object[] {
            resources.GetString("cmbEmulation.Items"),
            resources.GetString("cmbEmulation.Items1")});
            this.cmbEmulation.Name = "cmbEmulation";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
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
            // PortEmulatorAddPort
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblInputPortName);
            this.Controls.Add(this.txtInputPortName);
            this.Controls.Add(this.lblOutputPortName);
            this.Controls.Add(this.cmbOutputPortName);
            this.Controls.Add(this.lblEmulation);
            this.Controls.Add(this.cmbEmulation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortEmulatorAddPort";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblInputPortName;
        private TextBox txtInputPortName;
        private Label lblOutputPortName;
        private ComboBox cmbOutputPortName;
        private Label lblEmulation;
        private ComboBox cmbEmulation;
        private Button btnOK;
        private Button btnCancel;
    }
}
