/*
 * A blank white user control, 594 by 55 pixels, that StarPort derives from; its constructor only
 * runs the designer setup, and Dispose releases the designer container when present.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface
{
	/// <summary>
	/// Summary description for BasePanelPort.
	/// </summary>
    public class BasePanelPort : System.Windows.Forms.UserControl
    {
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
            this.SuspendLayout();
            // 
            // BasePanelPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "BasePanelPort";
            this.Size = new System.Drawing.Size(594, 55);
            this.ResumeLayout(false);

        }
        public BasePanelPort()
        {
            InitializeComponent();
        }
    }
}
