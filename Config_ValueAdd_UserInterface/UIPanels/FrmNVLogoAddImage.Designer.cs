using System;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// NV Logo AddImage Form
	/// </summary>
	partial class FrmNVLogoAddImage : System.Windows.Forms.Form
	{
		System.ComponentModel.IContainer components=null;

		private ImagePanel imagePanel1;
		private System.Windows.Forms.Button btnUse;
		private System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNVLogoAddImage));
            this.btnUse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imagePanel1 = new Config_ValueAdd_UserInterface.UIPanels.ImagePanel();
            this.SuspendLayout();
            // 
            // btnUse
            // 
            this.btnUse.AccessibleDescription = null;
            this.btnUse.AccessibleName = null;
            resources.ApplyResources(this.btnUse, "btnUse");
            this.btnUse.BackgroundImage = null;
            this.btnUse.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUse.Font = null;
            this.btnUse.Name = "btnUse";
            this.btnUse.UseVisualStyleBackColor = true;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imagePanel1
            // 
            this.imagePanel1.AccessibleDescription = null;
            this.imagePanel1.AccessibleName = null;
            resources.ApplyResources(this.imagePanel1, "imagePanel1");
            this.imagePanel1.BackColor = System.Drawing.Color.White;
            this.imagePanel1.BackgroundImage = null;
            this.imagePanel1.Font = null;
            this.imagePanel1.Name = "imagePanel1";
            // 
            // FrmNVLogoAddImage
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.imagePanel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNVLogoAddImage";
            this.Load += new System.EventHandler(this.FrmNVLogoAddImage_Load);
            this.ResumeLayout(false);

		}
	}
}
