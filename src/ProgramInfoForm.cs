/*
 * Shows a fixed dialog with the program name and version; OK closes it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SimpleMemo
{
    /// <summary>
    /// 프로그램 정보 창 (트레이 메뉴 '프로그램 정보'). 프로그램 이름과 버전을 보여준다.
    /// </summary>
    public class ProgramInfoForm : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        public ProgramInfoForm()
        {
            InitializeComponent();
            // The version is read from the running assembly's metadata, so the designer leaves
            // this label empty.
            this.lblVersion.Text = "버전 " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lblName.Location = new Point(20, 20);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Simple Memo";
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(22, 50);
            this.lblVersion.Name = "lblVersion";
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(150, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(240, 120);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramInfoForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "프로그램 정보";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
