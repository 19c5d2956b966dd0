using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BarList.Tests
{
    // Drives the program's forms as a user does, on the test's own thread: each step acts on the next
    // form of its type once it is open (modal ones too), and every message box is answered with its
    // first button, its text kept in Messages.
    public sealed class Ui : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the test's thread and only while messages are pumped: in
        /// Until, DoEvents or a modal form's loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 40 };
        private readonly List<(Type type, Action<Form> act)> steps = new List<(Type, Action<Form>)>();
        private readonly List<Exception> errors = new List<Exception>();
        private DateTime lastProgress = DateTime.Now;
        private bool stepPending;
        public readonly List<string> Messages = new List<string>();

        public Ui()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public Ui When<T>(Action<T> act) where T : Form
        {
            steps.Add((typeof(T), form => act((T)form)));
            return this;
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void Click(Form form, string button) => Get<Button>(form, button).PerformClick();

        public static void SetText(Form form, string control, string text) => Get<Control>(form, control).Text = text;

        // calls a form's own event handler or method, as the form's wiring does
        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        // keeps the UI turning until done() holds
        public void Until(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                // Pumping lets the timer ticks and the queued steps run.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            if (!done()) throw new TimeoutException("the UI did not get there");
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || form.IsDisposed) continue;
                // Boxes are known by this type name and read through their private fields, so a
                // box of any other type is not answered.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // a box already answered (its text taken) may still show until its click is handled
                    if (form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form) == null) return;
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, null);
                    Button[] buttons = Get<Button[]>(form, "buttons");
                    // Queued, so the click runs after this tick returns and the box's own loop can
                    // end.
                    form.BeginInvoke((Action)(() => buttons[0].PerformClick()));
                    lastProgress = DateTime.Now;
                    return;
                }
            }
            // One step at a time: the next waits until the queued one has started.
            if (stepPending) return;
            if (steps.Count > 0)
            {
                // the form on top, once it is of the step's type and no longer held by a modal dialog it opened
                Form target = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed);
                // A form is disabled while a modal dialog it opened is up, so the step waits until
                // that dialog is gone.
                if (target != null && steps[0].type.IsInstanceOfType(target) && target.Enabled)
                {
                    var step = steps[0];
                    steps.RemoveAt(0);
                    stepPending = true;
                    lastProgress = DateTime.Now;
                    // run from the message queue, so that a modal form it opens is handled by later ticks
                    target.BeginInvoke((Action)(() =>
                    {
                        // Cleared before the step runs, because a modal form it opens keeps it
                        // from returning, and later steps must still reach that form.
                        stepPending = false;
                        try { step.act(target); }
                        catch (Exception ex) { Fail(ex); }
                    }));
                }
                else if (DateTime.Now - lastProgress > TimeSpan.FromSeconds(40))
                {
                    Fail(new TimeoutException("no " + steps[0].type.Name + " opened"));
                }
            }
        }

        // a failed step ends the run: its forms close, and Dispose reports the failure
        private void Fail(Exception ex)
        {
            errors.Add(ex);
            steps.Clear();
            // Closed newest first, so forms opened by others close before them.
            foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList()) open.Close();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            // Every form is disposed, so the next test starts with no form open.
            foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList()) open.Dispose();
            // Thrown at the end of the test's using block, so a failed step fails the test.
            if (errors.Count > 0) throw new AggregateException(errors);
            if (steps.Count > 0) throw new Exception(steps.Count + " UI steps were not reached, the first for " + steps[0].type.Name);
        }
    }
}
