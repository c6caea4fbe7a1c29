/*
 * Writes a new title to a memo's .sif file and to any open window showing that memo, then
 * refreshes the manager list if the manager is open. No check is made on the text, so an empty
 * title is written as is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleMemo
{
    /// <summary>
    /// 메모 제목 입력 창. 메모의 제목 메뉴와 메모 관리자의 리스트 메뉴에서 열린다.
    /// </summary>
    public class TitleInputForm : Form
    {
        private MemoForm memo;              // 메모에서 열었을 때의 메모
        private string dataFilePath;        // 메모 관리자에서 열었을 때의 메모 파일(.smd) 경로
        private bool isFile;                // 메모 관리자의 메모가 바탕화면(data) 폴더에 있는지 여부
        private TextBox txbTitle;
        private Button btnOK;
        private Button btnCancel;

        public TitleInputForm(MemoForm memo)
        {
            InitializeComponent();
            this.memo = memo;
        }

        /// <summary>
        /// The manager path places the dialog at the given point instead of centring it.
        /// </summary>
        public TitleInputForm(Point loc, string dataFilePath, bool isFile)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.Manual;
            this.Location = loc;
            this.dataFilePath = dataFilePath;
            this.isFile = isFile;
        }

        /// <summary>
        /// Lets the opener prefill the current title and read back the entry.
        /// </summary>
        public string TxbTitle
        {
            get { return this.txbTitle.Text; }
            set { this.txbTitle.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.memo != null)
            {
                this.memo.Title = this.TxbTitle;
                FileManager.WriteMemoTitle(this.memo.FileInfoName, this.TxbTitle);
            }
            else
            {
                FileManager.WriteMemoTitle(this.dataFilePath.Replace(".smd", ".sif"), this.TxbTitle);
                //바탕화면 메모가 열려 있으면 제목 갱신
                if (this.isFile)
                {
                    // Open windows are matched on the full data-file path, and every match gets
                    // the new title.
                    foreach (MemoForm memoForm in TrayForm.FormList)
                    {
                        if (memoForm.FileName == this.dataFilePath)
                        {
                            memoForm.Title = this.TxbTitle;
                        }
                    }
                }
            }

            // Runs on both paths, so a title changed from a memo window also shows in the list.
            if (TrayForm.GetForm("MemoManagerForm") != null)
            {
                TrayForm.managerForm.ListViewShow();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txbTitle = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txbTitle.Location = new Point(12, 12);
            this.txbTitle.Name = "txbTitle";
            this.txbTitle.Size = new Size(216, 21);
            this.txbTitle.TabIndex = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(72, 42);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(153, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(240, 78);
            this.Controls.Add(this.txbTitle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "TitleInputForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "제목 입력";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
