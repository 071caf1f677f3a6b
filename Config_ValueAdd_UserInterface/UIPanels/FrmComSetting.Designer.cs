using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class FrmComSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComSetting));
            this.comSettingsDialog1 = new ComUISettings.ComSettingsDialog();
            this.groupTOut = new System.Windows.Forms.GroupBox();
            this.textTimeOSec = new System.Windows.Forms.TextBox();
            this.lblTrans = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupTOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // comSettingsDialog1
            // 
            resources.ApplyResources(this.comSettingsDialog1, "comSettingsDialog1");
            this.comSettingsDialog1.Name = "comSettingsDialog1";
            // 
            // groupTOut
            // 
            resources.ApplyResources(this.groupTOut, "groupTOut");
            this.groupTOut.Controls.Add(this.textTimeOSec);
            this.groupTOut.Controls.Add(this.lblTrans);
            this.groupTOut.Name = "groupTOut";
            this.groupTOut.TabStop = false;
            // 
            // textTimeOSec
            // 
            resources.ApplyResources(this.textTimeOSec, "textTimeOSec");
            this.textTimeOSec.Name = "textTimeOSec";
            this.textTimeOSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTimeOSec_KeyPress);
            // 
            // lblTrans
            // 
            resources.ApplyResources(this.lblTrans, "lblTrans");
            this.lblTrans.Name = "lblTrans";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FrmComSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.comSettingsDialog1);
            this.Controls.Add(this.groupTOut);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmComSetting";
            this.groupTOut.ResumeLayout(false);
            this.groupTOut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public ComUISettings.ComSettingsDialog comSettingsDialog1;
        private GroupBox groupTOut;
        private Label lblTrans;
        public TextBox textTimeOSec;
        private Button buttonCancel;
        private Button buttonOK;
    }
}
