using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the next dialog the program opens (a form or a message box) from a timer, since a
    /// modal dialog blocks the test's thread until it closes.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Runs answer on the first form opened after this call, once it shows; returns what the
        /// dialog showed as text, read when it was answered.
        /// </summary>
        public static Func<string> Answer(Action<Form> answer)
        {
            return Answer(answer, Text);
        }

        /// <summary>
        /// Answer for a dialog of a known type.
        /// </summary>
        public static Func<string> Answer<T>(Action<T> answer) where T : Form
        {
            return Answer(dialog => answer((T)dialog));
        }

        /// <summary>
        /// Closes the next dialog with the given result, as its OK, Yes or Cancel button would.
        /// </summary>
        public static Func<string> Close(DialogResult result)
        {
            return Answer(dialog => dialog.DialogResult = result);
        }

        /// <summary>
        /// Closes the next message box with the given result; returns its "caption: message".
        /// </summary>
        public static Func<string> Message(DialogResult result)
        {
            return Answer(box => box.DialogResult = result, box => box.Text + ": " + Drawn(box));
        }

        static Func<string> Answer(Action<Form> answer, Func<Form, string> read)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            string seen = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Opened(before);
                if (dialog == null)
                    return;
                timer.Stop();
                seen = read(dialog);
                answer(dialog);
            };
            timer.Start();
            return () => seen;
        }

        /// <summary>
        /// Runs act while a timer hands each window it opens, in turn, to the next answer. A window
        /// beyond the answers is closed. Returns the captions of the windows seen.
        /// </summary>
        public static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            return Answering(act, false, answers);
        }

        /// <summary>
        /// As Answering, but a window that is on top again once another has been answered (a
        /// dialog that refused its input with a message) takes the next answer too.
        /// </summary>
        public static List<string> AnsweringAgain(Action act, params Action<Form>[] answers)
        {
            return Answering(act, true, answers);
        }

        static List<string> Answering(Action act, bool again, Action<Form>[] answers)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            List<Form> handled = new List<Form>();
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                handled.RemoveAll(f => !f.Visible);
                Form form = Opened(before);
                if (form == null || handled.Contains(form))
                    return;
                if (again)
                    handled.Clear();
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
        public static void TakeQuit()
        {
            using (Form form = new Form())
                Answering(() => form.ShowDialog());
        }

        /// <summary>
        /// Presses the window's button with this text, e.g. a message box's OK, Yes or No.
        /// </summary>
        public static Action<Form> Press(string button)
        {
            return f => f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Types the path into a file dialog and presses its Save or Open button.
        /// </summary>
        public static Action<Form> Choose(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().ElementAt(1).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        /// <summary>
        /// The top window of those shown that were not open before. (While Mono shows a message
        /// box, the dialog under it can be missing from Application.OpenForms, so a count of the
        /// windows tells nothing.)
        /// </summary>
        static Form Opened(List<Form> before)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
        }

        static string Text(Control control)
        {
            string text = control.Text;
            if (Drawn(control) != null)
                text += "\n" + Drawn(control);
            foreach (Control child in control.Controls)
                text += "\n" + Text(child);
            return text;
        }

        /// <summary>
        /// The message of Mono's message box, which paints it rather than holding it in a control;
        /// null for another window.
        /// </summary>
        static string Drawn(Control control)
        {
            var message = control.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return message == null ? null : (string)message.GetValue(control);
        }
    }
}
