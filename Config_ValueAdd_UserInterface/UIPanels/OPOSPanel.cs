/*
 * A BasePanel with no child controls whose title is the fixed text "OPOS" rather than a resource
 * label. InitializeComponent only creates an empty component container, which Dispose later
 * releases.
 */
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public class OPOSPanel : BasePanel
    {
        #region COMPILER_GENERATED

        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        public OPOSPanel()
        {
            InitializeComponent();
        }

        public override string getPanelTitle()
        {
            return "OPOS";
        }


    }
}
