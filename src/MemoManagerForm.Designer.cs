namespace SimpleMemo
{
    partial class MemoManagerForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoManagerForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.cmsTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createTreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameTreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnFolderCreate = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cmsListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnLock = new SimpleMemo.UserButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.cmsTextBoxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.TimeTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time1TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time2TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time3TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time4TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLine3 = new System.Windows.Forms.ToolStripSeparator();
            this.allSelectTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLine4 = new System.Windows.Forms.ToolStripSeparator();
            this.fontTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontColorTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssLine5 = new System.Windows.Forms.ToolStripSeparator();
            this.boldTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bigTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txbDate = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.txbTitle = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.cmsTreeView.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cmsListView.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.cmsTextBoxMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnFolderCreate);
            this.panel1.Location = new System.Drawing.Point(13, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(159, 343);
            this.panel1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.ContextMenuStrip = this.cmsTreeView;
            this.treeView1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.treeView1.FullRowSelect = true;
            this.treeView1.Indent = 25;
            this.treeView1.ItemHeight = 24;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(6, 7);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowLines = false;
            this.treeView1.ShowPlusMinus = false;
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(146, 255);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);
            // 
            // cmsTreeView
            // 
            this.cmsTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createTreeMenuItem,
            this.renameTreeMenuItem,
            this.deleteTreeMenuItem});
            this.cmsTreeView.Name = "cmsTreeView";
            this.cmsTreeView.Size = new System.Drawing.Size(155, 70);
            // 
            // createTreeMenuItem
            // 
            this.createTreeMenuItem.Name = "createTreeMenuItem";
            this.createTreeMenuItem.Size = new System.Drawing.Size(154, 22);
            this.createTreeMenuItem.Text = "폴더 만들기(&C)";
            this.createTreeMenuItem.Click += new System.EventHandler(this.createTreeMenuItem_Click);
            // 
            // renameTreeMenuItem
            // 
            this.renameTreeMenuItem.Name = "renameTreeMenuItem";
            this.renameTreeMenuItem.Size = new System.Drawing.Size(154, 22);
            this.renameTreeMenuItem.Text = "이름 바꾸기(&R)";
            this.renameTreeMenuItem.Click += new System.EventHandler(this.renameTreeMenuItem_Click);
            // 
            // deleteTreeMenuItem
            // 
            this.deleteTreeMenuItem.Name = "deleteTreeMenuItem";
            this.deleteTreeMenuItem.Size = new System.Drawing.Size(154, 22);
            this.deleteTreeMenuItem.Text = "폴더 삭제(&D)";
            this.deleteTreeMenuItem.Click += new System.EventHandler(this.deleteTreeMenuItem_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnClose.Location = new System.Drawing.Point(6, 304);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(145, 30);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFolderCreate
            // 
            this.btnFolderCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFolderCreate.BackColor = System.Drawing.Color.Gainsboro;
            this.btnFolderCreate.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnFolderCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderCreate.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFolderCreate.Location = new System.Drawing.Point(6, 268);
            this.btnFolderCreate.Name = "btnFolderCreate";
            this.btnFolderCreate.Size = new System.Drawing.Size(145, 30);
            this.btnFolderCreate.TabIndex = 1;
            this.btnFolderCreate.Text = "폴더 만들기";
            this.btnFolderCreate.UseVisualStyleBackColor = false;
            this.btnFolderCreate.Click += new System.EventHandler(this.btnFolderCreate_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Location = new System.Drawing.Point(178, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(192, 343);
            this.panel2.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(13, 14);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.ContextMenuStrip = this.cmsListView;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(7, 7);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(176, 327);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView1_ColumnWidthChanging);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 21;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "메모 제목";
            this.columnHeader2.Width = 136;
            // 
            // cmsListView
            // 
            this.cmsListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleListMenuItem,
            this.passwordListMenuItem,
            this.toolStripSeparator3,
            this.cutListMenuItem,
            this.copyListMenuItem,
            this.pasteListMenuItem,
            this.toolStripSeparator1,
            this.deleteListMenuItem,
            this.toolStripSeparator2,
            this.refreshListMenuItem});
            this.cmsListView.Name = "cmsListView";
            this.cmsListView.Size = new System.Drawing.Size(142, 176);
            this.cmsListView.Opening += new System.ComponentModel.CancelEventHandler(this.cmsListView_Opening);
            // 
            // titleListMenuItem
            // 
            this.titleListMenuItem.Name = "titleListMenuItem";
            this.titleListMenuItem.Size = new System.Drawing.Size(141, 22);
            this.titleListMenuItem.Text = "제목 입력(&T)";
            this.titleListMenuItem.Click += new System.EventHandler(this.titleListMenuItem_Click);
            // 
            // passwordListMenuItem
            // 
            this.passwordListMenuItem.Name = "passwordListMenuItem";
            this.passwordListMenuItem.Size = new System.Drawing.Size(141, 22);
            this.passwordListMenuItem.Text = "암호 설정(&P)";
            this.passwordListMenuItem.Click += new System.EventHandler(this.passwordListMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(138, 6);
            // 
            // cutListMenuItem
            // 
            this.cutListMenuItem.Name = "cutListMenuItem";
            this.cutListMenuItem.Size = new System.Drawing.Size(141, 22);
            this.cutListMenuItem.Text = "잘라내기(&X)";
            this.cutListMenuItem.Click += new System.EventHandler(this.cutListMenuItem_Click);
            // 
            // copyListMenuItem
            // 
            this.copyListMenuItem.Name = "copyListMenuItem";
            this.copyListMenuItem.Size = new System.Drawing.Size(141, 22);
            this.copyListMenuItem.Text = "복사(&C)";
            this.copyListMenuItem.Click += new System.EventHandler(this.copyListMenuItem_Click);
            // 
            // pasteListMenuItem
            // 
            this.pasteListMenuItem.Name = "pasteListMenuItem";
            this.pasteListMenuItem.Size = new System.Drawing.Size(141, 22);
            this.pasteListMenuItem.Text = "붙여넣기(&V)";
            this.pasteListMenuItem.Click += new System.EventHandler(this.pasteListMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // deleteListMenuItem
            // 
            this.deleteListMenuItem.Name = "deleteListMenuItem";
            this.deleteListMenuItem.Size = new System.Drawing.Size(141, 22);
            this.deleteListMenuItem.Text = "삭제(&D)";
            this.deleteListMenuItem.Click += new System.EventHandler(this.deleteListMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(138, 6);
            // 
            // refreshListMenuItem
            // 
            this.refreshListMenuItem.Name = "refreshListMenuItem";
            this.refreshListMenuItem.Size = new System.Drawing.Size(141, 22);
            this.refreshListMenuItem.Text = "새로고침(&R)";
            this.refreshListMenuItem.Click += new System.EventHandler(this.refreshListMenuItem_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnLock);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.btnEdit);
            this.panel3.Controls.Add(this.txbTitle);
            this.panel3.Location = new System.Drawing.Point(376, 13);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(290, 343);
            this.panel3.TabIndex = 2;
            // 
            // btnLock
            // 
            this.btnLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLock.BackColor = System.Drawing.Color.Transparent;
            this.btnLock.FlatAppearance.BorderSize = 0;
            this.btnLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLock.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.btnLock.Image = global::SimpleMemo.Properties.Resources.Lock;
            this.btnLock.Location = new System.Drawing.Point(164, 3);
            this.btnLock.Margin = new System.Windows.Forms.Padding(1);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(20, 20);
            this.btnLock.TabIndex = 4;
            this.btnLock.TabStop = false;
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Visible = false;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Controls.Add(this.richTextBox1);
            this.panel4.Controls.Add(this.txbDate);
            this.panel4.Location = new System.Drawing.Point(2, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(284, 310);
            this.panel4.TabIndex = 1;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ContextMenuStrip = this.cmsTextBoxMenu;
            this.richTextBox1.Location = new System.Drawing.Point(7, 7);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(274, 277);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            // 
            // cmsTextBoxMenu
            // 
            this.cmsTextBoxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoTextBoxMenuItem,
            this.redoTextBoxMenuItem,
            this.tssLine1,
            this.TimeTextBoxMenuItem,
            this.tssLine2,
            this.copyTextBoxMenuItem,
            this.cutTextBoxMenuItem,
            this.pasteTextBoxMenuItem,
            this.tssLine3,
            this.allSelectTextBoxMenuItem,
            this.tssLine4,
            this.fontTextBoxMenuItem,
            this.fontColorTextBoxMenuItem,
            this.tssLine5,
            this.boldTextBoxMenuItem,
            this.bigTextBoxMenuItem,
            this.smallTextBoxMenuItem});
            this.cmsTextBoxMenu.Name = "cmsTextBoxMenu";
            this.cmsTextBoxMenu.Size = new System.Drawing.Size(230, 298);
            this.cmsTextBoxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsTextBoxMenu_Opening);
            // 
            // undoTextBoxMenuItem
            // 
            this.undoTextBoxMenuItem.Enabled = false;
            this.undoTextBoxMenuItem.Name = "undoTextBoxMenuItem";
            this.undoTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.undoTextBoxMenuItem.Text = "실행 취소(&Z)      Ctrl+Z";
            this.undoTextBoxMenuItem.Click += new System.EventHandler(this.undoTextBoxMenuItem_Click);
            // 
            // redoTextBoxMenuItem
            // 
            this.redoTextBoxMenuItem.Enabled = false;
            this.redoTextBoxMenuItem.Name = "redoTextBoxMenuItem";
            this.redoTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.redoTextBoxMenuItem.Text = "다시 실행(&Y)      Ctrl+Y";
            this.redoTextBoxMenuItem.Click += new System.EventHandler(this.redoTextBoxMenuItem_Click);
            // 
            // tssLine1
            // 
            this.tssLine1.Name = "tssLine1";
            this.tssLine1.Size = new System.Drawing.Size(226, 6);
            // 
            // TimeTextBoxMenuItem
            // 
            this.TimeTextBoxMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Time1TextBoxMenuItem,
            this.Time2TextBoxMenuItem,
            this.Time3TextBoxMenuItem,
            this.Time4TextBoxMenuItem});
            this.TimeTextBoxMenuItem.Name = "TimeTextBoxMenuItem";
            this.TimeTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.TimeTextBoxMenuItem.Text = "날짜/시간";
            // 
            // Time1TextBoxMenuItem
            // 
            this.Time1TextBoxMenuItem.Name = "Time1TextBoxMenuItem";
            this.Time1TextBoxMenuItem.Size = new System.Drawing.Size(132, 22);
            this.Time1TextBoxMenuItem.Text = "날짜,시간1";
            this.Time1TextBoxMenuItem.Click += new System.EventHandler(this.Time1TextBoxMenuItem_Click);
            // 
            // Time2TextBoxMenuItem
            // 
            this.Time2TextBoxMenuItem.Name = "Time2TextBoxMenuItem";
            this.Time2TextBoxMenuItem.Size = new System.Drawing.Size(132, 22);
            this.Time2TextBoxMenuItem.Text = "날짜,시간2";
            this.Time2TextBoxMenuItem.Click += new System.EventHandler(this.Time2TextBoxMenuItem_Click);
            // 
            // Time3TextBoxMenuItem
            // 
            this.Time3TextBoxMenuItem.Name = "Time3TextBoxMenuItem";
            this.Time3TextBoxMenuItem.Size = new System.Drawing.Size(132, 22);
            this.Time3TextBoxMenuItem.Text = "날짜,시간3";
            this.Time3TextBoxMenuItem.Click += new System.EventHandler(this.Time3TextBoxMenuItem_Click);
            // 
            // Time4TextBoxMenuItem
            // 
            this.Time4TextBoxMenuItem.Name = "Time4TextBoxMenuItem";
            this.Time4TextBoxMenuItem.Size = new System.Drawing.Size(132, 22);
            this.Time4TextBoxMenuItem.Text = "날짜,시간4";
            this.Time4TextBoxMenuItem.Click += new System.EventHandler(this.Time4TextBoxMenuItem_Click);
            // 
            // tssLine2
            // 
            this.tssLine2.Name = "tssLine2";
            this.tssLine2.Size = new System.Drawing.Size(226, 6);
            // 
            // copyTextBoxMenuItem
            // 
            this.copyTextBoxMenuItem.Name = "copyTextBoxMenuItem";
            this.copyTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.copyTextBoxMenuItem.Text = "복사하기(&C)       Ctrl+C";
            this.copyTextBoxMenuItem.Click += new System.EventHandler(this.copyTextBoxMenuItem_Click);
            // 
            // cutTextBoxMenuItem
            // 
            this.cutTextBoxMenuItem.Name = "cutTextBoxMenuItem";
            this.cutTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.cutTextBoxMenuItem.Text = "잘라내기(&X)       Ctrl+X";
            this.cutTextBoxMenuItem.Click += new System.EventHandler(this.cutTextBoxMenuItem_Click);
            // 
            // pasteTextBoxMenuItem
            // 
            this.pasteTextBoxMenuItem.Name = "pasteTextBoxMenuItem";
            this.pasteTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.pasteTextBoxMenuItem.Text = "붙여넣기(&V)       Ctrl+V";
            this.pasteTextBoxMenuItem.Click += new System.EventHandler(this.pasteTextBoxMenuItem_Click);
            // 
            // tssLine3
            // 
            this.tssLine3.Name = "tssLine3";
            this.tssLine3.Size = new System.Drawing.Size(226, 6);
            // 
            // allSelectTextBoxMenuItem
            // 
            this.allSelectTextBoxMenuItem.Name = "allSelectTextBoxMenuItem";
            this.allSelectTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.allSelectTextBoxMenuItem.Text = "모두 선택(&A)      Ctrl+A";
            this.allSelectTextBoxMenuItem.Click += new System.EventHandler(this.allSelectTextBoxMenuItem_Click);
            // 
            // tssLine4
            // 
            this.tssLine4.Name = "tssLine4";
            this.tssLine4.Size = new System.Drawing.Size(226, 6);
            // 
            // fontTextBoxMenuItem
            // 
            this.fontTextBoxMenuItem.Name = "fontTextBoxMenuItem";
            this.fontTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.fontTextBoxMenuItem.Text = "글자 모양(&L)";
            this.fontTextBoxMenuItem.Click += new System.EventHandler(this.fontTextBoxMenuItem_Click);
            // 
            // fontColorTextBoxMenuItem
            // 
            this.fontColorTextBoxMenuItem.Name = "fontColorTextBoxMenuItem";
            this.fontColorTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.fontColorTextBoxMenuItem.Text = "글자 색상(&F)";
            this.fontColorTextBoxMenuItem.Click += new System.EventHandler(this.fontColorTextBoxMenuItem_Click);
            // 
            // tssLine5
            // 
            this.tssLine5.Name = "tssLine5";
            this.tssLine5.Size = new System.Drawing.Size(226, 6);
            // 
            // boldTextBoxMenuItem
            // 
            this.boldTextBoxMenuItem.Name = "boldTextBoxMenuItem";
            this.boldTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.boldTextBoxMenuItem.Text = "글자 굵게          Shift+Alt+B";
            this.boldTextBoxMenuItem.Click += new System.EventHandler(this.boldTextBoxMenuItem_Click);
            // 
            // bigTextBoxMenuItem
            // 
            this.bigTextBoxMenuItem.Name = "bigTextBoxMenuItem";
            this.bigTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.bigTextBoxMenuItem.Text = "글자 크기 크게   Shift+Alt+E";
            this.bigTextBoxMenuItem.Click += new System.EventHandler(this.bigTextBoxMenuItem_Click);
            // 
            // smallTextBoxMenuItem
            // 
            this.smallTextBoxMenuItem.Name = "smallTextBoxMenuItem";
            this.smallTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.smallTextBoxMenuItem.Text = "글자 크기 작게   Shift+Alt+R";
            this.smallTextBoxMenuItem.Click += new System.EventHandler(this.smallTextBoxMenuItem_Click);
            // 
            // txbDate
            // 
            this.txbDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbDate.BackColor = System.Drawing.Color.Gainsboro;
            this.txbDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbDate.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txbDate.ForeColor = System.Drawing.Color.DarkGray;
            this.txbDate.Location = new System.Drawing.Point(8, 288);
            this.txbDate.Multiline = true;
            this.txbDate.Name = "txbDate";
            this.txbDate.ReadOnly = true;
            this.txbDate.Size = new System.Drawing.Size(267, 19);
            this.txbDate.TabIndex = 1;
            this.txbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Ivory;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.Location = new System.Drawing.Point(238, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(47, 22);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "저장";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.BackColor = System.Drawing.Color.Ivory;
            this.btnEdit.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnEdit.Location = new System.Drawing.Point(187, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(47, 22);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "편집";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // txbTitle
            // 
            this.txbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbTitle.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txbTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbTitle.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txbTitle.Location = new System.Drawing.Point(13, 9);
            this.txbTitle.Name = "txbTitle";
            this.txbTitle.ReadOnly = true;
            this.txbTitle.Size = new System.Drawing.Size(153, 15);
            this.txbTitle.TabIndex = 0;
            // 
            // MemoManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 367);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(695, 405);
            this.Name = "MemoManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "메모 관리자";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MemoManagerForm_FormClosing);
            this.Load += new System.EventHandler(this.MemoManagerForm_Load);
            this.panel1.ResumeLayout(false);
            this.cmsTreeView.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cmsListView.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.cmsTextBoxMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox txbDate;
        private System.Windows.Forms.TextBox txbTitle;
        private System.Windows.Forms.ToolStripMenuItem redoTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allSelectTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontColorTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TimeTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Time1TextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Time2TextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Time3TextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Time4TextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boldTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bigTextBoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem smallTextBoxMenuItem;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnFolderCreate;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip cmsTreeView;
        private System.Windows.Forms.ToolStripMenuItem createTreeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameTreeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTreeMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsListView;
        private System.Windows.Forms.ToolStripMenuItem cutListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteListMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteListMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem refreshListMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsTextBoxMenu;
        private System.Windows.Forms.ToolStripSeparator tssLine1;
        private System.Windows.Forms.ToolStripSeparator tssLine2;
        private System.Windows.Forms.ToolStripSeparator tssLine3;
        private System.Windows.Forms.ToolStripSeparator tssLine4;
        private System.Windows.Forms.ToolStripSeparator tssLine5;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private UserButton btnLock;
        private System.Windows.Forms.ToolStripMenuItem titleListMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem passwordListMenuItem;
    }
}
