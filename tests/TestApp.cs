using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace cgview.Tests
{
    /// <summary>
    /// The program started once as a user starts it: cgview.exe's own Main on one STA thread with
    /// its message loop. Run hands the main window to a test body on that thread, one body at a
    /// time, so every test that needs the program's windows goes through it.
    /// </summary>
    internal static class TestApp
    {
        static CGVIEW_TOP top;
        static Exception startError;

        public static void Run(Action<CGVIEW_TOP> body)
        {
            lock (typeof(TestApp))
            {
                if (top == null && startError == null) Start();
                if (startError != null) ExceptionDispatchInfo.Capture(startError).Throw();
                Exception err = null;
                IAsyncResult done = top.BeginInvoke((Action)(() => { try { body(top); } catch (Exception e) { err = e; } }));
                if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("the UI thread did not come back (a dialog left open?)");
                if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
            }
        }

        static void Start()
        {
            // ExecuteAssembly runs Main and makes cgview.exe the entry assembly, whose folder the
            // program takes for its ini files (under the test runner there is none otherwise).
            var ui = new Thread(() =>
            {
                try { AppDomain.CurrentDomain.ExecuteAssembly(typeof(CGVIEW_TOP).Assembly.Location); }
                catch (Exception e) { startError = e; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // The runner unloads this domain at the end, aborting a thread it finds running; the
            // program would show that abort from its handlers, so its loop is ended first.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                if (top != null) top.BeginInvoke((Action)Application.ExitThread);
                ui.Join(TimeSpan.FromSeconds(10));
            };
            for (int i = 0; i < 1200 && startError == null; i++)
            {
                top = Application.OpenForms.OfType<CGVIEW_TOP>().FirstOrDefault();
                if (top != null && top.IsHandleCreated && top.Visible) return;
                Thread.Sleep(50);
            }
            if (startError == null) startError = new TimeoutException("the main window did not open");
        }

        /// <summary>Calls a member of a window, public or not (a menu's handler, a drawing step).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Clicks a menu item through its Click handler, e.g. Click(top, "再読込ToolStripMenuItem_Click").</summary>
        public static void Click(Form form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>A field of a window, public or not (a control, a timer).</summary>
        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Acts on the first window isIt picks once it shows, from within the modal loop that
        /// shows it (a message box, a file dialog, a settings dialog). Dispose stops the watch.
        /// </summary>
        public static IDisposable WhenShown(Func<Form, bool> isIt, Action<Form> act)
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && isIt(x));
                if (f == null) return;
                t.Stop();
                act(f);
            };
            t.Start();
            return t;
        }

        /// <summary>Presses a button of the next message box, by its text ("Yes", "Cancel").</summary>
        public static IDisposable Answer(string button)
        {
            return WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Types a file's name into Mono's file dialog once it shows and presses its open (save)
        /// button; with no file, presses its cancel button.
        /// </summary>
        public static IDisposable PickFile(FileDialog d, string file)
        {
            Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
            return WhenShown(f => f == field("form"), f =>
            {
                if (file == null) { ((Button)field("cancelButton")).PerformClick(); return; }
                ((ComboBox)field("fileNameComboBox")).Text = file;
                ((Button)field("openSaveButton")).PerformClick();
            });
        }
    }
}
