using System;
using System.IO;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;

namespace Tests
{
    public class MemorySwitchTests
    {
        /// <summary>
        /// Starts the program as the menu does and shows the page of the given menu row on COM1 in
        /// the given emulation, the simulated printer online.
        /// </summary>
        internal static FrmMain Open(int row, string emulation)
        {
            File.Delete(Path.Combine(Install.Run, "state", "offline"));
            Install.Launch("Config", "menu", "POS80", "std");
            FrmMain form = new FrmMain();
            form.Show();
            StarPort.Instance.ixneDor1.SelectedItem = "COM1";
            StarPort.Instance.comboEmulation.SelectedItem = emulation;
            ((ListBox)form.Controls.Find("listBoxUIPanelMenu", true)[0]).SelectedIndex = row;
            return form;
        }

        /// <summary>
        /// The simulated printer's record of what COM1 was sent.
        /// </summary>
        internal static byte[] Sent()
        {
            string path = Path.Combine(Install.Run, "state", "port_COM1.bin");
            return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }

        static void SetSwitches(params string[] banks)
        {
            File.WriteAllLines(Path.Combine(Install.Run, "state", "msw_COM1"), banks);
        }

        static string Shown(string function)
        {
            return (string)((ComboBox)MemSwSettingsApp1.Instance.Controls.Find("Cmb_" + function, true)[0]).SelectedValue;
        }

        [Theory]
        [InlineData("Star Line Mode", "0000")]
        [InlineData("ESC/POS Mode", "0080")]
        public void LoadShowsThePrintersSwitches(string emulation, string largeFont)
        {
            SetSwitches("0000", "0080", "0010", "0000", "0000", "0000", "0000", "0000",
                "0000", "0000", "0000", "0000", "0000", "0000", "0000", "0000");
            using (Open(1, emulation))
            {
                MemSwSettingsApp1.Instance.btnLoad.PerformClick();
                Assert.Equal("0010", Shown("Print Speed"));
                // Bank 1 bit 0080 is the large font in ESC/POS Mode only.
                Assert.Equal(largeFont, Shown("Large Font (Both FontA,B)"));
            }
        }

        [Fact]
        public void WriteStoresTheChangedSwitchInThePrinter()
        {
            SetSwitches();
            using (Open(1, "ESC/POS Mode"))
            {
                MemSwSettingsApp1 page = MemSwSettingsApp1.Instance;
                page.btnLoad.PerformClick();
                ((ComboBox)page.Controls.Find("Cmb_Print Speed", true)[0]).SelectedIndex = 2;
                // The page's timer enables Write once a switch differs from the printer's.
                DateTime end = DateTime.Now.AddSeconds(5);
                while (!page.btnWrite.Enabled && DateTime.Now < end)
                    Application.DoEvents();

                var shown = Dialogs.Close(DialogResult.OK);
                page.btnWrite.PerformClick();
                Assert.StartsWith("Complete", shown());
                page.btnLoad.PerformClick();
                Assert.Equal("0020", Shown("Print Speed"));
            }
        }

        [Theory]
        [InlineData("Star Line Mode")]
        [InlineData("ESC/POS Mode")]
        public void LoadFromAnOfflinePrinterShowsTheErrorAndThePageStaysUsable(string emulation)
        {
            SetSwitches("0000", "0000", "0010");
            using (Open(1, emulation))
            {
                string offline = Path.Combine(Install.Run, "state", "offline");
                File.WriteAllText(offline, "");
                MemSwSettingsApp1 page = MemSwSettingsApp1.Instance;
                var shown = Dialogs.Close(DialogResult.Cancel);
                page.btnLoad.PerformClick();
                File.Delete(offline);
                Assert.StartsWith("Error", shown());

                page.btnLoad.PerformClick();
                Assert.Equal("0010", Shown("Print Speed"));
            }
        }
    }
}
