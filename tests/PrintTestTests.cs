/*
 * Checks the Print Test page by comparing the bytes that the simulated printer on COM1 received
 * against the expected page in each emulation, and the case where the printer is offline.
 * PrintTest counts the bytes MemorySwitchTests.Sent reports before the click and keeps only the
 * bytes after it, so output from earlier steps is ignored.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class PrintTestTests
    {
        /// <summary>
        /// Presses Print Test and returns what the simulated printer on COM1 received.
        /// </summary>
        static string PrintTest(Form form)
        {
            int before = MemorySwitchTests.Sent().Length;
            Click(form, "btnPrintTest");
            return new string(MemorySwitchTests.Sent().Skip(before).Select(b => (char)b).ToArray());
        }

        [Fact]
        public void PrintTestPrintsThePortsPageInTheChosenEmulation()
        {
            using (Form form = Open("Print Test", "Star Line Mode"))
            {
                string page = PrintTest(form);
                Assert.StartsWith("\u001B@Print Test\nDevice: POS80\nModel: POS80\nEmulation: Star Line Mode\nPort: COM1\n", page);
                // Only the last bytes of the page change with the emulation, as the ESC/POS case
                // below shows.
                Assert.EndsWith("\n\u001Bd\u0003", page);

                // Changing the shared StarPort strip changes the next page without reopening the
                // window.
                StarPort.Instance.comboEmulation.SelectedItem = "ESC/POS Mode";
                page = PrintTest(form);
                Assert.Contains("Emulation: ESC/POS Mode\n", page);
                Assert.EndsWith("\n\u001DVB\0", page);
            }
        }

        [Fact]
        public void PrintTestOnAnOfflinePrinterShowsTheErrorAndPrintsNothing()
        {
            using (Form form = Open("Print Test", "ESC/POS Mode"))
            {
                string offline = Path.Combine(Install.Run, "state", "offline");
                // The printer simulation reads as offline while this file exists. It is deleted
                // right after the click so later tests find the printer online.
                File.WriteAllText(offline, "");
                var shown = Dialogs.Close(DialogResult.OK);
                string page = PrintTest(form);
                File.Delete(offline);
                Assert.Equal("", page);
                // An offline printer gets no bytes at all, and the message closed with OK starts
                // with "Error".
                Assert.StartsWith("Error", shown());
            }
        }
    }
}
