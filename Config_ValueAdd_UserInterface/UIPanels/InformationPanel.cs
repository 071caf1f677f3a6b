/*
 * A BasePanel holding one label whose text and layout come from this panel's resources.
 * getPanelTitle returns that label's text, so the title follows the resource file rather than
 * code.
 */
using System.Drawing;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.UIPanels;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public class InformationPanel : BasePanel
    {
        public InformationPanel()
        {
            // Must run before getPanelTitle is used, because lblTitleName is created here.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationPanel));
            this.lblTitleName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitleName
            // 
            resources.ApplyResources(this.lblTitleName, "lblTitleName");
            this.lblTitleName.Name = "lblTitleName";
            // 
            // InformationPanel
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitleName);
            this.Name = "InformationPanel";
            this.Controls.SetChildIndex(this.lblTitleName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
