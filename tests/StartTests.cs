using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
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

        [Fact]
        public void VersionShowsTheAssemblyVersion()
        {
            Install.Launch("Config", "menu", "POS80", "std");
            using (FrmMain form = new FrmMain())
            {
                var shown = Dialogs.Close(DialogResult.OK);
                ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();
                Assert.Contains("Version " + typeof(FrmMain).Assembly.GetName().Version, shown());
            }
        }

        [Fact]
        public void StarIOSettingSavesThePacketSizeOption()
        {
            Install.Launch("Config", "menu", "POS80", "std");
            using (FrmMain form = new FrmMain())
            {
                ToolStripItem starIO = ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[1];
                // The box starts checked when no value is kept, and a checked box saves "0".
                Dialogs.Answer(d => ((Button)Find(d, "buttonOK")).PerformClick());
                starIO.PerformClick();
                Assert.Equal("0", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\MivaDex\StarIO", "USBPrinterClassPacketDataSize", null));

                Dialogs.Answer(d => { ((CheckBox)Find(d, "checkBox1")).Checked = false; ((Button)Find(d, "buttonOK")).PerformClick(); });
                starIO.PerformClick();
                Assert.Equal("1", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\MivaDex\StarIO", "USBPrinterClassPacketDataSize", null));
            }
        }
    }
}
