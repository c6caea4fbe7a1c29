/*
 * Tests the tray window, which owns program-wide behaviour. This covers first-run setup, repair of
 * bad config values, loading notes, creating, showing, hiding and arranging notes, the autosave
 * and autobackup timers, backup and restore, the settings dialog, the info window, exit and global
 * hotkeys. Each test starts inside App.Run; App.Start(fresh: false) restarts over the files a
 * previous start left behind. The Backup and Restore helpers drive the folder dialogs and return
 * the folder so later steps can restore from it. Hotkeys are delivered by sending a WM_HOTKEY
 * message into the tray's WndProc.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SimpleMemo.Tests
{
    public class TrayTests
    {
        /// <summary>
        /// The primary screen's working area width is used because notes are placed against its
        /// right edge, for example at x = ScreenWidth − 284 for a default-width note.
        /// </summary>
        static int ScreenWidth => Screen.PrimaryScreen.WorkingArea.Width;

        [Fact]
        public void FirstRunCreatesTheIniAndSavesTheGuideNote()
        {
            App.Run(() =>
            {
                App.Start();
                // The first run must create the config file with the default memo font and a
                // single guide note at the top-right corner. The guide's text lists the new-note
                // shortcut, and its title is written to its .sif.
                Assert.Equal("False", FileManager.ReadConfigGeneral(ConfigForm.configPath)[7]);
                Assert.Equal("굴림", FileManager.ReadConfigMemo(ConfigForm.configPath)[0]);
                MemoForm guide = Assert.Single(App.Notes);
                Assert.Equal("Simple Memo 가이드", guide.Title);
                Assert.Equal(new Point(ScreenWidth - guide.Width, 0), guide.Location);
                Assert.Contains("Ctrl + Alt + N", App.Text(guide.FileName));
                Assert.Equal("Simple Memo 가이드", FileManager.ReadMemoInfo(guide.FileInfoName)[7]);
            });
        }

        [Fact]
        public void DamagedIniIsWrittenAgainWithDefaults()
        {
            App.Run(() =>
            {
                App.Start();
                // The manager bounds and the memo section are overwritten with values the program
                // rejects: an empty font name, identical colours and opacity 0.5.
                FileManager.WriteConfigManager(ConfigForm.configPath, 10, 10, 700, 400);
                FileManager.WriteConfigMemo(ConfigForm.configPath, "", "12", Color.Red, Color.Red, 0.5);
                App.Start(fresh: false);
                // The whole memo section is replaced with defaults on restart. Even the size 12
                // written above comes back as 10, so one bad value rewrites every value in the
                // section.
                Assert.Equal(new[] { "굴림", "10", Color.FromArgb(255, 200, 100).ToArgb().ToString(), Color.FromArgb(255, 150, 0).ToArgb().ToString(), "0.75" }, FileManager.ReadConfigMemo(ConfigForm.configPath));
                Assert.Equal(new[] { "150", "150", "695", "405" }, FileManager.ReadConfigManager(ConfigForm.configPath));
            });
        }

        [Fact]
        public void LaterRunOpensEveryNoteWithItsSif()
        {
            App.Run(() =>
            {
                App.Start();
                // A note created from the tray is given text, a colour and a position, then the
                // program restarts without a fresh setup.
                App.Click(App.Tray, "newTrayMenuItem");
                MemoForm note = App.Notes.Single(x => x.Title == "메모1");
                note.Memo = "next run";
                App.Click(note, "colorMemoMenuItem4");
                note.Location = new Point(100, 200);
                string name = Path.GetFileName(note.FileName);

                App.Start(fresh: false);
                MemoForm loaded = App.Notes.Single(x => x.Title == "메모1");
                // On the next run the note is found again under the same file name in the data
                // folder. It keeps its text, location, back colour and the default new-note size
                // of 284 by 156.
                Assert.Equal(App.Data + name, loaded.FileName);
                Assert.Equal("next run", loaded.Memo);
                Assert.Equal(new Point(100, 200), loaded.Location);
                Assert.Equal(new Size(284, 156), loaded.Size);
                Assert.Equal(Color.FromArgb(81, 192, 239).ToArgb(), loaded.BackColor.ToArgb());
                Assert.Equal(2, App.Notes.Length);
                // The two reopened notes carry opacities 0.75 and 1, sorted before comparing
                // because the order of App.Notes is not fixed.
                Assert.Equal(new[] { 0.75, 1 }, App.Notes.Select(x => x.Opacity).OrderBy(x => x).ToArray());
            });
        }

        [Fact]
        public void NewNoteTakesTheFirstFreeTitleAndTheRightEdgeColumn()
        {
            App.Run(() =>
            {
                App.Start();
                MemoForm guide = App.Notes.Single();
                // Opening the manager first lets the test count its rows: the guide plus the three
                // new notes makes four.
                App.Click(App.Tray, "managerTrayMenuItem");
                // New notes are made three ways: the tray menu, a double-click on the tray icon,
                // and the guide's own menu.
                App.Click(App.Tray, "newTrayMenuItem");
                App.Raise(App.Tray, "notifyIcon1_DoubleClick", EventArgs.Empty);
                App.Click(guide, "newMemoMenuItem");
                MemoForm[] notes = App.Notes.Where(x => x != guide).OrderBy(x => x.Title).ToArray();
                Assert.Equal(new[] { "메모1", "메모2", "메모3" }, notes.Select(x => x.Title));
                // New notes stack down the right edge under the guide. The first starts at y =
                // guide height, and the second sits one default height (156) lower.
                Assert.Equal(new Point(ScreenWidth - 284, guide.Height), notes[0].Location);
                Assert.Equal(new Point(ScreenWidth - 284, guide.Height + 156), notes[1].Location);
                Assert.All(notes, x => Assert.True(File.Exists(x.FileName) && File.Exists(x.FileInfoName)));
                Assert.Equal(4, App.Get<ListView>(TrayForm.managerForm, "listView1").Items.Count);

                // Closing 메모1 frees its number, so the next new note takes that title again
                // instead of going on to 메모4.
                notes[0].Close();
                App.Click(App.Tray, "newTrayMenuItem");
                Assert.Contains(App.Notes, x => x.Title == "메모1" && x != notes[0]);
            });
        }

        [Fact]
        public void ShowAllAndHideAllNotes()
        {
            App.Run(() =>
            {
                App.Start();
                App.Click(App.Tray, "hideTrayMenuItem");
                Assert.All(App.Notes, x => Assert.False(x.Visible));
                App.Click(App.Tray, "displayTrayMenuItem");
                Assert.All(App.Notes, x => Assert.True(x.Visible));
            });
        }

        [Fact]
        public void NotesNotShownAtStartAreLoadedByShowAll()
        {
            App.Run(() =>
            {
                App.Start();
                // The second general value set to false keeps notes from opening at start. The
                // restart must then show no notes until show-all loads and shows them.
                FileManager.WriteConfigGeneral(ConfigForm.configPath, false, false, true, 5, true, 1);
                App.Start(fresh: false);
                Assert.Empty(App.Notes);
                App.Click(App.Tray, "displayTrayMenuItem");
                Assert.True(Assert.Single(App.Notes).Visible);

                // Restored while not shown at start: show-all then shows the restored notes only.
                string target = Backup("hidden");
                App.Start(fresh: false);
                // The restore happens after a restart with notes hidden at start. Show-all must
                // then bring up exactly the one restored note.
                Restore(Directory.GetDirectories(target).Single());
                App.Click(App.Tray, "displayTrayMenuItem");
                Assert.True(Assert.Single(App.Notes).Visible);
            });
        }

        [Fact]
        public void ArrangeRealignsToTheRightEdgeOrMovesAllToTheTopRight()
        {
            App.Run(() =>
            {
                App.Start();
                App.Click(App.Tray, "newTrayMenuItem");
                MemoForm[] notes = App.Notes;
                Point[] before = notes.Select(x => x.Location).ToArray();
                // Every note is moved 300 pixels left before the right-edge arrange is chosen.
                // That arrange must put each note back where it was.
                foreach (MemoForm note in notes) note.Location = new Point(note.Left - 300, note.Top);
                App.Click(App.Tray, "sort1TrayMenuItem");
                Assert.Equal(before, notes.Select(x => x.Location));

                App.Click(App.Tray, "sort2TrayMenuItem");
                // The second arrange stacks every note at the top-right corner, each at x =
                // ScreenWidth − its own width and y = 0.
                Assert.All(notes, x => Assert.Equal(new Point(ScreenWidth - x.Width, 0), x.Location));
            });
        }

        [Fact]
        public void AutosaveTimerSavesEachNote()
        {
            App.Run(() =>
            {
                App.Start();
                Assert.True(App.Tray.SaveTimer.Enabled);
                // Autosave is on by default with a five-minute interval (300000 ms).
                Assert.Equal(5 * 60000, App.Tray.SaveTimer.Interval);
                MemoForm note = App.Notes.Single();
                note.Memo = "autosave";
                // The interval is cut to 20 ms. Messages are then pumped up to 100 times until the
                // file holds the new text, because a WinForms timer ticks only while messages are
                // processed.
                App.Tray.SaveTimer.Interval = 20;
                for (int i = 0; i < 100 && !App.Text(note.FileName).Contains("autosave"); i++) App.Pump();
                Assert.Equal("autosave", App.Text(note.FileName));
            });
        }

        [Fact]
        public void AutoBackupCopiesTheNotesOnceTheDaysHavePassed()
        {
            App.Run(() =>
            {
                App.Start();
                MemoForm note = App.Notes.Single();
                string copy = App.Dir + "backup\\" + Path.GetFileName(note.FileName);
                // The last-backup date starts as DateTime.MinValue, so the first timer run counts
                // as overdue and copies the notes into the backup folder.
                Assert.Equal(DateTime.MinValue.ToShortDateString(), FileManager.configGeneralValues[6]);
                // The timer is made to fire once after 20 ms. The test then waits with
                // Thread.Sleep (up to 100 × 20 ms) instead of pumping, and polls until the stored
                // date becomes today.
                App.Tray.BackupTimer.AutoReset = false;
                App.Tray.BackupTimer.Interval = 20;
                for (int i = 0; i < 100 && FileManager.configGeneralValues[6] != DateTime.Now.ToShortDateString(); i++) Thread.Sleep(20);
                Assert.True(File.Exists(copy));
                Assert.Equal(DateTime.Now.ToShortDateString(), FileManager.configGeneralValues[6]);

                File.Delete(copy);
                // After a backup today, running the elapsed handler again must not copy anything,
                // so the deleted copy stays missing.
                App.Raise(App.Tray, "backupTimer_Elapsed", null);
                Assert.False(File.Exists(copy));
            });
        }

        [Fact]
        public void BackupCopiesEveryFolderIntoANewBackupFolder()
        {
            App.Run(() =>
            {
                App.Start();
                MemoForm note = App.Notes.Single();
                string target = Backup("backup");
                // A backup shows exactly one completion message and creates one Backup_* folder in
                // the target. That folder's data subfolder holds both the note's .smd and .sif
                // files.
                Assert.Equal(new[] { "백업이 완료되었습니다." }, Dialogs.Messages);
                string backup = Assert.Single(Directory.GetDirectories(target, "Backup_*"));
                string name = Path.GetFileName(note.FileName);
                Assert.True(File.Exists(Path.Combine(backup, "data", name)));
                Assert.True(File.Exists(Path.Combine(backup, "data", name.Replace(".smd", ".sif"))));
            });
        }

        [Fact]
        public void RestoreReplacesTheNotesWithTheBackup()
        {
            App.Run(() =>
            {
                App.Start();
                string target = Backup("restore");
                // A note created after the backup is not in it, so the restore must delete its
                // file.
                App.Click(App.Tray, "newTrayMenuItem");
                MemoForm extra = App.Notes.Single(x => x.Title == "메모1");

                // Restoring replaces the notes with the backed-up state. Only the guide remains,
                // and the data folder holds exactly its two files.
                Restore(Directory.GetDirectories(target).Single());
                Assert.Equal("복원이 완료되었습니다.", Dialogs.Messages.Last());
                Assert.False(File.Exists(extra.FileName));
                Assert.Equal("Simple Memo 가이드", Assert.Single(App.Notes).Title);
                Assert.Equal(2, Directory.GetFiles(App.Data).Length);

                // The auto-backup folder lies in the program's folder, among those a restore clears.
                App.Raise(App.Tray, "backupTimer_Elapsed", null);
                // The folder the timer just filled in the program folder is used as the restore
                // source, and the result must still be the guide alone with two data files.
                Restore(App.Dir + "backup");
                Assert.Equal("Simple Memo 가이드", Assert.Single(App.Notes).Title);
                Assert.Equal(2, Directory.GetFiles(App.Data).Length);
            });
        }

        [Fact]
        public void SettingsOkAppliesAndWritesTheSettings()
        {
            App.Run(() =>
            {
                App.Start();
                App.Click(App.Tray, "ConfigTrayMenuItem");
                ConfigForm config = App.Open<ConfigForm>();
                // Turning on start-with-Windows must add a Run registry value holding the
                // program's path. The new autosave minutes must reach the timer as 7 × 60000 ms.
                App.Get<CheckBox>(config, "ckbStartup").Checked = true;
                App.Get<NumericUpDown>(config, "nudAutoSave").Value = 7;
                App.Get<NumericUpDown>(config, "nudAutoBackup").Value = 3;
                // The trackbar value 57 becomes opacity 0.57 on open notes, compared to two
                // decimal places.
                App.Get<TrackBar>(config, "trbOpacity").Value = 57;
                // The memo tab's third colour and the size 13 apply to notes created afterwards,
                // as the new 메모1 shows. They are also written to the memo section.
                App.Click(config, "btnMemo");
                App.Click(config, "color3");
                App.Get<ComboBox>(config, "cbxFontSize").Text = "13";
                App.Click(config, "btnOK");

                Assert.Null(App.Open<ConfigForm>());
                Assert.Equal(Application.ExecutablePath, RunKey().GetValue("Simple Memo"));
                Assert.Equal(7 * 60000, App.Tray.SaveTimer.Interval);
                Assert.Equal(0.57, App.Notes.Single().Opacity, 2);
                Assert.Equal(new[] { "True", "True", "True", "7", "True", "3" }, FileManager.ReadConfigGeneral(ConfigForm.configPath).Take(6));
                Assert.Equal(new[] { "굴림", "13", Color.FromArgb(187, 223, 177).ToArgb().ToString() }, FileManager.ReadConfigMemo(ConfigForm.configPath).Take(3));

                App.Click(App.Tray, "newTrayMenuItem");
                Assert.Equal(Color.FromArgb(187, 223, 177).ToArgb(), App.Notes.Single(x => x.Title == "메모1").TitleBarColor.ToArgb());
                Assert.Equal(13, App.Notes.Single(x => x.Title == "메모1").MemoFont.Size);

                App.Click(App.Tray, "ConfigTrayMenuItem");
                // Reopening the dialog must show the saved opacity, so the form reads its values
                // back from the stored settings.
                Assert.Equal(57, App.Get<TrackBar>(App.Open<ConfigForm>(), "trbOpacity").Value);
            });
        }

        [Fact]
        public void SettingsResetEscapeAndStartupOff()
        {
            App.Run(() =>
            {
                App.Start();
                App.Click(App.Tray, "ConfigTrayMenuItem");
                ConfigForm config = App.Open<ConfigForm>();
                App.Get<NumericUpDown>(config, "nudAutoSave").Value = 9;
                App.Get<CheckBox>(config, "ckbAutoSave").Checked = false;
                // Reset puts the dialog's controls back to their defaults, re-checking autosave
                // and setting 5 minutes and the default font. Escape then closes the dialog.
                App.Click(config, "btnInitialize");
                Assert.True(App.Get<CheckBox>(config, "ckbAutoSave").Checked);
                Assert.Equal(5, App.Get<NumericUpDown>(config, "nudAutoSave").Value);
                Assert.Equal("굴림", App.Get<ComboBox>(config, "cbxFont").SelectedItem);
                App.Raise(config, "ConfigForm_KeyDown", new KeyEventArgs(Keys.Escape));
                Assert.Null(App.Open<ConfigForm>());

                // A stale Run value is planted first, so saving with start-with-Windows unchecked
                // must remove it. Saving with autosave unchecked also stops the timer.
                RunKey(writable: true).SetValue("Simple Memo", "old");
                App.Click(App.Tray, "ConfigTrayMenuItem");
                App.Get<CheckBox>(App.Open<ConfigForm>(), "ckbAutoSave").Checked = false;
                App.Click(App.Open<ConfigForm>(), "btnOK");
                Assert.Null(RunKey().GetValue("Simple Memo"));
                Assert.False(App.Tray.SaveTimer.Enabled);

                // A cleared size box is refused: the dialog stays open and nothing is written.
                App.Click(App.Tray, "ConfigTrayMenuItem");
                App.Get<ComboBox>(App.Open<ConfigForm>(), "cbxFontSize").Text = "";
                App.Click(App.Open<ConfigForm>(), "btnOK");
                Assert.Equal("글꼴과 글자 크기를 확인해주세요.", Dialogs.Messages.Last());
                Assert.NotNull(App.Open<ConfigForm>());
                // Because the empty size was refused, the stored size is still the default 10, and
                // a new note still gets a 10-point font.
                Assert.Equal("10", FileManager.ReadConfigMemo(ConfigForm.configPath)[1]);
                App.Click(App.Tray, "newTrayMenuItem");
                Assert.Equal(10, App.Notes.Single(x => x.Title == "메모1").MemoFont.Size);
            });
        }

        [Fact]
        public void ProgramInfoOpensOnceAndCloses()
        {
            App.Run(() =>
            {
                App.Start();
                App.Click(App.Tray, "programTrayMenuItem");
                // A second click must not open a second info window. The version label shows the
                // assembly version, and OK closes the window.
                App.Click(App.Tray, "programTrayMenuItem");
                ProgramInfoForm info = Assert.Single(Application.OpenForms.OfType<ProgramInfoForm>());
                Assert.Equal("버전 " + typeof(TrayForm).Assembly.GetName().Version, App.Get<Label>(info, "lblVersion").Text);
                App.Click(info, "btnOK");
                Assert.Null(App.Open<ProgramInfoForm>());
            });
        }

        [Fact]
        public void ExitSavesEveryNoteAndClosesTheProgram()
        {
            App.Run(() =>
            {
                App.Start();
                MemoForm note = App.Notes.Single();
                note.Memo = "before exit";
                // Exit writes every note's current text to its file before closing, then no forms
                // remain open.
                App.Click(App.Tray, "closeTrayMenuItem");
                Assert.Equal("before exit", App.Text(note.FileName));
                Assert.Empty(Application.OpenForms.Cast<Form>());
            });
        }

        [Fact]
        public void HotkeysReachTheirCommandsThroughWndProc()
        {
            App.Run(() =>
            {
                App.Start();
                // Hotkey ids as used here: 0 creates a note, 2 hides all, 1 shows all, and 3 opens
                // the manager. Firing 3 twice must leave one manager window, the one the tray
                // keeps in managerForm.
                Hotkey(0);
                Assert.Equal(2, App.Notes.Length);
                Hotkey(2);
                Assert.All(App.Notes, x => Assert.False(x.Visible));
                Hotkey(1);
                Assert.All(App.Notes, x => Assert.True(x.Visible));
                Hotkey(3);
                Hotkey(3);
                Assert.Same(TrayForm.managerForm, Assert.Single(Application.OpenForms.OfType<MemoManagerForm>()));
            });
        }

        static void Hotkey(int id)
        {
            // 0x0312 is WM_HOTKEY with the hotkey id in wParam. WndProc is protected, so it is
            // called through reflection, and messages are then pumped so the resulting windows
            // update.
            object[] args = { Message.Create(App.Tray.Handle, 0x0312, new IntPtr(id), IntPtr.Zero) };
            typeof(TrayForm).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(App.Tray, args);
            App.Pump();
        }

        /// <summary>
        /// Opens the machine-wide Run key read-only unless writable is asked for, to check or plant
        /// the program's start-with-Windows value.
        /// </summary>
        static RegistryKey RunKey(bool writable = false) =>
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", writable);

        /// <summary>Backs the notes up through the tray menu into a new folder outside the program's.</summary>
        static string Backup(string name)
        {
            // Any folder left from an earlier run is deleted and made again, so the checks can
            // assume the new backup is its only subfolder.
            string folder = Path.Combine(Path.GetTempPath(), "simple-memo-" + name);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            // The first answer chooses the target in the folder browser, and the second dismisses
            // the completion message.
            Dialogs.Answer(DialogResult.OK, x => ((FolderBrowserDialog)x).SelectedPath = folder);
            Dialogs.Answer(DialogResult.OK);
            // Opening the folder last is Process.Start(folder): Mono here has no working shell
            // opener (README), so it may throw once the backup is complete.
            Exception opener = Record.Exception(() => App.Click(App.Tray, "backupTrayMenuItem"));
            Assert.True(opener == null || opener is Win32Exception, opener?.ToString());
            return folder;
        }

        /// <summary>Restores the notes from the folder through the tray menu, confirming it.</summary>
        static void Restore(string folder)
        {
            // Three answers in order: the folder to restore from, Yes to confirm replacing the
            // notes, and OK on the completion message.
            Dialogs.Answer(DialogResult.OK, x => ((FolderBrowserDialog)x).SelectedPath = folder);
            Dialogs.Answer(DialogResult.Yes);
            Dialogs.Answer(DialogResult.OK);
            App.Click(App.Tray, "restoreTrayMenuItem");
        }
    }
}
