/*
 * A panel that shows one resource-filled label and reports that label's text as the panel title
 * through getPanelTitle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Title panel whose only content is lblTitleName. The label is filled from the resources of
    /// the actual class, so each subclass needs only its own .resx.
    /// </summary>
    public class TitlePanel : BasePanel
    {
        public TitlePanel()
        {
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

        /// <summary>
        /// Name is also taken from GetType(), so a MemSwSettingsPanel gets the name
        /// "MemSwSettingsPanel" rather than "TitlePanel".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(GetType());
            this.lblTitleName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitleName
            // 
            resources.ApplyResources(this.lblTitleName, "lblTitleName");
            this.lblTitleName.Name = "lblTitleName";
            // 
            // TitlePanel
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitleName);
            this.Name = GetType().Name;
            this.Controls.SetChildIndex(this.lblTitleName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
