/*
 * Panel with only a title label; it reports that label's text as its panel title through the
 * BasePanel getPanelTitle override.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;
using BrisaNex;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class PrintTestPanel : BasePanel
    {
        public PrintTestPanel()
        {
            InitializeComponent();
        }

        public override String getPanelTitle()
        {
            return lblTitleName.Text;
        }
    }
}
