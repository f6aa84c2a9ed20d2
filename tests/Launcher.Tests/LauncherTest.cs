/*
 * Each test starts from fresh program state: the constructor deletes the three XML data files
 * beside the test host's executable and reruns the static initialisers. Dispose undoes what the
 * test created, including forms, timers, the skin folder when it was new, and the temporary
 * folder. Helpers reach private handlers and fields by reflection and answer modal dialogs from a
 * polling timer. They also run shell scripts whose output files show whether an item was launched,
 * and with which arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Darjeeling2.Tests
{
    // Shared set-up: the XML files beside the test host's exe, the static lists, a temporary folder,
    // and ways to drive the forms' own handlers and to answer the dialogs that they open.
    public abstract class LauncherTest : IDisposable
    {
        protected static readonly string ExeDir = Path.GetDirectoryName(Application.ExecutablePath);
        protected static readonly string SkinDir = Path.Combine(ExeDir, "skin");
        protected readonly string Temp = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Recorded before the test runs, so Dispose removes the skin folder only if the test
        /// created it.
        /// </summary>
        private readonly bool skinDirExisted = Directory.Exists(SkinDir);
        /// <summary>
        /// Static, so that no timer from any Answer call answers a dialog a second time.
        /// </summary>
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        protected LauncherTest()
        {
            Directory.CreateDirectory(Temp);
            RemoveDataFiles();
            ResetStatics();
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Dispose());
            // Copied first because disposing a form removes it from OpenForms while that
            // collection is being enumerated.
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                f.Dispose();
            }
            RemoveDataFiles();
            if (!skinDirExisted && Directory.Exists(SkinDir))
            {
                Directory.Delete(SkinDir, true);
            }
            Directory.Delete(Temp, true);
            ResetStatics();
        }

        protected static string DataFile(string name)
        {
            return Path.Combine(ExeDir, name);
        }

        private static void RemoveDataFiles()
        {
            foreach (string name in new[] { "darjeeling.xml", "ItemList.xml", "CPageList.xml" })
            {
                File.Delete(DataFile(name));
            }
        }

        // Runs the static initialisers again, so each test starts from the program's defaults.
        protected static void ResetStatics()
        {
            foreach (Type t in new[] { typeof(myStatus), typeof(mySkin), typeof(RunchList), typeof(UPageList) })
            {
                // Invoking the type initializer again reassigns every static field; for example,
                // rList gets a new empty list.
                t.TypeInitializer.Invoke(null, null);
            }
        }

        internal static RunchBase Item(string title, string path, string command = null, string option = "")
        {
            return new RunchBase { Title = title, Path = path, Command = command ?? title, Com_Option = option };
        }

        protected static MainF OpenBar()
        {
            MainF bar = new MainF();
            bar.Show();
            // DoEvents lets the shown form process its pending messages before the test drives it.
            Application.DoEvents();
            return bar;
        }

        protected static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its original stack, so a test fails on
                // the real error rather than on TargetInvocationException.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        // The bar's icon slot number `slot`.
        protected static PictureBox Slot(MainF bar, int slot)
        {
            return Get<PictureBox[]>(bar, "BPictures")[slot];
        }

        protected static MouseEventArgs Mouse(MouseButtons button, int x = 1, int y = 1)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        // Answers the dialogs that open from now on, in order: each answer gets the topmost modal form.
        protected void Answer(params Action<Form>[] answers)
        {
            // Dialogs open inside handlers that block in their modal loop. Answers therefore come
            // from a 50 ms WinForms timer, whose ticks are still dispatched by that loop.
            int next = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form top = null;
                foreach (Form f in Application.OpenForms)
                {
                    // The last modal, visible form in OpenForms counts as topmost; a form already
                    // answered is skipped so that one dialog does not take two answers.
                    if (f.Modal && f.Visible) top = f;
                }
                if (top == null || answered.Contains(top)) return;
                answered.Add(top);
                // The timer is stopped before the last answer runs, because an answer can open
                // further dialogs whose loops would otherwise tick it again.
                if (++next == answers.Length) timer.Stop();
                answers[next - 1](top);
            };
            timer.Start();
        }

        // Number of dialogs answered by Press.
        protected int Pressed;

        protected Action<Form> Press(DialogResult result)
        {
            return f =>
            {
                Pressed++;
                // Setting DialogResult on a modal form closes it with that result.
                f.DialogResult = result;
            };
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up silently after 10 seconds, so callers must check the outcome themselves.
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // An executable script that writes its arguments to a file beside it.
        protected string Script(string name)
        {
            string path = Path.Combine(Temp, name);
            // The script writes its arguments, space-separated, to path.out; running it needs
            // /bin/sh and chmod.
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" > \"" + path + ".out\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        protected static string Ran(string script)
        {
            WaitFor(() => File.Exists(script + ".out") && new FileInfo(script + ".out").Length > 0);
            // Returns null if no output appeared within the wait, and otherwise the trimmed
            // arguments, which are empty when there were none.
            return File.Exists(script + ".out") ? File.ReadAllText(script + ".out").Trim() : null;
        }
    }
}
