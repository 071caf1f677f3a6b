namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class FrmLogoAddImage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogoAddImage));
            this.imagePanel1 = new Config_ValueAdd_UserInterface.UIPanels.ImagePanel();
            this.groupBoxAlignment = new System.Windows.Forms.GroupBox();
            this.radioCentre = new System.Windows.Forms.RadioButton();
            this.radioLeft = new System.Windows.Forms.RadioButton();
            this.radioRight = new System.Windows.Forms.RadioButton();
            this.btnUse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxAlignment.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagePanel1
            // 
            resources.ApplyResources(this.imagePanel1, "imagePanel1");
            this.imagePanel1.BackColor = System.Drawing.Color.White;
            this.imagePanel1.Name = "imagePanel1";
            // 
            // groupBoxAlignment
            // 
            this.groupBoxAlignment.Controls.Add(this.radioCentre);
            this.groupBoxAlignment.Controls.Add(this.radioLeft);
            this.groupBoxAlignment.Controls.Add(this.radioRight);
            resources.ApplyResources(this.groupBoxAlignment, "groupBoxAlignment");
            this.groupBoxAlignment.Name = "groupBoxAlignment";
            this.groupBoxAlignment.TabStop = false;
            // 
            // radioCentre
            // 
            resources.ApplyResources(this.radioCentre, "radioCentre");
            this.radioCentre.Checked = true;
            this.radioCentre.Name = "radioCentre";
            this.radioCentre.TabStop = true;
            this.radioCentre.UseVisualStyleBackColor = true;
            // 
            // radioLeft
            // 
            resources.ApplyResources(this.radioLeft, "radioLeft");
            this.radioLeft.Name = "radioLeft";
            this.radioLeft.UseVisualStyleBackColor = true;
            // 
            // radioRight
            // 
            resources.ApplyResources(this.radioRight, "radioRight");
            this.radioRight.Name = "radioRight";
            this.radioRight.UseVisualStyleBackColor = true;
            // 
            // btnUse
            // 
            resources.ApplyResources(this.btnUse, "btnUse");
            this.btnUse.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUse.Name = "btnUse";
            this.btnUse.UseVisualStyleBackColor = true;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmLogoAddImage
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.groupBoxAlignment);
            this.Controls.Add(this.imagePanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogoAddImage";
            this.groupBoxAlignment.ResumeLayout(false);
            this.groupBoxAlignment.PerformLayout();
            this.ResumeLayout(false);
        }

        private ImagePanel imagePanel1;
        private System.Windows.Forms.GroupBox groupBoxAlignment;
        private System.Windows.Forms.RadioButton radioCentre;
        private System.Windows.Forms.RadioButton radioLeft;
        private System.Windows.Forms.RadioButton radioRight;
        private System.Windows.Forms.Button btnUse;
        private System.Windows.Forms.Button btnCancel;
    }
}
