using System;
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
            int before = Application.OpenForms.Count;
            string seen = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (Application.OpenForms.Count <= before)
                    return;
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                if (!dialog.Visible)
                    return;
                timer.Stop();
                seen = Text(dialog);
                answer(dialog);
            };
            timer.Start();
            return () => seen;
        }

        /// <summary>
        /// Closes the next dialog with the given result, as its OK, Yes or Cancel button would.
        /// </summary>
        public static Func<string> Close(DialogResult result)
        {
            return Answer(dialog => dialog.DialogResult = result);
        }

        static string Text(Control control)
        {
            string text = control.Text;
            // Mono's message box paints its message rather than holding it in a control.
            var message = control.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (message != null)
                text += "\n" + message.GetValue(control);
            foreach (Control child in control.Controls)
                text += "\n" + Text(child);
            return text;
        }
    }
}
