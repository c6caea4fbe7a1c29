/*
 * Sets a password on a memo after checking that the two entries match and are not empty. The
 * password is stored in the memo's .sif file, encrypted under a fixed key. A folded memo's RTF is
 * encrypted with the typed password and saved in place of its content. From a memo window, the
 * window's state is updated; from the manager, the files on disk change, the note is folded, and
 * the manager's list and lock button are refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleMemo
{
    /// <summary>
    /// 메모 암호 설정 창. 메모의 암호 설정 메뉴와 메모 관리자(사용자 폴더)의 리스트 메뉴에서 열린다.
    /// 암호는 암호화해서 .sif 파일에 기록한다.
    /// </summary>
    public class PasswordSettingForm : Form
    {
        private MemoForm memo;                  // 메모에서 열었을 때의 메모
        private MemoManagerForm manager;        // 메모 관리자에서 열었을 때의 메모 관리자
        private string dataFilePath;            // 메모 관리자에서 열었을 때의 메모 파일(.smd) 경로
        private Label lblPassword;
        private Label lblPasswordCheck;
        private TextBox txbPassword;
        private TextBox txbPasswordCheck;
        private Button btnOK;
        private Button btnCancel;

        public PasswordSettingForm(MemoForm memo)
        {
            InitializeComponent();
            this.memo = memo;
        }

        public PasswordSettingForm(MemoManagerForm manager, string dataFilePath)
        {
            InitializeComponent();
            this.manager = manager;
            this.dataFilePath = dataFilePath;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty entry and a mismatch both keep the dialog open, e.g. "pw" against "pW"
            // fails.
            if (this.txbPassword.Text == "" || this.txbPassword.Text != this.txbPasswordCheck.Text)
            {
                MessageBox.Show("암호가 비어 있거나 암호 확인과 일치하지 않습니다.");
                return;
            }

            // From here, password holds the encrypted form for the .sif; content encryption still
            // uses the plain text from the box.
            string password = Encrypt.EncryptString(this.txbPassword.Text, "MEMO_PASSWORD_KEY_PLACEHOLDER");
            if (this.memo != null)
            {
                this.memo.Password = password;
                this.memo.IsPassword = true;
                this.memo.BtnLockVisible = true;
                FileManager.WriteMemoPassword(this.memo.FileInfoName, this.memo.IsPassword.ToString(), this.memo.Password);
                //접힌 메모는 바로 잠긴(암호화된) 상태로 저장한다
                if (this.memo.IsFold)
                {
                    // The RTF's ciphertext becomes the box's plain text, so saving writes it as
                    // text and a later decryption restores the RTF.
                    this.memo.TxbMemo.Text = Encrypt.EncryptString(this.memo.TxbMemo.Rtf, this.txbPassword.Text);
                    this.memo.TxbMemo.SaveFile(this.memo.FileName);
                }
            }
            else
            {
                string infoFilePath = this.dataFilePath.Replace(".smd", ".sif");
                FileManager.WriteMemoPassword(infoFilePath, true.ToString(), password);
                //접힌 메모는 MemoFold가 건너뛰므로 여기서 암호화해서 저장한다
                if (Convert.ToBoolean(FileManager.ReadMemoInfo(infoFilePath)[0]))
                {
                    RichTextBox richTextBox = new RichTextBox();
                    richTextBox.LoadFile(this.dataFilePath);
                    richTextBox.Text = Encrypt.EncryptString(richTextBox.Rtf, this.txbPassword.Text);
                    richTextBox.SaveFile(this.dataFilePath);
                    richTextBox.Dispose();
                }
                //사용자 폴더의 메모는 잠긴(암호화된) 상태로 둔다
                this.manager.MemoFold(infoFilePath, this.dataFilePath);
                this.manager.IsSelectMemoPassword = true;
                this.manager.BtnLockVisible = true;
                this.manager.ListViewShow();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.lblPasswordCheck = new Label();
            this.txbPassword = new TextBox();
            this.txbPasswordCheck = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 16);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "암호";
            this.lblPasswordCheck.AutoSize = true;
            this.lblPasswordCheck.Location = new Point(12, 43);
            this.lblPasswordCheck.Name = "lblPasswordCheck";
            this.lblPasswordCheck.Text = "암호 확인";
            this.txbPassword.Location = new Point(82, 12);
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.PasswordChar = '*';
            this.txbPassword.Size = new Size(146, 21);
            this.txbPassword.TabIndex = 0;
            this.txbPasswordCheck.Location = new Point(82, 39);
            this.txbPasswordCheck.Name = "txbPasswordCheck";
            this.txbPasswordCheck.PasswordChar = '*';
            this.txbPasswordCheck.Size = new Size(146, 21);
            this.txbPasswordCheck.TabIndex = 1;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(72, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(153, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "취소";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(240, 106);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblPasswordCheck);
            this.Controls.Add(this.txbPassword);
            this.Controls.Add(this.txbPasswordCheck);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "PasswordSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "암호 설정";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
