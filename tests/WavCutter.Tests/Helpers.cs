/*
 * Provides the shared test plumbing. Wav.Write builds PCM files whose sound and silence sit at
 * known seconds, and Monitor records progress and can ask for cancellation after a set number of
 * reports. Ui.Run queues each test body on a single foreground STA thread, waits for it, then
 * closes dialogs and forms and clears singleton fields so the next test starts fresh. TestBase
 * resets the stored settings before every test and drives the shared WavCutter through Split.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WavCutter.Tests
{
    /// <summary>
    /// Writes PCM WAV files: a positive segment is that many seconds of a loud square wave, a
    /// negative one that many seconds of silence.
    /// </summary>
    static class Wav
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "wavcutter-tests");

        public static string Write(string name, double[] segments, int rate = 8000, int channels = 2, int bits = 16,
            byte[] chunks = null, bool data = true, bool zeroDataSize = false)
        {
            var samples = new MemoryStream();
            foreach (double seg in segments)
            {
                // Each segment gives (int)(|seconds| × rate) frames, so 2 s at 8000 Hz is 16000
                // frames.
                for (int i = 0; i < (int)(Math.Abs(seg) * rate); i++)
                {
                    // Sound flips between +0.5 and −0.5 every 40 frames, a 100 Hz square wave at
                    // 8000 Hz; silence is exactly 0.
                    double v = seg < 0 ? 0 : (i / 40 % 2 == 0 ? 0.5 : -0.5);
                    for (int c = 0; c < channels; c++)
                    {
                        // 8-bit samples are unsigned around 128 (0.5 gives 191, −0.5 gives 64).
                        // Wider samples take the low 2 or 3 bytes of the little-endian int, so 0.5
                        // at 16 bits is 16383.
                        if (bits == 8) samples.WriteByte((byte)(128 + v * 127));
                        else samples.Write(BitConverter.GetBytes((int)(v * (bits == 16 ? 32767 : 8388607))), 0, bits / 8);
                    }
                }
            }
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate);
            w.Write(rate * channels * bits / 8); w.Write((short)(channels * bits / 8)); w.Write((short)bits);
            // Extra chunk bytes go between fmt and data exactly as given, so callers supply their
            // sizes and any pad byte.
            if (chunks != null) w.Write(chunks);
            if (data)
            {
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(zeroDataSize ? 0 : (int)samples.Length);
                w.Write(samples.ToArray());
            }
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, name);
            using (var f = new BinaryWriter(File.Create(path)))
            {
                f.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts the body from WAVE onward, which is the file length minus
                // 8.
                f.Write((int)body.Length);
                f.Write(body.ToArray());
            }
            return path;
        }

        /// <summary>Frames of a segment list, for expected positions.</summary>
        public static int Frames(double seconds, int rate = 8000) { return (int)(seconds * rate); }
    }

    /// <summary>
    /// CancellationPending turns true once CancelAfter reports have arrived, so with 50 it turns
    /// true after the 50th report; the default int.MaxValue never cancels.
    /// </summary>
    public class Monitor : IProgressMonitor
    {
        public readonly List<int> Reports = new List<int>();
        public int CancelAfter = int.MaxValue;
        public void ReportProgress(int percent) { Reports.Add(percent); }
        public bool CancellationPending() { return Reports.Count >= CancelAfter; }
    }

    /// <summary>
    /// Runs test bodies on one long-lived UI thread, as the program does, and answers its dialogs.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in Work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = false;   // as the main thread: FormMain.ReportProgress tells the worker by it
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            // The body's exception is caught on the UI thread and rethrown here with its original
            // stack trace once done is set.
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    // The body's timers are stopped first. A fresh one then presses OK on any
                    // modal dialog; as a Windows Forms timer it can only tick while a message loop
                    // runs during the cleanup below.
                    Timers.ForEach(t => t.Dispose());
                    Timers.Clear();
                    Answer(f => f.DialogResult = DialogResult.OK);
                    if (FormMain.Instance != null) FormWaveViewBase.StopProgressMonitor();
                    FormWaveViewBase.CurrentWaveView = null;
                    // OpenForms is copied first because disposing a form removes it from the
                    // collection.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    // Clearing each form class's private static _Instance leaves no disposed form
                    // referenced there for the next test.
                    foreach (var type in new[] { typeof(FormWaveView), typeof(FormSettings), typeof(FormInfo) })
                        type.GetField("_Instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                    Timers.ForEach(t => t.Dispose());
                    Timers.Clear();
                    done.Set();
                }
            });
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds or 30 s pass. It returns quietly
        /// on timeout, and it only pumps the UI thread when called inside Run.
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static readonly List<System.Windows.Forms.Timer> Timers = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Hands the top modal dialog to answer, one at a time, until the test ends; returns the
        /// texts of the dialogs seen.
        /// </summary>
        public static List<string> Answer(Action<Form> answer)
        {
            var seen = new List<string>();
            Form pending = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last open modal, visible form counts as the top dialog; one already handed
                // over but not yet answered is skipped, so it is recorded once.
                var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || top == pending) return;
                pending = top;
                seen.Add(string.Join("\n", top.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(top))) + "\n" + top.Text);
                // BeginInvoke lets the tick return before answering. Because pending is cleared
                // just before, a dialog that stays open is recorded and answered again on a later
                // tick.
                top.BeginInvoke((Action)(() => { pending = null; answer(top); }));
            };
            Timers.Add(timer);
            timer.Start();
            return seen;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            var method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // The inner exception is rethrown with its own stack trace; the trailing throw never
            // runs but lets the method compile.
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }
    }

    /// <summary>
    /// Starts every test from the settings' initial values, without the notice or update check.
    /// </summary>
    public abstract class TestBase
    {
        protected readonly WavCutter Cutter = WavCutter.Instance;

        protected TestBase()
        {
            Config.ResetWithInitialValues();
            Config.UpdateCheck.SetValueWithString("False");
            Config.SaveValues();
            Properties.Settings.Default.Ver = "1.2";   // as Program.Main stores it
            Properties.Settings.Default.DoNotShowNoticeDlgAgain = 230;
            Properties.Settings.Default.LastResult = "";
            Properties.Settings.Default.Save();
        }

        protected void Split(string path, SplitType type = SplitType.Silence, int factor = 0, Monitor monitor = null)
        {
            Cutter.SplitType = type;
            Cutter.Factor = factor;
            Cutter.SplitWavFile(path, monitor ?? new Monitor());
        }

        protected List<int> Starts { get { return Cutter.Tracks.List.Select(t => t.StartPos).ToList(); } }
    }
}
