/*
 * A settings panel with one title label laid out by the designer from localized resources; the
 * getPanelTitle override returns that label's text.
 */
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class AppsettingsPanel : BasePanel
    {
        public AppsettingsPanel()
            : base()
        {
            InitializeComponent();
        }

        public override string getPanelTitle()
        {
            return lblTitleName.Text;
        }
    }
}
