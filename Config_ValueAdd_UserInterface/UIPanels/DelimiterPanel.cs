/*
 * Panel that shows one title label and reports that label's text as its panel title.
 */
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class DelimiterPanel : BasePanel
    {
        public DelimiterPanel()
        {
            InitializeComponent();
        }

        public override string getPanelTitle()
        {
            return lblTitleName.Text;
        }
    }
}
