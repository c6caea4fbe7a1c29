/*
 * Checks a typed password against a memo's stored one and, when it matches, decrypts the memo's
 * content. The stored password is kept encrypted under a fixed key, while a folded memo's content
 * is encrypted with the user's password itself, so both decryptions are needed. Opened from a memo
 * window, it unlocks that window and saves its file. Opened from the manager, it works on the
 * .smd/.sif pair on disk and either shows the note for editing or removes its password. A mismatch
 * shows a message and leaves the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleMemo
{
    /// <summary>
    /// 메모 암호 입력 창. 잠긴 메모를 펼치거나 편집할 때, 암호를 해제할 때 열린다.
    /// 접힌(잠긴) 메모의 내용은 암호로 암호화되어 있어서, 맞는 암호로 복호화한다.
    /// </summary>
    public class PasswordInputForm : Form
    {
        private MemoForm memo;                  // 메모에서 열었을 때의 메모
        private MemoManagerForm manager;        // 메모 관리자에서 열었을 때의 메모 관리자
        private string dataFilePath;            // 메모 관리자에서 열었을 때의 메모 파일(.smd) 경로
        /// <summary>
        /// Only read on the manager path; the memo path ignores it.
        /// </summary>
        private bool isOpenPasswordState;       // true : 편집, false : 암호 해제
        private Label lblPassword;
        private TextBox txbPassword;
        private Button btnOK;
        private Button btnCancel;

        public PasswordInputForm(MemoForm memo)
        {
            InitializeComponent();
            this.memo = memo;
        }

        public PasswordInputForm(MemoManagerForm manager, string dataFilePath, bool isOpenPasswordState)
        {
            InitializeComponent();
            this.manager = manager;
            this.dataFilePath = dataFilePath;
            this.isOpenPasswordState = isOpenPasswordState;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string password = this.txbPassword.Text;
            if (this.memo != null)
            {
                if (password != Encrypt.DecryptString(this.memo.Password, "MEMO_PASSWORD_KEY_PLACEHOLDER"))
                {
                    MessageBox.Show("암호가 일치하지 않습니다.");
                    return;
                }
                if (this.memo.IsFold)
                {
                    // A folded locked memo holds the ciphertext of its whole RTF as plain text, so
                    // the decrypted string is assigned to Rtf to bring the formatting back.
                    this.memo.TxbMemo.Rtf = Encrypt.DecryptString(this.memo.TxbMemo.Text, password);
                }
                this.memo.MemoUnlock();
                // The info file is rewritten only when the memo reports no password at this point.
                if (!this.memo.IsPassword)
                {
                    FileManager.WriteMemoPassword(this.memo.FileInfoName, this.memo.IsPassword.ToString(), this.memo.Password);
                }
                this.memo.TxbMemo.SaveFile(this.memo.FileName);
            }
            else
            {
                // The info file sits beside the data file with the other extension, e.g. 보관\x.smd
                // gives 보관\x.sif.
                string infoFilePath = this.dataFilePath.Replace(".smd", ".sif");
                string[] memoInfo = FileManager.ReadMemoInfo(infoFilePath);
                // Index 9 of the info holds the encrypted password, and index 0 decides whether
                // the file content must be decrypted.
                if (password != Encrypt.DecryptString(memoInfo[9], "MEMO_PASSWORD_KEY_PLACEHOLDER"))
                {
                    MessageBox.Show("암호가 일치하지 않습니다.");
                    return;
                }
                RichTextBox richTextBox = new RichTextBox();
                richTextBox.LoadFile(this.dataFilePath);
                if (Convert.ToBoolean(memoInfo[0]))
                {
                    richTextBox.Rtf = Encrypt.DecryptString(richTextBox.Text, password);
                }
                if (this.isOpenPasswordState)
                {
                    //편집 : 복호화한 메모를 미리보기에 편집 가능하게 보여줌 (저장하면 다시 암호화)
                    this.manager.RichTextBox1.Rtf = richTextBox.Rtf;
                    this.manager.richTextBox1_CanEdit(true);
                }
                else
                {
                    //암호 해제 : 복호화한 메모를 저장하고 암호를 지움
                    richTextBox.SaveFile(this.dataFilePath);
                    FileManager.WriteMemoPassword(infoFilePath, false.ToString(), "");
                    this.manager.IsSelectMemoPassword = false;
                    this.manager.BtnLockVisible = false;
                    this.manager.ListViewShow();
                }
                richTextBox.Dispose();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PasswordInputForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //어떻게 닫히든 메모는 기본 상태(접으면 암호화)로 돌아간다
            if (this.memo != null) this.memo.IsOpenPasswordState = true;
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.txbPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 16);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "암호";
            this.txbPassword.Location = new Point(82, 12);
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.PasswordChar = '*';
            this.txbPassword.Size = new Size(146, 21);
            this.txbPassword.TabIndex = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(72, 43);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(153, 43);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(240, 79);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txbPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "PasswordInputForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "암호 입력";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.PasswordInputForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
