/*
 * Tests drive the value-add settings window of a printer installer through its real forms, menus
 * and dialogs, and check what is written to the registry and to the saved XML file. The abstract
 * base sets up a printer driver launch on one queue with its saved path cleared, and gives helpers
 * to open the window, click menu items, read the saved path and read single settings back out of a
 * saved file. Each test answers the dialogs it expects through Dialogs.Answering, whose result the
 * tests compare with the titles of the dialogs seen. Disposal puts back the menu launch and the
 * three StarPortEmpV statics captured when the test instance was built.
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
    /// The value-add window of a printer driver launch. Each test puts back the menu launch, the
    /// port strip's file and the launch's statics as it found them.
    /// </summary>
    public abstract class ValueAddWindow : KeepsSettings
    {
        protected const string Queue = "POS80_Receipt";
        /// <summary>
        /// Both NewQueue and SavedPath open this key under HKLM; OpenSubKey returns null for a
        /// missing key, so the queue must exist before either helper runs.
        /// </summary>
        const string QueueKey = @"SYSTEM\CurrentControlSet\Control\Print\Printers\" + Queue;

        /// <summary>
        /// Field initializers run once per test instance, so these hold the statics as they were
        /// before the test, for example before the ESC/POS test sets strEmulation to "ESC".
        /// </summary>
        readonly string config = StarPortEmpV.strDefaultConfigLocation, used = StarPortEmpV.strUsingPortName, emulation = StarPortEmpV.strEmulation;

        /// <summary>
        /// The statics are set last, so whatever the menu relaunch or the base disposal writes to
        /// them is overwritten with the captured values.
        /// </summary>
        public override void Dispose()
        {
            Install.Launch("Config", "menu", "POS80", "std");
            base.Dispose();
            StarPortEmpV.strDefaultConfigLocation = config;
            StarPortEmpV.strUsingPortName = used;
            StarPortEmpV.strEmulation = emulation;
        }

        /// <summary>
        /// A printer driver launch on the installer's queue, with no configuration saved for it yet.
        /// </summary>
        protected static void NewQueue(string device = "POS80")
        {
            // Passing false to DeleteValue makes a missing value no error, so a fresh queue and
            // one left with a saved path by an earlier test both end with no path.
            Install.Launch("Config", "PrinterDriver", device, "opt", "x", Queue);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(QueueKey, true))
                key.DeleteValue("gdiCommandEmulatorConfigPath", false);
        }

        /// <summary>
        /// Returns null when no path is stored, because GetValue yields null and the string cast
        /// keeps it; tests use that to prove nothing was saved.
        /// </summary>
        protected static string SavedPath()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(QueueKey))
                return (string)key.GetValue("gdiCommandEmulatorConfigPath");
        }

        protected static string TempFile()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call names a distinct
            // .xml file in Install.Run; the file itself is not created here.
            return Path.Combine(Install.Run, Guid.NewGuid().ToString("N") + ".xml");
        }

        /// <summary>
        /// Show is non-modal, so the test keeps control and drives the controls directly; the
        /// closing tests use ShowDialog instead to run the window's own loop.
        /// </summary>
        protected static FrmValueAdd Open()
        {
            FrmValueAdd form = new FrmValueAdd();
            form.Show();
            return form;
        }

        protected static void Menu(Control form, string name)
        {
            // Only the first level of each top menu's dropdown is searched; Single throws if the
            // name is missing or appears twice.
            Find<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name).PerformClick();
        }

        protected static string Value(string file, string section, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // A section may hold slashes for nested elements: "StarLineModeSE/Defaults" and "Code
            // Page" give configuration/StarLineModeSE/Defaults/setting[@name='Code Page'], and a
            // missing setting returns null.
            XmlNode node = doc.SelectSingleNode("configuration/" + section + "/setting[@name='" + name + "']");
            return node == null ? null : node.InnerText;
        }

    }

    public class ValueAddTests : ValueAddWindow
    {
        [Fact]
        public void PrinterDriverLaunchShowsTheValueAddRowAndItsButtonOpensTheWindowOnTheQueue()
        {
            NewQueue();
            using (FrmMain form = new FrmMain())
            {
                form.Show();
                ListBox menu = Find<ListBox>(form, "listBoxUIPanelMenu");
                // Skipping nine rows puts "Value Add" at index 10, the blank separator at 11 and
                // "Common Data" at 12.
                Assert.Equal(new[] { "Port Emulator", "Value Add", "", "Common Data", "Image List" }, MenuRows(form).Skip(9));

                // The separator after the new row still steps over to the next page.
                menu.SelectedIndex = 10;
                // Moving from 10 onto the blank row at 11 must land on 12.
                menu.SelectedIndex = 11;
                Assert.Equal(12, menu.SelectedIndex);
                Assert.Equal(typeof(CommonDataApp), ShownPage(form));

                menu.SelectedIndex = 10;
                Assert.Equal(typeof(SelectValueAddApp), ShownPage(form));
                Find<RadioButton>(form, "radioButton1").Checked = true;
                string queue = null;
                Type page = null;
                // The answer reads the opened window's queue label and shown page, then closes it
                // so the click returns.
                Dialogs.Answering(() => Click(form, "btnOpnValueAdd"), f =>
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
                // On a new queue the first Apply shows a save dialog, answered with the temp path,
                // which is then stored in the registry and shown in the path label.
                Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path));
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
                // The second Apply shows no dialog at all and rewrites the same file with the new
                // line count.
                Assert.Empty(Dialogs.Answering(() => Click(form, "buttonApply")));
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
                // Before any Apply, Export shows only a dialog titled "Export", answered with OK.
                Assert.Equal(new[] { "Export" }, Dialogs.Answering(() => Menu(form, "toolStripMenuExport"), Dialogs.Press("OK")));
                Find(form, "txtboxNumberOfLine").Text = "7";
                Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path));

                // Once a file is saved, Export asks for a target and confirms, and the copy
                // matches the saved file's text.
                Dialogs.Answering(() => Menu(form, "toolStripMenuExport"), Dialogs.Choose(exported), Dialogs.Press("OK"));
                Assert.Equal(File.ReadAllText(path), File.ReadAllText(exported));

                Find(form, "txtboxNumberOfLine").Text = "2";
                Dialogs.Answering(() => Click(form, "buttonApply"));
                // Import loads the exported 7 into the form, but the saved file keeps 2 until the
                // next Apply writes it.
                Dialogs.Answering(() => Menu(form, "toolStripMenuImport"), Dialogs.Press("OK"), Dialogs.Choose(exported), Dialogs.Press("OK"));
                Assert.Equal("7", Find(form, "txtboxNumberOfLine").Text);
                Assert.Equal("2", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
                Dialogs.Answering(() => Click(form, "buttonApply"));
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
                Dialogs.Answering(() => Menu(form, "toolStripMenuHexDump"), f => { seen.Add(f); Dialogs.Press("OK")(f); });
                // Before the first Apply the menu shows a plain "Hex Dump" message instead of the
                // dump window.
                Assert.IsNotType<FrmHexDumpApp>(seen[0]);
                Assert.Equal("Hex Dump", seen[0].Text);

                Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path));
                string dump = null;
                Dialogs.Answering(() => Menu(form, "toolStripMenuHexDump"), f => { dump = Find(f, "textBoxDump").Text; f.Close(); });
                // Each dump row is an eight-digit offset, 16 hex bytes and their text; the file
                // starts with the UTF-8 byte order mark EF BB BF, shown as three dots, then the
                // XML declaration.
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
                Dialogs.Answering(() => Menu(form, "versionToolStripMenuItem2"), f => { version = Find(f, "lblVersion").Text; Dialogs.Press("OK")(f); });
                Assert.StartsWith("Star Value Add Setting Tool  Version ", version);

                ListView menu = Find<ListView>(form, "listViewUIPanelMenu");
                Menu(form, "viewAsIconToolStripMenuItem");
                Assert.Equal(View.LargeIcon, menu.View);
                Menu(form, "viewAsListToolStripMenuItem");
                // The list choice maps to SmallIcon, not View.List.
                Assert.Equal(View.SmallIcon, menu.View);
            }
        }

        [Fact]
        public void CloseWithChangesAsksToApplyAndCancelLeavesWithoutSaving()
        {
            NewQueue();
            string path = TempFile();
            // All end the program from its window's loop, as a printer driver launch does; File >
            // Close, Yes and no file chosen leaves the window open.
            bool stayed = false;
            using (FrmValueAdd form = new FrmValueAdd())
            {
                // The window itself, then "Save Changes" answered Yes, then "Save As" answered
                // Cancel.
                Assert.Equal(new[] { "Value Add Setting Tool", "Save Changes", "Save As" },
                    Dialogs.Answering(() => form.ShowDialog(), f => Menu(f, "closeXToolStripMenuItem"), Dialogs.Press("Yes"), d =>
                    {
                        Dialogs.Press("Cancel")(d);
                        // Queued with BeginInvoke so it runs once the cancelled save dialog has
                        // returned, recording that the window is still visible before Cancel ends
                        // it.
                        form.BeginInvoke((Action)(() => { stayed = form.Visible; Click(form, "buttonCancel"); }));
                    }));
            }
            Dialogs.TakeQuit();
            Assert.True(stayed);
            // Cancelling the save dialog stored no path.
            Assert.Null(SavedPath());

            using (FrmValueAdd form = new FrmValueAdd())
            {
                // Close with Yes and a chosen file saves and stores the path.
                Assert.Equal(new[] { "Value Add Setting Tool", "Save Changes", "Save As" },
                    Dialogs.Answering(() => form.ShowDialog(), f => Click(f, "buttonClose"), Dialogs.Press("Yes"), Dialogs.Choose(path)));
            }
            Dialogs.TakeQuit();
            Assert.Equal(path, SavedPath());

            using (FrmValueAdd form = new FrmValueAdd())
            {
                // Cancel with a changed line count raises no dialog beyond the window itself.
                Assert.Single(Dialogs.Answering(() => form.ShowDialog(), f => { Find(f, "txtboxNumberOfLine").Text = "9"; Click(f, "buttonCancel"); }));
            }
            Dialogs.TakeQuit();
            // The file still holds 3 from the save through buttonClose; the 9 typed before Cancel
            // was dropped.
            Assert.Equal("3", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
        }

        [Fact]
        public void FileCloseOfAPrinterDriverLaunchSavesAndEndsTheProgram()
        {
            NewQueue();
            string path = TempFile();
            using (FrmMain main = new FrmMain())
            {
                main.Show();
                ShowRow(main, "Value Add");
                Find<RadioButton>(main, "radioButton1").Checked = true;
                // Apply first saves through the chosen path; the 9 typed afterwards is then saved
                // by answering Yes to File > Close.
                Dialogs.Answering(() => Click(main, "btnOpnValueAdd"),
                    f => { Click(f, "buttonApply"); Find(f, "txtboxNumberOfLine").Text = "9"; Menu(f, "closeXToolStripMenuItem"); }, Dialogs.Choose(path), Dialogs.Press("Yes"));
                // Application.Exit has closed the program's windows. Under Mono its quit can be
                // taken while the dialog is taken down, so whether the loop ends is not checked.
                Assert.True(main.IsDisposed);
            }
            Dialogs.TakeQuit();
            // The close wrote the 9 into the file chosen by the first Apply.
            Assert.Equal("9", Value(path, "CmdSubPP", "End Of Page Line Feeds"));
        }

        [Fact]
        public void ApplyRefusesAPathThatIsNotAscii()
        {
            NewQueue();
            string path = Path.Combine(Install.Run, "\u00e9t\u00e9.xml");
            using (FrmValueAdd form = Open())
            {
                // Choosing the non-ASCII path brings an error answered with OK, so nothing is
                // written, no path is stored and the label stays "New".
                Assert.Equal(new[] { "Save As", "Error" }, Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path), Dialogs.Press("OK")));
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
                Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path));
                // With a POS58 launch the Code Page default is absent, while the POS80 launch in
                // the apply test writes 858.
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
                // Set after the window opens but before Apply, so the save takes the ESC/POS
                // branch; Dispose restores the captured emulation.
                StarPortEmpV.strEmulation = "ESC";
                Dialogs.Answering(() => Click(form, "buttonApply"), Dialogs.Choose(path));
                Assert.Equal("middle", Value(path, "ESCPOSSE/Defaults", "Print Speed"));
                Assert.Equal("single byte", Value(path, "ESCPOSSE/Defaults", "Character Set Encoding"));
                // The ESC/POS file gives 76mm, where the default launch wrote 58mm.
                Assert.Equal("76mm", Value(path, "StarTSPTC", "Paper Width"));
            }
        }
    }
}
