/*
 * Panel with two radio buttons for turning a feature on or off, plus a button that opens a modal
 * settings form only while the feature is on. The Enabled button's change handler keeps the
 * Disabled button and the launch button in step.
 */
using System;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// 
    /// ValueAddページ
    /// 
    /// </summary>
    public partial class SelectValueAddApp : BasePanelApp
    {
        /********************
         * ValueAdd本体起動用 
        *********************/

        public SelectValueAddApp()
        {
            InitializeComponent();
            // Starts in the off state, so the launch button, disabled in the designer, stays
            // disabled until Enabled is chosen.
            radioButton1.Checked = false;
            radioButton2.Checked = true;
        }

        /// <summary>
        /// ValueAddを設定時のイベント
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            bool flag = btn.Checked;

            // Unchecking Enabled re-checks Disabled and locks the launch button; checking it does
            // the opposite.
            if (flag == false)
            {
                this.radioButton2.Checked = true; //ValueAdd無し
                this.btnOpnValueAdd.Enabled = false;
            }
            else
            {
                this.radioButton2.Checked = false; //ValueAdd無し
                this.btnOpnValueAdd.Enabled = true;
            }
        }

        /// <summary>
        /// ValueAdd起動ボタン
        /// </summary>
        private void btnOpnValueAdd_Click(object sender, EventArgs e)
        {
            FrmValueAdd frm = new FrmValueAdd();
            frm.ShowDialog(this);

            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            frm.Dispose();
        }
    }
}
