namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class DelimiterPanel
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelimiterPanel));
            this.lblTitleName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitleName
            // 
            resources.ApplyResources(this.lblTitleName, "lblTitleName");
            this.lblTitleName.Name = "lblTitleName";
            // 
            // DelimiterPanel
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitleName);
            this.Name = "DelimiterPanel";
            this.Controls.SetChildIndex(this.lblTitleName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitleName;
    }
}
