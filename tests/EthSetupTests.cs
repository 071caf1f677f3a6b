using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class EthSetupTests
    {
        static readonly string Servers = Path.Combine(Install.Run, "state", "print_servers");
        static readonly string Documents = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(FrmMain).Assembly.Location)), "Documents");

        /// <summary>
        /// Starts the program from its entry point, as the shell does, and runs onPage on its main
        /// window once the Ethernet Setup row is chosen; the program ends when onPage closes it.
        /// </summary>
        static void OnEthernetSetup(Action<Form> onPage)
        {
            Install.Launch("Config", "menu", "POS80", "std");
            Dialogs.Answer(main =>
            {
                ShowRow(main, "Ethernet Setup");
                onPage(main);
                main.Close();
            });
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(FrmMain).Assembly.Location);
        }

        static string[] Search(Form main)
        {
            Click(main, "btnSearch");
            return Rows(Find<ListView>(main, "listViewServer"), " ");
        }

        /// <summary>
        /// Presses the Ethernet Setup page's help button with the management XML's English
        /// document entry naming document; returns the message shown, if one is expected.
        /// </summary>
        static string PressHelp(string document, bool message)
        {
            string xml = Install.Data("StarSettings.xml");
            string kept = File.ReadAllText(xml);
            File.WriteAllText(xml, kept.Replace("<En>TroubleShooting_en.txt</En>", "<En>" + document + "</En>"));
            Func<string> shown = () => null;
            try
            {
                OnEthernetSetup(main =>
                {
                    if (message)
                        shown = Dialogs.Close(DialogResult.OK);
                    Click(Find(main, "EthSetupPanel"), "button1");
                });
            }
            finally
            {
                File.WriteAllText(xml, kept);
            }
            return shown();
        }

        [Fact]
        public void SearchListsThePrintServersWithTheirAddresses()
        {
            File.WriteAllText(Servers, "name=PS-Front mac=00:11:a2:0b:0c:0d ip=127.0.0.2 subnet=255.0.0.0 gateway=127.0.0.1 main=1.2 boot=1.0 dhcp=1 rarp=0\n"
                + "name=PS-Back mac=00:11:a2:0b:0c:0e ip=127.0.0.3 subnet=255.255.0.0 gateway=127.0.0.1 main=2.0 boot=1.1 dhcp=0 rarp=1\n");
            string[] rows = null;
            OnEthernetSetup(main => rows = Search(main));
            Assert.Equal(new[] { "PS-Front 00:11:A2:0B:0C:0D 127.0.0.2 255.0.0.0 127.0.0.1 1.2 1.0 1 0",
                "PS-Back 00:11:A2:0B:0C:0E 127.0.0.3 255.255.0.0 127.0.0.1 2.0 1.1 0 1" }, rows);
        }

        [Fact]
        public void SearchWithNoPrintServerAnsweringSaysSoAndClearsTheList()
        {
            string[] before = null, after = null;
            Func<string> shown = null;
            OnEthernetSetup(main =>
            {
                File.WriteAllText(Servers, "name=PS-Front ip=127.0.0.2\n");
                before = Search(main);
                File.Delete(Servers);
                shown = Dialogs.Close(DialogResult.OK);
                after = Search(main);
            });
            Assert.Single(before);
            Assert.Empty(after);
            Assert.Contains("No print server answered", shown());
        }

        [Fact]
        public void HelpOpensTheTroubleshootingDocumentOfTheManagementXml()
        {
            Assert.True(File.Exists(Path.Combine(Documents, "TroubleShooting_en.txt")));

            // Mono hands no document to a viewer, so an executable stands for the document here:
            // running it is how it is opened.
            string document = Path.Combine(Documents, "opened-check"), opened = Path.Combine(Install.Run, "state", "opened");
            File.WriteAllText(document, "#!/bin/sh\necho \"$0\" > '" + opened + "'\n");
            Process.Start("chmod", "+x \"" + document + "\"").WaitForExit();
            try
            {
                PressHelp("opened-check", false);
                Pump(() => File.Exists(opened));
                Assert.Equal(document, File.ReadAllText(opened).Trim());
            }
            finally
            {
                File.Delete(document);
            }
        }

        [Fact]
        public void HelpWithTheDocumentMissingOrUnopenableNamesItsPath()
        {
            Assert.Contains("The file does not exist:\n" + Path.Combine(Documents, "Missing.txt"), PressHelp("Missing.txt", true));
            // Mono has no viewer for a plain document, so the one shipped can't be opened here.
            Assert.Contains("The file could not be opened:\n" + Path.Combine(Documents, "TroubleShooting_en.txt"), PressHelp("TroubleShooting_en.txt", true));
        }
    }
}
