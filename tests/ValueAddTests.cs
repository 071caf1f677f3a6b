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

namespace Tests
{
    public class ValueAddTests
    {
        const string Queue = "POS80_Receipt";
        const string QueueKey = @"SYSTEM\CurrentControlSet\Control\Print\Printers\" + Queue;

        /// <summary>
        /// A printer driver launch on the installer's queue, with no configuration saved for it yet.
        /// </summary>
        static void NewQueue(string device = "POS80")
        {
            Install.Launch("Config", "PrinterDriver", device, "opt", "x", Queue);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(QueueKey, true))
                key.DeleteValue("gdiCommandEmulatorConfigPath", false);
        }

        static string SavedPath()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(QueueKey))
                return (string)key.GetValue("gdiCommandEmulatorConfigPath");
        }

        static string TempFile()
        {
            return Path.Combine(Install.Run, Guid.NewGuid().ToString("N") + ".xml");
        }

        static FrmValueAdd Open()
        {
            FrmValueAdd form = new FrmValueAdd();
            form.Show();
            return form;
        }

        static Control Find(Control form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        static void Click(Control form, string name)
        {
            ((Button)Find(form, name)).PerformClick();
        }

        static void Menu(Control form, string name)
        {
            ((MenuStrip)Find(form, "menuStrip1")).Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name).PerformClick();
        }

        static Type ShownPage(Control form)
        {
            return ((SplitContainer)Find(form, "splitContainer2")).Panel2.Controls.Cast<Control>().Single(c => c.Visible).GetType();
        }

        static string Value(string file, string section, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.SelectSingleNode("configuration/" + section + "/setting[@name='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// Runs act while a timer hands each window it opens, in turn, to the next answer. A window
        /// beyond the answers is closed. Returns the captions of the windows seen.
        /// </summary>
        static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<Form> handled = new List<Form>();
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                handled.RemoveAll(f => !f.Visible);
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f) && !handled.Contains(f));
                if (form == null)
                    return;
                handled.Add(form);
                captions.Add(form.Text);
                // The answer runs from the window's queue, not from this tick, so that the timer
                // goes on answering the windows the answer itself opens.
                Action<Form> answer = captions.Count <= answers.Length ? answers[captions.Count - 1] : f => f.Close();
                form.BeginInvoke((Action)(() => answer(form)));
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return captions;
        }

        /// <summary>
        /// Under Mono, Application.Exit can leave its quit behind, which would end the next
        /// window's loop at once; an empty window takes it (or is closed by the timer).
        /// </summary>
        static void TakeQuit()
        {
            using (Form form = new Form())
                Answering(() => form.ShowDialog());
        }

        static Action<Form> Press(string button)
        {
            return f => f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Types the path into a file dialog and presses its Save or Open button.
        /// </summary>
        static Action<Form> Choose(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().ElementAt(1).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        [Fact]
        public void PrinterDriverLaunchShowsTheValueAddRowAndItsButtonOpensTheWindowOnTheQueue()
        {
            NewQueue();
            using (FrmMain form = new FrmMain())
            {
                form.Show();
                ListBox menu = (ListBox)Find(form, "listBoxUIPanelMenu");
                string[] rows = menu.Items.Cast<object>().Select(i => i.ToString().Trim()).ToArray();
                Assert.Equal(new[] { "Port Emulator", "Value Add", "", "Common Data", "Image List" }, rows.Skip(9));

                // The separator after the new row still steps over to the next page.
                menu.SelectedIndex = 10;
                menu.SelectedIndex = 11;
                Assert.Equal(12, menu.SelectedIndex);
                Assert.Equal(typeof(CommonDataApp), ShownPage(form));

                menu.SelectedIndex = 10;
                Assert.Equal(typeof(SelectValueAddApp), ShownPage(form));
                ((RadioButton)Find(form, "radioButton1")).Checked = true;
                string queue = null;
                Type page = null;
                Answering(() => Click(form, "btnOpnValueAdd"), f =>
                {
                    queue = Find(f, "lblQueueNameV").Text;
                    page = ShownPage(f);
                    f.Close();
                });
                Assert.Equal(Queue, queue);
                Assert.Equal(typeof(InformationApp), page);
            }
        }

        [Fact]
        public void ApplyAsksWhereToSaveOnANewQueueThenSavesInPlace()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Answering(() => Click(form, "buttonApply"), Choose(path));
                Assert.Equal(path, SavedPath());
                Assert.Equal(path, Find(form, "lblFilePathV").Text);
                // The pages' settings.
                Assert.Equal("cycle", Value(path, "AddImageGAF/Top", "Print Mode"));
                Assert.Equal("Delimiter", Value(path, "CmdSubPP/Key13", "Key Type"));
                // The general settings of the memory switch file.
                Assert.Equal("858", Value(path, "StarLineModeSE/Defaults", "Code Page"));
                Assert.Equal("58mm", Value(path, "StarTSPTC", "Paper Width"));
                Assert.Equal("51mm", Value(path, "StarLineModeSE/Defaults", "Printable Width"));
                Assert.Equal("WallMountGAF2.dll", Value(path, "CommandEmulator/GenericActionFilterPluginPaths", "#5"));

                Find(form, "txtboxNumberOfLine").Text = "5";
                Assert.Empty(Answering(() => Click(form, "buttonApply")));
                Assert.Equal("5", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
            }
        }

        [Fact]
        public void ExportCopiesTheSavedFileAndImportLoadsOneForTheNextApply()
        {
            NewQueue();
            string path = TempFile(), exported = TempFile();
            using (FrmValueAdd form = Open())
            {
                Assert.Equal(new[] { "Export" }, Answering(() => Menu(form, "toolStripMenuExport"), Press("OK")));
                Find(form, "txtboxNumberOfLine").Text = "7";
                Answering(() => Click(form, "buttonApply"), Choose(path));

                Answering(() => Menu(form, "toolStripMenuExport"), Choose(exported), Press("OK"));
                Assert.Equal(File.ReadAllText(path), File.ReadAllText(exported));

                Find(form, "txtboxNumberOfLine").Text = "2";
                Answering(() => Click(form, "buttonApply"));
                Answering(() => Menu(form, "toolStripMenuImport"), Press("OK"), Choose(exported), Press("OK"));
                Assert.Equal("7", Find(form, "txtboxNumberOfLine").Text);
                Assert.Equal("2", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
                Answering(() => Click(form, "buttonApply"));
                Assert.Equal("7", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
            }
        }

        [Fact]
        public void HexDumpWaitsForTheFirstApplyThenShowsTheSavedFile()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                List<Form> seen = new List<Form>();
                Answering(() => Menu(form, "toolStripMenuHexDump"), f => { seen.Add(f); Press("OK")(f); });
                Assert.IsNotType<FrmHexDumpApp>(seen[0]);
                Assert.Equal("Hex Dump", seen[0].Text);

                Answering(() => Click(form, "buttonApply"), Choose(path));
                string dump = null;
                Answering(() => Menu(form, "toolStripMenuHexDump"), f => { dump = Find(f, "textBoxDump").Text; f.Close(); });
                Assert.StartsWith("00000000  EF BB BF 3C 3F 78 6D 6C 20 76 65 72 73 69 6F 6E  ...<?xml version\r\n00000010  ", dump);
            }
        }
        [Fact]
        public void VersionShowsTheVersionAndViewSwitchesTheMenuBetweenListAndIcons()
        {
            NewQueue();
            using (FrmValueAdd form = Open())
            {
                string version = null;
                Answering(() => Menu(form, "versionToolStripMenuItem2"), f => { version = Find(f, "lblVersion").Text; Press("OK")(f); });
                Assert.StartsWith("Star Value Add Setting Tool  Version ", version);

                ListView menu = (ListView)Find(form, "listViewUIPanelMenu");
                Menu(form, "viewAsIconToolStripMenuItem");
                Assert.Equal(View.LargeIcon, menu.View);
                Menu(form, "viewAsListToolStripMenuItem");
                Assert.Equal(View.SmallIcon, menu.View);
            }
        }

        [Fact]
        public void CloseWithChangesAsksToApplyAndCancelLeavesWithoutSaving()
        {
            NewQueue();
            string path = TempFile();
            // Both end the program from its window's loop, as a printer driver launch does.
            using (FrmValueAdd form = new FrmValueAdd())
            {
                Assert.Equal(new[] { "Value Add Setting Tool", "Save Changes", "Save As" },
                    Answering(() => form.ShowDialog(), f => Click(f, "buttonClose"), Press("Yes"), Choose(path)));
            }
            TakeQuit();
            Assert.Equal(path, SavedPath());

            using (FrmValueAdd form = new FrmValueAdd())
            {
                Assert.Single(Answering(() => form.ShowDialog(), f => { Find(f, "txtboxNumberOfLine").Text = "9"; Click(f, "buttonCancel"); }));
            }
            TakeQuit();
            Assert.Equal("3", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
        }

        [Fact]
        public void ApplyRefusesAPathThatIsNotAscii()
        {
            NewQueue();
            string path = Path.Combine(Install.Run, "\u00e9t\u00e9.xml");
            using (FrmValueAdd form = Open())
            {
                Assert.Equal(new[] { "Save As", "Error" }, Answering(() => Click(form, "buttonApply"), Choose(path), Press("OK")));
                Assert.False(File.Exists(path));
                Assert.Null(SavedPath());
                Assert.Equal("New", Find(form, "lblFilePathV").Text);
            }
        }

        [Fact]
        public void GeneralSettingsComeOnlyFromTheMemorySwitchesOfTheLaunchedDevice()
        {
            NewQueue("POS58");
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                Answering(() => Click(form, "buttonApply"), Choose(path));
                Assert.Null(Value(path, "StarLineModeSE/Defaults", "Code Page"));
            }
        }

        [Fact]
        public void EscPosApplyUsesTheEscPosTemplateAndMemorySwitchFile()
        {
            NewQueue();
            string path = TempFile();
            using (FrmValueAdd form = Open())
            {
                StarPortEmpV.strEmulation = "ESC";
                Answering(() => Click(form, "buttonApply"), Choose(path));
                Assert.Equal("middle", Value(path, "ESCPOSSE/Defaults", "Print Speed"));
                Assert.Equal("single byte", Value(path, "ESCPOSSE/Defaults", "Character Set Encoding"));
                Assert.Equal("76mm", Value(path, "StarTSPTC", "Paper Width"));
            }
        }
    }
}
