using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        static Control Find(Control form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartListsTheInstalledPagesAndEachRowShowsItsPage()
        {
            Install.Launch("Config", "menu", "POS80", "std");
            using (FrmMain form = new FrmMain())
            {
                form.Show();
                ListBox menu = (ListBox)Find(form, "listBoxUIPanelMenu");
                string[] rows = menu.Items.Cast<object>().Select(i => i.ToString().Trim()).ToArray();
                Assert.Equal(new[] { "Printer Settings", "Memory Switch", "NV Logo", "Print Test", "Ethernet Setup", "",
                    "Application Settings", "OPOS", "JavaPOS", "Port Emulator", "", "Common Data", "Image List" }, rows);

                var shown = new Dictionary<string, System.Type>
                {
                    { "Memory Switch", typeof(MemSwSettingsApp1) }, { "NV Logo", typeof(NVLogoApp) },
                    { "Ethernet Setup", typeof(EthSetupApp) }, { "OPOS", typeof(OPOSApp) },
                    { "JavaPOS", typeof(JavaPOSApp) }, { "Port Emulator", typeof(PortEmulatorApp) },
                    { "Image List", typeof(ImageListApp) }, { "Common Data", typeof(CommonDataApp) },
                };
                Control pages = ((SplitContainer)Find(form, "splitContainer2")).Panel2;
                for (int i = 0; i < rows.Length; i++)
                {
                    if (!shown.ContainsKey(rows[i]))
                        continue;
                    menu.SelectedIndex = i;
                    Assert.Equal(shown[rows[i]], pages.Controls.Cast<Control>().Single(c => c.Visible).GetType());
                }

                // A separator row steps over to the next page.
                menu.SelectedIndex = 4;
                menu.SelectedIndex = 5;
                Assert.Equal(6, menu.SelectedIndex);
            }
        }
    }
}
