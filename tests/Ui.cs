using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;

namespace Tests
{
    /// <summary>
    /// Finds and presses the controls of the program's windows, and starts its main window on a page.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// The control of this name at any depth below parent.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static Control Find(Control parent, string name)
        {
            return Find<Control>(parent, name);
        }

        /// <summary>
        /// Presses the button of this name below parent.
        /// </summary>
        public static void Click(Control parent, string button)
        {
            Find<Button>(parent, button).PerformClick();
        }

        /// <summary>
        /// Each row of the list, its cells joined by separator.
        /// </summary>
        public static string[] Rows(ListView list, string separator)
        {
            return list.Items.Cast<ListViewItem>()
                .Select(i => string.Join(separator, i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        /// <summary>
        /// The rows of the main window's menu as they read.
        /// </summary>
        public static string[] MenuRows(Control form)
        {
            return Find<ListBox>(form, "listBoxUIPanelMenu").Items.Cast<object>().Select(i => i.ToString().Trim()).ToArray();
        }

        /// <summary>
        /// Selects the main window's menu row that reads row, which shows its page.
        /// </summary>
        public static void ShowRow(Control form, string row)
        {
            Find<ListBox>(form, "listBoxUIPanelMenu").SelectedIndex = Array.IndexOf(MenuRows(form), row);
        }

        /// <summary>
        /// Selects the menu row that reads row and returns the page it shows.
        /// </summary>
        public static T Page<T>(Control form, string row) where T : Control
        {
            ShowRow(form, row);
            return Find<T>(form, typeof(T).Name);
        }

        /// <summary>
        /// The type of the page the window (the main or the value-add window) shows.
        /// </summary>
        public static Type ShownPage(Control form)
        {
            return Find<SplitContainer>(form, "splitContainer2").Panel2.Controls.Cast<Control>().Single(c => c.Visible).GetType();
        }

        /// <summary>
        /// Starts the program as the menu does, the simulated printer online, and shows its main
        /// window on the page of the menu row (if one is given). Given an emulation, the port strip
        /// is first set to COM1 in that emulation.
        /// </summary>
        public static FrmMain Open(string row = null, string emulation = null)
        {
            File.Delete(Path.Combine(Install.Run, "state", "offline"));
            Install.Launch("Config", "menu", "POS80", "std");
            FrmMain form = new FrmMain();
            form.Show();
            if (emulation != null)
            {
                StarPort.Instance.ixneDor1.SelectedItem = "COM1";
                StarPort.Instance.comboEmulation.SelectedItem = emulation;
            }
            if (row != null)
                ShowRow(form, row);
            return form;
        }

        /// <summary>
        /// Handles window messages until done holds, for at most 10 s; returns done.
        /// </summary>
        public static bool Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }
    }
}
