/*
 * Opens the main window with no page chosen and checks the menu rows, the page each row shows, the
 * Version dialog, and the StarIO setting that is saved to the registry.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsTheInstalledPagesAndEachRowShowsItsPage()
        {
            using (FrmMain form = Open())
            {
                ListBox menu = Find<ListBox>(form, "listBoxUIPanelMenu");
                string[] rows = MenuRows(form);
                // The empty strings are separator rows, which MenuRows trims down to nothing.
                Assert.Equal(new[] { "Printer Settings", "Memory Switch", "NV Logo", "Print Test", "Ethernet Setup", "",
                    "Application Settings", "OPOS", "JavaPOS", "Port Emulator", "", "Common Data", "Image List" }, rows);

                var shown = new Dictionary<string, System.Type>
                {
                    { "Memory Switch", typeof(MemSwSettingsApp1) }, { "NV Logo", typeof(NVLogoApp) },
                    { "Ethernet Setup", typeof(EthSetupApp) }, { "OPOS", typeof(OPOSApp) },
                    { "JavaPOS", typeof(JavaPOSApp) }, { "Port Emulator", typeof(PortEmulatorApp) },
                    { "Image List", typeof(ImageListApp) }, { "Common Data", typeof(CommonDataApp) },
                };
                for (int i = 0; i < rows.Length; i++)
                {
                    // Rows missing from the map, such as the separators and Printer Settings, are
                    // not checked.
                    if (!shown.ContainsKey(rows[i]))
                        continue;
                    menu.SelectedIndex = i;
                    Assert.Equal(shown[rows[i]], ShownPage(form));
                }

                // A separator row steps over to the next page.
                menu.SelectedIndex = 4;
                // Moving down from row 4 onto the separator at 5 lands on row 6.
                menu.SelectedIndex = 5;
                Assert.Equal(6, menu.SelectedIndex);
            }
        }

        [Fact]
        public void VersionShowsTheAssemblyVersion()
        {
            using (FrmMain form = Open())
            {
                var shown = Dialogs.Close(DialogResult.OK);
                ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();
                // The second top-level menu's first item opens the dialog, and its text must
                // contain the version read from the assembly.
                Assert.Contains("Version " + typeof(FrmMain).Assembly.GetName().Version, shown());
            }
        }

        [Fact]
        public void StarIOSettingSavesThePacketSizeOption()
        {
            using (FrmMain form = Open())
            {
                // The first top-level menu's second item opens the StarIO settings dialog.
                ToolStripItem starIO = ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[1];
                // The box starts checked when no value is kept, and a checked box saves "0".
                Dialogs.Answer(d => Click(d, "buttonOK"));
                starIO.PerformClick();
                Assert.Equal("0", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\MivaDex\StarIO", "USBPrinterClassPacketDataSize", null));

                // An unchecked box saves "1", read back from the same HKEY_LOCAL_MACHINE key as
                // above.
                Dialogs.Answer(d => { Find<CheckBox>(d, "checkBox1").Checked = false; Click(d, "buttonOK"); });
                starIO.PerformClick();
                Assert.Equal("1", Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\MivaDex\StarIO", "USBPrinterClassPacketDataSize", null));
            }
        }
    }
}
