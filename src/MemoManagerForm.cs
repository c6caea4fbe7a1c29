/*
 * Keeps memos as .smd rich-text files, each paired with a .sif info file, in subfolders of the
 * application's base directory, and lets the user browse, preview, edit, lock, move and delete
 * them. The tree shows folders; its two fixed labels map to the on-disk folders "data" and
 * "backup", and every other label is a folder name. Choosing a folder fills the list through
 * ListViewShow, and choosing a row loads the preview and fills the selected-memo fields that Edit,
 * Save, lock and the list menu use. Cut or copy put file paths on the clipboard and record isCopy
 * and sourceFolderName, which paste reads. Memos in "data" are also open as MemoForm windows found
 * by FileName in TrayForm.FormList, so moving, overwriting or deleting them closes and reopens
 * those windows.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SimpleMemo
{
    public partial class MemoManagerForm : Form
    {
        #region 선언부  및 기본설정

        /// <summary>
        /// Builds the designer controls first, then sets LanguageOption to 0, which clears every
        /// RichTextBoxLanguageOptions flag, such as automatic font switching, for the preview
        /// editor.
        /// </summary>
        public MemoManagerForm()
        {
            InitializeComponent();
            RichTextBox1.LanguageOption = 0;
        }
        /// <summary>
        /// Public accessors over the editor, the lock button's visibility and the selected memo's
        /// password flag, for code that holds this form instance.
        /// </summary>
        public RichTextBox RichTextBox1 { get => richTextBox1; set => richTextBox1 = value; }
        public bool BtnLockVisible { get => btnLock.Visible; set => btnLock.Visible = value; }
        public bool IsSelectMemoPassword { get => isSelectMemoPassword; set => isSelectMemoPassword = value; }

        /// <summary>
        /// Folder names are appended straight onto this path (appPath + "data"), so it must end
        /// with a directory separator.
        /// </summary>
        string appPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Holds the on-disk folder name ("data", "backup" or a user folder), never the tree label;
        /// ListViewShow sets it from the selected node.
        /// </summary>
        string selectFolderName;
        /// <summary>
        /// Paths of the memo last chosen in the list, set in listView1_ItemSelectionChanged; they
        /// stay empty until a row has been selected.
        /// </summary>
        string selectInfoFilePath = "";
        string selectDataFilePath = "";
        /// <summary>
        /// Folder that was showing when cut or copy ran; paste uses it to rewrite each clipboard
        /// path into the current folder.
        /// </summary>
        string sourceFolderName;
        /// <summary>
        /// Password flag (info field 8) of the selected memo; it decides between the lock message
        /// and the clear text, and the wording of the password menu item.
        /// </summary>
        bool isSelectMemoPassword = false;
        /// <summary>
        /// Passed to PasswordInputForm: set to true when the form is opened from Edit and false
        /// when it is opened to remove a password.
        /// </summary>
        bool isOpenPasswordState = false;
        /// <summary>
        /// True after copy and false after cut; paste copies the files when it is true and moves
        /// them when it is false.
        /// </summary>
        bool isCopy;

        #endregion

        #region 기본 작동

        /// <summary>
        /// Restores the window from the manager config, whose fields 0 and 1 are X and Y and fields
        /// 2 and 3 are width and height, and then builds the tree. InitiateTree selects the first
        /// node, and that selection raises treeView1_AfterSelect, which fills the list.
        /// </summary>
        private void MemoManagerForm_Load(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btnLock, "암호 해제");
            // Set the position of the form and size of the form.
            FileManager.configManagerValues = FileManager.ReadConfigManager(ConfigForm.configPath);
            Location = new Point(Convert.ToInt32(FileManager.configManagerValues[0]), Convert.ToInt32(FileManager.configManagerValues[1]));
            Size = new Size(Convert.ToInt32(FileManager.configManagerValues[2]), Convert.ToInt32(FileManager.configManagerValues[3]));
            InitiateTree(treeView1);
            // Sets list rows to 22 pixels high through the ImageList technique in SetHeight.
            SetHeight(listView1, 22);
        }
        /// <summary>
        /// Clearing the clipboard drops any pending cut or copy file list. Writing the current
        /// bounds lets the next Load restore the same position and size.
        /// </summary>
        private void MemoManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //클립보드(파일,폴더 복사) 비우기, 종료 될 때 기본폼의 처음 시작시 값으로 초기화
            Clipboard.Clear();
            FileManager.WriteConfigManager(ConfigForm.configPath, Location.X, Location.Y, Width, Height);
        }
        /// <summary>
        /// SelectionFont is null when the selection mixes several fonts. Replacing it with the
        /// control's base font lets the following reads of Style, Bold or Size work, at the cost of
        /// flattening that mixed formatting.
        /// </summary>
        private void NullReferenceChangeDefaultFont()
        {
            //richTextBox1.SelectionFont.Style의 Null 참조 예외 string선택시 오류
            if (richTextBox1.SelectionFont == null)
            {
                richTextBox1.SelectionFont = richTextBox1.Font;
            }
        }
        /// <summary>
        /// Opens a memo file as a MemoForm window and applies its saved info. A memo without an
        /// info file, as happens for memos brought in from the backup folder, first gets default
        /// info: minimum size 200x100, size 284x156, two colours, location 0,0, the title "메모1" and
        /// no password.
        /// </summary>
        private void MemoLoad(string filePath)
        {
            MemoForm memoForm = new MemoForm(filePath);
            memoForm.TxbMemo.LoadFile(memoForm.FileName);
            // Replace acts on every ".smd" in the full path, not only on the extension.
            string infoFilePath = filePath.Replace(".smd", ".sif");
            //자동백업폴더에서는 Info파일 없이 메모로딩해서 여기서 생성
            if (!File.Exists(infoFilePath))
            {
                FileManager.WriteMinSize(infoFilePath, false, new Size(200, 100), new Size(0, 0));
                FileManager.WriteMemoSize(infoFilePath, new Size(284, 156));
                FileManager.WriteMemoColor(infoFilePath, Color.FromArgb(255, 200, 100), Color.FromArgb(255, 150, 100));
                FileManager.WriteMemoLocation(infoFilePath, new Point(0, 0));
                FileManager.WriteMemoTitle(infoFilePath, "메모1");
                FileManager.WriteMemoPassword(infoFilePath, "false", "");
            }

            // Info field layout used throughout: 0 fold flag, 1 minimum size, 2 previous size, 3
            // size, 4 and 5 ARGB colours, 6 location, 7 title, 8 password flag, 9 stored password.
            string[] memoInfo = FileManager.ReadMemoInfo(infoFilePath);
            memoForm.IsFold = Convert.ToBoolean(memoInfo[0]);
            memoForm.MinimumSize = (Size)new SizeConverter().ConvertFromString(memoInfo[1]);
            memoForm.PreSize = (Size)new SizeConverter().ConvertFromString(memoInfo[2]);
            memoForm.Size = (Size)new SizeConverter().ConvertFromString(memoInfo[3]);
            memoForm.BackColor = Color.FromArgb(Convert.ToInt32(memoInfo[4]));
            memoForm.TitleBarColor = Color.FromArgb(Convert.ToInt32(memoInfo[5]));

            memoForm.Location = (Point)new PointConverter().ConvertFromString(memoInfo[6]);
            memoForm.Title = memoInfo[7];
            // Empty password fields are read as "no password" rather than passed to
            // Convert.ToBoolean.
            if (memoInfo[8] == "") memoForm.IsPassword = false; else memoForm.IsPassword = Convert.ToBoolean(memoInfo[8]);
            if (memoInfo[9] == "") memoForm.Password = ""; else memoForm.Password = memoInfo[9];

            TrayForm.FormList.ToList().Add(memoForm);
            memoForm.Show();
            // Opacity is applied only when the config file exists, and config memo field 4 sets
            // both the active and the deactivated opacity.
            if(File.Exists(ConfigForm.configPath))
            {
                memoForm.Opacity = Convert.ToDouble(FileManager.configMemoValues[4]);
                memoForm.DeactivateOpacity = Convert.ToDouble(FileManager.configMemoValues[4]);
            }
        }
        #endregion

        #region 트리 기능
        /// <summary>
        /// Folder icons use ImageList index 0 for closed and 1 for the selected, open state. The
        /// two fixed nodes are added first, and the real "data" and "backup" directories are
        /// skipped in the loop so they do not appear twice. Every other subdirectory of the base
        /// directory becomes a node named after it.
        /// </summary>
        private void InitiateTree(TreeView treeView)
        {
            //폴더 아이콘 생성
            DirectoryInfo dirInfo = new DirectoryInfo(appPath);
            DirectoryInfo[] subDir = dirInfo.GetDirectories();

            ImageList images = new ImageList();
            images.Images.Add(Properties.Resources.folder_close);
            images.Images.Add(Properties.Resources.folder_open);
            treeView.ImageList = images;

            //노드 생성
            TreeNode data = new TreeNode("바탕화면");
            data.ImageIndex = 0;
            data.SelectedImageIndex = 1;
            treeView.Nodes.Add(data);

            TreeNode backup = new TreeNode("자동백업");
            backup.ImageIndex = 0;
            backup.SelectedImageIndex = 1;
            treeView.Nodes.Add(backup);

            foreach (DirectoryInfo dir in subDir)
            {
                if (dir.Name == "data" || dir.Name == "backup") continue;
                TreeNode tNode = new TreeNode(dir.Name);
                tNode.ImageIndex = 0;
                tNode.SelectedImageIndex = 1;
                treeView.Nodes.Add(tNode);
            }
            treeView.SelectedNode = data;
            selectFolderName = "data";
        }
        /// <summary>
        /// A folder change reloads the list and puts the editor back to read-only, so edit mode
        /// does not carry over to a memo in another folder.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ListViewShow();
            richTextBox1_CanEdit(false);
        }
        /// <summary>
        /// Picks the next free "새폴더N" name by taking the highest numeric suffix. For example, with
        /// 새폴더1 and 새폴더4 present, num becomes 4 and the new folder is 새폴더5. A folder named "새폴더"
        /// alone, or one with a non-numeric suffix, makes Convert.ToInt32 throw, and that name is
        /// skipped. When no numbered folder is found, num stays 0 and the name stays 새폴더1.
        /// </summary>
        private void FolderCreate()
        {
            DirectoryInfo dirInfo = new DirectoryInfo(appPath);
            DirectoryInfo[] subDir = dirInfo.GetDirectories();
            string newDirName = "새폴더1";
            int num = 0;

            foreach (DirectoryInfo dir in subDir)
            {
                if (dir.Name.StartsWith("새폴더", StringComparison.Ordinal))
                {
                    try
                    {
                        int dirNum = Convert.ToInt32(dir.Name.Substring(3)); //-> 예외 발생 
                        if (num < dirNum) { num = dirNum; }
                    }
                    catch { }
                }
            }
            if (num != 0)
            {
                newDirName = "새폴더" + (num + 1);
            }
            // The directory is created on disk before the node is added. The node is then selected
            // and put into label edit, so the user's rename goes through treeView1_AfterLabelEdit.
            dirInfo.CreateSubdirectory(newDirName);
            TreeNode selectNode = new TreeNode(newDirName);
            selectNode.ImageIndex = 0;
            selectNode.SelectedImageIndex = 1;
            treeView1.Nodes.Add(selectNode);
            treeView1.SelectedNode = selectNode;
            treeView1.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// F2 starts a rename for every folder except the two fixed ones, which map to "data" and
        /// "backup" and must keep their labels.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                if (treeView1.SelectedNode.Text == "바탕화면" || treeView1.SelectedNode.Text == "자동백업")
                {
                    MessageBox.Show("'바탕화면', '자동백업' 폴더는 '이름바꾸기' 기능을 사용할 수 없습니다.");
                } else treeView1.SelectedNode.BeginEdit();
            }
        }
        /// <summary>
        /// Performs no checks; the rename limits are applied by the callers of BeginEdit and in
        /// treeView1_AfterLabelEdit.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
        }
        /// <summary>
        /// e.Node.Text still holds the old name, and e.Label holds the new one, or null when the
        /// text was left unchanged. Fixed folders, null labels and unchanged names cancel without
        /// touching the disk. Otherwise the matching directory is moved to the new name.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string beforeName = e.Node.Text;
            string afterName = e.Label;
            DirectoryInfo dirInfo = new DirectoryInfo(appPath);
            DirectoryInfo[] subDir = dirInfo.GetDirectories();
            try
            {
                if (beforeName == "바탕화면" || beforeName == "자동백업" || afterName == null || beforeName == afterName)
                {
                    e.CancelEdit = true;
                    return;
                }
                // Renaming to a fixed label throws on purpose, so the catch below treats it like a
                // name clash. A real clash, where MoveTo hits an existing folder, and any other
                // failure also end there: they show the message, cancel the edit and reopen it.
                if (afterName == "바탕화면" || afterName == "자동백업")
                    throw new IOException();
                {
                    foreach (DirectoryInfo dir in subDir)
                    {
                        if (dir.Name == beforeName)
                        {
                            dir.MoveTo(appPath + afterName);
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("같은 이름의 폴더가 존재합니다.\r다른 이름으로 변경해주세요.");
                e.CancelEdit = true;
                treeView1.SelectedNode.BeginEdit();
            }
        }
        /// <summary>
        /// Right-clicking selects the node under the pointer, so the tree menu items act on the
        /// folder that was clicked rather than on the earlier selection.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Select the clicked node
                treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
            }
        }

        #endregion

        #region 리스트뷰 기능

        /// <summary>
        /// An ImageList with 1-pixel-wide images of the given height forces the row height in
        /// Details view. The images themselves are never drawn.
        /// </summary>
        private void SetHeight(ListView LV, int height)
        {
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, height);
            LV.SmallImageList = imgList;
        }
        /// <summary>
        /// Stops column resizing by putting back the current width and cancelling the change.
        /// </summary>
        private void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            ListView list = sender as ListView;
            if (list != null)
            {
                e.NewWidth = list.Columns[e.ColumnIndex].Width;
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Runs for every selection change the list raises; the item's text is the file name and
        /// sub-item 1 is the title. It rebuilds the selected paths, reads the password and fold
        /// flags, puts the editor into read-only mode, and closes any open password forms so they
        /// cannot keep acting on the earlier memo.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            //한번에 한 줄 선택          
            string selectName = e.Item.Text;
            string title = e.Item.SubItems[1].Text;
            selectDataFilePath = appPath + selectFolderName + "\\" + e.Item.Text; 
            selectInfoFilePath = selectDataFilePath.Replace(".smd", ".sif");

            string[] selectMemoInfo = FileManager.ReadMemoInfo(selectInfoFilePath);
            bool selectMemoIsFold = Convert.ToBoolean(selectMemoInfo[0]);
            if(selectMemoInfo[8] == "")
            {
                isSelectMemoPassword = false;
            } else
            {
                isSelectMemoPassword = Convert.ToBoolean(selectMemoInfo[8]);
            }
         
            richTextBox1_CanEdit(false);

            Form passwordSettingForm = TrayForm.GetForm("PasswordSettingForm");
            Form passwordInputForm = TrayForm.GetForm("PasswordInputForm");
            if (passwordSettingForm != null) passwordSettingForm.Close();
            if (passwordInputForm != null) passwordInputForm.Close();

            DirectoryInfo dirInfo = new DirectoryInfo(appPath + selectFolderName);
            foreach (FileInfo file in dirInfo.GetFiles())
            {
                //file name과 선택된 item의 name 일치할 시 
                if (file.Name == selectName)
                {
                    //리스트뷰로 보여진 파일이 메모(.smd)일 경우 보여주기
                    if (file.Extension.ToLower().CompareTo(".smd") == 0)
                    {
                        // A password memo is shown in clear text only when it is in "data" and not
                        // folded. In every other case MemoFold or btnSave_Click has stored
                        // ciphertext in the file, so the lock message and the lock button are
                        // shown instead.
                        if (isSelectMemoPassword)
                        {
                            if (selectFolderName == "data" && selectMemoIsFold == false)
                            {
                                btnLock.Visible = false;
                                richTextBox1.LoadFile(file.FullName);
                            }
                            else
                            {
                                btnLock.Visible = true;
                                richTextBox1.Font = new Font("굴림", 10);
                                richTextBox1.Text = "암호로 잠겨 있습니다.\n\n메모를 확인/편집하려면 '편집' 버튼을 클릭.\n암호를 해제하려면 '열쇠' 버튼을 클릭.";
                            }
                        }   
                        else
                        {
                            btnLock.Visible = false;
                            richTextBox1.LoadFile(file.FullName);
                        }
                        txbTitle.Text = title;
                        txbDate.Text = "수정한 날짜 : " + File.GetLastWriteTime(file.FullName);
                    }
                }
            }
        }
        /// <summary>
        /// Column 0 is the checkbox column and does not sort. The arrow marker is removed first so
        /// repeated clicks do not stack markers. Because Sorting is one value for the whole list, a
        /// None or Ascending state sorts descending with ▼, and a Descending state sorts ascending
        /// with ▲, whichever column was clicked before.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0) { return; }

            //표시문자열 초기화
            listView1.Columns[e.Column].Text = listView1.Columns[e.Column].Text.Replace("             ▼", "");
            listView1.Columns[e.Column].Text = listView1.Columns[e.Column].Text.Replace("             ▲", "");

            // 클릭한 listview column이 눌리지 않았으면
            if (listView1.Sorting == SortOrder.Ascending ||
                listView1.Sorting == SortOrder.None)
            {
                // Listview를 Column에 따라 정렬 (내림)
                listView1.ListViewItemSorter = new ListviewItemComparer(e.Column, "desc");
                listView1.Sorting = SortOrder.Descending;
                listView1.Columns[e.Column].Text += "             ▼";
            }
            else
            {
                // Listview를 Column에 따라 정렬 (오름)
                listView1.ListViewItemSorter = new ListviewItemComparer(e.Column, "asc");
                listView1.Sorting = SortOrder.Ascending;
                listView1.Columns[e.Column].Text += "             ▲";
            }
            // Listview를 새로 정렬
            listView1.Sort();
            // The comparer is dropped after the one-off Sort, but Sorting keeps the direction that
            // the next click toggles.
            listView1.ListViewItemSorter = null;
        }
        /// <summary>
        /// Checking or unchecking the header box sets the same state on every row.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                for (int i = 0; i < listView1.Items.Count; i++)
                    listView1.Items[i].Checked = true;
            }
            else
            {
                for (int i = 0; i < listView1.Items.Count; i++)
                    listView1.Items[i].Checked = false;
            }
        }
        /// <summary>
        /// Rebuilds the list for the selected tree node. It maps the fixed labels to "data" and
        /// "backup", lists .smd files (the extension check ignores case), and creates default info
        /// for any memo without a .sif file using the same values as MemoLoad. Each row shows the
        /// file name and info field 7 as the title.
        /// </summary>
        public void ListViewShow()
        {
            string folderName = treeView1.SelectedNode.Text;
            if (folderName == "바탕화면") folderName = "data";
            else if (folderName == "자동백업") folderName = "backup";
            selectFolderName = folderName;

            listView1.Items.Clear();

            DirectoryInfo dirInfo = new DirectoryInfo(appPath + selectFolderName);
            foreach (FileInfo file in dirInfo.GetFiles())
            {
                //리스트뷰로 보여진 파일이 메모(.smd)일 경우 보여주기
                if (file.Extension.ToLower().CompareTo(".smd") == 0)
                {
                    string infoFilePath = file.FullName.Replace(".smd", ".sif");
                    if (!File.Exists(infoFilePath))
                    {
                        FileManager.WriteMinSize(infoFilePath, false, new Size(200, 100), new Size(0, 0));
                        FileManager.WriteMemoSize(infoFilePath, new Size(284, 156));
                        FileManager.WriteMemoColor(infoFilePath, Color.FromArgb(255, 200, 100), Color.FromArgb(255, 150, 100));
                        FileManager.WriteMemoLocation(infoFilePath, new Point(0, 0));
                        FileManager.WriteMemoTitle(infoFilePath, "메모1");
                        FileManager.WriteMemoPassword(infoFilePath, "false", "");
                    }
                    string[] memoInfo = FileManager.ReadMemoInfo(infoFilePath);
                    listView1.Items.Add(file.Name).SubItems.Add(memoInfo[7]);
                }
            }

            //리스트뷰 기존 정렬표시(표시문자열) 초기화
            listView1.Columns[1].Text = listView1.Columns[1].Text.Replace("             ▼", "");
            // Every reload resets the order to ascending by title and marks it with ▲, whatever
            // order the user picked before.
            listView1.Columns[1].Text = listView1.Columns[1].Text.Replace("             ▲", "");
            //리스트뷰 기본 정렬 제목 오름차순
            listView1.ListViewItemSorter = new ListviewItemComparer(1, "asc");
            listView1.Sorting = SortOrder.Ascending;
            listView1.Columns[1].Text += "             ▲";
            listView1.Sort();
            listView1.ListViewItemSorter = null;

            //리스트뷰 전체선택 체크 해제
            checkBox1.Checked = false;

            // Selecting the first row raises listView1_ItemSelectionChanged, which loads its
            // preview. An empty folder instead clears the title, text and date.
            if (listView1.Items.Count >= 1)
            {
                listView1.Items[0].Selected = true;
            }
            else
            {
                //TextBox정보 비우기
                txbTitle.Text = "";
                richTextBox1.Text = "";
                txbDate.Text = "";
            }
        }
        /// <summary>
        /// Escape clears the clipboard, which cancels a pending cut or copy. F5 reloads the list.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Clipboard.Clear();
            }
            if (e.KeyCode == Keys.F5)
            {
                ListViewShow();
            }
        }
        /// <summary>
        /// Creates a numbered folder and opens its label for renaming.
        /// </summary>
        private void btnFolderCreate_Click(object sender, EventArgs e)
        {
            FolderCreate();
            treeView1.SelectedNode.BeginEdit();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The backup folder cannot be edited. A password memo in "data" that is not folded holds
        /// plain content, so the file is reloaded over the preview and editing is enabled. Any
        /// other password memo goes through PasswordInputForm in open mode. An unprotected memo
        /// becomes editable at once.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            string[] memoInfo = FileManager.ReadMemoInfo(selectInfoFilePath);
            bool isFold = Convert.ToBoolean(memoInfo[0]);
   
            //listview 선택 없이 클릭시 빈화면 방지
            if (listView1.SelectedItems.Count == 0) return;
            if (treeView1.SelectedNode.Text == "자동백업")
                MessageBox.Show("'자동백업' 폴더에서는 '편집' 기능을 사용할 수 없습니다.");          
            else if (isSelectMemoPassword)
            {
                if (selectFolderName == "data" && isFold == false)
                {
                    richTextBox1.LoadFile(selectDataFilePath);
                    richTextBox1_CanEdit(true);
                }
                else
                {
                    isOpenPasswordState = true;
                    PasswordInputForm passwordInputForm = new PasswordInputForm(this, selectDataFilePath, isOpenPasswordState);
                    passwordInputForm.Show();
                }
            }
            else
            {
                richTextBox1_CanEdit(true);
            }
        }
        /// <summary>
        /// Saves only while the editor is writable, and never in the backup folder. Plain saves
        /// also copy the RTF into any open MemoForm windows whose FileName matches, so the desktop
        /// copy shows the edit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            if (treeView1.SelectedNode.Text == "자동백업")         
                MessageBox.Show("'자동백업' 폴더에서는 '저장' 기능을 사용할 수 없습니다.");
            else if (!richTextBox1.ReadOnly)
            {
                string[] memoInfo = FileManager.ReadMemoInfo(selectInfoFilePath);
                bool isFold = Convert.ToBoolean(memoInfo[0]);
                if (isSelectMemoPassword)
                {
                    if (selectFolderName == "data" && isFold == false)
                    {
                        richTextBox1.SaveFile(selectDataFilePath);
                        richTextBox1_CanEdit(false);
                        //메모폼 실행되어있으면 내용 갱신하기
                        foreach (MemoForm memoForm in TrayForm.FormList)
                        {
                            if (memoForm.FileName == selectDataFilePath)
                            {
                                memoForm.TxbMemo.Rtf = richTextBox1.Rtf;
                            }
                        }
                    }
                    else
                    {
                        //리치텍스트 Rtf 속성에 암호화 저장 및 리치텍스트 텍스트에 잠김 메세지 출력
                        string decryptMemoPassword = Encrypt.DecryptString(memoInfo[9], "MEMO_PASSWORD_KEY_PLACEHOLDER");
                        // The stored password (info field 9) is decrypted with a fixed key and
                        // used to encrypt the current RTF. The ciphertext becomes the box's plain
                        // text, so the saved .smd is an RTF document whose text is the encrypted
                        // memo. The lock message then replaces the editor contents.
                        richTextBox1.Text = Encrypt.EncryptString(richTextBox1.Rtf, decryptMemoPassword);
                        richTextBox1.SaveFile(selectDataFilePath);
                        richTextBox1_CanEdit(false);
                        richTextBox1.Font = new Font("굴림", 10);
                        richTextBox1.Text = "암호로 잠겨 있습니다.\n\n메모를 확인/편집하려면 '편집' 버튼을 클릭.\n암호를 해제하려면 '열쇠' 버튼을 클릭.";
                    }
                }
                else
                {
                    richTextBox1.SaveFile(selectDataFilePath);
                    richTextBox1_CanEdit(false);
                    foreach (MemoForm memoForm in TrayForm.FormList)
                    {
                        if (memoForm.FileName == selectDataFilePath)
                        {
                            memoForm.TxbMemo.Rtf = richTextBox1.Rtf;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removing a password is refused in the two fixed folders. In other folders
        /// PasswordInputForm opens with isOpenPasswordState false, which selects unlock mode rather
        /// than open-for-edit.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Text == "바탕화면" || treeView1.SelectedNode.Text == "자동백업")
            {
                MessageBox.Show("'바탕화면', '자동백업' 폴더에서는 '암호해제' 기능을 사용할 수 없습니다.");
            }
            else
            {
                isOpenPasswordState = false;
                PasswordInputForm passwordInputForm = new PasswordInputForm(this, selectDataFilePath, isOpenPasswordState);
                passwordInputForm.Show();
            }
        }
        /// <summary>
        /// Same flow as the folder-create button.
        /// </summary>
        private void createTreeMenuItem_Click(object sender, EventArgs e)
        {
            FolderCreate();
            treeView1.SelectedNode.BeginEdit();
        }
        /// <summary>
        /// Same rules as F2 in treeView1_KeyDown.
        /// </summary>
        private void renameTreeMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Text == "바탕화면" || treeView1.SelectedNode.Text == "자동백업")
            {
                MessageBox.Show("'바탕화면', '자동백업' 폴더는 '이름바꾸기' 기능을 사용할 수 없습니다.");
            } else treeView1.SelectedNode.BeginEdit();
        }
        /// <summary>
        /// After a confirmation, deletes the directory whose name equals the node label, including
        /// all its contents, and then removes the node. The fixed folders are refused first because
        /// their labels do not match their directory names.
        /// </summary>
        private void deleteTreeMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode.Text == "바탕화면" || treeView1.SelectedNode.Text == "자동백업")
                MessageBox.Show("'바탕화면', '자동백업' 폴더는 삭제할 수 없습니다.");
            else if (MessageBox.Show("선택된 폴더와 메모를 영구적으로 삭제하시겠습니까?", "삭제 경고", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                DirectoryInfo dirInfo = new DirectoryInfo(appPath);
                DirectoryInfo[] subDir = dirInfo.GetDirectories();
                foreach (DirectoryInfo dir in subDir)
                {
                    if (dir.Name == treeView1.SelectedNode.Text)
                    {
                        dir.Delete(true);
                    }

                }
                treeView1.SelectedNode.Remove();
            }
        }
        /// <summary>
        /// Paste is enabled for any file drop list on the clipboard, not only one placed there by
        /// this form. The password item's label follows the selected memo's flag. Cut, copy and
        /// delete act on checked rows, not on the selected row, so they need at least one checked
        /// row.
        /// </summary>
        private void cmsListView_Opening(object sender, CancelEventArgs e)
        {
            if (Clipboard.ContainsFileDropList()) //파일 복사후 컨텍스트메뉴에서 붙여넣기 빠짐 확인
            {
                pasteListMenuItem.Enabled = true; 
            } else
            {
                pasteListMenuItem.Enabled = false;
            }

            //1.9.3 기능 컨텍스트 메뉴 표시 제어
            if (isSelectMemoPassword) { passwordListMenuItem.Text = "암호 해제(&P)"; }
            else { passwordListMenuItem.Text = "암호 설정(&P)"; }


            if (listView1.CheckedItems.Count == 0)
            {
                cutListMenuItem.Enabled = false;
                copyListMenuItem.Enabled = false;
                deleteListMenuItem.Enabled = false;
            } else
            {
                cutListMenuItem.Enabled = true;
                copyListMenuItem.Enabled = true;
                deleteListMenuItem.Enabled = true;
            }

        }
        /// <summary>
        /// Opens TitleInputForm near the selected row: form location plus the item position plus
        /// offsets 220 and 60. For example, a form at (100, 50) and a row at (0, 30) give (320,
        /// 140). isFile is true only for the "data" folder.
        /// </summary>
        private void titleListMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            Point loc = new Point(Location.X + listView1.SelectedItems[0].Position.X + 220, Location.Y + listView1.SelectedItems[0].Position.Y + 60);
            bool isFile;

            if (selectFolderName == "data") isFile = true; else isFile = false;
            string title = listView1.SelectedItems[0].SubItems[1].Text;
            TitleInputForm titleInputForm = new TitleInputForm(loc, selectDataFilePath, isFile);
            titleInputForm.TxbTitle = title;
            titleInputForm.Show(); 
        }
        /// <summary>
        /// This local path shadows the field and is built from the tree label. It is only used in
        /// the branches reached after the fixed labels are rejected, where the label equals the
        /// folder name.
        /// </summary>
        private void passwordListMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            string memoPasswordMenuLabelName = passwordListMenuItem.Text.Replace("(&P)", "");
            string selectDataFilePath = appPath + treeView1.SelectedNode.Text + "\\" +listView1.SelectedItems[0].Text;
            if (treeView1.SelectedNode.Text == "바탕화면" || treeView1.SelectedNode.Text == "자동백업")
            {
                MessageBox.Show("'바탕화면', '자동백업' 폴더에서는 '" + memoPasswordMenuLabelName + "' 기능을 사용할 수 없습니다.");
            }
            else if (isSelectMemoPassword)
            {
                isOpenPasswordState = false;
                PasswordInputForm passwordInputForm = new PasswordInputForm(this, selectDataFilePath, isOpenPasswordState);
                passwordInputForm.Show();
            }
            else
            {
                PasswordSettingForm passwordSettingForm = new PasswordSettingForm(this, selectDataFilePath);
                passwordSettingForm.Show();
            }
        }
        /// <summary>
        /// Rows are reset to normal colours, and checked rows are greyed to mark them as cut. The
        /// full paths of the checked files go onto the clipboard, while isCopy false and the source
        /// folder are recorded for pasteListMenuItem_Click.
        /// </summary>
        private void cutListMenuItem_Click(object sender, EventArgs e)
        {
            //체크된 파일을 잘라내기 하여 붙여놓으면 이동시킴. 클립보드에 Move 옵션이 없으니 Copy 후 Delete함. 
            isCopy = false;
            sourceFolderName = selectFolderName;

            foreach (ListViewItem item in listView1.Items)
            {
                item.ForeColor = SystemColors.WindowText; //복사표시 지우기
                item.BackColor = SystemColors.Window;
            }

            if (listView1.CheckedItems.Count != 0)//체크된 메모가 존재하면
            {
                StringCollection copyFiles = new StringCollection();
                string copyFolder = appPath + selectFolderName + "\\";
                DirectoryInfo dirInfo = new DirectoryInfo(copyFolder);

                foreach (ListViewItem item in listView1.CheckedItems)
                {
                    foreach (FileInfo file in dirInfo.GetFiles())
                    {
                        if (file.Name == item.Text)
                        {
                            copyFiles.Add(copyFolder + file.Name);
                        }
                        item.ForeColor = Color.Gray;
                        item.BackColor = Color.WhiteSmoke;
                    }
                }
                Clipboard.SetFileDropList(copyFiles);
            }
        }
        /// <summary>
        /// Works the same way as cut, without the grey marks, and sets isCopy so paste leaves the
        /// source files in place.
        /// </summary>
        private void copyListMenuItem_Click(object sender, EventArgs e)
        {
            isCopy = true;
            sourceFolderName = selectFolderName;

            foreach (ListViewItem item in listView1.Items)
            {
                item.ForeColor = SystemColors.WindowText; //복사표시 지우기
                item.BackColor = SystemColors.Window;
            }

            if (listView1.CheckedItems.Count != 0)//체크된 메모가 존재하면
            {
                StringCollection copyFiles = new StringCollection();
                string copyFolder = appPath + selectFolderName + "\\";
                DirectoryInfo dirInfo = new DirectoryInfo(copyFolder);
                foreach (ListViewItem item in listView1.CheckedItems)
                {
                    foreach (FileInfo file in dirInfo.GetFiles())
                    {
                        if (file.Name == item.Text)
                        {
                            copyFiles.Add(copyFolder + file.Name);
                        }
                    }
                }
                Clipboard.SetFileDropList(copyFiles);
            }
        }
        /// <summary>
        /// Each clipboard path is rewritten by swapping the source folder for the current one: with
        /// source "data" and current "notes", appPath\data\a.smd becomes appPath\notes\a.smd, and
        /// its .sif file is derived from it. Pasting into the same folder stops the whole loop and
        /// leaves the clipboard unchanged.
        /// </summary>
        private void pasteListMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.ForeColor = SystemColors.WindowText;
                item.BackColor = SystemColors.Window;
            }

            if (Clipboard.ContainsFileDropList())
            {
                string sourceInfoPath = "";
                string destInfoPath ="";
                string destDataPath = "";
                string destFolderName = selectFolderName;
                string loadTitle = "";

                StringCollection pasteFiles = Clipboard.GetFileDropList();
                foreach (string sourceDataPath in pasteFiles)
                {
                    sourceInfoPath = sourceDataPath.Replace(".smd", ".sif");
                    destDataPath = sourceDataPath.Replace(appPath + sourceFolderName, appPath + destFolderName);
                    destInfoPath = destDataPath.Replace(".smd", ".sif");
                    string[] memoInfo = FileManager.ReadMemoInfo(sourceInfoPath);
                    loadTitle = memoInfo[7];
                    if (sourceDataPath == destDataPath)
                    {
                        System.Windows.Forms.MessageBox.Show("같은 폴더입니다.\r다른 폴더를 지정해주세요.");
                        return;
                    }
                    // A memo leaving "data" is folded first through MemoFold, which encrypts its
                    // content if it has a password. The copy or the moved file therefore holds the
                    // encrypted form.
                    if (sourceFolderName == "data")
                    {
                        MemoFold(sourceInfoPath, sourceDataPath);  
                    }
                    if (isCopy)
                    {
                        if (!File.Exists(destDataPath))
                        {
                            // The info file is copied before the data file. A memo landing in
                            // "data" is then opened as a desktop window through MemoLoad.
                            File.Copy(sourceInfoPath, destInfoPath, true);
                            File.Copy(sourceDataPath, destDataPath, true);
                            if (destFolderName == "data") { MemoLoad(destDataPath); }
                        }
                        else
                        {
                            if (MessageBox.Show("(" + loadTitle + ") 동일한 메모가 존재합니다.\r덮어쓰시겠습니까?", "경고", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                File.Copy(sourceInfoPath, destInfoPath, true);
                                File.Copy(sourceDataPath, destDataPath, true);
                                if (destFolderName == "data")
                                {
                                    // On overwrite, windows already showing the target file are
                                    // closed before it is reopened, so only one window shows it.
                                    List<MemoForm> removeMemo = TrayForm.FormList.ToList().Where(x => x.FileName == destDataPath).ToList();
                                    foreach (MemoForm memoForm in removeMemo)
                                    {
                                        memoForm.Close();
                                    }
                                    MemoLoad(destDataPath);
                                }
                            }
                        }
                    }
                    else
                    {
                        //data 폴더메모 객체 닫기
                        if (sourceFolderName == "data")
                        {
                            // On a move out of "data", windows for the source file are closed
                            // first, so none is left pointing at a path that no longer exists.
                            List<MemoForm> removeMemo = TrayForm.FormList.ToList().Where(x => x.FileName == sourceDataPath).ToList();                       
                            foreach (MemoForm memoForm in removeMemo)
                            {
                                memoForm.Close();
                            }
                        }
                        //메모 이동
                        if (!File.Exists(destDataPath))
                        {
                            File.Move(sourceInfoPath, destInfoPath);
                            File.Move(sourceDataPath, destDataPath);
                            if (destFolderName == "data") { MemoLoad(destDataPath); }
                        }
                        //이동할 폴더 동일한 이름의 메모가 존재할시
                        else
                        {
                            if (System.Windows.Forms.MessageBox.Show("(" + loadTitle + ") 동일한 메모가 존재합니다.\r덮어쓰시겠습니까?", "경고", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // File.Move does not overwrite here, so on an accepted overwrite
                                // the target pair is deleted before the move. A declined overwrite
                                // leaves the source files where they are.
                                File.Delete(destInfoPath);
                                File.Delete(destDataPath);
                                File.Move(sourceInfoPath, destInfoPath);
                                File.Move(sourceDataPath, destDataPath);
                                if (destFolderName == "data")
                                {
                                    List<MemoForm> removeMemo = TrayForm.FormList.ToList().Where(x => x.FileName == destDataPath).ToList();
                                    foreach (MemoForm memoForm in removeMemo)
                                    {
                                        memoForm.Close();
                                    }
                                    MemoLoad(destDataPath);
                                }
                            }     
                        }
                    }
                }
                // The list is reloaded and the clipboard is cleared even after a copy, so each cut
                // or copy can be pasted once.
                ListViewShow();
                Clipboard.Clear();
            }
        }
        /// <summary>
        /// Deletes the checked memos after confirmation. For "data", matching desktop windows are
        /// closed first, and then both the .smd file and its .sif partner are removed by name.
        /// </summary>
        private void deleteListMenuItem_Click(object sender, EventArgs e)
        {
            if (listView1.CheckedItems.Count == 0)
            {
                MessageBox.Show("삭제할 메모를 체크해주세요.");
            }
            else if (MessageBox.Show("체크한 메모를 정말 삭제하시겠습니까?", "경고", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                string folderPath = appPath + selectFolderName + "\\";
                DirectoryInfo dirInfo = new DirectoryInfo(folderPath);        
                foreach (ListViewItem item in listView1.CheckedItems)
                {             
                    //data 폴더메모 객체 닫기
                    if (selectFolderName == "data")
                    {
                        List<MemoForm> removeMemo = TrayForm.FormList.ToList().Where(x => x.FileName == folderPath + item.Text).ToList();
                        foreach (MemoForm memoForm in removeMemo)
                        {
                            memoForm.Close();
                        }
                    }
                    foreach (FileInfo file in dirInfo.GetFiles())
                    {
                        if (file.Name == item.Text || file.Name == item.Text.Replace(".smd", ".sif"))
                        {
                            File.Delete(file.FullName);
                        }
                    }
                }
                ListViewShow();
            }
        }
        /// <summary>
        /// Reloads the current folder.
        /// </summary>
        private void refreshListMenuItem_Click(object sender, EventArgs e)
        {
            ListViewShow();
        }

        #endregion

        #region richTextBox1 기능

        /// <summary>
        /// The four date and time labels are filled when the menu opens, and the click handlers
        /// insert that label text, so the inserted value is the time the menu opened. Items 2 to 4
        /// use the ko-KR culture, so tt gives the Korean AM/PM word and h:m is unpadded (9:5 for
        /// 9:05); item 1 uses the current culture.
        /// </summary>
        private void cmsTextBoxMenu_Opening(object sender, CancelEventArgs e)
        {
            //TimeTextBoxMenuItem_Click 작동 변수
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture("ko-KR");
            Time1TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy-MM-dd");
            Time2TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy-MM-dd tt h:m", culture);
            Time3TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy년 M월 d일 ddd요일", culture);
            Time4TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy년 M월 d일 ddd요일 tt h:m", culture);

            NullReferenceChangeDefaultFont();
            // The bold item's check mark shows whether the current selection is bold;
            // NullReferenceChangeDefaultFont runs first so SelectionFont can be read.
            if (richTextBox1.SelectionFont.Bold == false) { boldTextBoxMenuItem.Checked = false; }
            else { boldTextBoxMenuItem.Checked = true; }

            // In read-only mode only copy and select-all stay visible, along with their
            // separators; every item that would change the text is hidden.
            if (richTextBox1.ReadOnly) //읽기전용이면 편집사항 메뉴 숨기기
            {
                undoTextBoxMenuItem.Visible = false;
                redoTextBoxMenuItem.Visible = false;
                TimeTextBoxMenuItem.Visible = false;
                cutTextBoxMenuItem.Visible = false;
                pasteTextBoxMenuItem.Visible = false;
                fontTextBoxMenuItem.Visible = false;
                fontColorTextBoxMenuItem.Visible = false;
                boldTextBoxMenuItem.Visible = false;
                bigTextBoxMenuItem.Visible = false;
                smallTextBoxMenuItem.Visible = false;
                tssLine1.Visible = false;
                tssLine2.Visible = false;
                tssLine3.Visible = false;
                tssLine4.Visible = false;
                tssLine5.Visible = false;
            }
            else
            {
                undoTextBoxMenuItem.Visible = true;
                redoTextBoxMenuItem.Visible = true;
                TimeTextBoxMenuItem.Visible = true;
                cutTextBoxMenuItem.Visible = true;
                pasteTextBoxMenuItem.Visible = true;
                fontTextBoxMenuItem.Visible = true;
                fontColorTextBoxMenuItem.Visible = true;
                boldTextBoxMenuItem.Visible = true;
                bigTextBoxMenuItem.Visible = true;
                smallTextBoxMenuItem.Visible = true;
                tssLine1.Visible = true;
                tssLine2.Visible = true;
                tssLine3.Visible = true;
                tssLine4.Visible = true;
                tssLine5.Visible = true;
            }
        }
        /// <summary>
        /// Undo, redo, copy, cut, paste and select-all pass straight to the matching RichTextBox
        /// methods.
        /// </summary>
        private void undoTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Undo();
        }
        private void redoTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Redo();
        }
        private void copyTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Copy();
        }
        private void cutTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Cut();
        }
        private void pasteTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Paste();
        }
        private void allSelectTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.SelectAll();
        }
        /// <summary>
        /// The dialog is preset from the caret's font only when nothing is selected. OK applies the
        /// chosen font to the selection, or to the caret position.
        /// </summary>
        private void fontTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            //기본 폰트 설정
            NullReferenceChangeDefaultFont();
            //대화창 열기전 기본값 설정
            if (richTextBox1.SelectionLength == 0)
            {
                fontDialog.Font = new Font(richTextBox1.SelectionFont.FontFamily, richTextBox1.SelectionFont.Size, richTextBox1.SelectionFont.Style);
            }
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                richTextBox1.SelectionFont = fontDialog.Font;
            }
        }
        //SelectionColor UI
        private void fontColorTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the dialog from the selection's colour; Cancel leaves the colour unchanged.
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = richTextBox1.SelectionColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                richTextBox1.SelectionColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Collapses any selection to its start so the inserted label text does not replace
        /// selected text. The caret is then put back at its original position, which leaves it in
        /// front of the inserted text.
        /// </summary>
        private void Time1TextBoxMenuItem_Click(object sender, EventArgs e)
        {
            int selectionStart = richTextBox1.SelectionStart;
            richTextBox1.Select(selectionStart, 0);
            richTextBox1.SelectedText = Time1TextBoxMenuItem.Text;
            richTextBox1.SelectionStart = selectionStart; //커서위치 지정- 삽입하던 커서위치 유지
        }
        /// <summary>
        /// Same insertion as Time1 with the second label.
        /// </summary>
        private void Time2TextBoxMenuItem_Click(object sender, EventArgs e)
        {
            int selectionStart = richTextBox1.SelectionStart;
            richTextBox1.Select(selectionStart, 0);
            richTextBox1.SelectedText = Time2TextBoxMenuItem.Text;
            richTextBox1.SelectionStart = selectionStart;
        }
        /// <summary>
        /// Same insertion as Time1 with the third label.
        /// </summary>
        private void Time3TextBoxMenuItem_Click(object sender, EventArgs e)
        {
            int selectionStart = richTextBox1.SelectionStart;
            richTextBox1.Select(selectionStart, 0);
            richTextBox1.SelectedText = Time3TextBoxMenuItem.Text;
            richTextBox1.SelectionStart = selectionStart;
        }
        /// <summary>
        /// Same insertion as Time1 with the fourth label.
        /// </summary>
        private void Time4TextBoxMenuItem_Click(object sender, EventArgs e)
        {
            int selectionStart = richTextBox1.SelectionStart;
            richTextBox1.Select(selectionStart, 0);
            richTextBox1.SelectedText = Time4TextBoxMenuItem.Text;
            richTextBox1.SelectionStart = selectionStart;
        }
        /// <summary>
        /// OR adds Bold. XOR runs only when Bold is already set, so it removes just that bit and
        /// keeps the other styles: Bold|Italic ^ Bold = Italic.
        /// </summary>
        private void boldTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            NullReferenceChangeDefaultFont();

            FontStyle ftStyle = richTextBox1.SelectionFont.Style;
            if (richTextBox1.SelectionFont.Bold == false)
            {
                richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, ftStyle | FontStyle.Bold);
                boldTextBoxMenuItem.Checked = true;
            }
            else
            {
                richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, ftStyle ^ FontStyle.Bold);
                boldTextBoxMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Grows the selection's font by one unit of its size and keeps its family and style; for
        /// example, 10 becomes 11.
        /// </summary>
        private void bigTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            NullReferenceChangeDefaultFont();

            FontFamily ftFamily = richTextBox1.SelectionFont.FontFamily;
            float ftSize = richTextBox1.SelectionFont.Size;
            FontStyle ftStyle = richTextBox1.SelectionFont.Style;
            richTextBox1.SelectionFont = new Font(ftFamily, ftSize + 1, ftStyle);
        }
        /// <summary>
        /// Math.Max keeps the size at 1 or more: 10 becomes 9, 1.5 becomes 1 and 1 stays 1.
        /// </summary>
        private void smallTextBoxMenuItem_Click(object sender, EventArgs e)
        {
            NullReferenceChangeDefaultFont();

            FontFamily ftFamily = richTextBox1.SelectionFont.FontFamily;
            float ftSize = richTextBox1.SelectionFont.Size;
            FontStyle ftStyle = richTextBox1.SelectionFont.Style;
            richTextBox1.SelectionFont = new Font(ftFamily, Math.Max(ftSize - 1, 1), ftStyle);
        }
        /// <summary>
        /// Keyboard shortcuts work only in edit mode. Shift+Alt+B, E and R repeat the bold, bigger
        /// and smaller menu actions, Ctrl+K toggles bullets on the selection, and Ctrl+S calls the
        /// Save button handler.
        /// </summary>
        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (!richTextBox1.ReadOnly)
            {
                if (e.KeyCode == Keys.B && e.Modifiers == (Keys.Shift | Keys.Alt))
                {
                    NullReferenceChangeDefaultFont();
                    FontStyle ftStyle = richTextBox1.SelectionFont.Style;
                    if (richTextBox1.SelectionFont.Bold == false)
                        richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, ftStyle | FontStyle.Bold);
                    else
                        richTextBox1.SelectionFont = new Font(richTextBox1.SelectionFont, ftStyle ^ FontStyle.Bold);
                }
                if (e.KeyCode == Keys.E && e.Modifiers == (Keys.Shift | Keys.Alt))
                {
                    NullReferenceChangeDefaultFont();
                    FontFamily ftFamily = richTextBox1.SelectionFont.FontFamily;
                    float ftSize = richTextBox1.SelectionFont.Size;
                    FontStyle ftStyle = richTextBox1.SelectionFont.Style;
                    richTextBox1.SelectionFont = new Font(ftFamily, ftSize + 1, ftStyle);
                }
                if (e.KeyCode == Keys.R && e.Modifiers == (Keys.Shift | Keys.Alt))
                {
                    NullReferenceChangeDefaultFont();
                    FontFamily ftFamily = richTextBox1.SelectionFont.FontFamily;
                    float ftSize = richTextBox1.SelectionFont.Size;
                    FontStyle ftStyle = richTextBox1.SelectionFont.Style;
                    richTextBox1.SelectionFont = new Font(ftFamily, Math.Max(ftSize - 1, 1), ftStyle);
                }
                //글머리 기호
                if (e.KeyCode == Keys.K && e.Modifiers == Keys.Control)
                {
                    if (richTextBox1.SelectionBullet == false) richTextBox1.SelectionBullet = true; else richTextBox1.SelectionBullet = false;
                }
                if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
                {
                    btnSave_Click(sender, e);
                }
            }
        }

        #endregion

        #region 메모 기능
        /// <summary>
        /// Background colour signals the mode: Ivory for editable and Gainsboro for read-only,
        /// which matches the read-only look set in the designer.
        /// </summary>
        public void richTextBox1_CanEdit(bool canEdit)
        {
            if (canEdit)
            {
                panel4.BackColor = Color.Ivory;
                richTextBox1.BackColor = Color.Ivory;
                txbDate.BackColor = Color.Ivory;
                richTextBox1.ReadOnly = false;
            }
            else
            {
                panel4.BackColor = Color.Gainsboro;
                richTextBox1.BackColor = Color.Gainsboro;
                txbDate.BackColor = Color.Gainsboro;
                richTextBox1.ReadOnly = true;
            }
        }
        /// <summary>
        /// Folds a password memo that is not folded yet. It encrypts the file's content in place
        /// with the stored password and rewrites its info as folded. Memos that are already folded,
        /// or that have no password, are left unchanged.
        /// </summary>
        public void MemoFold(string infoFilePath, string dataFilePath)
        {
            bool isFold;
            bool isMemoPassword = false;
            string[] memoInfo = FileManager.ReadMemoInfo(infoFilePath);
            isFold = Convert.ToBoolean(memoInfo[0]);
            if (memoInfo[8] != "") isMemoPassword = Convert.ToBoolean(memoInfo[8]);
            
            if (!isFold & isMemoPassword)
            {
                Size loadMinimumSize;
                Size loadPreSize;
                Point loadLocation;

                RichTextBox richTextBox = new RichTextBox();

                // Field 3 (the current size) is kept as loadMinimumSize and passed to
                // WriteMinSize, together with the 200x24 folded size and a fold flag of true.
                loadMinimumSize = (Size)new SizeConverter().ConvertFromString(memoInfo[3]);
                loadPreSize = new Size(200, 24);
                loadLocation = (Point)new PointConverter().ConvertFromString(memoInfo[6]);
                // Moves the location right by width minus 200 so the right edge stays in place: at
                // (300, 100) with width 284 the new location is (384, 100).
                loadLocation = new Point(loadLocation.X + loadMinimumSize.Width - 200, loadLocation.Y);

                // A RichTextBox that is never shown is used only to load the file, put the
                // ciphertext in as plain text and save it, and it is disposed straight after.
                richTextBox.LoadFile(dataFilePath);
                string decryptMemoPassword = Encrypt.DecryptString(memoInfo[9], "MEMO_PASSWORD_KEY_PLACEHOLDER");
                richTextBox.Text = Encrypt.EncryptString(richTextBox.Rtf, decryptMemoPassword);
                richTextBox.SaveFile(dataFilePath);
                richTextBox.Dispose();
                FileManager.WriteMemoLocation(infoFilePath, loadLocation);
                FileManager.WriteMemoSize(infoFilePath, loadPreSize);
                FileManager.WriteMinSize(infoFilePath, true, loadPreSize, loadMinimumSize);
            }
        }
        #endregion
    }
}
