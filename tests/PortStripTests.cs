/*
 * Drives the port strip on a main window opened by Ui.Open and checks what it writes to the
 * management XML. Commit picks combo items the way a user does, and RescanPort answers the rescan
 * confirmation. Saved, Current, Port and PortNames re-read the file on each call, so every
 * assertion sees what the program has written by then. Any dialog a click opens must have its
 * answer armed through Dialogs before the click, because the dialog is modal. The driver-launch
 * test changes the command line and the strips' statics, and puts both back for the tests that
 * follow.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The port strip (StarPort) on the printer pages: model, emulation and port, File > Rescan
    /// Port, the port settings button and a launch from a printer driver. Each test puts the
    /// management XML back as it found it.
    /// </summary>
    public class PortStripTests : KeepsSettings
    {
        /// <summary>Picks an item as a person does: select it, then commit the choice.</summary>
        static void Commit(ComboBox combo, string item)
        {
            combo.SelectedItem = item;
            // Setting SelectedItem only raises the index-change events, while
            // SelectionChangeCommitted comes only from user input, so the protected raiser is
            // invoked by reflection to run the program's commit handlers too.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(combo, new object[] { EventArgs.Empty });
        }

        static void RescanPort(FrmMain form, DialogResult answer)
        {
            // The timer must be running before the click, since the confirmation is modal and the
            // click does not return until it closes; the returned text reader is not needed.
            Dialogs.Close(answer);
            ((ToolStripMenuItem)typeof(FrmMain)
                .GetField("toolStripMenuItem2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        }

        XmlDocument Saved()
        {
            // A fresh load on each call, so nothing is cached between the program's writes.
            XmlDocument doc = new XmlDocument();
            doc.Load(settings);
            return doc;
        }

        string Current(string field)
        {
            // A missing element makes SelectSingleNode return null, so the InnerText read fails
            // the test with a NullReferenceException.
            return Saved().SelectSingleNode("/ConfigSetting/PrinterCurrentInfo/POS80/" + field).InnerText;
        }

        XmlNode Port(string name)
        {
            // Returns null when no Port has this portName, so a caller that indexes into the
            // result fails instead of asserting.
            return Saved().SelectSingleNode("/ConfigSetting/PortList/Port[portName='" + name + "']");
        }

        string[] PortNames()
        {
            // Names come back in document order, which the rescan test compares with the strip's
            // item order.
            return Saved().SelectNodes("/ConfigSetting/PortList/Port/portName").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        [Fact]
        public void ChoosingModelPortOrEmulationSavesThemAsCurrent()
        {
            // No Apply is pressed anywhere: each Commit is checked against the file at once, so
            // the strip saves its choice when it is committed.
            using (FrmMain form = Open("Memory Switch"))
            {
                StarPort strip = StarPort.Instance;
                Commit(strip.comboModel, "POS80_Cutter");
                Assert.Equal("POS80_Cutter", Current("Model"));
                Commit(strip.ixneDor1, "LPT1");
                Assert.Equal("LPT1", Current("CurrentPort"));
                Commit(strip.comboEmulation, "ESC/POS Mode");
                Assert.Equal("ESC/POS Mode", Current("Emulation"));
            }
        }

        [Fact]
        public void RescanPortRewritesThePortListOnYesOnly()
        {
            // One device ID per line; the program finds this file through SMJUSB_DEVICES, and
            // writing it empty later reports no devices.
            string devices = Path.Combine(Install.Run, "state", "smjusb-devices");
            File.WriteAllText(devices, "USBVEN1\n");
            try
            {
                using (FrmMain form = Open("Memory Switch"))
                {
                    StarPort strip = StarPort.Instance;
                    // A port recorded earlier and gone now, and a vendor class device plugged in since.
                    new xmlInformation().addPortInfoToXml("com", "COM7", "", 0, "", "", "");
                    Environment.SetEnvironmentVariable("SMJUSB_DEVICES", devices);
                    // Kept as bytes so the No answer can be shown to leave the file exactly as it
                    // was.
                    byte[] before = File.ReadAllBytes(settings);
                    RescanPort(form, DialogResult.No);
                    Assert.Equal(before, File.ReadAllBytes(settings));

                    // On Yes, the recorded COM7 is dropped and the device line USBVEN1 comes back
                    // as the port usbven:USBVEN1.
                    RescanPort(form, DialogResult.Yes);
                    string[] ports = PortNames();
                    Assert.DoesNotContain("COM7", ports);
                    Assert.Contains("usbven:USBVEN1", ports);
                    Assert.Contains("usbprn:POS80_Receipt", ports);
                    // The strip's items must list the same ports in the same order as the file.
                    Assert.Equal(ports, strip.ixneDor1.Items.Cast<string>());
                    // The memory switch page reads the selected port on every tick.
                    Assert.Equal("COM1", strip.ixneDor1.SelectedItem);

                    // The current port's device unplugged: the rescan selects the first port.
                    Commit(strip.ixneDor1, "usbven:USBVEN1");
                    File.WriteAllText(devices, "");
                    // With the device list empty, usbven:USBVEN1 leaves the list, and the
                    // selection falls back to COM1.
                    RescanPort(form, DialogResult.Yes);
                    Assert.DoesNotContain("usbven:USBVEN1", PortNames());
                    Assert.Equal("COM1", strip.ixneDor1.SelectedItem);
                }
                // The next start, its current port no longer listed, selects the first port too,
                // and its port settings are that port's own.
                using (FrmMain form = Open("Memory Switch"))
                {
                    // A new FrmMain reads the file that the last rescan wrote.
                    Assert.Equal("COM1", StarPort.Instance.ixneDor1.SelectedItem);
                    string shown = null;
                    // The answer records the settings string and closes without pressing OK, so
                    // nothing is saved.
                    Dialogs.Answer<FrmComSetting>(d => { shown = d.comSettingsDialog1.strComConfigs; d.Close(); });
                    Click(StarPort.Instance, "buttonPort");
                    Assert.Equal("9600,n,8,1,h", shown);
                }
            }
            finally
            {
                // Cleared so that scans in later tests do not read this test's device file.
                Environment.SetEnvironmentVariable("SMJUSB_DEVICES", null);
            }
        }

        [Fact]
        public void PortButtonSavesTheComSettingsIntoTheComPortsEntry()
        {
            using (FrmMain form = Open("Memory Switch"))
            {
                Dialogs.Answer<FrmComSetting>(dialog =>
                {
                    // Opens with the current port's saved settings.
                    Assert.Equal("9600,n,8,1,h", dialog.comSettingsDialog1.strComConfigs);
                    foreach (string combo in new[] { "cmbParity", "cmbDataBit", "cmbStopBit", "cmbFlow" })
                        Find<ComboBox>(dialog, combo).SelectedIndex = 1;
                    Find<ComboBox>(dialog, "cmbBitSec").SelectedIndex = 3;
                    dialog.textTimeOSec.Text = "3000";
                    Click(dialog, "buttonOK");
                });
                Click(StarPort.Instance, "buttonPort");
                XmlNode com1 = Port("COM1");
                Assert.Equal("38400,e,7,2,n", com1["portSettings"].InnerText);
                Assert.Equal("3000", com1["TimeOut"].InnerText);
            }
        }

        [Fact]
        public void PortButtonSavesTheTimeoutOfAnotherPort()
        {
            using (FrmMain form = Open("Memory Switch"))
            {
                Commit(StarPort.Instance.ixneDor1, "LPT1");
                // With LPT1 current, the port button opens FrmTOut; if another dialog type opened,
                // the cast in Dialogs.Answer<T> would throw inside the timer's tick instead of
                // answering it.
                Dialogs.Answer<FrmTOut>(d =>
                {
                    d.textTimeOSec.Text = "5000";
                    Click(d, "buttonOK");
                });
                Click(StarPort.Instance, "buttonPort");
                Assert.Equal("5000", Port("LPT1")["TimeOut"].InnerText);
            }
        }

        [Theory]
        [InlineData("99", "15000")]
        [InlineData("100", "100")]
        [InlineData("120000", "120000")]
        [InlineData("120001", "15000")]
        [InlineData("", "15000")]
        [InlineData("3,000", "15000")]
        public void ATimeoutOutside100To120000MsBecomes15000(string typed, string stored)
        {
            using (FrmMain form = Open("Memory Switch"))
            {
                Dialogs.Answer<FrmComSetting>(d =>
                {
                    d.textTimeOSec.Text = typed;
                    Click(d, "buttonOK");
                });
                Click(StarPort.Instance, "buttonPort");
                Assert.Equal(stored, Port("COM1")["TimeOut"].InnerText);
            }
        }

        [Fact]
        public void PrinterDriverLaunchMakesTheQueuesPortCurrent()
        {
            // Saved here so the finally block can put these statics back for the tests that
            // follow.
            string config = StarPortEmpV.strDefaultConfigLocation, used = StarPortEmpV.strUsingPortName, emulation = StarPortEmpV.strEmulation;
            // The arguments name the model POS80 and, last, the queue POS80_Receipt, whose port
            // usbprn:POS80_Receipt is expected to become current.
            Install.Launch("Config", "PrinterDriver", "POS80", "opt", "x", "POS80_Receipt");
            // The strips read the launch when they are built, so none may be left from before.
            StarPortEmpV.Instance.Dispose();
            StarPort.Instance.Dispose();
            try
            {
                // The form is never shown: the file and the strip are checked straight after
                // construction.
                using (FrmMain form = new FrmMain())
                {
                    Assert.Equal("usbprn:POS80_Receipt", Current("CurrentPort"));
                    Assert.Equal("usbprn:POS80_Receipt", StarPort.Instance.ixneDor1.SelectedItem);
                }
            }
            finally
            {
                // Back to a menu launch for the tests that follow.
                Install.Launch("Config", "menu", "POS80", "std");
                StarPortEmpV.Instance.Dispose();
                StarPortEmpV.strDefaultConfigLocation = config;
                StarPortEmpV.strUsingPortName = used;
                StarPortEmpV.strEmulation = emulation;
            }
        }
    }
}
