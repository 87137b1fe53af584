/*
 * Runs a Python device script for the whole test run and gives the tests helpers to drive a
 * Windows Forms UI. Device starts the script, collects every line it prints into a shared list and
 * waits for a READY line. Tests take a mark from Lines before acting and read what came afterwards
 * with Since. Ui pumps the message loop until a condition holds, reaches private members by
 * reflection, and answers modal dialogs: Expect queues answers and starts a timer whose ticks give
 * each newly shown modal form the next queued answer, or Cancel when none is left.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace EzDisplay.Tests
{
    /// <summary>
    /// Starts the device stand-in from stubs/ once for all tests, on a port of its own.
    /// </summary>
    [SetUpFixture]
    public class Device
    {
        public const string Port = "/dev/ttyUSB8";
        public static string Root;
        static Process _process;
        static readonly List<string> _lines = new List<string>();

        [SetUp]
        public void Start()
        {
            Root = Path.GetDirectoryName(typeof(Device).Assembly.Location);
            while (!File.Exists(Path.Combine(Root, "stubs/device.py"))) Root = Path.GetDirectoryName(Root);
            // The -u switch keeps python's output unbuffered, so READY and later lines arrive as
            // they are printed rather than when a buffer fills.
            ProcessStartInfo psi = new ProcessStartInfo("python3", "-u stubs/device.py --port " + Port);
            psi.WorkingDirectory = Root;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            _process = Process.Start(psi);
            // The handler runs on another thread, hence the lock; a null line marks the end of the
            // stream and is dropped.
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            // Waits up to the default 8 seconds for a line starting with READY before any test
            // talks to the port.
            Assert.IsTrue(Ui.Pump(() => Lines.Any(l => l.StartsWith("READY"))), "device stand-in did not start");
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(Device).Assembly.Location));
        }

        [TearDown]
        public void Stop()
        {
            // Waits for the process to exit, then deletes whatever file remains at the port path.
            _process.Kill();
            _process.WaitForExit();
            File.Delete(Port);
        }

        public static string[] Lines
        {
            // Returns a copy taken under the lock, so callers can enumerate it while output keeps
            // arriving.
            get { lock (_lines) return _lines.ToArray(); }
        }

        /// <summary>What reached the device since the mark, waiting until count lines came.</summary>
        public static string[] Since(int mark, int count = 1)
        {
            // Example: with mark 5 and count 2 it waits until at least 7 lines exist, then returns
            // every line after the fifth, which may be more than two; on timeout it returns
            // whatever came.
            Ui.Pump(() => Lines.Length >= mark + count);
            return Lines.Skip(mark).ToArray();
        }
    }

    /// <summary>
    /// Drives the form: finds controls, pumps the message loop, calls private members, and answers
    /// modal dialogs in the order they were expected.
    /// </summary>
    public static class Ui
    {
        static readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
        /// <summary>
        /// Forms that already got an answer, so a dialog still open on a later tick is not answered
        /// twice.
        /// </summary>
        static readonly HashSet<Form> _handled = new HashSet<Form>();
        public static readonly List<string> Seen = new List<string>();
        static System.Windows.Forms.Timer _timer;

        public static bool Pump(Func<bool> done, int ms = 8000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // DoEvents lets timers, BeginInvoke calls and dialogs on this thread progress while
            // waiting; the last check reports whether the condition held when time ran out.
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static object Get(object o, string field)
        {
            FieldInfo f = null;
            // Walks up the base types until the private instance field is found; the field must
            // exist somewhere in that chain.
            for (Type t = o.GetType(); f == null; t = t.BaseType) f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
            return f.GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            MethodInfo m = null;
            // Takes the first method with that name and parameter count, most derived type first;
            // overloads with equal counts are not told apart by parameter type.
            for (; m == null && t != null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        /// <summary>Queues answers for the next modal dialogs; an unexpected one is cancelled.</summary>
        public static void Expect(params Action<Form>[] answers)
        {
            Seen.Clear();
            foreach (Action<Form> a in answers) _answers.Enqueue(a);
            // A timer ticks on the thread that made it, and each test may run on its own thread.
            if (_timer != null) _timer.Dispose();
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 100;
            _timer.Tick += delegate { AnswerDialogs(); };
            _timer.Start();
        }

        public static int Pending
        {
            get { return _answers.Count; }
        }

        static void AnswerDialogs()
        {
            // A copy of the open forms, since answering a dialog closes it and changes the
            // collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || _handled.Contains(f)) continue;
                _handled.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                Action<Form> answer = _answers.Count > 0 ? _answers.Dequeue() : Press(DialogResult.Cancel);
                // BeginInvoke runs the answer after this tick returns, inside the dialog's own
                // modal loop.
                f.BeginInvoke(answer, f);
            }
        }

        public static Action<Form> Press(DialogResult r)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return f => f.DialogResult = r;
        }

        static object Owner(Form f)
        {
            return Get(f, "owner");
        }

        public static Action<Form> PickColor(Color c)
        {
            return f => { ((ColorDialog)Owner(f)).Color = c; f.DialogResult = DialogResult.OK; };
        }

        /// <summary>Types the name into a file dialog and presses its Open or Save button.</summary>
        public static Action<Form> PickFile(string path)
        {
            return f =>
            {
                object dialog = Owner(f);
                ((ComboBox)Get(dialog, "fileNameComboBox")).Text = path;
                // Invokes the click handler with a null sender, as if the Open or Save button were
                // pressed.
                Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
            };
        }

        public static void Raise(Control c, string onEvent, EventArgs e)
        {
            Call(c, onEvent, e);
            Application.DoEvents();
        }
    }
}
