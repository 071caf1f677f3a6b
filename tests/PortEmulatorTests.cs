/*
 * Drives the Port Emulator page of the main window through its buttons and dialogs, and checks
 * both the list on screen and the XML file the page writes. Each test that touches pairs first
 * copies the installed portemu_config.xml over the file the page reads, so it starts from the
 * single COM5 to COM1 pair. Setting reads one named setting of a PairN node back from that file.
 * Stopped waits until the page has reported the service state and stops the service if needed,
 * which Modify and Check Health depend on. Answer fills the Add or Modify dialog and presses OK,
 * and the assertions compare the dialog titles that Dialogs.Answering returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class PortEmulatorTests
    {
        /// <summary>
        /// Puts the shipped portemu_config.xml (one pair, COM5 to COM1) where the page finds it.
        /// </summary>
        static string ResetConfig()
        {
            // The page reads its pairs from this path, and the overwrite flag replaces whatever an
            // earlier test left there.
            string file = new FileLocation().XmlFileLocation;
            File.Copy(Path.Combine(Install.Root, "Config_ValueAdd_UserInterface",
                "VirtualPortEmulator", "Configuration", "portemu_config.xml"), file, true);
            return file;
        }

        static string Setting(string file, int pair, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // Pairs are numbered from 0 in the order listed, so Pair1 is the second pair. A
            // missing pair or setting gives null, which the delete test uses to show that a pair
            // is gone.
            XmlNode node = doc.SelectSingleNode("/configuration/PortEmulator/Pair" + pair + "/setting[@name='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// Waits for the page's first report of the service's state and stops the service if it runs.
        /// </summary>
        static void Stopped(FrmMain form)
        {
            Button start = Find<Button>(form, "btnStart"), stop = Find<Button>(form, "btnStop");
            // Neither button is enabled until the page has learned the service state, so this
            // waits up to 10 s for either one.
            Pump(() => start.Enabled || stop.Enabled);
            if (stop.Enabled)
            {
                stop.PerformClick();
                // The Start button becoming enabled again is the sign that the service has
                // stopped.
                Pump(() => start.Enabled);
            }
        }

        static void Answer(Form dialog, string portName, string printerPort, string emulation)
        {
            Find<TextBox>(dialog, "txtInputPortName").Text = portName;
            // SelectedItem takes the text of an entry, so the value must match one of the combo's
            // entries exactly.
            Find<ComboBox>(dialog, "cmbOutputPortName").SelectedItem = printerPort;
            Find<ComboBox>(dialog, "cmbEmulation").SelectedItem = emulation;
            Dialogs.Press("OK")(dialog);
        }

        [Fact]
        public void ListsAddsModifiesAndDeletesThePairsOfTheFile()
        {
            string file = ResetConfig();
            using (FrmMain form = Open("Port Emulator"))
            {
                ListView list = Find<ListView>(form, "lstPorts");
                Assert.Equal(new[] { "COM5", "COM1", "15000" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                Assert.Equal(new[] { "Add Virtual Port" }, Dialogs.Answering(() => Click(form, "btnAddPort"),
                    f => Answer(f, "COM7", "LPT1", "Star Line Mode")));
                Assert.Equal(new[] { "COM7", "LPT1", "15000" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // The added pair is saved as Pair1 with an empty forwarding setting, even though
                // its row shows 15000 in the third column like the first pair.
                Assert.Equal(new[] { "COM7", "LPT1", "" }, new[] { "emulated", "real", "forwarding" }.Select(n => Setting(file, 1, n)));

                // Modifying keeps the pair's own name, which the name check must let through.
                Stopped(form);
                // The selected row is the pair that Modify edits, so the row is selected before
                // the click.
                list.Items[1].Selected = true;
                Assert.Equal(new[] { "Modify Virtual Port" }, Dialogs.Answering(() => Click(form, "btnModifyPort"),
                    f => Answer(f, "COM7", "COM1", "ESC/POS Mode")));
                Assert.Equal(new[] { "COM7", "COM1", "ESC/POS Mode" }, new[] { "emulated", "real", "emulation" }.Select(n => Setting(file, 1, n)));

                list.Items[1].Selected = true;
                // Delete first asks for confirmation in a dialog titled "Delete Ports". After Yes,
                // only the first pair is left in both the list and the file.
                Assert.Equal(new[] { "Delete Ports" }, Dialogs.Answering(() => Click(form, "btnDeletePort"), Dialogs.Press("Yes")));
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("COM5", Setting(file, 0, "emulated"));
                Assert.Null(Setting(file, 1, "emulated"));
            }
        }

        [Fact]
        public void RefusedPortNamesAreNotAdded()
        {
            string file = ResetConfig();
            using (FrmMain form = Open("Port Emulator"))
            {
                // Empty, not COM, no number, a number over 255, and the name of the pair listed.
                List<Action<Form>> answers = new List<Action<Form>>();
                foreach (string name in new[] { "", "LPT2", "COMA", "COM256", "com5" })
                {
                    // The foreach variable is new in each pass, so each lambda fills in its own
                    // name rather than the last one.
                    answers.Add(f => Answer(f, name, "LPT1", "Star Line Mode"));
                    // This OK closes the "Invalid Input" message, after which the Add dialog opens
                    // again for the next answer.
                    answers.Add(Dialogs.Press("OK"));
                }
                // Cancel closes the sixth Add dialog, the one that follows the last refusal.
                answers.Add(Dialogs.Press("Cancel"));

                List<string> titles = Dialogs.AnsweringAgain(() => Click(form, "btnAddPort"), answers.ToArray());
                Assert.Equal(5, titles.Count(t => t == "Invalid Input"));
                // Eleven titles are six Add dialogs plus the five refusal messages.
                Assert.Equal(11, titles.Count);
                Assert.Equal(1, Find<ListView>(form, "lstPorts").Items.Count);
                Assert.Null(Setting(file, 1, "emulated"));
            }
        }

        [Fact]
        public void StartAndStopShowTheServiceStateAndModifyWaitsForStop()
        {
            ResetConfig();
            using (FrmMain form = Open("Port Emulator"))
            {
                Button start = Find<Button>(form, "btnStart"), stop = Find<Button>(form, "btnStop");
                Label status = Find<Label>(form, "lblDisplayStatus");
                Stopped(form);
                Assert.Equal("Stopped", status.Text);

                start.PerformClick();
                // Pump gives up after 10 s and returns false, so a service that never starts fails
                // here instead of hanging the test.
                Assert.True(Pump(() => stop.Enabled));
                Assert.False(start.Enabled);
                Assert.Equal("Running...", status.Text);

                Find<ListView>(form, "lstPorts").Items[0].Selected = true;
                // While the service runs, Modify only shows this message and opens no edit dialog.
                Assert.Equal(new[] { "Service Is Running" }, Dialogs.Answering(() => Click(form, "btnModifyPort"), Dialogs.Press("OK")));

                stop.PerformClick();
                Assert.True(Pump(() => start.Enabled));
                Assert.False(stop.Enabled);
                Assert.Equal("Stopped", status.Text);
            }
        }

        [Fact]
        public void StartupTypeIsShownAgainAtTheNextStart()
        {
            int chosen;
            using (FrmMain form = Open("Port Emulator"))
            {
                ComboBox startup = Find<ComboBox>(form, "cmbStartupType");
                // Choosing whichever of the first two entries is not shown now means the second
                // window can only match if the choice was kept.
                chosen = startup.SelectedIndex == 0 ? 1 : 0;
                startup.SelectedIndex = chosen;
            }
            // A new window on the same page has to read the startup type back from where the first
            // window kept it.
            using (FrmMain form = Open("Port Emulator"))
            {
                Assert.Equal(chosen, Find<ComboBox>(form, "cmbStartupType").SelectedIndex);
            }
        }

        [Fact]
        public void TestPrintWritesThePageToTheVirtualPortOnlyWhileTheServiceRuns()
        {
            ResetConfig();
            // STUB_STATE_DIR names the folder where port_COM5.bin collects what is written to
            // COM5, the first pair's emulated port.
            string record = Path.Combine(Environment.GetEnvironmentVariable("STUB_STATE_DIR"), "port_COM5.bin");
            // Deleting the record first means text from an earlier run cannot make the later
            // Contains check pass.
            File.Delete(record);
            using (FrmMain form = Open("Port Emulator"))
            {
                Button check = Find<Button>(form, "btnCheckHealth");
                Stopped(form);
                Find<ListView>(form, "lstPorts").Items[0].Selected = true;
                Assert.Equal(new[] { "Service Is Not Running" }, Dialogs.Answering(() => check.PerformClick(), Dialogs.Press("OK")));
                Assert.False(File.Exists(record));

                Click(form, "btnStart");
                Assert.True(Pump(() => Find<Button>(form, "btnStop").Enabled));
                // While the service runs, Check Health shows two messages in turn, each closed
                // with OK, and then the test page has reached COM5.
                Assert.Equal(new[] { "Please select a printer that supports ESC/POS commands.", "Port Emulator Status" },
                    Dialogs.Answering(() => check.PerformClick(), Dialogs.Press("OK"), Dialogs.Press("OK")));
                Assert.Contains("Port Emulator test print", File.ReadAllText(record));
                // The service is stopped again so it is not left running after the test.
                Stopped(form);
            }
        }
    }
}
