/*
 * Drives each note window through its menus, shortcuts and title-bar handlers, then checks both
 * the on-screen state and what was written to the note's text file and its .sif info file. Every
 * test runs inside App.Run, starts the program with StartWithOneNote, and gives dialog answers to
 * Dialogs.Answer before the click that opens the dialog, in the order the dialogs appear. The .sif
 * values are read back by index through FileManager.ReadMemoInfo. In the list ReadMemoInfo
 * returns, index 0 is the fold flag, 1 to 3 are the sizes, 4 and 5 are the colours, 6 is the
 * location, 7 is the title, 8 is the password flag and 9 is the stored password.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SimpleMemo.Tests
{
    public class MemoTests
    {
        /// <summary>
        /// Starts the program, takes the only open note (Single throws if there is not exactly
        /// one), and replaces its text, so each test begins from a single note with a known body.
        /// </summary>
        static MemoForm StartWithOneNote(string text)
        {
            App.Start();
            MemoForm note = App.Notes.Single();
            note.Memo = text;
            return note;
        }

        /// <summary>
        /// Sends a key combination straight to the memo box's KeyDown handler by name, so shortcuts
        /// are tested without real keyboard input.
        /// </summary>
        static void Key(MemoForm note, Keys keys) => App.Raise(note, "txbMemo_KeyDown", new KeyEventArgs(keys));

        [Fact]
        public void EditMenuAndShortcutsChangeTheText()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("abc");
                RichTextBox box = note.TxbMemo;
                // Selecting all before cutting means the cut takes the whole body, leaving an
                // empty box; the paste then puts the same text back from the clipboard.
                App.Click(note, "allSelectTextBoxMenuItem");
                App.Click(note, "cutTextBoxMenuItem");
                Assert.Equal("", box.Text);
                App.Click(note, "pasteTextBoxMenuItem");
                // Trailing whitespace is trimmed before comparing because only the pasted
                // characters matter here, not any line end the box keeps after them.
                Assert.Equal("abc", box.Text.TrimEnd());

                App.Click(note, "allSelectTextBoxMenuItem");
                // The size is captured before formatting so the enlarge step can be checked as
                // exactly one point larger, and the reset shortcut as a return to the same value.
                float size = box.SelectionFont.Size;
                App.Click(note, "boldTextBoxMenuItem");
                App.Click(note, "bigTextBoxMenuItem");
                Assert.True(box.SelectionFont.Bold);
                Assert.Equal(size + 1, box.SelectionFont.Size);
                // Shift+Alt+B and Shift+Alt+R are expected to turn bold off again and bring the
                // size back, undoing the two menu clicks.
                Key(note, Keys.Shift | Keys.Alt | Keys.B);
                Key(note, Keys.Shift | Keys.Alt | Keys.R);
                Assert.False(box.SelectionFont.Bold);
                Assert.Equal(size, box.SelectionFont.Size);

                // The colour dialog is answered with OK and red before the menu opens it, so the
                // handler reads red from the dialog and applies it to the selection.
                Dialogs.Answer(DialogResult.OK, x => ((ColorDialog)x).Color = Color.Red);
                App.Click(note, "fontColorTextBoxMenuItem");
                Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());

                // With an empty selection at position 0, the inserted date goes in front of the
                // existing text instead of replacing it.
                box.Select(0, 0);
                // The context menu's Opening handler is run by hand before the time item is
                // clicked, as it would run when the menu is shown.
                App.Raise(note, "cmsTextBoxMenu_Opening", new CancelEventArgs());
                App.Click(note, "Time1TextBoxMenuItem");
                // The date is inserted in yyyy-MM-dd form, so the body becomes today's date
                // followed by the old text.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + "abc", box.Text.TrimEnd());
                // Reselecting the original three characters checks that the insertion left their
                // red colour unchanged.
                box.Select(box.Text.IndexOf("abc"), 3);
                Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
            });
        }

        [Fact]
        public void SaveMenuAndCtrlSWriteTheNoteFile()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("menu");
                // Both the menu item and Ctrl+S must write the current body to the note file; the
                // body is changed in between so the second check cannot pass on the first save's
                // content.
                App.Click(note, "SaveMemoMenuItem");
                Assert.Equal("menu", App.Text(note.FileName));
                note.Memo = "keys";
                Key(note, Keys.Control | Keys.S);
                Assert.Equal("keys", App.Text(note.FileName));
            });
        }

        [Fact]
        public void TitleInputWritesTheTitleOrLeavesIt()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("");
                App.Click(note, "titleMemoMenuItem");
                // The title dialog opens filled with the note's current title, which for the
                // first-run note is the guide title.
                TitleInputForm input = App.Open<TitleInputForm>();
                Assert.Equal("Simple Memo 가이드", input.TxbTitle);
                input.TxbTitle = "장보기";
                App.Click(input, "btnOK");
                // OK closes the dialog, applies the new title to the note and writes it to index 7
                // of the .sif file.
                Assert.Null(App.Open<TitleInputForm>());
                Assert.Equal("장보기", note.Title);
                Assert.Equal("장보기", FileManager.ReadMemoInfo(note.FileInfoName)[7]);

                // The title-bar menu opens the same dialog; Cancel must leave both the note's
                // title and the stored title unchanged, even after the box was edited.
                App.Click(note, "titleTitleMenuItem");
                App.Open<TitleInputForm>().TxbTitle = "버릴 제목";
                App.Click(App.Open<TitleInputForm>(), "btnCancel");
                Assert.Equal("장보기", note.Title);
                Assert.Equal("장보기", FileManager.ReadMemoInfo(note.FileInfoName)[7]);
            });
        }

        [Fact]
        public void ColourPinAndWholeNoteFont()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("abc");
                // The fifth colour item sets a paired title-bar colour and back colour; the .sif
                // stores the back colour at index 4 and the title-bar colour at index 5, each as
                // an ARGB integer string.
                App.Click(note, "colorMemoMenuItem5");
                Assert.Equal(Color.FromArgb(218, 208, 241).ToArgb(), note.TitleBarColor.ToArgb());
                Assert.Equal(Color.FromArgb(151, 123, 217).ToArgb(), note.BackColor.ToArgb());
                string[] info = FileManager.ReadMemoInfo(note.FileInfoName);
                Assert.Equal(Color.FromArgb(151, 123, 217).ToArgb().ToString(), info[4]);
                Assert.Equal(Color.FromArgb(218, 208, 241).ToArgb().ToString(), info[5]);

                // Pinning from the note menu makes the window TopMost and also ticks the matching
                // title-bar menu item, so the two menus stay in step; unpinning from the title-bar
                // menu clears TopMost.
                App.Click(note, "fixMemoMenuItem");
                Assert.True(note.TopMost);
                Assert.True(App.Get<ToolStripMenuItem>(note, "fixTitleMenuItem").Checked);
                App.Click(note, "fixTitleMenuItem");
                Assert.False(note.TopMost);

                // The whole-note font and colour items change MemoFont and MemoFontColor, the
                // note-wide settings, not the selection, so the checks read those properties.
                Dialogs.Answer(DialogResult.OK, x => ((FontDialog)x).Font = new Font("굴림", 14));
                App.Click(note, "fontMemoMenuItem");
                Assert.Equal(14, note.MemoFont.Size);
                Dialogs.Answer(DialogResult.OK, x => ((ColorDialog)x).Color = Color.Blue);
                App.Click(note, "fontColorMemoMenuItem");
                Assert.Equal(Color.Blue.ToArgb(), note.MemoFontColor.ToArgb());
            });
        }

        [Fact]
        public void FoldAndUnfoldByTitleDoubleClickKeepTheRightEdge()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("");
                // The open bounds are kept so that unfolding can be checked to restore exactly the
                // same rectangle.
                Rectangle open = note.Bounds;
                App.Raise(note, "pnlTitle_DoubleClick", EventArgs.Empty);
                Assert.True(note.IsFold);
                // Folding shrinks the note to 200 by 24 while keeping its right edge. The new Left
                // is the old Right minus 200, and the top stays where it was.
                Assert.Equal(new Rectangle(open.Right - 200, open.Top, 200, 24), note.Bounds);
                string[] info = FileManager.ReadMemoInfo(note.FileInfoName);
                // After folding, the first four .sif values are the fold flag, the folded size,
                // the open size to restore (284 by 364 for this note) and the current size, which
                // matches the folded one.
                Assert.Equal(new[] { "True", "200, 24", "284, 364", "200, 24" }, info.Take(4));

                App.Raise(note, "pnlTitle_DoubleClick", EventArgs.Empty);
                Assert.False(note.IsFold);
                Assert.Equal(open, note.Bounds);
                Assert.Equal("False", FileManager.ReadMemoInfo(note.FileInfoName)[0]);
            });
        }

        /// <summary>
        /// Opens the password settings form from the note menu, then fills in the password and its
        /// confirmation and submits them through App.SetPassword.
        /// </summary>
        static void SetPassword(MemoForm note, string password, string check)
        {
            App.Click(note, "passwordMemoMenuItem");
            App.SetPassword(password, check);
        }

        [Fact]
        public void LockedNoteIsEncryptedWhenFoldedAndItsPasswordUnfoldsIt()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("secret");
                SetPassword(note, "pw", "pw");
                Assert.True(note.IsPassword && note.BtnLockVisible);
                string[] info = FileManager.ReadMemoInfo(note.FileInfoName);
                Assert.Equal("True", info[8]);
                // Index 9 holds the password encrypted under the program's fixed key, not in plain
                // text, so decrypting it with that key must give the password back.
                Assert.Equal("pw", Encrypt.DecryptString(info[9], "MEMO_PASSWORD_KEY_PLACEHOLDER"));

                // Folding a locked note rewrites its file encrypted with the note's own password,
                // so the plain body no longer appears in the file but decrypts back from it with
                // that password.
                App.Click(note, "foldMemoMenuItem");
                string locked = App.Text(note.FileName);
                Assert.DoesNotContain("secret", locked);
                Assert.Contains("secret", Encrypt.DecryptString(locked, "pw"));

                // Unfolding a locked note asks for the password. The right entry closes the
                // prompt, unfolds the note and puts the plain body back in both the box and the
                // file. No message is shown, and the note keeps its password.
                App.Raise(note, "pnlTitle_DoubleClick", EventArgs.Empty);
                App.EnterPassword("pw");
                Assert.Null(App.Open<PasswordInputForm>());
                Assert.False(note.IsFold);
                Assert.True(note.IsPassword);
                Assert.Equal("secret", note.Memo.TrimEnd());
                Assert.Equal("secret", App.Text(note.FileName).TrimEnd());
                Assert.Empty(Dialogs.Messages);
            });
        }

        [Fact]
        public void EmptyMismatchedAndWrongPasswordsAreRefused()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("secret");
                // Both an empty password and a confirmation that does not match are refused, each
                // with one message. No password is set, and the settings form stays open until it
                // is cancelled.
                SetPassword(note, "", "");
                App.SetPassword("pw", "wp");
                Assert.Equal(2, Dialogs.Messages.Count);
                Assert.False(note.IsPassword);
                App.Click(App.Open<PasswordSettingForm>(), "btnCancel");

                SetPassword(note, "pw", "pw");
                App.Click(note, "foldMemoMenuItem");
                App.Raise(note, "pnlTitle_DoubleClick", EventArgs.Empty);
                // A wrong password shows the mismatch message and leaves the prompt open. The note
                // stays folded and its body stays encrypted.
                App.EnterPassword("nope");
                Assert.Equal("암호가 일치하지 않습니다.", Dialogs.Messages.Last());
                Assert.NotNull(App.Open<PasswordInputForm>());
                Assert.True(note.IsFold);
                Assert.DoesNotContain("secret", note.Memo);
            });
        }

        [Fact]
        public void PasswordSetOnAFoldedNoteLocksItsFileAtOnce()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("secret");
                // The body is saved and the note folded before any password exists, so the file
                // starts out plain.
                App.Click(note, "SaveMemoMenuItem");
                App.Raise(note, "pnlTitle_DoubleClick", EventArgs.Empty);
                // Setting a password from the title-bar menu while the note is folded encrypts the
                // file immediately, without waiting for another fold.
                App.Click(note, "passwordTitleMenuItem");
                App.SetPassword("pw", "pw");
                Assert.DoesNotContain("secret", App.Text(note.FileName));
                Assert.Contains("secret", Encrypt.DecryptString(App.Text(note.FileName), "pw"));

                App.Raise(note, "pnlTitle_DoubleClick", EventArgs.Empty);
                App.EnterPassword("pw");
                Assert.False(note.IsFold);
                Assert.Equal("secret", note.Memo.TrimEnd());
                Assert.Empty(Dialogs.Messages);
            });
        }

        [Fact]
        public void RemovedOrKeptPasswordStillLocksTheNextFold()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("secret");
                SetPassword(note, "pw", "pw");
                // Choosing the password item on a locked note asks for the current password. The
                // right answer removes the lock, sets indexes 8 and 9 to "False" and an empty
                // string, and leaves the file plain.
                App.Click(note, "passwordMemoMenuItem");
                App.EnterPassword("pw");
                Assert.False(note.IsPassword || note.BtnLockVisible);
                Assert.Equal(new[] { "False", "" }, FileManager.ReadMemoInfo(note.FileInfoName).Skip(8));
                Assert.Equal("secret", App.Text(note.FileName).TrimEnd());

                // A new password set after removal must lock the next fold with the new key.
                SetPassword(note, "k2", "k2");
                App.Click(note, "foldMemoMenuItem");
                Assert.DoesNotContain("secret", App.Text(note.FileName));
                Assert.Contains("secret", Encrypt.DecryptString(App.Text(note.FileName), "k2"));
                App.Raise(note, "pnlTitle_DoubleClick", EventArgs.Empty);
                App.EnterPassword("k2");

                // Cancelling the password prompt keeps the lock, so the following fold still
                // encrypts with the same password.
                App.Click(note, "passwordMemoMenuItem");
                App.Click(App.Open<PasswordInputForm>(), "btnCancel");
                Assert.True(note.IsPassword);
                App.Click(note, "foldMemoMenuItem");
                Assert.DoesNotContain("secret", App.Text(note.FileName));
                Assert.Contains("secret", Encrypt.DecryptString(App.Text(note.FileName), "k2"));
            });
        }

        [Fact]
        public void CloseButtonAsksThenDeletesTheNote()
        {
            App.Run(() =>
            {
                MemoForm note = StartWithOneNote("");
                // The manager window is opened first so its list can be checked for the deleted
                // note afterwards.
                App.Click(App.Tray, "managerTrayMenuItem");
                // Answering No to the delete question must keep the note's file on disk.
                Dialogs.Answer(DialogResult.No);
                App.Click(note, "btnClose");
                Assert.True(File.Exists(note.FileName));

                Dialogs.Answer(DialogResult.Yes);
                App.Click(note, "btnClose");
                // Answering Yes deletes both the note file and its .sif file, closes the note and
                // removes its row from the manager list.
                Assert.False(File.Exists(note.FileName) || File.Exists(note.FileInfoName));
                Assert.Empty(App.Notes);
                Assert.Empty(App.Get<ListView>(TrayForm.managerForm, "listView1").Items);
            });
        }

        static void Drop(MemoForm note, Point location)
        {
            // Simulates a left-button press at (5, 5) on the title bar before moving, as the start
            // of a drag. The new location must then be stored at .sif index 6 in PointConverter's
            // text form.
            App.Raise(note, "pnlTitle_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            note.Location = location;
            Assert.Equal(new PointConverter().ConvertToString(note.Location), FileManager.ReadMemoInfo(note.FileInfoName)[6]);
        }

        [Fact]
        public void MovedOrResizedNoteDocksToItsNeighbourAndWritesItsSif()
        {
            App.Run(() =>
            {
                MemoForm guide = StartWithOneNote("");
                App.Click(guide, "newMemoMenuItem");
                MemoForm note = App.Notes.Single(x => x != guide);
                Size size = note.Size;
                // The new note must start with a different height from the guide, so the later
                // size check shows snapping rather than an already equal size.
                Assert.NotEqual(guide.Height, size.Height);
                // The note is dropped 4 pixels left of the guide's left edge and 5 pixels below
                // its top. It must snap so its right side touches the guide and its top lines up,
                // moving by (+4, −5).
                Drop(note, new Point(guide.Left - note.Width - 4, guide.Top + 5));
                Assert.Equal(new Point(guide.Left - note.Width, guide.Top), note.Location);

                // Resizing to 6 pixels shorter than the guide must snap the height to the guide's,
                // and the final size must be written to .sif index 3.
                note.Size = new Size(note.Width, guide.Height - 6);
                Assert.Equal(guide.Size, note.Size);
                Assert.Equal(new SizeConverter().ConvertToString(note.Size), FileManager.ReadMemoInfo(note.FileInfoName)[3]);

                // After narrowing to 250 pixels, the note is dropped 4 pixels right of the guide's
                // left edge and 5 pixels below its bottom. It must dock right under the guide with
                // matching left edges.
                note.Size = new Size(250, size.Height);
                Drop(note, new Point(guide.Left + 4, guide.Bottom + 5));
                Assert.Equal(new Point(guide.Left, guide.Bottom), note.Location);
            });
        }
    }
}
