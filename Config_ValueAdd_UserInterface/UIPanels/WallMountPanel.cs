/*
 * A settings panel with one title label laid out by the designer from localized resources; the
 * getPanelTitle override returns that label's text.
 */
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Properties;
using Microsoft.Win32;


namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class WallMountPanel : BasePanel
    {
        public WallMountPanel()
        {
            InitializeComponent();
        }

        public override string getPanelTitle()
        {
            return lblTitleName.Text;
        }
    }
}
