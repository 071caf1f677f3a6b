/*
 * Drives the OPOS page and checks what it writes to Mono's registry under ServiceOPOS and to the
 * management XML. The constructor snapshots every service object after the base constructor has
 * kept the XML. Dispose deletes the whole ServiceOPOS tree and rebuilds it from that snapshot,
 * then lets the base class write the XML back. The helpers read state fresh on each call: Devices
 * and Values from the registry, Xml from the settings file, Rows from the page's lists. Dialogs
 * are answered by their type through Answer<T>, which is set up before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Microsoft.Win32;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// The OPOS page on the installer's registry (one printer, drawer and MICR "HSP7000_1" on
    /// COM1). Each test puts the service objects and the management XML back as it found them.
    /// </summary>
    public class OposTests : KeepsSettings
    {
        const string Opos = @"SOFTWARE\OLEforRetail\ServiceOPOS";
        /// <summary>
        /// The snapshot taken when the test starts, in the shape Devices returns.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, object>> registry;

        /// <summary>Runs after KeepsSettings has laid the installer's registry.</summary>
        public OposTests()
        {
            registry = Devices();
        }

        public override void Dispose()
        {
            // Deleting the tree first removes any devices a test added; the false argument keeps
            // an absent tree from throwing.
            Registry.LocalMachine.DeleteSubKeyTree(Opos, false);
            foreach (var device in registry)
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Opos + "\\" + device.Key))
                    foreach (var value in device.Value)
                        key.SetValue(value.Key, value.Value);
            // The XML is restored last, after the registry.
            base.Dispose();
        }

        /// <summary>Every service object: "class\name" (as Mono's registry gives them, lower case) to its values.</summary>
        static Dictionary<string, Dictionary<string, object>> Devices()
        {
            // Walks two levels, device class and then device name; only values at the name level
            // are kept.
            var devices = new Dictionary<string, Dictionary<string, object>>();
            using (RegistryKey root = Registry.LocalMachine.OpenSubKey(Opos))
                foreach (string kind in root.GetSubKeyNames())
                    foreach (string name in root.OpenSubKey(kind).GetSubKeyNames())
                        using (RegistryKey key = root.OpenSubKey(kind + "\\" + name))
                            devices[kind + "\\" + name] = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            return devices;
        }

        static string Values(string device, params string[] names)
        {
            var values = Devices()[device];
            // For example, Values(device, "Model", "Port") gives "Model=HSP7000D Port=0"; a
            // missing device or value throws KeyNotFoundException and fails the test.
            return string.Join(" ", names.Select(n => n + "=" + values[n]));
        }

        static FrmMain Start(out OPOSApp page)
        {
            FrmMain form = Open();
            page = Page<OPOSApp>(form, "OPOS");
            return form;
        }

        static string[] Rows(OPOSApp page, string list)
        {
            // Columns are joined by " | ", e.g. "hsp7000_1 | HSP7000 | COM1".
            return Ui.Rows(Find<ListView>(page, list), " | ");
        }

        static void Select(OPOSApp page, string list, int row)
        {
            ListView view = Find<ListView>(page, list);
            // Clearing first makes the given row the only one selected, so config and delete act
            // on that row alone.
            view.SelectedItems.Clear();
            view.Items[row].Selected = true;
        }

        static string Xml(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Install.Data("StarSettings.xml"));
            // Returns the InnerText of the first match; a path with no match gives null and
            // throws, failing the test.
            return doc.SelectSingleNode(path).InnerText;
        }

        [Fact]
        public void PageListsTheRegisteredDevicesWithModelAndPort()
        {
            using (FrmMain form = Start(out OPOSApp page))
            {
                // Names appear in lower case as the registry gives them; the drawer row shows its
                // drawer number in place of a model.
                Assert.Equal(new[] { "hsp7000_1 | HSP7000 | COM1" }, Rows(page, "lstPosPrinerView"));
                Assert.Equal(new[] { "hsp7000_1 | CashDrawer 1 | COM1" }, Rows(page, "lstCashDrawerView"));
                Assert.Equal(new[] { "hsp7000_1 | HSP7000 | COM1" }, Rows(page, "lstMICRView"));
            }
        }

        [Fact]
        public void AddPrinterWithSerialSettingsDrawerAndMicrOnCom1()
        {
            using (FrmMain form = Start(out OPOSApp page))
            {
                Dialogs.Answer<OPOSPrinterAddNew>(d =>
                {
                    // The suggestion steps over the registered hsp7000_1.
                    Assert.Equal("HSP7000_2", Find<TextBox>(d, "txtDeviceName").Text);
                    Assert.Equal("COM1", d.cmbPortName.SelectedItem);
                    // The serial settings go through the dialog's COM settings control and are
                    // checked below as the registry's Baud and Parity values and as the XML's port
                    // settings.
                    d.comSettingsCtrl1.Baud = "19200";
                    d.comSettingsCtrl1.Parity = "Even";
                    Click(d, "btnOK");
                });
                Click(page, "btnPrinterAddNew");
                Dialogs.Answer<OPOSCashDrawerAddNew>(d =>
                {
                    // CashDrawer 2 shows up below in the drawer's row and in its model
                    // HSP7000D(2).
                    Find<ComboBox>(d, "cmbDrawerNumber").Text = "CashDrawer 2";
                    Click(d, "btnOK");
                });
                Click(page, "btnCashDraweAddNew");
                Dialogs.Answer<OPOSMICRAddNew>(d =>
                {
                    // CMC7 is stored as Format=1, while the registered MICR keeps Format=0.
                    Find<ComboBox>(d, "cmbFormat").Text = "CMC7";
                    Click(d, "btnOK");
                });
                Click(page, "btnMICRAddNew");

                Assert.Equal(new[] { "hsp7000_1 | HSP7000 | COM1", "hsp7000_2 | HSP7000 | COM1" }, Rows(page, "lstPosPrinerView"));
                Assert.Equal(new[] { "hsp7000_1 | CashDrawer 1 | COM1", "hsp7000_2 | CashDrawer 2 | COM1" }, Rows(page, "lstCashDrawerView"));
                Assert.Equal(new[] { "hsp7000_1 | HSP7000 | COM1", "hsp7000_2 | HSP7000 | COM1" }, Rows(page, "lstMICRView"));
                // The dialog's 19200 and Even are stored as Baud=4 and Parity=2.
                Assert.Equal("Model=HSP7000D Interface=0 Port=0 Baud=4 Parity=2 Data=1 Stop=0 Timeout=10000",
                    Values(@"posprinter\hsp7000_2", "Model", "Interface", "Port", "Baud", "Parity", "Data", "Stop", "Timeout"));
                Assert.Equal("Model=HSP7000D(2) Channel1=0 Port=0 Baud=4 OnPulse=200",
                    Values(@"cashdrawer\hsp7000_2", "Model", "Channel1", "Port", "Baud", "OnPulse"));
                Assert.Equal("Model=HSP7000D Format=1 Port=0 Parity=2", Values(@"micr\hsp7000_2", "Model", "Format", "Port", "Parity"));
                Assert.Equal("COM1", Xml("//PrinterCurrentInfo/POS80/CurrentPort"));
                // The port's settings in the management XML begin with the chosen 19200 and e for
                // Even.
                Assert.Equal("19200,e,8,1,h", Xml("//PortList/Port[portName='COM1']/portSettings"));
            }
        }

        [Fact]
        public void EditChangesThePortAndDeleteAsksFirst()
        {
            using (FrmMain form = Start(out OPOSApp page))
            {
                Select(page, "lstPosPrinerView", 0);
                Dialogs.Answer<OPOSPrinterAddNew>(d =>
                {
                    // The edit dialog opens on the device's current port.
                    Assert.Equal("COM1", d.cmbPortName.SelectedItem);
                    d.cmbPortName.SelectedItem = "LPT1";
                    Click(d, "btnOK");
                });
                Click(page, "btnPrinterConfig");
                Assert.Equal(new[] { "hsp7000_1 | HSP7000 | LPT1" }, Rows(page, "lstPosPrinerView"));
                // Moving to LPT1 gives model HSP7000C and Interface=1, while a COM1 printer above
                // has HSP7000D and Interface=0.
                Assert.Equal("Model=HSP7000C Interface=1 Port=0", Values(@"posprinter\hsp7000_1", "Model", "Interface", "Port"));
                Assert.Equal("LPT1", Xml("//PrinterCurrentInfo/POS80/CurrentPort"));

                Select(page, "lstCashDrawerView", 0);
                // Answering No first shows the question and must leave the row in place.
                Func<string> question = Dialogs.Message(DialogResult.No);
                Click(page, "btnCashDrawerDelete");
                Assert.Equal("Delete Device: Do you want to delete the device \"hsp7000_1\"?", question());
                Assert.Single(Rows(page, "lstCashDrawerView"));

                Select(page, "lstCashDrawerView", 0);
                // The row is selected again and Yes is answered, so the drawer leaves both the
                // list and the registry.
                Dialogs.Close(DialogResult.Yes);
                Click(page, "btnCashDrawerDelete");
                Assert.Empty(Rows(page, "lstCashDrawerView"));
                Assert.DoesNotContain(@"cashdrawer\hsp7000_1", Devices().Keys);
            }
        }

        [Fact]
        public void AnEntryWithoutSerialValuesIsWrittenBackWhenAnotherIsAdded()
        {
            // Removes the Baud value from the registered printer before the page reads it.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Opos + @"\posprinter\hsp7000_1", true))
                key.DeleteValue("Baud");
            using (FrmMain form = Start(out OPOSApp page))
            {
                // The add accepts every default.
                Dialogs.Answer<OPOSPrinterAddNew>(d => Click(d, "btnOK"));
                Click(page, "btnPrinterAddNew");

                // hsp7000_1 is checked only on Model and Port because its Baud was deleted above,
                // while the new entry carries Baud=3 from the defaults.
                Assert.Equal("Model=HSP7000D Port=0", Values(@"posprinter\hsp7000_1", "Model", "Port"));
                Assert.Equal("Model=HSP7000D Baud=3", Values(@"posprinter\hsp7000_2", "Model", "Baud"));
            }
        }

        [Fact]
        public void AddingANameThatExistsIsRefusedWithTheMessage()
        {
            using (FrmMain form = Start(out OPOSApp page))
            {
                Func<string> message = null;
                bool stayedOpen = false;
                Dialogs.Answer<OPOSMICRAddNew>(d =>
                {
                    // Differs only in case from the registered hsp7000_1, yet it is still refused.
                    Find<TextBox>(d, "txtDeviceName").Text = "HSP7000_1";
                    // Set inside the answer because the name-in-use message opens during the OK
                    // click in the dialog.
                    message = Dialogs.Message(DialogResult.Yes);
                    Click(d, "btnOK");
                    // Read before Cancel, because the refused OK must leave the dialog open.
                    stayedOpen = d.Visible;
                    Click(d, "btnCancel");
                });
                Click(page, "btnMICRAddNew");

                Assert.Equal("Configure MICR: The device name \"HSP7000_1\" is already in use.\nPlease enter another name.", message());
                Assert.True(stayedOpen);
                Assert.Equal(new[] { "hsp7000_1 | HSP7000 | COM1" }, Rows(page, "lstMICRView"));
                // The existing MICR keeps Format=0, so the refused add changed nothing in the
                // registry.
                Assert.Equal("Format=0", Values(@"micr\hsp7000_1", "Format"));
            }
        }

        [Fact]
        public void PortListGivesTheOposNamesAndATcpPortIsRegisteredByAddress()
        {
            using (FrmMain form = Start(out OPOSApp page))
            {
                xmlInformation xmlInfo = new xmlInformation();
                // Adds a USB port and a TCP port to the management XML port list before the dialog
                // is opened.
                xmlInfo.addPortInfoToXml("usbven", "usbven:COM3", "", 15000, "", "", "");
                xmlInfo.addPortInfoToXml("tcp", "tcp:127.0.0.1", "", 15000, "POS80", "", "");
                string[] ports = null;
                Dialogs.Answer<OPOSPrinterAddNew>(d =>
                {
                    ports = d.cmbPortName.Items.Cast<string>().ToArray();
                    d.cmbPortName.SelectedItem = "TCP/IP:127.0.0.1";
                    Click(d, "btnOK");
                });
                Click(page, "btnPrinterAddNew");

                // The spooler's usbprn:POS80_Receipt has no OPOS name and is left out.
                Assert.Equal(new[] { "COM1", "LPT1", "COM3:DALTEREL USB Device", "TCP/IP:127.0.0.1" }, ports);
                // The new row shows the OPOS name of the port, not its tcp: form.
                Assert.Equal("hsp7000_2 | HSP7000 | TCP/IP:127.0.0.1", Rows(page, "lstPosPrinerView")[1]);
                // A TCP printer gets model HSP7000E and Interface=3, and Port holds the address as
                // one number: 127·16777216 + 1 = 2130706433.
                Assert.Equal("Model=HSP7000E Interface=3 Port=2130706433", Values(@"posprinter\hsp7000_2", "Model", "Interface", "Port"));
            }
        }

        [Fact]
        public void CheckHealthReportsThatItFailed()
        {
            using (FrmMain form = Start(out OPOSApp page))
            {
                // Ticking the box runs the control object's registration, which cannot start here.
                Find<CheckBox>(page, "checkBox1").Checked = true;
                Select(page, "lstPosPrinerView", 0);
                Func<string> message = Dialogs.Message(DialogResult.OK);
                // The failure is shown as a message box, which is answered with OK and read after
                // the click.
                Click(page, "btnPrinterChkHealth");
                Assert.Equal("Error: Check Health failed.", message());
            }
        }
    }
}
