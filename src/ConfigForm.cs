/*
 * A settings dialog for the memo tray app: it loads the cached config values into its controls,
 * lets the user edit them, and on OK applies and saves them. Constructed with the tray form, it
 * fills the font list and tab buttons. Load then copies FileManager's cached general and memo
 * arrays into the controls when the ini file exists. OK checks the font input, syncs the Windows
 * Run entry, sets the tray's save timer, and pushes opacity to every open memo. It then writes the
 * ini through FileManager and re-reads it into those same cached arrays, which the next Load
 * depends on.
 */
namespace SimpleMemo
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class ConfigForm : Form
    {
        /// <summary>
        /// The two tab buttons; each tab handler resets every button here to the unselected look
        /// before highlighting its own, and only the TrayForm constructor fills it.
        /// </summary>
        private List<Button> btnList;
        private Panel panel1;
        private Button btnGeneral;
        private Button btnMemo;
        private Panel pnlGeneral;
        private Label lblGeneral;
        private Panel pnlGeneral_1;
        private Button btnCancel;
        private Button btnOK;
        private Panel pnlMemo;
        private CheckBox ckbAutoSave;
        private NumericUpDown nudAutoSave;
        private CheckBox ckbStartup;
        private CheckBox ckbStartShow;
        private Label lblNewMemo;
        private Panel pnlMemo_1;
        private Label label1;
        private Label label2;
        private Label lblOpacity;
        private Panel pnlMemo_2;
        private TrackBar trbOpacity;
        private TextBox tbxOpacity;
        /// <summary>
        /// Fill and border colour of new memos, kept as a pair; the starting values equal color1's
        /// swatch, so an unloaded dialog starts on the first colour.
        /// </summary>
        private Color mColor = Color.FromArgb(255, 200, 100);
        private Color mBorderColor = Color.FromArgb(255, 150, 0);
        private Button btnInitialize;
        private ComboBox cbxFont;
        private ComboBox cbxFontSize;
        private IContainer components = null;
        /// <summary>
        /// BaseDirectory is joined straight to the file name with no separator added, so the ini
        /// sits beside the executable.
        /// </summary>
        public static string configPath = $"{AppDomain.CurrentDomain.BaseDirectory}SimpleMemoConfig.ini";
        private Button color1;
        private Button color2;
        private Button color3;
        private Button color4;
        private Button color5;
        private Button color6;
        private Button color7;
        private NumericUpDown nudAutoBackup;
        private CheckBox ckbAutoBackup;
        /// <summary>
        /// Owner whose SaveTimer OK starts or stops.
        /// </summary>
        private TrayForm tForm;

        public ConfigForm()
        {
            this.InitializeComponent();
        }

        public ConfigForm(TrayForm tForm)
        {
            this.InitializeComponent();
            this.tForm = tForm;
            this.btnList = new List<Button>();
            this.btnList.Add(this.btnGeneral);
            this.btnList.Add(this.btnMemo);
            // Every installed font family name goes into the list; Load may later replace the
            // chosen text with the stored font.
            foreach (FontFamily family in FontFamily.Families)
            {
                this.cbxFont.Items.Add(family.Name);
            }
            // These defaults match the font and size btnInitialize_Click restores.
            this.cbxFont.SelectedItem = "굴림";
            this.cbxFontSize.SelectedItem = "10";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both panels share the same location and size, so toggling Visible alone decides which
        /// page shows.
        /// </summary>
        private void btnGeneral_Click(object sender, EventArgs e)
        {
            foreach (Button button in this.btnList)
            {
                button.FlatAppearance.BorderColor = Color.DimGray;
                button.BackColor = Color.White;
            }
            this.btnGeneral.FlatAppearance.BorderColor = Color.RoyalBlue;
            this.btnGeneral.BackColor = Color.LightBlue;
            this.pnlGeneral.Visible = true;
            this.pnlMemo.Visible = false;
        }

        /// <summary>
        /// Only the controls and the colour pair are reset; nothing reaches the ini or the memos
        /// until OK is pressed.
        /// </summary>
        private void btnInitialize_Click(object sender, EventArgs e)
        {
            this.ckbStartup.Checked = false;
            this.ckbStartShow.Checked = true;
            this.ckbAutoSave.Checked = true;
            this.nudAutoSave.Value = 5M;
            this.ckbAutoBackup.Checked = true;
            this.nudAutoBackup.Value = 1M;
            this.cbxFont.Text = "굴림";
            this.cbxFontSize.Text = "10";
            this.mColor = this.color1.BackColor;
            this.mBorderColor = this.color1.FlatAppearance.BorderColor;
            // Focusing color1 marks it as the current pick, since the swatches have no other
            // selected state.
            this.color1.Select();
            this.trbOpacity.Value = 80;
        }

        private void btnMemo_Click(object sender, EventArgs e)
        {
            foreach (Button button in this.btnList)
            {
                button.FlatAppearance.BorderColor = Color.DimGray;
                button.BackColor = Color.White;
            }
            this.btnMemo.FlatAppearance.BorderColor = Color.RoyalBlue;
            this.btnMemo.BackColor = Color.LightBlue;
            this.pnlMemo.Visible = true;
            this.pnlGeneral.Visible = false;
            // Colours loaded through FromArgb compare equal to swatches built from the same ARGB,
            // so the matching swatch gets focus; with no match, color1 is focused but mColor keeps
            // its value.
            if (this.mColor == this.color1.BackColor)
            {
                this.color1.Select();
            }
            else if (this.mColor == this.color2.BackColor)
            {
                this.color2.Select();
            }
            else if (this.mColor == this.color3.BackColor)
            {
                this.color3.Select();
            }
            else if (this.mColor == this.color4.BackColor)
            {
                this.color4.Select();
            }
            else if (this.mColor == this.color5.BackColor)
            {
                this.color5.Select();
            }
            else if (this.mColor == this.color6.BackColor)
            {
                this.color6.Select();
            }
            else if (this.mColor == this.color7.BackColor)
            {
                this.color7.Select();
            }
            else
            {
                this.color1.Select();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new note reads the size with Convert.ToSingle, so an empty font or a size that is
            // no number above 0 is refused here and nothing is applied or written.
            float fontSize;
            if (this.cbxFont.Text == "" || !float.TryParse(this.cbxFontSize.Text, out fontSize) || fontSize <= 0)
            {
                MessageBox.Show("글꼴과 글자 크기를 확인해주세요.");
                return;
            }
            // The registry step runs first, so if it throws, no timer, opacity or file change
            // happens.
            this.StartupCheck();
            if (this.ckbAutoSave.Checked)
            {
                // 60000 ms per minute, so 5 minutes gives an interval of 300000 ms.
                this.tForm.SaveTimer.Interval = ((int)this.nudAutoSave.Value) * 60000;
                this.tForm.SaveTimer.Start();
            }
            else
            {
                this.tForm.SaveTimer.Stop();
            }
            // The TrackBar range 0–100 maps to 0.0–1.0, so 75 gives 0.75; it is set as both
            // current and deactivated opacity of every open memo.
            double opacity = this.trbOpacity.Value * 0.01;
            foreach (MemoForm form in TrayForm.FormList)
            {
                form.Opacity = opacity;
                form.DeactivateOpacity = opacity;
            }
            FileManager.WriteConfigGeneral(configPath, this.ckbStartup.Checked, this.ckbStartShow.Checked, this.ckbAutoSave.Checked, this.nudAutoSave.Value, this.ckbAutoBackup.Checked, this.nudAutoBackup.Value);
            // Each OK restarts the backup period from the current time.
            FileManager.WriteConfigAutoBackupStartDate(configPath, DateTime.Now);
            FileManager.WriteConfigMemo(configPath, this.cbxFont.Text, this.cbxFontSize.Text, this.mColor, this.mBorderColor, opacity);
            // Re-reading keeps the cached static arrays equal to the file just written, since Load
            // reads those arrays rather than the file.
            FileManager.configGeneralValues = FileManager.ReadConfigGeneral(configPath);
            FileManager.configMemoValues = FileManager.ReadConfigMemo(configPath);
            this.Close();
        }

        /// <summary>
        /// Syncs the "Simple Memo" value under the machine-wide Run key with the checkbox, writing
        /// only when the checkbox and the existing entry disagree.
        /// </summary>
        private void StartupCheck()
        {
            string runKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            RegistryKey key = Registry.LocalMachine.OpenSubKey(runKeyPath);
            bool hasEntry = key.GetValue("Simple Memo") != null;
            key.Close();
            if (this.ckbStartup.Checked)
            {
                if (!hasEntry)
                {
                    key = Registry.LocalMachine.OpenSubKey(runKeyPath, true);
                    // The stored value is the current executable's path, so Windows launches this
                    // build at sign-in.
                    key.SetValue("Simple Memo", Application.ExecutablePath);
                    key.Close();
                }
            }
            else if (hasEntry)
            {
                key = Registry.LocalMachine.OpenSubKey(runKeyPath, true);
                // Passing false makes a missing value no error.
                key.DeleteValue("Simple Memo", false);
                key.Close();
            }
        }

        private void ckbAutoBackup_CheckedChanged(object sender, EventArgs e)
        {
            // The number box is usable only while its checkbox is ticked; setting Checked in Load
            // or btnInitialize_Click also fires this when the state changes.
            if (this.ckbAutoBackup.Checked)
            {
                this.nudAutoBackup.Enabled = true;
            }
            else
            {
                this.nudAutoBackup.Enabled = false;
            }
        }

        private void ckbAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbAutoSave.Checked)
            {
                this.nudAutoSave.Enabled = true;
            }
            else
            {
                this.nudAutoSave.Enabled = false;
            }
        }

        private void trbOpacity_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the read-only box in step, so 80 shows "80%". The designer writes "75%" itself
            // because its Value is set before this handler is attached.
            this.tbxOpacity.Text = this.trbOpacity.Value.ToString() + "%";
        }

        /// <summary>
        /// Each swatch handler copies its button's fill and border into the pair that OK saves.
        /// </summary>
        private void color1_Click(object sender, EventArgs e)
        {
            this.mColor = this.color1.BackColor;
            this.mBorderColor = this.color1.FlatAppearance.BorderColor;
        }

        private void color2_Click(object sender, EventArgs e)
        {
            this.mColor = this.color2.BackColor;
            this.mBorderColor = this.color2.FlatAppearance.BorderColor;
        }

        private void color3_Click(object sender, EventArgs e)
        {
            this.mColor = this.color3.BackColor;
            this.mBorderColor = this.color3.FlatAppearance.BorderColor;
        }

        private void color4_Click(object sender, EventArgs e)
        {
            this.mColor = this.color4.BackColor;
            this.mBorderColor = this.color4.FlatAppearance.BorderColor;
        }

        private void color5_Click(object sender, EventArgs e)
        {
            this.mColor = this.color5.BackColor;
            this.mBorderColor = this.color5.FlatAppearance.BorderColor;
        }

        private void color6_Click(object sender, EventArgs e)
        {
            this.mColor = this.color6.BackColor;
            this.mBorderColor = this.color6.FlatAppearance.BorderColor;
        }

        private void color7_Click(object sender, EventArgs e)
        {
            this.mColor = this.color7.BackColor;
            this.mBorderColor = this.color7.FlatAppearance.BorderColor;
        }

        private void ConfigForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Load sets KeyPreview, so Escape reaches the form even when a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // Without an ini file the designer defaults stay in place.
            if (File.Exists(configPath))
            {
                this.btnGeneral_Click(sender, e);
                // The indexes follow the argument order of WriteConfigGeneral: startup,
                // start-show, auto-save flag, minutes, auto-backup flag, days.
                this.ckbStartup.Checked = Convert.ToBoolean(FileManager.configGeneralValues[0]);
                this.ckbStartShow.Checked = Convert.ToBoolean(FileManager.configGeneralValues[1]);
                this.ckbAutoSave.Checked = Convert.ToBoolean(FileManager.configGeneralValues[2]);
                this.nudAutoSave.Value = Convert.ToDecimal(FileManager.configGeneralValues[3]);
                this.ckbAutoBackup.Checked = Convert.ToBoolean(FileManager.configGeneralValues[4]);
                this.nudAutoBackup.Value = Convert.ToDecimal(FileManager.configGeneralValues[5]);
                this.cbxFont.Text = FileManager.configMemoValues[0];
                // A size typed earlier is in no list item: none stays selected, so any item picked
                // later is taken.
                this.cbxFontSize.SelectedIndex = -1;
                this.cbxFontSize.Text = FileManager.configMemoValues[1];
                // Each colour is read back as one packed ARGB integer.
                this.mColor = Color.FromArgb(Convert.ToInt32(FileManager.configMemoValues[2]));
                this.mBorderColor = Color.FromArgb(Convert.ToInt32(FileManager.configMemoValues[3]));
                // The stored fraction is scaled back to 0–100 and rounded, so 0.8 becomes 80 and 0.57
                // stays 57. A value outside that range makes the TrackBar throw.
                this.trbOpacity.Value = (int)Math.Round(Convert.ToDouble(FileManager.configMemoValues[4]) * 100.0);
            }
            // Always opens on the General page, whether or not a file was loaded.
            this.btnGeneral_Click(sender, e);
            this.KeyPreview = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnlGeneral and pnlMemo overlap exactly. btnGeneral is placed on the
        /// form over panel1 and added before it, so it stays in front. Both number boxes have a
        /// minimum of 1, so the save interval is at least 60000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnMemo = new Button();
            this.btnGeneral = new Button();
            this.pnlGeneral = new Panel();
            this.lblGeneral = new Label();
            this.pnlGeneral_1 = new Panel();
            this.nudAutoBackup = new NumericUpDown();
            this.nudAutoSave = new NumericUpDown();
            this.ckbAutoBackup = new CheckBox();
            this.ckbAutoSave = new CheckBox();
            this.ckbStartShow = new CheckBox();
            this.ckbStartup = new CheckBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.btnInitialize = new Button();
            this.pnlMemo = new Panel();
            this.lblOpacity = new Label();
            this.lblNewMemo = new Label();
            this.pnlMemo_2 = new Panel();
            this.tbxOpacity = new TextBox();
            this.trbOpacity = new TrackBar();
            this.pnlMemo_1 = new Panel();
            this.color7 = new Button();
            this.color6 = new Button();
            this.color5 = new Button();
            this.color4 = new Button();
            this.color3 = new Button();
            this.color2 = new Button();
            this.color1 = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cbxFontSize = new ComboBox();
            this.cbxFont = new ComboBox();
            this.panel1.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.pnlGeneral_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudAutoBackup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudAutoSave).BeginInit();
            this.pnlMemo.SuspendLayout();
            this.pnlMemo_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.trbOpacity).BeginInit();
            this.pnlMemo_1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnMemo);
            this.panel1.Location = new Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(120, 202);
            this.panel1.TabIndex = 0;
            this.btnMemo.BackColor = Color.White;
            this.btnMemo.FlatAppearance.BorderColor = Color.DimGray;
            this.btnMemo.FlatStyle = FlatStyle.Flat;
            this.btnMemo.Font = new Font("굴림", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.btnMemo.Location = new Point(3, 43);
            this.btnMemo.Name = "btnMemo";
            this.btnMemo.Size = new Size(112, 34);
            this.btnMemo.TabIndex = 2;
            this.btnMemo.Text = "메모";
            this.btnMemo.UseVisualStyleBackColor = false;
            this.btnMemo.Click += new EventHandler(this.btnMemo_Click);
            this.btnGeneral.BackColor = Color.White;
            this.btnGeneral.FlatAppearance.BorderColor = Color.DimGray;
            this.btnGeneral.FlatStyle = FlatStyle.Flat;
            this.btnGeneral.Font = new Font("굴림", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.btnGeneral.Location = new Point(14, 14);
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.Size = new Size(112, 34);
            this.btnGeneral.TabIndex = 0;
            this.btnGeneral.Text = "일반";
            this.btnGeneral.UseVisualStyleBackColor = false;
            this.btnGeneral.Click += new EventHandler(this.btnGeneral_Click);
            this.pnlGeneral.BackColor = Color.White;
            this.pnlGeneral.BorderStyle = BorderStyle.FixedSingle;
            this.pnlGeneral.Controls.Add(this.lblGeneral);
            this.pnlGeneral.Controls.Add(this.pnlGeneral_1);
            this.pnlGeneral.Location = new Point(142, 10);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new Size(308, 311);
            this.pnlGeneral.TabIndex = 0;
            this.lblGeneral.AutoSize = true;
            this.lblGeneral.Font = new Font("굴림", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.lblGeneral.Location = new Point(22, 20);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new Size(68, 13);
            this.lblGeneral.TabIndex = 0;
            this.lblGeneral.Text = "일반 설정";
            this.pnlGeneral_1.BorderStyle = BorderStyle.FixedSingle;
            this.pnlGeneral_1.Controls.Add(this.nudAutoBackup);
            this.pnlGeneral_1.Controls.Add(this.nudAutoSave);
            this.pnlGeneral_1.Controls.Add(this.ckbAutoBackup);
            this.pnlGeneral_1.Controls.Add(this.ckbAutoSave);
            this.pnlGeneral_1.Controls.Add(this.ckbStartShow);
            this.pnlGeneral_1.Controls.Add(this.ckbStartup);
            this.pnlGeneral_1.Location = new Point(12, 25);
            this.pnlGeneral_1.Name = "pnlGeneral_1";
            this.pnlGeneral_1.Size = new Size(282, 270);
            this.pnlGeneral_1.TabIndex = 1;
            this.nudAutoBackup.Location = new Point(218, 138);
            this.nudAutoBackup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAutoBackup.Name = "nudAutoBackup";
            this.nudAutoBackup.Size = new Size(48, 21);
            this.nudAutoBackup.TabIndex = 3;
            this.nudAutoBackup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAutoSave.Location = new Point(138, 103);
            this.nudAutoSave.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAutoSave.Name = "nudAutoSave";
            this.nudAutoSave.Size = new Size(48, 21);
            this.nudAutoSave.TabIndex = 3;
            this.nudAutoSave.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.ckbAutoBackup.AutoSize = true;
            this.ckbAutoBackup.Checked = true;
            this.ckbAutoBackup.CheckState = CheckState.Checked;
            this.ckbAutoBackup.Location = new Point(30, 140);
            this.ckbAutoBackup.Name = "ckbAutoBackup";
            this.ckbAutoBackup.Size = new Size(182, 16);
            this.ckbAutoBackup.TabIndex = 2;
            this.ckbAutoBackup.Text = "바탕화면 메모 자동 백업 (일)";
            this.ckbAutoBackup.UseVisualStyleBackColor = true;
            this.ckbAutoBackup.CheckedChanged += new EventHandler(this.ckbAutoBackup_CheckedChanged);
            this.ckbAutoSave.AutoSize = true;
            this.ckbAutoSave.Checked = true;
            this.ckbAutoSave.CheckState = CheckState.Checked;
            this.ckbAutoSave.Location = new Point(30, 105);
            this.ckbAutoSave.Name = "ckbAutoSave";
            this.ckbAutoSave.Size = new Size(102, 16);
            this.ckbAutoSave.TabIndex = 2;
            this.ckbAutoSave.Text = "자동 저장 (분)";
            this.ckbAutoSave.UseVisualStyleBackColor = true;
            this.ckbAutoSave.CheckedChanged += new EventHandler(this.ckbAutoSave_CheckedChanged);
            this.ckbStartShow.AutoSize = true;
            this.ckbStartShow.Checked = true;
            this.ckbStartShow.CheckState = CheckState.Checked;
            this.ckbStartShow.Location = new Point(30, 70);
            this.ckbStartShow.Name = "ckbStartShow";
            this.ckbStartShow.Size = new Size(168, 16);
            this.ckbStartShow.TabIndex = 1;
            this.ckbStartShow.Text = "프로그램 시작시 메모 보기";
            this.ckbStartShow.UseVisualStyleBackColor = true;
            this.ckbStartup.AutoSize = true;
            this.ckbStartup.Location = new Point(30, 35);
            this.ckbStartup.Name = "ckbStartup";
            this.ckbStartup.Size = new Size(156, 16);
            this.ckbStartup.TabIndex = 0;
            this.ckbStartup.Text = "윈도우 시작시 자동 실행";
            this.ckbStartup.UseVisualStyleBackColor = true;
            this.btnCancel.BackColor = Color.Gainsboro;
            this.btnCancel.FlatAppearance.BorderColor = Color.DimGray;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(10, 294);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.BackColor = Color.Gainsboro;
            this.btnOK.FlatAppearance.BorderColor = Color.DimGray;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("굴림", 9f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.btnOK.Location = new Point(10, 261);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(120, 27);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "설정(&D)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnInitialize.BackColor = Color.Gainsboro;
            this.btnInitialize.FlatAppearance.BorderColor = Color.DimGray;
            this.btnInitialize.FlatStyle = FlatStyle.Flat;
            this.btnInitialize.Location = new Point(10, 228);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new Size(120, 27);
            this.btnInitialize.TabIndex = 4;
            this.btnInitialize.Text = "환경 설정 초기화";
            this.btnInitialize.UseVisualStyleBackColor = false;
            this.btnInitialize.Click += new EventHandler(this.btnInitialize_Click);
            this.pnlMemo.BackColor = Color.White;
            this.pnlMemo.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMemo.Controls.Add(this.lblOpacity);
            this.pnlMemo.Controls.Add(this.lblNewMemo);
            this.pnlMemo.Controls.Add(this.pnlMemo_2);
            this.pnlMemo.Controls.Add(this.pnlMemo_1);
            this.pnlMemo.Location = new Point(142, 10);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Size = new Size(308, 311);
            this.pnlMemo.TabIndex = 1;
            this.lblOpacity.AutoSize = true;
            this.lblOpacity.Font = new Font("굴림", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.lblOpacity.Location = new Point(22, 156);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new Size(176, 13);
            this.lblOpacity.TabIndex = 2;
            this.lblOpacity.Text = "메모 비활성시 투명도 설정";
            this.lblNewMemo.AutoSize = true;
            this.lblNewMemo.Font = new Font("굴림", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 129);
            this.lblNewMemo.Location = new Point(22, 20);
            this.lblNewMemo.Name = "lblNewMemo";
            this.lblNewMemo.Size = new Size(120, 13);
            this.lblNewMemo.TabIndex = 2;
            this.lblNewMemo.Text = "새 메모 기본 설정";
            this.pnlMemo_2.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMemo_2.Controls.Add(this.tbxOpacity);
            this.pnlMemo_2.Controls.Add(this.trbOpacity);
            this.pnlMemo_2.Location = new Point(12, 162);
            this.pnlMemo_2.Name = "pnlMemo_2";
            this.pnlMemo_2.Size = new Size(282, 82);
            this.pnlMemo_2.TabIndex = 2;
            this.tbxOpacity.Location = new Point(232, 23);
            this.tbxOpacity.Name = "tbxOpacity";
            this.tbxOpacity.ReadOnly = true;
            this.tbxOpacity.Size = new Size(33, 21);
            this.tbxOpacity.TabIndex = 1;
            this.tbxOpacity.Text = "75%";
            this.tbxOpacity.TextAlign = HorizontalAlignment.Center;
            this.trbOpacity.Location = new Point(18, 23);
            this.trbOpacity.Maximum = 100;
            this.trbOpacity.Name = "trbOpacity";
            this.trbOpacity.Size = new Size(205, 45);
            this.trbOpacity.TabIndex = 0;
            this.trbOpacity.TickStyle = TickStyle.None;
            this.trbOpacity.Value = 75;
            this.trbOpacity.ValueChanged += new EventHandler(this.trbOpacity_ValueChanged);
            this.pnlMemo_1.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMemo_1.Controls.Add(this.color7);
            this.pnlMemo_1.Controls.Add(this.color6);
            this.pnlMemo_1.Controls.Add(this.color5);
            this.pnlMemo_1.Controls.Add(this.color4);
            this.pnlMemo_1.Controls.Add(this.color3);
            this.pnlMemo_1.Controls.Add(this.color2);
            this.pnlMemo_1.Controls.Add(this.color1);
            this.pnlMemo_1.Controls.Add(this.label2);
            this.pnlMemo_1.Controls.Add(this.label1);
            this.pnlMemo_1.Controls.Add(this.cbxFontSize);
            this.pnlMemo_1.Controls.Add(this.cbxFont);
            this.pnlMemo_1.Location = new Point(12, 25);
            this.pnlMemo_1.Name = "pnlMemo_1";
            this.pnlMemo_1.Size = new Size(282, 107);
            this.pnlMemo_1.TabIndex = 2;
            this.color7.BackColor = Color.FromArgb(251, 207, 208);
            this.color7.FlatAppearance.BorderColor = Color.FromArgb(244, 116, 119);
            this.color7.FlatStyle = FlatStyle.Flat;
            this.color7.Location = new Point(241, 63);
            this.color7.Name = "color7";
            this.color7.Size = new Size(20, 20);
            this.color7.TabIndex = 3;
            this.color7.UseVisualStyleBackColor = false;
            this.color7.Click += new EventHandler(this.color7_Click);
            this.color6.BackColor = Color.FromArgb(237, 211, 237);
            this.color6.FlatAppearance.BorderColor = Color.FromArgb(211, 149, 211);
            this.color6.FlatStyle = FlatStyle.Flat;
            this.color6.Location = new Point(215, 63);
            this.color6.Name = "color6";
            this.color6.Size = new Size(20, 20);
            this.color6.TabIndex = 3;
            this.color6.UseVisualStyleBackColor = false;
            this.color6.Click += new EventHandler(this.color6_Click);
            this.color5.BackColor = Color.FromArgb(218, 208, 241);
            this.color5.FlatAppearance.BorderColor = Color.FromArgb(151, 123, 217);
            this.color5.FlatStyle = FlatStyle.Flat;
            this.color5.Location = new Point(189, 63);
            this.color5.Name = "color5";
            this.color5.Size = new Size(20, 20);
            this.color5.TabIndex = 3;
            this.color5.UseVisualStyleBackColor = false;
            this.color5.Click += new EventHandler(this.color5_Click);
            this.color4.BackColor = Color.FromArgb(200, 235, 250);
            this.color4.FlatAppearance.BorderColor = Color.FromArgb(81, 192, 237);
            this.color4.FlatStyle = FlatStyle.Flat;
            this.color4.Location = new Point(163, 63);
            this.color4.Name = "color4";
            this.color4.Size = new Size(20, 20);
            this.color4.TabIndex = 3;
            this.color4.UseVisualStyleBackColor = false;
            this.color4.Click += new EventHandler(this.color4_Click);
            this.color3.BackColor = Color.FromArgb(187, 223, 177);
            this.color3.FlatAppearance.BorderColor = Color.FromArgb(101, 182, 78);
            this.color3.FlatStyle = FlatStyle.Flat;
            this.color3.Location = new Point(137, 63);
            this.color3.Name = "color3";
            this.color3.Size = new Size(20, 20);
            this.color3.TabIndex = 3;
            this.color3.UseVisualStyleBackColor = false;
            this.color3.Click += new EventHandler(this.color3_Click);
            this.color2.BackColor = Color.FromArgb(242, 234, 158);
            this.color2.FlatAppearance.BorderColor = Color.FromArgb(226, 207, 34);
            this.color2.FlatStyle = FlatStyle.Flat;
            this.color2.Location = new Point(111, 63);
            this.color2.Name = "color2";
            this.color2.Size = new Size(20, 20);
            this.color2.TabIndex = 3;
            this.color2.UseVisualStyleBackColor = false;
            this.color2.Click += new EventHandler(this.color2_Click);
            this.color1.BackColor = Color.FromArgb(255, 200, 100);
            this.color1.FlatAppearance.BorderColor = Color.FromArgb(255, 150, 0);
            this.color1.FlatStyle = FlatStyle.Flat;
            this.color1.Location = new Point(85, 63);
            this.color1.Name = "color1";
            this.color1.Size = new Size(20, 20);
            this.color1.TabIndex = 3;
            this.color1.UseVisualStyleBackColor = false;
            this.color1.Click += new EventHandler(this.color1_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(57, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "메모 색상";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "폰트";
            this.cbxFontSize.FormattingEnabled = true;
            this.cbxFontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" });
            this.cbxFontSize.Location = new Point(214, 28);
            this.cbxFontSize.Name = "cbxFontSize";
            this.cbxFontSize.Size = new Size(49, 20);
            this.cbxFontSize.TabIndex = 0;
            this.cbxFont.FormattingEnabled = true;
            this.cbxFont.Location = new Point(57, 28);
            this.cbxFont.Name = "cbxFont";
            this.cbxFont.Size = new Size(148, 20);
            this.cbxFont.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(7f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(459, 330);
            this.Controls.Add(this.pnlGeneral);
            this.Controls.Add(this.pnlMemo);
            this.Controls.Add(this.btnInitialize);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGeneral);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "환경 설정";
            this.TopMost = true;
            this.Load += new EventHandler(this.ConfigForm_Load);
            this.KeyDown += new KeyEventHandler(this.ConfigForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.pnlGeneral_1.ResumeLayout(false);
            this.pnlGeneral_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudAutoBackup).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudAutoSave).EndInit();
            this.pnlMemo.ResumeLayout(false);
            this.pnlMemo.PerformLayout();
            this.pnlMemo_2.ResumeLayout(false);
            this.pnlMemo_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.trbOpacity).EndInit();
            this.pnlMemo_1.ResumeLayout(false);
            this.pnlMemo_1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The extended style WS_EX_TOOLWINDOW makes a tool window, which Windows leaves out of the
        /// Alt+Tab list; together with ShowInTaskbar false, the dialog appears in neither.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                const int WS_EX_TOOLWINDOW = 0x80;
                createParams.ExStyle |= WS_EX_TOOLWINDOW;
                return createParams;
            }
        }
    }
}
