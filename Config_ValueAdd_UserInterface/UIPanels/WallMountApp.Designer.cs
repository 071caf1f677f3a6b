namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class WallMountApp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WallMountApp));
            this.chkWallMount = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkWallMount
            // 
            resources.ApplyResources(this.chkWallMount, "chkWallMount");
            this.chkWallMount.Name = "chkWallMount";
            this.chkWallMount.UseVisualStyleBackColor = true;
            this.chkWallMount.CheckedChanged += new System.EventHandler(this.chkWallMount_CheckedChanged);
            // 
            // WallMountApp
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chkWallMount);
            this.Name = "WallMountApp";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkWallMount;
    }
}
