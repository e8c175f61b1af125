using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Vallerix.Tests
{
    /// Drives the program's windows on the test's own thread, as a user would
    static class Ui
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Ui).Assembly.Location);

        /// Runs the window messages until done() or the time is up
        public static bool Pump(Func<bool> done, int ms = 10000)
        {
            // done() is checked once more after the loop, so a condition met right at the deadline
            // still counts.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                // The short sleep keeps the loop from spinning a core between message batches.
                Thread.Sleep(10);
            }
            return done();
        }

        public static T Field<T>(object o, string name)
        {
            // A wrong field name makes GetField return null, which ends in a
            // NullReferenceException rather than an assertion.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static void Call(object o, string method)
        {
            // Only non-public instance handlers with an (object, EventArgs) signature can be
            // called; the sender is null.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// The text of a message box, or the title of another dialog
        public static string Text(Form f)
        {
            // Message boxes are recognised by their private msgbox_text field. Any other form
            // yields its title.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text != null ? (string)text.GetValue(f) : f.Text;
        }

        /// While the program runs an action, each dialog it opens (message boxes too) goes to answer,
        /// which reads it and returns the result that closes it; the dialogs seen are returned in order
        public static List<Form> Dialogs(Action action, Func<Form, DialogResult> answer)
        {
            List<Form> seen = new List<Form>();
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            // This timer ticks on this thread even while a modal dialog inside action() runs its
            // own loop, which is how blocking dialogs get answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Forms open before the action, already answered, hidden or modeless are
                    // skipped, so each dialog is answered exactly once.
                    if (before.Contains(f) || seen.Contains(f) || !f.Visible || !f.Modal)
                        continue;
                    seen.Add(f);
                    f.DialogResult = answer(f);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer stops even when action throws, so it cannot answer dialogs of a later
                // test.
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// MainForm as Program.Main creates it, shown, with its Load run
        public static MainForm StartMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            // Lets Load and the first queued messages run before the caller inspects the form.
            Application.DoEvents();
            return form;
        }
    }
}
