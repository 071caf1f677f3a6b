namespace Config_ValueAdd_UserInterface.UIPanels
{
    partial class PrintTestApp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintTestApp));
            this.lblExplanation = new System.Windows.Forms.Label();
            this.btnPrintTest = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExplanation
            // 
            resources.ApplyResources(this.lblExplanation, "lblExplanation");
            this.lblExplanation.Name = "lblExplanation";
            // 
            // btnPrintTest
            // 
            this.btnPrintTest.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnPrintTest, "btnPrintTest");
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.UseVisualStyleBackColor = true;
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            // 
            // PrintTestApp
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnPrintTest);
            this.Controls.Add(this.lblExplanation);
            this.Name = "PrintTestApp";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblExplanation;
        public System.Windows.Forms.Button btnPrintTest;
    }
}
