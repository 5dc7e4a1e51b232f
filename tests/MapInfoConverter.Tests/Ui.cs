/*
 * A static queue feeds one background STA thread, so test bodies run one at a time on a single UI
 * thread. Run posts a body and blocks the calling thread until the body ends, then rethrows its
 * failure there. During a body, WithDialogs polls the open forms with a WinForms timer, so windows
 * opened by the body can be answered while they run. WaitFor pumps messages until a condition
 * holds. All and Field let tests reach nested controls and non-public fields.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MapInfoConverter.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread, and answers the program's modal windows as a user would.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static Ui()
        {
            // The loop blocks while the queue is empty, and it runs each action in the order it
            // was added.
            Thread thread = new Thread(() => { foreach (Action action in Queue.GetConsumingEnumerable()) action(); });
            // A background thread does not keep the test process alive after the tests end.
            thread.IsBackground = true;
            // WinForms needs a single-threaded apartment, and the apartment must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                Queue.Add(() =>
                {
                    // The exception is captured so it can be rethrown on the waiting thread, and
                    // done is set whether or not the body succeeded.
                    try { body(); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                // The caller gives up after 120 seconds.
                if (!done.WaitOne(TimeSpan.FromSeconds(120))) throw new TimeoutException("UI body did not finish");
            }
            if (error != null) throw new Exception("UI body failed", error);
        }

        /// <summary>Calls answer once for each form that opens while body runs.</summary>
        public static void WithDialogs(Action<Form> answer, Action body)
        {
            // Forms already open count as seen, so only new windows are answered.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // This timer ticks on the UI thread through the message loop, so it still fires inside
            // a modal dialog's loop that the body started.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The list is copied first because answer may close forms and change OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form is answered once, on the first tick at which it is visible.
                    if (form.Visible && seen.Add(form)) answer(form);
                }
            };
            timer.Start();
            try { body(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Waits, letting the UI work, until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                // Pumping messages lets the UI keep working while the condition is polled every 10
                // ms, for up to 60 seconds.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static IEnumerable<Control> All(Control root)
        {
            // The walk is depth-first, and each child comes before its descendants.
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        public static object Field(object target, string name)
        {
            // Only instance fields declared on the runtime type are searched; a wrong name makes
            // GetField return null and the call throw.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }
    }
}
