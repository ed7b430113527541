using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageAutoRotate.Tests
{
    /// <summary>
    /// Runs the program's forms on the test's thread, answers the dialogs they open and makes the
    /// photos the tests process.
    /// </summary>
    static class Ui
    {
        /// <summary>The texts of the message boxes that were shown and closed, oldest first.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>The button that message boxes are answered with where they have it; else they are closed.</summary>
        public static DialogResult Reply;

        static readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static readonly object gate = new object();

        /// <summary>
        /// A pool thread looks for dialogs, so that they are answered whichever thread shows them
        /// and whichever thread runs the test.
        /// </summary>
        static readonly System.Threading.Timer watcher = new System.Threading.Timer(_ => AnswerOpenForms(), null, Timeout.Infinite, Timeout.Infinite);

        /// <summary>
        /// Mono's Reset leaves the saved values of settings that were never read, so both parts'
        /// settings are read once before any test resets them.
        /// </summary>
        static Ui()
        {
            object read = ImageAutoRotator.Properties.Settings.Default.FirstTimeUsing;
            read = CoolPrintPreview.Properties.Settings.Default.PrintColumns;
        }

        /// <summary>
        /// Starts watching for dialogs: message boxes are recorded and closed; the next form of
        /// each type given to Answer is handed to its action, on the form's own thread.
        /// </summary>
        public static void Reset()
        {
            lock (Messages) { Messages.Clear(); }
            lock (gate)
            {
                answers.Clear();
                Reply = DialogResult.None;
            }
            watcher.Change(100, 100);
        }

        public static void Answer<T>(Action<T> answer) where T : Form
        {
            lock (gate) { answers[typeof(T)] = f => answer((T)f); }
        }

        static void AnswerOpenForms()
        {
            if (!Monitor.TryEnter(gate))
            {
                return;
            }
            try
            {
                List<Form> forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToList();
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                AnswerForms(forms);
            }
            finally
            {
                Monitor.Exit(gate);
            }
        }

        static void AnswerForms(List<Form> forms)
        {
            foreach (Form form in forms)
            {
                Action<Form> answer;
                if (seen.Contains(form) || !form.IsHandleCreated)
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(form);
                    lock (Messages) { Messages.Add((string)Field(form, "msgbox_text")); }
                    Button reply = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Reply.ToString());
                    form.BeginInvoke(reply != null ? (Action)reply.PerformClick : form.Close);
                }
                else if (answers.TryGetValue(form.GetType(), out answer))
                {
                    seen.Add(form);
                    answers.Remove(form.GetType());
                    form.BeginInvoke((Action)(() => Run(answer, form)));
                }
            }
        }

        /// <summary>
        /// An answer that throws closes its form and leaves the exception in Messages, where the
        /// test's own checks then fail on it.
        /// </summary>
        static void Run(Action<Form> answer, Form form)
        {
            try
            {
                answer(form);
            }
            catch (Exception ex)
            {
                lock (Messages) { Messages.Add(ex.ToString()); }
                form.Close();
            }
        }

        /// <summary>Pumps the test thread's messages until done holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public static bool SawMessage(string part)
        {
            lock (Messages) { return Messages.Any(m => m.Contains(part)); }
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static T Control<T>(object owner, string name)
        {
            return (T)Field(owner, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>The main window as Program.Main makes it, shown so that its Load runs.</summary>
        public static FormImageAutoRotator StartProgram(params string[] args)
        {
            FormImageAutoRotator form = new FormImageAutoRotator(args);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Closes the main window and stops its first-use blink, whose timer outlives the window.
        /// </summary>
        public static void Close(FormImageAutoRotator form)
        {
            ((System.Windows.Forms.Timer)Field(form, "timerSettingsBlink")).Stop();
            form.Close();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "iar-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A photo whose left half is red and right half blue; for a JPEG with an orientation the
        /// tag and the EXIF size are written in an APP1 segment, as a camera does.
        /// </summary>
        public static string Photo(string folder, string name, int width, int height, int orientation = 0)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(Brushes.Red, 0, 0, width / 2, height);
                g.FillRectangle(Brushes.Blue, width / 2, 0, width - width / 2, height);
                ImageFormat format = name.EndsWith(".png") ? ImageFormat.Png : name.EndsWith(".gif") ? ImageFormat.Gif : ImageFormat.Jpeg;
                bmp.Save(path, format);
            }
            if (orientation > 0)
            {
                byte[] jpeg = File.ReadAllBytes(path);
                byte[] exif = Exif(orientation, width, height);
                File.WriteAllBytes(path, jpeg.Take(2).Concat(exif).Concat(jpeg.Skip(2)).ToArray());
            }
            return path;
        }

        /// <summary>A blue photo with a red square at its top-left corner.</summary>
        public static string RedCorner(string path, int width, int height, int corner)
        {
            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Blue);
                g.FillRectangle(Brushes.Red, 0, 0, corner, corner);
                bmp.Save(path, path.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            return path;
        }

        static byte[] Exif(int orientation, int width, int height)
        {
            // Little-endian TIFF: IFD0 with the orientation and a pointer to the EXIF IFD, which
            // holds the pixel width and height.
            List<byte> tiff = new List<byte> { 0x49, 0x49, 0x2A, 0, 8, 0, 0, 0 };
            Action<int> u16 = v => tiff.AddRange(BitConverter.GetBytes((ushort)v));
            Action<int> u32 = v => tiff.AddRange(BitConverter.GetBytes(v));
            u16(2);
            u16(274); u16(3); u32(1); u16(orientation); u16(0);
            u16(0x8769); u16(4); u32(1); u32(38);
            u32(0);
            u16(2);
            u16(40962); u16(4); u32(1); u32(width);
            u16(40963); u16(4); u32(1); u32(height);
            u32(0);
            byte[] body = new byte[] { 0x45, 0x78, 0x69, 0x66, 0, 0 }.Concat(tiff).ToArray();
            return new byte[] { 0xFF, 0xE1, (byte)((body.Length + 2) >> 8), (byte)((body.Length + 2) & 0xFF) }.Concat(body).ToArray();
        }
    }
}
