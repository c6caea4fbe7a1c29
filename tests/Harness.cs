using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleMemo.Tests
{
    /// <summary>
    /// Runs the program as Program.Main joins it: one UI thread, the tray form shown on it, files
    /// beside the executable. Modal dialogs are answered from here, never by changing the program.
    /// </summary>
    static class App
    {
        public static readonly string Dir;
        public static string Data => Dir + "data\\";
        public static TrayForm Tray;

        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static App()
        {
            // The program joins file names straight onto BaseDirectory, which ends with a
            // separator when it starts as an exe; the test runner's AppDomain leaves it off.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            Dir = AppDomain.CurrentDomain.BaseDirectory;
            Thread ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
        }

        /// <summary>Runs the test's body on the UI thread.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); Pump(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Closes every window (the tray form first, so it saves the notes as on exit). With
        /// fresh, deletes the notes, the folders and the ini; then starts the tray form again.
        /// </summary>
        public static void Start(bool fresh = true)
        {
            if (Tray != null) Tray.BackupTimer.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            Dialogs.Reset();
            Clipboard.Clear();
            if (fresh)
            {
                foreach (string dir in Directory.GetDirectories(Dir)) Directory.Delete(dir, true);
                File.Delete(ConfigForm.configPath);
            }
            Tray = new TrayForm();
            Tray.Show();
            Pump();
        }

        public static MemoForm[] Notes => TrayForm.FormList.ToArray();

        public static void Pump()
        {
            for (int i = 0; i < 3; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>Clicks a menu item or button of a form, as a user's click reaches its handler.</summary>
        public static void Click(object owner, string name)
        {
            object control = Get<object>(owner, name);
            if (control is ToolStripItem item) item.PerformClick();
            else ((Button)control).PerformClick();
            Pump();
        }

        /// <summary>Calls one of a form's own event handlers, for events no click reaches here.</summary>
        public static void Raise(object owner, string handler, EventArgs e)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, e });
            Pump();
        }

        /// <summary>The text of a note file, read as the program reads it.</summary>
        public static string Text(string file)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.LoadFile(file);
                return box.Text;
            }
        }

        /// <summary>Fills the open PasswordSettingForm and presses its OK button.</summary>
        public static void SetPassword(string password, string check)
        {
            PasswordSettingForm form = Open<PasswordSettingForm>();
            Get<TextBox>(form, "txbPassword").Text = password;
            Get<TextBox>(form, "txbPasswordCheck").Text = check;
            Click(form, "btnOK");
        }

        /// <summary>Fills the open PasswordInputForm and presses its OK button.</summary>
        public static void EnterPassword(string password)
        {
            PasswordInputForm form = Open<PasswordInputForm>();
            Get<TextBox>(form, "txbPassword").Text = password;
            Click(form, "btnOK");
        }

        public static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().SingleOrDefault();
    }

    /// <summary>
    /// Answers the program's modal dialogs (MessageBox, FolderBrowserDialog) in the order given,
    /// from a timer that ticks inside their modal loop; a dialog with no answer left is cancelled.
    /// </summary>
    static class Dialogs
    {
        static readonly Queue<KeyValuePair<DialogResult, Action<CommonDialog>>> answers = new Queue<KeyValuePair<DialogResult, Action<CommonDialog>>>();
        static System.Windows.Forms.Timer timer;

        /// <summary>The text of each message box shown since the last Reset.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Queues one answer; fill sets a common dialog's choice (folder, font, colour).</summary>
        public static void Answer(DialogResult result, Action<CommonDialog> fill = null)
        {
            answers.Enqueue(new KeyValuePair<DialogResult, Action<CommonDialog>>(result, fill));
        }

        /// <summary>Forgets earlier answers and messages; starts the timer on the UI thread.</summary>
        public static void Reset()
        {
            answers.Clear();
            Messages.Clear();
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += Tick;
                timer.Start();
            }
        }

        static void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
            {
                KeyValuePair<DialogResult, Action<CommonDialog>> answer = answers.Count > 0 ? answers.Dequeue() : new KeyValuePair<DialogResult, Action<CommonDialog>>(DialogResult.Cancel, null);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null) Messages.Add((string)text.GetValue(form));
                answer.Value?.Invoke(App.Get<CommonDialog>(form, "owner"));
                form.DialogResult = answer.Key;
            }
        }
    }
}
