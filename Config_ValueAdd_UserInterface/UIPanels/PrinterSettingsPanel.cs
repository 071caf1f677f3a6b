/*
 * A BasePanel showing one label from its resources; getPanelTitle hands back that label's text.
 * The designer code clears the label's font so it inherits the panel's font.
 */
using System.Drawing;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.UIPanels;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public class PrinterSettingsPanel : BasePanel
    {
        public PrinterSettingsPanel()
        {
            // Creates lblTitleName before anything can call getPanelTitle on it.
            InitializeComponent();
        }

        public override string getPanelTitle()
        {
            return (lblTitleName.Text);
        }

        #region COMPILER_GENERATED

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitleName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterSettingsPanel));
            this.lblTitleName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitleName
            // 
            this.lblTitleName.AccessibleDescription = null;
            this.lblTitleName.AccessibleName = null;
            resources.ApplyResources(this.lblTitleName, "lblTitleName");
            this.lblTitleName.Font = null;
            this.lblTitleName.Name = "lblTitleName";
            // 
            // PrinterSettingsPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblTitleName);
            this.Font = null;
            this.Name = "PrinterSettingsPanel";
            this.Controls.SetChildIndex(this.lblTitleName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
