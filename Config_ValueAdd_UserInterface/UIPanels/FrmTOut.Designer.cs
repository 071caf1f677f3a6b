using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class FrmTOut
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

        #region ひͥ븶ގץѳ֐̉

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTOut));
            this.groupTOut = new System.Windows.Forms.GroupBox();
            this.textTimeOSec = new System.Windows.Forms.TextBox();
            this.lblTrans = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupTOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupTOut
            // 
            this.groupTOut.AccessibleDescription = null;
            this.groupTOut.AccessibleName = null;
            resources.ApplyResources(this.groupTOut, "groupTOut");
            this.groupTOut.BackgroundImage = null;
            this.groupTOut.Controls.Add(this.textTimeOSec);
            this.groupTOut.Controls.Add(this.lblTrans);
            this.groupTOut.Font = null;
            this.groupTOut.Name = "groupTOut";
            this.groupTOut.TabStop = false;
            // 
            // textTimeOSec
            // 
            this.textTimeOSec.AccessibleDescription = null;
            this.textTimeOSec.AccessibleName = null;
            resources.ApplyResources(this.textTimeOSec, "textTimeOSec");
            this.textTimeOSec.BackgroundImage = null;
            this.textTimeOSec.Font = null;
            this.textTimeOSec.Name = "textTimeOSec";
            this.textTimeOSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTimeOSec_KeyPress);
            // 
            // lblTrans
            // 
            this.lblTrans.AccessibleDescription = null;
            this.lblTrans.AccessibleName = null;
            resources.ApplyResources(this.lblTrans, "lblTrans");
            this.lblTrans.Font = null;
            this.lblTrans.Name = "lblTrans";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FrmTOut
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupTOut);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTOut";
            this.groupTOut.ResumeLayout(false);
            this.groupTOut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupTOut;
        private Label lblTrans;
        public TextBox textTimeOSec;
        private Button buttonCancel;
        private Button buttonOK;
    }
}
