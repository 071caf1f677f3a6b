using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Xunit;

namespace Tests
{
    public class PortEmulatorTests
    {
        /// <summary>
        /// Puts the shipped portemu_config.xml (one pair, COM5 to COM1) where the page finds it.
        /// </summary>
        static string ResetConfig()
        {
            string file = new FileLocation().XmlFileLocation;
            File.Copy(Path.Combine(Install.Root, "006_ConfigValueAddUserInterface", "src", "Config_ValueAdd_UserInterface",
                "VirtualPortEmulator", "Configuration", "portemu_config.xml"), file, true);
            return file;
        }

        static string Setting(string file, int pair, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.SelectSingleNode("/configuration/PortEmulator/Pair" + pair + "/setting[@name='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        static FrmMain Start()
        {
            Install.Launch("Config", "menu", "POS80", "std");
            FrmMain form = new FrmMain();
            form.Show();
            ListBox menu = Get<ListBox>(form, "listBoxUIPanelMenu");
            menu.SelectedIndex = menu.Items.Cast<object>().Select(i => i.ToString().Trim()).ToList().IndexOf("Port Emulator");
            return form;
        }

        static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        static void Click(Form form, string text)
        {
            form.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>
        /// Handles window messages until done holds, for at most 10 s; returns done.
        /// </summary>
        static bool Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Runs action; each modal window it opens gets the next answer (once, until another window
        /// has been answered). Returns the titles of the windows answered.
        /// </summary>
        static List<string> Modals(Action action, params Action<Form>[] answers)
        {
            List<string> titles = new List<string>();
            int next = 0;
            Form answered = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (top == null || top == answered || next == answers.Length)
                        return;
                    answered = top;
                    titles.Add(top.Text);
                    Action<Form> answer = answers[next++];
                    top.BeginInvoke((Action)(() => answer(top)));
                };
                timer.Start();
                action();
            }
            return titles;
        }

        /// <summary>
        /// Waits for the page's first report of the service's state and stops the service if it runs.
        /// </summary>
        static void Stopped(FrmMain form)
        {
            Button start = Get<Button>(form, "btnStart"), stop = Get<Button>(form, "btnStop");
            Pump(() => start.Enabled || stop.Enabled);
            if (stop.Enabled)
            {
                stop.PerformClick();
                Pump(() => start.Enabled);
            }
        }

        static void Answer(Form dialog, string portName, string printerPort, string emulation)
        {
            Get<TextBox>(dialog, "txtInputPortName").Text = portName;
            Get<ComboBox>(dialog, "cmbOutputPortName").SelectedItem = printerPort;
            Get<ComboBox>(dialog, "cmbEmulation").SelectedItem = emulation;
            Click(dialog, "OK");
        }

        [Fact]
        public void ListsAddsModifiesAndDeletesThePairsOfTheFile()
        {
            string file = ResetConfig();
            using (FrmMain form = Start())
            {
                ListView list = Get<ListView>(form, "lstPorts");
                Assert.Equal(new[] { "COM5", "COM1", "15000" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                Assert.Equal(new[] { "Add Virtual Port" }, Modals(() => Get<Button>(form, "btnAddPort").PerformClick(),
                    f => Answer(f, "COM7", "LPT1", "Star Line Mode")));
                Assert.Equal(new[] { "COM7", "LPT1", "15000" }, list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(new[] { "COM7", "LPT1", "" }, new[] { "emulated", "real", "forwarding" }.Select(n => Setting(file, 1, n)));

                // Modifying keeps the pair's own name, which the name check must let through.
                Stopped(form);
                list.Items[1].Selected = true;
                Assert.Equal(new[] { "Modify Virtual Port" }, Modals(() => Get<Button>(form, "btnModifyPort").PerformClick(),
                    f => Answer(f, "COM7", "COM1", "ESC/POS Mode")));
                Assert.Equal(new[] { "COM7", "COM1", "ESC/POS Mode" }, new[] { "emulated", "real", "emulation" }.Select(n => Setting(file, 1, n)));

                list.Items[1].Selected = true;
                Assert.Equal(new[] { "Delete Ports" }, Modals(() => Get<Button>(form, "btnDeletePort").PerformClick(),
                    f => Click(f, "Yes")));
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("COM5", Setting(file, 0, "emulated"));
                Assert.Null(Setting(file, 1, "emulated"));
            }
        }

        [Fact]
        public void RefusedPortNamesAreNotAdded()
        {
            string file = ResetConfig();
            using (FrmMain form = Start())
            {
                // Empty, not COM, no number, a number over 255, and the name of the pair listed.
                List<Action<Form>> answers = new List<Action<Form>>();
                foreach (string name in new[] { "", "LPT2", "COMA", "COM256", "com5" })
                {
                    answers.Add(f => Answer(f, name, "LPT1", "Star Line Mode"));
                    answers.Add(f => Click(f, "OK"));
                }
                answers.Add(f => Click(f, "Cancel"));

                List<string> titles = Modals(() => Get<Button>(form, "btnAddPort").PerformClick(), answers.ToArray());
                Assert.Equal(5, titles.Count(t => t == "Invalid Input"));
                Assert.Equal(11, titles.Count);
                Assert.Equal(1, Get<ListView>(form, "lstPorts").Items.Count);
                Assert.Null(Setting(file, 1, "emulated"));
            }
        }

        [Fact]
        public void StartAndStopShowTheServiceStateAndModifyWaitsForStop()
        {
            ResetConfig();
            using (FrmMain form = Start())
            {
                Button start = Get<Button>(form, "btnStart"), stop = Get<Button>(form, "btnStop");
                Label status = Get<Label>(form, "lblDisplayStatus");
                Stopped(form);
                Assert.Equal("Stopped", status.Text);

                start.PerformClick();
                Assert.True(Pump(() => stop.Enabled));
                Assert.False(start.Enabled);
                Assert.Equal("Running...", status.Text);

                Get<ListView>(form, "lstPorts").Items[0].Selected = true;
                Assert.Equal(new[] { "Service Is Running" }, Modals(() => Get<Button>(form, "btnModifyPort").PerformClick(),
                    f => Click(f, "OK")));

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
            using (FrmMain form = Start())
            {
                ComboBox startup = Get<ComboBox>(form, "cmbStartupType");
                chosen = startup.SelectedIndex == 0 ? 1 : 0;
                startup.SelectedIndex = chosen;
            }
            using (FrmMain form = Start())
            {
                Assert.Equal(chosen, Get<ComboBox>(form, "cmbStartupType").SelectedIndex);
            }
        }

        [Fact]
        public void TestPrintWritesThePageToTheVirtualPortOnlyWhileTheServiceRuns()
        {
            ResetConfig();
            string record = Path.Combine(Environment.GetEnvironmentVariable("STUB_STATE_DIR"), "port_COM5.bin");
            File.Delete(record);
            using (FrmMain form = Start())
            {
                Button check = Get<Button>(form, "btnCheckHealth");
                Stopped(form);
                Get<ListView>(form, "lstPorts").Items[0].Selected = true;
                Assert.Equal(new[] { "Service Is Not Running" }, Modals(() => check.PerformClick(), f => Click(f, "OK")));
                Assert.False(File.Exists(record));

                Get<Button>(form, "btnStart").PerformClick();
                Assert.True(Pump(() => Get<Button>(form, "btnStop").Enabled));
                Assert.Equal(new[] { "Please select a printer that supports ESC/POS commands.", "Port Emulator Status" },
                    Modals(() => check.PerformClick(), f => Click(f, "OK"), f => Click(f, "OK")));
                Assert.Contains("Port Emulator test print", File.ReadAllText(record));
                Stopped(form);
            }
        }
    }
}
