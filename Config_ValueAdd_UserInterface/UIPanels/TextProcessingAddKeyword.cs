using System;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Asks for the keyword of a new text processing key. OK closes the dialog only once a keyword
    /// is entered.
    /// </summary>
    public partial class TextProcessingAddKeyword : Form
    {
        public TextProcessingAddKeyword()
        {
            InitializeComponent();
        }

        public string Keyword
        {
            get { return textBoxKeyword.Text; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxKeyword.Text == "")
            {
                MessageBox.Show(ResCommonStrings.TextP_EnterKey, ResCommonStrings.TextP_EnterKeyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
