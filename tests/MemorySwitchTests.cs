using System.IO;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class MemorySwitchTests
    {
        /// <summary>
        /// The simulated printer's record of what COM1 was sent.
        /// </summary>
        internal static byte[] Sent()
        {
            // Install points STUB_STATE_DIR at this state folder; an empty array means the file
            // does not exist yet.
            string path = Path.Combine(Install.Run, "state", "port_COM1.bin");
            return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }

        static void SetSwitches(params string[] banks)
        {
            // Writes one hex word per line with bank 0 first; with no arguments the file is
            // emptied.
            File.WriteAllLines(Path.Combine(Install.Run, "state", "msw_COM1"), banks);
        }

        static string Shown(string function)
        {
            // The selected value is that function's hex word, e.g. "0010" for the print speed that
            // bank 2 holds in the test below.
            return (string)Find<ComboBox>(MemSwSettingsApp1.Instance, "Cmb_" + function).SelectedValue;
        }

        [Theory]
        [InlineData("Star Line Mode", "0000")]
        [InlineData("ESC/POS Mode", "0080")]
        public void LoadShowsThePrintersSwitches(string emulation, string largeFont)
        {
            // Bank 1 holds 0080 and bank 2 holds 0010, the print speed.
            SetSwitches("0000", "0080", "0010", "0000", "0000", "0000", "0000", "0000",
                "0000", "0000", "0000", "0000", "0000", "0000", "0000", "0000");
            using (Open("Memory Switch", emulation))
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
            using (Open("Memory Switch", "ESC/POS Mode"))
            {
                MemSwSettingsApp1 page = MemSwSettingsApp1.Instance;
                page.btnLoad.PerformClick();
                // Picks index 2 of the print speed combo, which reads back as 0020 after the write
                // and a reload.
                Find<ComboBox>(page, "Cmb_Print Speed").SelectedIndex = 2;
                // The page's timer enables Write once a switch differs from the printer's.
                Pump(() => page.btnWrite.Enabled);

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
            using (Open("Memory Switch", emulation))
            {
                string offline = Path.Combine(Install.Run, "state", "offline");
                File.WriteAllText(offline, "");
                MemSwSettingsApp1 page = MemSwSettingsApp1.Instance;
                var shown = Dialogs.Close(DialogResult.Cancel);
                page.btnLoad.PerformClick();
                // The offline marker is removed before any assertion, so a failed assertion cannot
                // leave the printer offline for later tests.
                File.Delete(offline);
                Assert.StartsWith("Error", shown());

                // Once the printer is back, the same page loads again and shows the print speed
                // from bank 2.
                page.btnLoad.PerformClick();
                Assert.Equal("0010", Shown("Print Speed"));
            }
        }
    }
}
