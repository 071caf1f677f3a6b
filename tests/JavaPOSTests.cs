/*
 * Drives the JavaPOS page through its buttons and dialogs, then checks the three device lists, the
 * page's loaded path and the saved jpos XML. Each test opens the main form on the JavaPOS page,
 * usually loads the sample file first, and answers each dialog its clicks open. Each answer is set
 * up before the click that opens the dialog, and values captured inside an answer are read only
 * after that click returns. SaveAndReload and Prop check a result a second way: they write the
 * lists to a fresh file, load it back and read props from it by XPath. When a test is disposed,
 * KeepsSettings writes back any management XML it changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
    /// The JavaPOS page. Each test puts the management XML back as it found it.
    /// </summary>
    public class JavaPOSTests : KeepsSettings
    {
        /// <summary>
        /// The sample jpos configuration laid into the run's data folder; its lists hold one
        /// printer, one drawer and one MICR, all on COM1.
        /// </summary>
        static readonly string Sample = Install.Data("jpos.xml");

        /// <summary>
        /// Each row of the named list becomes one string, its columns joined by "|", e.g.
        /// "POS80_1|POS80|COM1".
        /// </summary>
        static string[] Rows(string list)
        {
            return Ui.Rows(Find<ListView>(JavaPOSApp.Instance, list), "|");
        }

        /// <summary>
        /// Marks one row selected without clearing any row already selected.
        /// </summary>
        static void Select(string list, int row)
        {
            Find<ListView>(JavaPOSApp.Instance, list).Items[row].Selected = true;
        }

        /// <summary>
        /// Presses the strip's Load or Save button and picks path in its file dialog; returns the
        /// captions of the windows that opened (a message after the dialog is closed).
        /// </summary>
        static List<string> PickFile(string button, string path)
        {
            // The path answer is passed with the click, so it is in place when the strip's file
            // dialog opens during that click.
            return Dialogs.Answering(() => Click(StarPortJava.Instance, button), Dialogs.Choose(path));
        }

        /// <summary>
        /// Saves the lists to a new file and loads it back: the lists read the same.
        /// </summary>
        static string SaveAndReload()
        {
            // A snapshot of all three lists, compared after the reload, so a save that dropped or
            // changed any row fails.
            string[][] before = { Rows("lstPosPrinerView"), Rows("lstCashDrawerView"), Rows("lstMICRView") };
            // A random name in the run folder, so the save never overwrites the sample or a file
            // from an earlier test.
            string saved = Path.Combine(Install.Run, Path.GetRandomFileName() + ".xml");
            PickFile("btnSaveXmlFile", saved);
            PickFile("btnLoadXmlFile", saved);
            // The page must now point at the new file, which shows the load took it rather than
            // keeping the previous file.
            Assert.Equal(saved, StarPortJava.Instance.xmlFileFullPath);
            Assert.Equal(before, new[] { Rows("lstPosPrinerView"), Rows("lstCashDrawerView"), Rows("lstMICRView") });
            // Returned so callers can read props that the page writes but does not show in its
            // lists.
            return saved;
        }

        static string Prop(string file, string logicalName, string name)
        {
            // With no resolver, a DOCTYPE in the file is not fetched, so loading needs only the
            // file itself.
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(file);
            // Reads the value of the named prop of one JposEntry; if the entry or prop is absent,
            // SelectSingleNode gives null and .Value throws, which fails the test.
            return doc.SelectSingleNode("//JposEntry[@logicalName='" + logicalName + "']/prop[@name='" + name + "']/@value").Value;
        }

        [Fact]
        public void LoadShowsTheSampleDevicesInTheirLists()
        {
            using (FrmMain form = Open("JavaPOS"))
            {
                PickFile("btnLoadXmlFile", Sample);
                // Printer and MICR rows show name, model and port; the drawer row has no model
                // column.
                Assert.Equal(new[] { "POS80_1|POS80|COM1" }, Rows("lstPosPrinerView"));
                Assert.Equal(new[] { "POS80_CashDrawer_1|COM1" }, Rows("lstCashDrawerView"));
                Assert.Equal(new[] { "POS80_MICR_1|POS80|COM1" }, Rows("lstMICRView"));
                Assert.Equal(Sample, StarPortJava.Instance.xmlFileFullPath);
            }
        }

        /// <summary>
        /// Loads the sample, adds a device through its dialog (add answers it), edits the new row
        /// (edit answers that dialog), deletes the sample's row and saves; returns the saved file,
        /// whose load showed the same lists. buttons are the list's add, edit and delete buttons.
        /// </summary>
        static string AddEditDeleteSave(string list, string[] buttons, Action<Form> add, Action<Form> edit, string sampleRow, string addedRow)
        {
            // Each call starts from the sample, so the sample's row is row 0 and the added device
            // takes the next number, e.g. POS80_1 then POS80_2.
            PickFile("btnLoadXmlFile", Sample);
            // The add answer is set up first because the dialog opens inside the Click that
            // follows.
            Dialogs.Answer(add);
            Click(JavaPOSApp.Instance, buttons[0]);
            Assert.Equal(new[] { sampleRow, addedRow }, Rows(list));

            Dialogs.Answer(edit);
            // No Select call precedes this click, so the edit acts on the row the page left
            // selected after the add.
            Click(JavaPOSApp.Instance, buttons[1]);
            // Row 0 is the sample's row; the Yes answer is queued for the delete confirmation
            // before the delete click.
            Select(list, 0);
            Dialogs.Close(DialogResult.Yes);
            Click(JavaPOSApp.Instance, buttons[2]);
            // Only the added row, now edited, remains.
            Assert.Equal(new[] { addedRow }, Rows(list));
            return SaveAndReload();
        }

        [Fact]
        public void PrinterAddEditDeleteIsSavedAndLoadsBackTheSame()
        {
            // A LAN port of the model in the port list: its row shows "TCP/IP:…" both after the
            // dialog and after a reload.
            File.WriteAllText(settings, File.ReadAllText(settings).Replace("</PortList>",
                "<Port><portName>tcp:127.0.0.1</portName><portSettings></portSettings><TimeOut>15000</TimeOut><ModelName>POS80</ModelName></Port></PortList>"));
            using (FrmMain form = Open("JavaPOS"))
            {
                // The add dialog takes the LAN port and the edit dialog changes the timeout, so
                // both values can be checked in the saved file below.
                string saved = AddEditDeleteSave("lstPosPrinerView", new[] { "btnPrinterAddNew", "btnPrinterConfig", "btnPrinterDelete" },
                    d => { Find<ComboBox>(d, "cmbPortName").SelectedItem = "tcp:127.0.0.1"; Click(d, "btnOK"); },
                    d => { Find(d, "txtTimeout").Text = "20000"; Click(d, "btnOK"); },
                    "POS80_1|POS80|COM1", "POS80_2|POS80|TCP/IP:127.0.0.1");
                Assert.Equal("tcp:127.0.0.1", Prop(saved, "POS80_2", "portName"));
                // The dialog's txtTimeout is saved as the ioTimeoutMillis prop.
                Assert.Equal("20000", Prop(saved, "POS80_2", "ioTimeoutMillis"));
            }
        }

        [Fact]
        public void PrinterOnTheSpoolersUsbQueueShowsTheQueuesPort()
        {
            using (FrmMain form = Open("JavaPOS"))
            {
                PickFile("btnLoadXmlFile", Sample);
                Dialogs.Answer(d => { Find<ComboBox>(d, "cmbPortName").SelectedItem = "usbprn:POS80_Receipt"; Click(d, "btnOK"); });
                Click(JavaPOSApp.Instance, "btnPrinterAddNew");
                // The combo offers the queue as usbprn:POS80_Receipt, but the row shows the
                // queue's port USB001 instead.
                Assert.Equal(new[] { "POS80_1|POS80|COM1", "POS80_2|POS80|USB001:POS80_Receipt" }, Rows("lstPosPrinerView"));
                // The saved file keeps the usbprn name, not the USB001 shown in the row.
                Assert.Equal("usbprn:POS80_Receipt", Prop(SaveAndReload(), "POS80_2", "portName"));
            }
        }

        [Fact]
        public void AnotherStationsUsbQueueOfTheModelIsLeftOutOfThePrinterPorts()
        {
            // A second spooler queue of the same model on its own USB port, made for this test
            // only.
            const string queue = @"SYSTEM\CurrentControlSet\Control\Print\Printers\POS80_Journal";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(queue))
            {
                key.SetValue("Name", "POS80_Journal");
                key.SetValue("Port", "USB002");
                key.SetValue("Printer Driver", "POS80 Journal");
            }
            // Also puts the new queue's usbprn name into the management XML port list with model
            // POS80; KeepsSettings.Dispose undoes this when it restores the file.
            new xmlInformation().addPortInfoToXml("usbprn", "usbprn:POS80_Journal", "", 15000, "POS80", "", "");
            try
            {
                using (FrmMain form = Open("JavaPOS"))
                {
                    object[] ports = null;
                    // Captures the combo's items and then cancels, so no device is added; ports is
                    // read only after the Click below returns.
                    Dialogs.Answer(d => { ports = Find<ComboBox>(d, "cmbPortName").Items.Cast<object>().ToArray(); Click(d, "btnCancel"); });
                    Click(JavaPOSApp.Instance, "btnPrinterAddNew");
                    // The Receipt queue stays offered, while the Journal queue just added is left
                    // out.
                    Assert.Contains("usbprn:POS80_Receipt", ports);
                    Assert.DoesNotContain("usbprn:POS80_Journal", ports);
                }
            }
            finally
            {
                // Removing the queue in finally keeps it out of later tests even when an assertion
                // fails.
                Registry.LocalMachine.DeleteSubKeyTree(queue);
            }
        }

        [Fact]
        public void CashDrawerAddEditDeleteIsSavedAndLoadsBackTheSame()
        {
            using (FrmMain form = Open("JavaPOS"))
            {
                // The add accepts the dialog's defaults; only the edit changes a field, the pulse
                // width.
                AddEditDeleteSave("lstCashDrawerView", new[] { "btnCashDraweAddNew", "btnCashDrawerConfig", "btnCashDrawerDelete" },
                    d => Click(d, "btnOK"),
                    d => { Find<ComboBox>(d, "cmbAvtivationPulseWidth").SelectedItem = "500"; Click(d, "btnOK"); },
                    "POS80_CashDrawer_1|COM1", "POS80_CashDrawer_2|COM1");

                // The edit dialog reselects the stored pulse width.
                object pulse = null;
                // After the delete, the added drawer is row 0, and its data is now read back from
                // the reloaded file.
                Select("lstCashDrawerView", 0);
                Dialogs.Answer(d => { pulse = Find<ComboBox>(d, "cmbAvtivationPulseWidth").SelectedItem; Click(d, "btnCancel"); });
                Click(JavaPOSApp.Instance, "btnCashDrawerConfig");
                Assert.Equal("500", pulse);
            }
        }

        [Fact]
        public void MICRAddEditDeleteIsSavedAndLoadsBackTheSame()
        {
            using (FrmMain form = Open("JavaPOS"))
            {
                string saved = AddEditDeleteSave("lstMICRView", new[] { "btnMICRAddNew", "btnMICRConfig", "btnMICRDelete" },
                    d => Click(d, "btnOK"),
                    d => { Find<ComboBox>(d, "cmbFormat").SelectedItem = "CMC7"; Click(d, "btnOK"); },
                    "POS80_MICR_1|POS80|COM1", "POS80_MICR_2|POS80|COM1");
                // The format chosen in the edit is saved as the format prop.
                Assert.Equal("CMC7", Prop(saved, "POS80_MICR_2", "format"));
            }
        }

        [Fact]
        public void AFileThatIsNotAJavaPOSConfigurationIsRefusedAndTheListsStay()
        {
            using (FrmMain form = Open("JavaPOS"))
            {
                PickFile("btnLoadXmlFile", Sample);
                // The management XML is XML but not a JavaPOS configuration; loading it opens a
                // window captioned Load Error.
                Assert.Contains("Load Error", PickFile("btnLoadXmlFile", settings));
                Assert.Equal(new[] { "POS80_1|POS80|COM1" }, Rows("lstPosPrinerView"));
                // A refused load leaves both the lists and the loaded path on the sample.
                Assert.Equal(Sample, StarPortJava.Instance.xmlFileFullPath);
            }
        }

        [Fact]
        public void ADrawerNameInUseIsRefusedWithThePrinterDialogsMessage()
        {
            using (FrmMain form = Open("JavaPOS"))
            {
                PickFile("btnLoadXmlFile", Sample);
                // The title comes from the printer dialog's resources, as all of the drawer's messages.
                List<string> shown = Dialogs.Answering(() => Click(JavaPOSApp.Instance, "btnCashDraweAddNew"), d =>
                {
                    // The same name as the sample's drawer, so OK is refused and the dialog stays
                    // open for the Cancel.
                    Find(d, "txtDeviceName").Text = "POS80_CashDrawer_1";
                    Click(d, "btnOK");
                    Click(d, "btnCancel");
                }, Dialogs.Press("OK"));
                // The Press("OK") answer closed the name-in-use message that OK opened, and that
                // message's caption is among those returned.
                Assert.Contains("Device Name", shown);
                // Cancel added nothing, so the drawer list still holds only the sample's drawer.
                Assert.Equal(new[] { "POS80_CashDrawer_1|COM1" }, Rows("lstCashDrawerView"));
            }
        }
    }
}
