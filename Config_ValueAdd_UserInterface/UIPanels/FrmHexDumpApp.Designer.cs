namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class FrmHexDumpApp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHexDumpApp));
            this.textBoxDump = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxDump
            // 
            resources.ApplyResources(this.textBoxDump, "textBoxDump");
            this.textBoxDump.BackColor = System.Drawing.Color.White;
            this.textBoxDump.Multiline = true;
            this.textBoxDump.Name = "textBoxDump";
            this.textBoxDump.ReadOnly = true;
            this.textBoxDump.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FrmHexDumpApp
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxDump);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHexDumpApp";
            this.VisibleChanged += new System.EventHandler(this.FrmHexDumpApp_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxDump;
        private System.Windows.Forms.Button buttonClose;
    }
}
