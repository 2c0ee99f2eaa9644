/*
 * Test helpers that open the real main window with preset static flags, reach non-public members
 * by reflection, pump the message loop while polling a condition, and answer message boxes
 * automatically. Open sets the ClassMain flags only after Show, so values the form assigns while
 * it is built or shown are replaced by the test values. Tests share this static state and one
 * window thread, which is why the assembly attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using pdf;
using StringResources;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace pdf.Tests
{
    /// <summary>Drives the program as a user does: its real window, its handlers and its settings folder.</summary>
    internal static class App
    {
        /// <summary>
        /// Base path of the roaming application-data folder; tests append paths that begin with
        /// their own separator to reach the program's stored files.
        /// </summary>
        public static readonly string Data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        public static readonly string Sample = AppDomain.CurrentDomain.BaseDirectory + "sample.pdf";
        /// <summary>
        /// Covers public and non-public, instance and static members, so the helpers below reach
        /// private fields and handlers; a name that is not found makes GetMethod or GetField return
        /// null, and the call then throws NullReferenceException.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Labels and paths are compared through this lookup, never as literal text.
        /// </summary>
        public static string Id(int id) => StringTable.ol99ukmDA(id);

        /// <summary>Shows a new main window, then passes the version, login and points checks as the tests may.</summary>
        public static Form1 Open()
        {
            // A new unsignalled AutoReset handle is installed before each window is built.
            Program.ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset);
            Form1 form = new Form1();
            form.Show();
            ClassMain.isVersion = true;
            ClassMain.isLogin = true;
            ClassMain.jifenNum = 300;
            ClassMain.InterfaceCount = 1;
            return form;
        }

        /// <summary>
        /// Exceptions thrown by the invoked method arrive wrapped in TargetInvocationException, and
        /// an overloaded name throws AmbiguousMatchException.
        /// </summary>
        public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, Members).Invoke(target, args);

        public static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Members).GetValue(target);

        public static void SetField(object target, string name, object value) => target.GetType().GetField(name, Members).SetValue(target, value);

        /// <summary>Raises a protected Control event method such as OnMouseUp.</summary>
        public static void Raise(Control control, string method, EventArgs e) => typeof(Control).GetMethod(method, Members).Invoke(control, new object[] { e });

        /// <summary>
        /// A new left-button single click each time, for handlers that check which button was
        /// pressed.
        /// </summary>
        public static MouseEventArgs Left => new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        public static bool WaitFor(Func<bool> done)
        {
            // Polls up to 500 times, 20 ms apart, so a condition gets about ten seconds plus the
            // time spent in DoEvents.
            for (int i = 0; i < 500 && !done(); i++)
            {
                // Lets queued window messages, timer ticks and marshalled callbacks run on this
                // test thread while it waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // A final check, so a condition that turns true on the last pass still counts.
            return done();
        }
    }

    /// <summary>Answers every message box shown on this thread while it lives, and counts them.</summary>
    internal sealed class MessageBoxes : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks through this thread's message loop, so it still fires while
        /// a modal box is pumping messages.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public MessageBoxes(DialogResult answer)
        {
            timer.Tick += (s, e) =>
            {
                // Boxes are matched by runtime type name. seen.Add returns false for a box already
                // answered, so each box is counted once, and ToList takes a snapshot before
                // setting results closes the forms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm" && seen.Add(form)).ToList())
                {
                    box.DialogResult = answer;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Number of distinct boxes answered so far.
        /// </summary>
        public int Shown => seen.Count;

        public void Dispose() => timer.Dispose();
    }
}
