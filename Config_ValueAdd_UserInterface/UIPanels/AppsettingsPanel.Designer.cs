namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class AppsettingsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppsettingsPanel));
            this.lblTitleName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitleName
            // 
            this.lblTitleName.AccessibleDescription = null;
            this.lblTitleName.AccessibleName = null;
            resources.ApplyResources(this.lblTitleName, "lblTitleName");
            this.lblTitleName.Font = null;
            this.lblTitleName.ForeColor = System.Drawing.Color.Black;
            this.lblTitleName.Name = "lblTitleName";
            // 
            // AppsettingsPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblTitleName);
            this.Font = null;
            this.Name = "AppsettingsPanel";
            this.Controls.SetChildIndex(this.lblTitleName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitleName;
    }
}
