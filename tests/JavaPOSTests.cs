using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;

namespace Tests
{
    public class JavaPOSTests
    {
        static readonly string Sample = Install.Data("jpos.xml");

        static Control Find(Control form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Starts the program and shows its JavaPOS page.
        /// </summary>
        static FrmMain Open()
        {
            Install.Launch("Config", "menu", "POS80", "std");
            FrmMain form = new FrmMain();
            form.Show();
            ListBox menu = (ListBox)Find(form, "listBoxUIPanelMenu");
            menu.SelectedIndex = menu.Items.Cast<object>().Select(i => i.ToString().Trim()).ToList().IndexOf("JavaPOS");
            return form;
        }

        static string[] Rows(string list)
        {
            return ((ListView)Find(JavaPOSApp.Instance, list)).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        static void Select(string list, int row)
        {
            ((ListView)Find(JavaPOSApp.Instance, list)).Items[row].Selected = true;
        }

        static void Click(Control form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
        }

        /// <summary>
        /// Presses the strip's Load or Save button and picks path in its file dialog.
        /// </summary>
        static void PickFile(string button, string path)
        {
            Dialogs.Answer(d =>
            {
                d.Controls.OfType<ComboBox>().First(c => c.Text == "jpos.xml").Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
            Click(StarPortJava.Instance, button);
        }

        /// <summary>
        /// Saves the lists to a new file and loads it back: the lists read the same.
        /// </summary>
        static string SaveAndReload()
        {
            string[][] before = { Rows("lstPosPrinerView"), Rows("lstCashDrawerView"), Rows("lstMICRView") };
            string saved = Path.Combine(Install.Run, Path.GetRandomFileName() + ".xml");
            PickFile("btnSaveXmlFile", saved);
            PickFile("btnLoadXmlFile", saved);
            Assert.Equal(saved, StarPortJava.Instance.xmlFileFullPath);
            Assert.Equal(before, new[] { Rows("lstPosPrinerView"), Rows("lstCashDrawerView"), Rows("lstMICRView") });
            return saved;
        }

        static string Prop(string file, string logicalName, string name)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(file);
            return doc.SelectSingleNode("//JposEntry[@logicalName='" + logicalName + "']/prop[@name='" + name + "']/@value").Value;
        }

        /// <summary>
        /// Closes the next message box with this title (Mono draws its text, so the title is what
        /// a test can read); tells whether it came.
        /// </summary>
        static Func<bool> CloseMessage(string title)
        {
            bool seen = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title);
                if (box == null)
                    return;
                timer.Stop();
                seen = true;
                box.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return () => seen;
        }

        [Fact]
        public void LoadShowsTheSampleDevicesInTheirLists()
        {
            using (FrmMain form = Open())
            {
                PickFile("btnLoadXmlFile", Sample);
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
            PickFile("btnLoadXmlFile", Sample);
            Dialogs.Answer(add);
            Click(JavaPOSApp.Instance, buttons[0]);
            Assert.Equal(new[] { sampleRow, addedRow }, Rows(list));

            Dialogs.Answer(edit);
            Click(JavaPOSApp.Instance, buttons[1]);
            Select(list, 0);
            Dialogs.Close(DialogResult.Yes);
            Click(JavaPOSApp.Instance, buttons[2]);
            Assert.Equal(new[] { addedRow }, Rows(list));
            return SaveAndReload();
        }

        [Fact]
        public void PrinterAddEditDeleteIsSavedAndLoadsBackTheSame()
        {
            // A LAN port of the model in the port list: its row shows "TCP/IP:…" both after the
            // dialog and after a reload.
            string settings = Install.Data("StarSettings.xml");
            string kept = File.ReadAllText(settings);
            File.WriteAllText(settings, kept.Replace("</PortList>",
                "<Port><portName>tcp:127.0.0.1</portName><portSettings></portSettings><TimeOut>15000</TimeOut><ModelName>POS80</ModelName></Port></PortList>"));
            try
            {
                using (FrmMain form = Open())
                {
                    string saved = AddEditDeleteSave("lstPosPrinerView", new[] { "btnPrinterAddNew", "btnPrinterConfig", "btnPrinterDelete" },
                        d => { ((ComboBox)Find(d, "cmbPortName")).SelectedItem = "tcp:127.0.0.1"; Click(d, "btnOK"); },
                        d => { Find(d, "txtTimeout").Text = "20000"; Click(d, "btnOK"); },
                        "POS80_1|POS80|COM1", "POS80_2|POS80|TCP/IP:127.0.0.1");
                    Assert.Equal("tcp:127.0.0.1", Prop(saved, "POS80_2", "portName"));
                    Assert.Equal("20000", Prop(saved, "POS80_2", "ioTimeoutMillis"));
                }
            }
            finally
            {
                File.WriteAllText(settings, kept);
            }
        }

        [Fact]
        public void CashDrawerAddEditDeleteIsSavedAndLoadsBackTheSame()
        {
            using (FrmMain form = Open())
            {
                AddEditDeleteSave("lstCashDrawerView", new[] { "btnCashDraweAddNew", "btnCashDrawerConfig", "btnCashDrawerDelete" },
                    d => Click(d, "btnOK"),
                    d => { ((ComboBox)Find(d, "cmbAvtivationPulseWidth")).SelectedItem = "500"; Click(d, "btnOK"); },
                    "POS80_CashDrawer_1|COM1", "POS80_CashDrawer_2|COM1");

                // The edit dialog reselects the stored pulse width.
                object pulse = null;
                Select("lstCashDrawerView", 0);
                Dialogs.Answer(d => { pulse = ((ComboBox)Find(d, "cmbAvtivationPulseWidth")).SelectedItem; Click(d, "btnCancel"); });
                Click(JavaPOSApp.Instance, "btnCashDrawerConfig");
                Assert.Equal("500", pulse);
            }
        }

        [Fact]
        public void MICRAddEditDeleteIsSavedAndLoadsBackTheSame()
        {
            using (FrmMain form = Open())
            {
                string saved = AddEditDeleteSave("lstMICRView", new[] { "btnMICRAddNew", "btnMICRConfig", "btnMICRDelete" },
                    d => Click(d, "btnOK"),
                    d => { ((ComboBox)Find(d, "cmbFormat")).SelectedItem = "CMC7"; Click(d, "btnOK"); },
                    "POS80_MICR_1|POS80|COM1", "POS80_MICR_2|POS80|COM1");
                Assert.Equal("CMC7", Prop(saved, "POS80_MICR_2", "format"));
            }
        }

        [Fact]
        public void AFileThatIsNotAJavaPOSConfigurationIsRefusedAndTheListsStay()
        {
            using (FrmMain form = Open())
            {
                PickFile("btnLoadXmlFile", Sample);
                Func<bool> shown = CloseMessage("Load Error");
                PickFile("btnLoadXmlFile", Install.Data("StarSettings.xml"));
                Assert.True(shown());
                Assert.Equal(new[] { "POS80_1|POS80|COM1" }, Rows("lstPosPrinerView"));
                Assert.Equal(Sample, StarPortJava.Instance.xmlFileFullPath);
            }
        }

        [Fact]
        public void ADrawerNameInUseIsRefusedWithThePrinterDialogsMessage()
        {
            using (FrmMain form = Open())
            {
                PickFile("btnLoadXmlFile", Sample);
                // The title comes from the printer dialog's resources, as all of the drawer's messages.
                Func<bool> shown = CloseMessage("Device Name");
                Dialogs.Answer(d =>
                {
                    Find(d, "txtDeviceName").Text = "POS80_CashDrawer_1";
                    Click(d, "btnOK");
                    Click(d, "btnCancel");
                });
                Click(JavaPOSApp.Instance, "btnCashDraweAddNew");
                Assert.True(shown());
                Assert.Equal(new[] { "POS80_CashDrawer_1|COM1" }, Rows("lstCashDrawerView"));
            }
        }
    }
}
