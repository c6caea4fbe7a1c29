/*
 * Drives the memo manager through its menus, buttons and event handlers on the harness's UI
 * thread. It then checks the resulting folders, note files, .sif fields and open note windows.
 * Each test begins from fresh files with a user folder 보관 and numbered notes 메모1 and 메모2, whose
 * windows were loaded at start. Dialog answers are queued before the click that shows them, and
 * message texts are checked afterwards. The lock tests trace a password through setting, folding,
 * editing and removal, and check that the file is ciphertext under that password.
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
    public class ManagerTests
    {
        /// <summary>
        /// The preview text shown in place of a locked note's content; tests compare it exactly.
        /// </summary>
        const string LockMessage = "암호로 잠겨 있습니다.\n\n메모를 확인/편집하려면 '편집' 버튼을 클릭.\n암호를 해제하려면 '열쇠' 버튼을 클릭.";

        /// <summary>
        /// Starts with the guide note and the given notes saved, then starts again so that every
        /// note window is one loaded at start, and opens the manager from the tray menu.
        /// </summary>
        static MemoManagerForm Open(params string[] texts)
        {
            App.Start();
            foreach (string text in texts)
            {
                App.Click(App.Tray, "newTrayMenuItem");
                // A new note starts with empty text, so the one empty note is the one just
                // created; the guide note must not be empty or Single fails.
                App.Notes.Single(x => x.Memo == "").Memo = text;
            }
            // A directory beside the executable is listed as a user folder, here the third tree
            // node.
            Directory.CreateDirectory(App.Dir + "보관");
            // Restarting without deleting reloads every note from disk, so the windows are the
            // ones created at start.
            App.Start(fresh: false);
            App.Click(App.Tray, "managerTrayMenuItem");
            return TrayForm.managerForm;
        }

        /// <summary>
        /// Returns null when no open window has the title, which the cut and delete tests rely on.
        /// </summary>
        static MemoForm Note(string title) => App.Notes.SingleOrDefault(x => x.Title == title);

        static ListView List(MemoManagerForm manager) => App.Get<ListView>(manager, "listView1");

        /// <summary>
        /// Column 1 holds the title; column 0 holds the file name, as the user-folder password test
        /// reads it.
        /// </summary>
        static string[] Titles(MemoManagerForm manager) => List(manager).Items.Cast<ListViewItem>().Select(x => x.SubItems[1].Text).ToArray();

        static ListViewItem Item(MemoManagerForm manager, string title) => List(manager).Items.Cast<ListViewItem>().Single(x => x.SubItems[1].Text == title);

        /// <summary>
        /// Selecting the tree node is what switches the listed folder; the pump runs before the
        /// list is read.
        /// </summary>
        static void Folder(MemoManagerForm manager, string text)
        {
            TreeView tree = App.Get<TreeView>(manager, "treeView1");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(x => x.Text == text);
            App.Pump();
        }

        static void Select(MemoManagerForm manager, string title)
        {
            Item(manager, title).Selected = true;
            App.Pump();
        }

        /// <summary>
        /// Only checks the item; the cut, copy and delete menus act on checked items.
        /// </summary>
        static void Check(MemoManagerForm manager, string title) => Item(manager, title).Checked = true;

        static void Lock(MemoForm note, string password)
        {
            // Both entries get the same password so the setting dialog accepts it.
            App.Click(note, "passwordMemoMenuItem");
            App.SetPassword(password, password);
        }

        [Fact]
        public void ManagerOpensOnceWithTheIniSizeAndWritesItsBoundsBackOnClose()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open();
                // A second click on the tray menu must not open another manager.
                App.Click(App.Tray, "managerTrayMenuItem");
                Assert.Single(Application.OpenForms.OfType<MemoManagerForm>());
                // 695 x 405 is the size a fresh ini gives the manager.
                Assert.Equal(new Size(695, 405), manager.Size);
                manager.Bounds = new Rectangle(40, 60, 800, 500);
                App.Click(manager, "btnClose");
                Assert.Null(App.Open<MemoManagerForm>());
                // The config file holds the closed manager's bounds as four strings: x, y, width,
                // height.
                Assert.Equal(new[] { "40", "60", "800", "500" }, FileManager.ReadConfigManager(ConfigForm.configPath));
            });
        }

        [Fact]
        public void FoldersAreCreatedNumberedRenamedAndDeleted()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open();
                TreeView tree = App.Get<TreeView>(manager, "treeView1");
                Assert.Equal(new[] { "바탕화면", "자동백업", "보관" }, tree.Nodes.Cast<TreeNode>().Select(x => x.Text));
                App.Click(manager, "createTreeMenuItem");
                // With 새폴더1 and 새폴더7 present, the next folder is 새폴더8 rather than filling the gap
                // at 새폴더2.
                Directory.CreateDirectory(App.Dir + "새폴더7");
                App.Click(manager, "btnFolderCreate");
                Assert.True(Directory.Exists(App.Dir + "새폴더1") && Directory.Exists(App.Dir + "새폴더8"));
                Assert.Equal("새폴더8", tree.SelectedNode.Text);

                // A label edit renames the directory on disk.
                App.Raise(manager, "treeView1_AfterLabelEdit", new NodeLabelEditEventArgs(tree.SelectedNode, "장보기"));
                Assert.True(Directory.Exists(App.Dir + "장보기"));
                Assert.False(Directory.Exists(App.Dir + "새폴더8"));
                // The node is given the text a finished edit would leave before the next rename is
                // tried.
                tree.SelectedNode.Text = "장보기";
                NodeLabelEditEventArgs taken = new NodeLabelEditEventArgs(tree.SelectedNode, "새폴더1");
                App.Raise(manager, "treeView1_AfterLabelEdit", taken);
                // Renaming to a name already on disk cancels the edit and shows a message.
                Assert.True(taken.CancelEdit);
                Assert.Equal("같은 이름의 폴더가 존재합니다.\r다른 이름으로 변경해주세요.", Dialogs.Messages.Last());

                Folder(manager, "보관");
                // A note file inside shows that a folder with content is still deleted after Yes.
                File.WriteAllText(App.Dir + "보관/x.smd", "");
                Dialogs.Answer(DialogResult.Yes);
                App.Click(manager, "deleteTreeMenuItem");
                Assert.False(Directory.Exists(App.Dir + "보관"));
                Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), x => x.Text == "보관");
            });
        }

        [Fact]
        public void FixedFoldersCannotBeRenamedOrDeleted()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open();
                Folder(manager, "바탕화면");
                App.Click(manager, "renameTreeMenuItem");
                // F2 is tried as well as the menu, and each gives the same refusal.
                App.Raise(manager, "treeView1_KeyDown", new KeyEventArgs(Keys.F2));
                Folder(manager, "자동백업");
                App.Click(manager, "deleteTreeMenuItem");
                Assert.Equal(new[]
                {
                    "'바탕화면', '자동백업' 폴더는 '이름바꾸기' 기능을 사용할 수 없습니다.",
                    "'바탕화면', '자동백업' 폴더는 '이름바꾸기' 기능을 사용할 수 없습니다.",
                    "'바탕화면', '자동백업' 폴더는 삭제할 수 없습니다.",
                }, Dialogs.Messages);
                // The 자동백업 node is the backup directory on disk, which stays.
                Assert.True(Directory.Exists(App.Dir + "backup"));
            });
        }

        [Fact]
        public void ListIsSortedByTitleAndTheSelectedNoteIsPreviewed()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("first", "second");
                Assert.Equal(new[] { "Simple Memo 가이드", "메모1", "메모2" }, Titles(manager));
                // The first click on the title column reverses the ascending start order; the
                // second restores it.
                App.Raise(manager, "listView1_ColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "메모2", "메모1", "Simple Memo 가이드" }, Titles(manager));
                App.Raise(manager, "listView1_ColumnClick", new ColumnClickEventArgs(1));
                Assert.Equal(new[] { "Simple Memo 가이드", "메모1", "메모2" }, Titles(manager));

                Select(manager, "메모2");
                // TrimEnd allows for a trailing line break in the RichTextBox text.
                Assert.Equal("second", manager.RichTextBox1.Text.TrimEnd());
                Assert.Equal("메모2", App.Get<TextBox>(manager, "txbTitle").Text);
                Assert.Equal("수정한 날짜 : " + File.GetLastWriteTime(Note("메모2").FileName), App.Get<TextBox>(manager, "txbDate").Text);

                // The check-all box checks all three items in the desktop list.
                App.Get<CheckBox>(manager, "checkBox1").Checked = true;
                Assert.Equal(3, List(manager).CheckedItems.Count);
            });
        }

        [Fact]
        public void EditAndSaveReachTheOpenNoteLoadedAtStart()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("old");
                Select(manager, "메모1");
                App.Click(manager, "btnEdit");
                Assert.False(manager.RichTextBox1.ReadOnly);
                RichTextBox box = manager.RichTextBox1;
                box.Text = "new";
                box.SelectAll();
                // The text is coloured red before the date is inserted at the caret, position 0,
                // to check that the insert keeps the existing formatting.
                box.SelectionColor = Color.Red;
                box.Select(0, 0);
                App.Raise(manager, "cmsTextBoxMenu_Opening", new CancelEventArgs());
                // The time menu item inserts today's date in yyyy-MM-dd form ahead of the text.
                App.Click(manager, "Time1TextBoxMenuItem");
                box.Select(box.Text.IndexOf("new"), 3);
                Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
                string text = DateTime.Now.ToString("yyyy-MM-dd") + "new";
                // Ctrl+S saves, returns the preview to read-only, and updates both the file and
                // the open window.
                App.Raise(manager, "richTextBox1_KeyDown", new KeyEventArgs(Keys.Control | Keys.S));
                Assert.True(box.ReadOnly);
                Assert.Equal(text, App.Text(Note("메모1").FileName).TrimEnd());
                Assert.Equal(text, Note("메모1").Memo.TrimEnd());

                // The backup folder is filled by copying, so it has notes to list.
                foreach (string file in Directory.GetFiles(App.Data)) File.Copy(file, App.Dir + "backup/" + Path.GetFileName(file));
                Folder(manager, "자동백업");
                App.Click(manager, "btnEdit");
                Assert.Equal("'자동백업' 폴더에서는 '편집' 기능을 사용할 수 없습니다.", Dialogs.Messages.Single());
            });
        }

        [Fact]
        public void LockedNoteIsEditedAfterItsPasswordAndSavedEncryptedAgain()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("secret");
                Lock(Note("메모1"), "pw");
                // Folding a locked note encrypts its file; the refresh makes the list read it
                // again.
                App.Click(Note("메모1"), "foldMemoMenuItem");
                string file = Note("메모1").FileName;
                App.Click(manager, "refreshListMenuItem");
                Select(manager, "메모1");
                Assert.Equal(LockMessage, manager.RichTextBox1.Text);
                Assert.True(manager.BtnLockVisible);

                App.Click(manager, "btnEdit");
                // The correct password opens an editable, decrypted preview.
                App.EnterPassword("pw");
                Assert.Equal("secret", manager.RichTextBox1.Text.TrimEnd());
                Assert.False(manager.RichTextBox1.ReadOnly);
                manager.RichTextBox1.Text = "changed";
                App.Click(manager, "btnSave");
                // Saving goes back to the lock message and re-encrypts with the same password.
                Assert.Equal(LockMessage, manager.RichTextBox1.Text);
                Assert.DoesNotContain("changed", App.Text(file));
                Assert.Contains("changed", Encrypt.DecryptString(App.Text(file), "pw"));
            });
        }

        [Fact]
        public void CutCopyAndPasteMoveNotesBetweenFolders()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("a", "b");
                string name = Path.GetFileName(Note("메모1").FileName);
                Check(manager, "메모1");
                App.Click(manager, "copyListMenuItem");
                Folder(manager, "보관");
                // Copy keeps the source file; paste into 보관 adds a file of the same name.
                App.Click(manager, "pasteListMenuItem");
                Assert.Equal(new[] { "메모1" }, Titles(manager));
                Assert.True(File.Exists(App.Dir + "보관/" + name) && File.Exists(App.Data + name));

                Folder(manager, "바탕화면");
                Check(manager, "메모1");
                Check(manager, "메모2");
                App.Click(manager, "cutListMenuItem");
                Folder(manager, "보관");
                Dialogs.Answer(DialogResult.Yes);
                App.Click(manager, "pasteListMenuItem");
                // Only 메모1 already exists in 보관, so one overwrite question is asked.
                Assert.Equal("(메모1) 동일한 메모가 존재합니다.\r덮어쓰시겠습니까?", Dialogs.Messages.Single());
                Assert.Equal(new[] { "메모1", "메모2" }, Titles(manager));
                // Cutting from the desktop closes the note windows and removes the data file.
                Assert.Null(Note("메모1"));
                Assert.Null(Note("메모2"));
                Assert.False(File.Exists(App.Data + name));

                Check(manager, "메모2");
                App.Click(manager, "cutListMenuItem");
                Folder(manager, "바탕화면");
                // Pasting back into the desktop opens a window for the note with its text.
                App.Click(manager, "pasteListMenuItem");
                Assert.Equal(new[] { "Simple Memo 가이드", "메모2" }, Titles(manager));
                Assert.Equal("b", Note("메모2").Memo.TrimEnd());
            });
        }

        [Fact]
        public void LockedOpenNoteLeavesTheDesktopEncrypted()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("secret");
                Lock(Note("메모1"), "pw");
                string name = Path.GetFileName(Note("메모1").FileName);
                App.Click(manager, "refreshListMenuItem");
                // The note is locked but not folded, and is copied while its window stays open.
                Check(manager, "메모1");
                App.Click(manager, "copyListMenuItem");
                Folder(manager, "보관");
                App.Click(manager, "pasteListMenuItem");
                string copy = App.Dir + "보관/" + name;
                Assert.DoesNotContain("secret", App.Text(copy));
                // The copy is ciphertext, and its fold flag reads True.
                Assert.Equal("True", FileManager.ReadMemoInfo(copy.Replace(".smd", ".sif"))[0]);
            });
        }

        [Fact]
        public void DeleteRemovesTheCheckedNotesAndClosesTheirWindows()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("a", "b");
                // With nothing checked, delete only shows a message.
                App.Click(manager, "deleteListMenuItem");
                Assert.Equal("삭제할 메모를 체크해주세요.", Dialogs.Messages.Single());
                string file = Note("메모1").FileName;
                Check(manager, "메모1");
                Dialogs.Answer(DialogResult.Yes);
                App.Click(manager, "deleteListMenuItem");
                // Both the .smd and the .sif are removed, and the window closes.
                Assert.False(File.Exists(file) || File.Exists(file.Replace(".smd", ".sif")));
                Assert.Null(Note("메모1"));
                Assert.Equal(new[] { "Simple Memo 가이드", "메모2" }, Titles(manager));
            });
        }

        [Fact]
        public void TitleFromTheListReachesTheSifTheListAndTheOpenNote()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("a");
                Select(manager, "메모1");
                App.Click(manager, "titleListMenuItem");
                TitleInputForm input = App.Open<TitleInputForm>();
                // The dialog opens with the selected note's current title.
                Assert.Equal("메모1", input.TxbTitle);
                input.TxbTitle = "할 일";
                App.Click(input, "btnOK");
                MemoForm note = Note("할 일");
                Assert.NotNull(note);
                // Index 7 of the .sif holds the title.
                Assert.Equal("할 일", FileManager.ReadMemoInfo(note.FileInfoName)[7]);
                Assert.Contains("할 일", Titles(manager));
            });
        }

        [Fact]
        public void PasswordOfANoteInAUserFolderIsSetAndRemoved()
        {
            App.Run(() =>
            {
                MemoManagerForm manager = Open("secret");
                Check(manager, "메모1");
                // Cutting to 보관 leaves the note with no open window, so only the files change.
                App.Click(manager, "cutListMenuItem");
                Folder(manager, "보관");
                App.Click(manager, "pasteListMenuItem");
                // Column 0 of the only item is the file name.
                string file = App.Dir + "보관/" + List(manager).Items[0].Text;

                Select(manager, "메모1");
                App.Click(manager, "passwordListMenuItem");
                App.SetPassword("pw", "pw");
                string[] info = FileManager.ReadMemoInfo(file.Replace(".smd", ".sif"));
                // The fold flag at index 0 and the password flag at index 8 are both True, and the
                // file decrypts with the password.
                Assert.Equal(new[] { "True", "True" }, new[] { info[0], info[8] });
                Assert.Contains("secret", Encrypt.DecryptString(App.Text(file), "pw"));
                Assert.True(manager.IsSelectMemoPassword && manager.BtnLockVisible);
                Assert.Equal(LockMessage, manager.RichTextBox1.Text);

                // The lock button removes the password: the file is plain again, and the last two
                // fields are False and empty.
                App.Click(manager, "btnLock");
                App.EnterPassword("pw");
                Assert.Equal("secret", App.Text(file).TrimEnd());
                Assert.Equal(new[] { "False", "" }, FileManager.ReadMemoInfo(file.Replace(".smd", ".sif")).Skip(8));
                Assert.False(manager.IsSelectMemoPassword || manager.BtnLockVisible);

                App.Click(manager, "passwordListMenuItem");
                // Encryption with k2 shows the fold flag stayed True after the password was
                // removed.
                App.SetPassword("k2", "k2");
                Assert.DoesNotContain("secret", App.Text(file));
                Assert.Contains("secret", Encrypt.DecryptString(App.Text(file), "k2"));
                App.Click(manager, "btnEdit");
                App.EnterPassword("k2");
                Assert.Equal("secret", manager.RichTextBox1.Text.TrimEnd());
            });
        }
    }
}
