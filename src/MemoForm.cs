/*
 * Runs one borderless sticky-note window: a rich text box under a draggable title bar, with its
 * own edge resizing, magnetic snapping to the screen work area and to other memo windows, folding
 * into a 200x24 strip, and optional password locking. Content is written as RTF to FileName, while
 * position, size, colors, title, fold and password state go through FileManager to FileInfoName
 * after each change. The isResize flag links the handlers: Resize sets it, and a single left press
 * on the title clears it. Move docking and the WM_WINDOWPOSCHANGING screen snap run only while it
 * is false. Before a PasswordInputForm opens, IsOpenPasswordState is set, and MemoUnlock later
 * reads it to decide whether to drop the password or only unfold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SimpleMemo
{
    public class MemoForm : Form
    {
        #region 전역변수 선언

        /// <summary>
        /// True from the first Resize event until the next single left press on the title bar.
        /// While true, MemoForm_Move skips docking and WndProc skips screen-edge snapping, so a
        /// resize is not fought by move logic.
        /// </summary>
        private bool isResize = false;
        /// <summary>
        /// Read by MemoFold to decide whether to encrypt the content, by MemoUnfold to ask for the
        /// password first, and by the menus to pick "set" or "remove" labels.
        /// </summary>
        private bool isPassword = false;
        private bool isOpenPasswordState = true;        // 비밀번호 설정 시 해당 폼이 열려 있는 상태인지 닫혀 있는 상태인지 확인 (default : true)
        /// <summary>
        /// MemoFold passes this value through Encrypt.DecryptString and uses the result as the key
        /// for the content, so it is kept in encoded form rather than as typed.
        /// </summary>
        private string password = "";                   // 비밀번호 설정 시 저장될 비밀번호 변수
        /// <summary>
        /// Side bands start cGrip below the top and are 32 (2 * cGrip) shorter than the client
        /// height, which keeps them clear of the corner squares.
        /// </summary>
        private const int cGrip = 16;      // Grip size
        private const int WM_NCHITTEST = 0x84; // non-client hit test
        private const int WM_MOUSEMOVE = 0x0200; // mouse movement

        // Windows size acquisition size
        // https://msdn.microsoft.com/en-us/library/ms632612.aspx
        private const int WM_WINDOWPOSCHANGING = 0x0046;

        // window move
        // http://stackoverflow.com/questions/2260112/windows-form-edge-snap
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Used with SendMessage in pnlTitle_MouseDown: releasing the mouse capture first lets the
        /// faked caption press start a native window drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a press on the title panel
        /// as a press on a real caption, so the borderless form moves.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 0x2;

        /// <summary>
        /// True while the memo is shown as a title-only strip; set before the geometry changes in
        /// MemoFold so that the Resize handler skips docking for the strip.
        /// </summary>
        private bool isFold = false;
        /// <summary>
        /// Path that RichTextBox.SaveFile writes the RTF content to, from the Save menu, Ctrl+S and
        /// MemoFold.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Receives every layout and state write from FileManager; the second constructor derives
        /// it from fileName.
        /// </summary>
        private string fileInfoName;
        /// <summary>
        /// Size before folding. MemoUnfold and MemoUnlock restore it, and both the fold and unfold
        /// shifts use its width so that the right edge stays in place.
        /// </summary>
        private Size preSize;
        /// <summary>
        /// Opacity applied on Deactivate; Activated always sets it back to 1.
        /// </summary>
        private double deactivateOpacity = 0.75;
        private UserButton btnClose;
        private RichTextBox txbMemo;
        private Panel pnlTitle;
        private Label lblTitle;
        private UserButton btnMenu;
        private Panel pnlTextBox;
        private ContextMenuStrip cmsTextBoxMenu;
        private ContextMenuStrip cmsMemoMenu;
        private ToolStripMenuItem newMemoMenuItem;
        private ToolStripMenuItem undoTextBoxMenuItem;
        private ToolTip toolTip1;
        private ToolStripMenuItem titleMemoMenuItem;
        private ToolStripMenuItem redoTextBoxMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem copyTextBoxMenuItem;
        private ToolStripMenuItem cutTextBoxMenuItem;
        private ToolStripMenuItem pasteTextBoxMenuItem;
        private ToolStripMenuItem colorMemoMenuItem;
        private ToolStripMenuItem startColorMemoMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem allSelectTextBoxMenuItem;
        private ToolStripMenuItem fontTextBoxMenuItem;
        private ToolStripMenuItem fontColorTextBoxMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem TimeTextBoxMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem Time1TextBoxMenuItem;
        private ToolStripMenuItem Time2TextBoxMenuItem;
        private ToolStripMenuItem Time3TextBoxMenuItem;
        private ToolStripMenuItem Time4TextBoxMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem fontMemoMenuItem;
        private ToolStripMenuItem fontColorMemoMenuItem;
        private ToolStripMenuItem SaveMemoMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem fixMemoMenuItem;
        private Panel panel1;
        private ToolStripMenuItem colorMemoMenuItem2;
        private ToolStripMenuItem colorMemoMenuItem4;
        private ToolStripMenuItem colorMemoMenuItem5;
        private ToolStripMenuItem colorMemoMenuItem6;
        private ToolStripMenuItem colorMemoMenuItem7;
        private ToolStripMenuItem colorMemoMenuItem3;
        private Panel panel2;
        private ContextMenuStrip cmsTitleMenu;
        private ToolStripMenuItem openTitleMenuItem;
        private ToolStripMenuItem foldMemoMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem boldTextBoxMenuItem;
        private ToolStripMenuItem bigTextBoxMenuItem;
        private ToolStripMenuItem smallTextBoxMenuItem;
        private ToolStripMenuItem passwordMemoMenuItem;
        /// <summary>
        /// Only its Visible flag is changed, through BtnLockVisible, Load and MemoUnlock; no click
        /// handler is attached.
        /// </summary>
        private UserButton btnLock;
        private ToolStripMenuItem titleTitleMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem fixTitleMenuItem;
        private ToolStripMenuItem passwordTitleMenuItem;
        /// <summary>
        /// Owns the three context menus and the tooltip, so Dispose releases them together.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region 속성 선언
        /// <summary>
        /// Label text only; Load persists it through FileManager.WriteMemoTitle.
        /// </summary>
        public string Title
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }
        public string Memo
        {
            get { return this.txbMemo.Text; }
            set { this.txbMemo.Text = value; }
        }
        /// <summary>
        /// The setter only swaps the field; the control already placed in Controls is not replaced.
        /// </summary>
        public RichTextBox TxbMemo
        {
            get { return this.txbMemo; }
            set { this.txbMemo = value; }
        }
        /// <summary>
        /// Applies to the whole text box. Runs that were given their own font through SelectionFont
        /// keep it.
        /// </summary>
        public Font MemoFont
        {
            get { return txbMemo.Font; }
            set { txbMemo.Font = value; }
        }
        public Color MemoFontColor
        {
            get { return txbMemo.ForeColor; }
            set { txbMemo.ForeColor = value; }
        }
        /// <summary>
        /// The title panel color; the form's own BackColor is set separately and shows as the 1 px
        /// frame around the panels.
        /// </summary>
        public Color TitleBarColor
        {
            get { return pnlTitle.BackColor; }
            set { pnlTitle.BackColor = value; }
        }
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public string FileInfoName
        {
            get { return fileInfoName; }
            set { fileInfoName = value; }
        }
        public bool IsFold
        {
            get { return isFold; }
            set { isFold = value; }
        }
        public Size PreSize
        {
            get { return preSize; }
            set { preSize = value; }
        }
        /// <summary>
        /// Expected between 0 and 1, since MemoForm_Deactivate assigns it straight to Opacity.
        /// </summary>
        public double DeactivateOpacity
        {
            get { return deactivateOpacity; }
            set { deactivateOpacity = value; }
        }
        public bool BtnLockVisible
        {
            get { return btnLock.Visible; }
            set { btnLock.Visible = value; }
        }
        /// <summary>
        /// Set to false only by MemoUnlock in the "remove password" path of this class.
        /// </summary>
        public bool IsPassword
        {
            get { return isPassword; }
            set { isPassword = value; }
        }
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// False means the pending password prompt should remove the password. True means it should
        /// only reopen the memo. Both fold toggles set it to true before calling MemoUnfold.
        /// </summary>
        public bool IsOpenPasswordState
        {
            get { return isOpenPasswordState; }
            set { isOpenPasswordState = value; }
        }
        #endregion
        /// <summary>
        /// Adds extended style 0x80 to the creation parameters, so the memo is created as a tool
        /// window; together with ShowInTaskbar = false it stays out of the taskbar.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80; //WS_EX_TOOLWINDOW
                return cp;
            }
        }
        /// <summary>
        /// ResizeRedraw repaints the whole form on every size change. LanguageOption 0 clears all
        /// automatic RichTextBox language options, such as automatic font switching.
        /// </summary>
        public MemoForm()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.txbMemo.LanguageOption = 0;
        }
        /// <summary>
        /// Derives the info path by swapping the extension, for example "data\a.smd" becomes
        /// "data\a.sif". Replace changes every ".smd" in the path, a path without it gives an
        /// identical info path, and a null name throws.
        /// </summary>
        public MemoForm(string fname)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.txbMemo.LanguageOption = 0;

            this.FileName = fname;
            this.FileInfoName = fname.Replace(".smd", ".sif");
        }
        /// <summary>
        /// Routes title-label presses and double-clicks to the panel handlers so the label does not
        /// block dragging or folding. It applies the fold layout when IsFold was set before the
        /// form was shown, then writes the complete state to the info file, so a new memo gets an
        /// info file on its first show.
        /// </summary>
        private void MemoForm_Load(object sender, System.EventArgs e)
        {
            //super semi-double-click : mouse down 2 clicks --- 그냥 쓰면 폼이 움직일 때 끊어지는 현상 방지
            //http://stackoverflow.com/questions/893890/more-consistent-double-clicking-in-net-winforms
            this.lblTitle.MouseDown += new MouseEventHandler(this.pnlTitle_MouseDown);

            this.lblTitle.DoubleClick += new System.EventHandler(this.pnlTitle_DoubleClick);
            this.toolTip1.SetToolTip(this.btnMenu, "메모 메뉴");
            this.toolTip1.SetToolTip(this.btnClose, "메모 삭제");

            //폴드 상태일 경우
            if (this.IsFold)
            {
                // Same strip geometry as MemoFold, but the form Size and MinimumSize are left to
                // the caller here.
                this.pnlTitle.Size = new Size(198, 23);
                this.btnMenu.Visible = false;
                this.btnClose.Visible = false;
                this.lblTitle.Location = new Point(6, 7);
            }

            if (this.IsPassword)
            {
                this.btnLock.Visible = true;
            }

            // WriteMinSize stores the fold flag together with MinimumSize and PreSize, so a folded
            // memo can later be restored to its earlier size.
            FileManager.WriteMinSize(this.FileInfoName, this.IsFold, this.MinimumSize, this.PreSize);
            FileManager.WriteMemoSize(this.FileInfoName, this.Size);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
            FileManager.WriteMemoLocation(this.FileInfoName, this.Location);
            FileManager.WriteMemoTitle(this.FileInfoName, this.Title);
            FileManager.WriteMemoPassword(this.FileInfoName, this.IsPassword.ToString(), this.Password);
        }
        private void MemoForm_Activated(object sender, System.EventArgs e)
        {
            this.Opacity = 1;
        }
        private void MemoForm_Deactivate(object sender, System.EventArgs e)
        {
            // Deactivate can fire while the form is being torn down; changing opacity or focus at
            // that point is skipped.
            if (!this.Disposing)
            {
                this.Opacity = this.DeactivateOpacity;
                this.txbMemo.Focus();    //txb에서 포커스 벗어나면 설정된 글자 크기 사라지는 것 방지.
            }
        }
        /// <summary>
        /// Returns the application folder plus "data\", and creates the folder first if it does not
        /// exist.
        /// </summary>
        private string DataPath()
        {
            string savepath = AppDomain.CurrentDomain.BaseDirectory;
            savepath += @"data\";

            DirectoryInfo IfExistsDir = new DirectoryInfo(@savepath);
            if (!IfExistsDir.Exists) IfExistsDir.Create();

            return savepath;
        }

        /// <summary>
        /// Keeps the undo and redo menu items in step with the text box history after every edit.
        /// </summary>
        private void txbMemo_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txbMemo.CanUndo) this.undoTextBoxMenuItem.Enabled = true;
            else this.undoTextBoxMenuItem.Enabled = false;
            if (this.txbMemo.CanRedo) this.redoTextBoxMenuItem.Enabled = true;
            else this.redoTextBoxMenuItem.Enabled = false;
        }
        /// <summary>
        /// SelectionFont is null when the selection mixes fonts. Assigning the control font applies
        /// that base font to the whole selection, so the callers can read Size and Style without a
        /// null check.
        /// </summary>
        private void NullReferenceChangeDefaultFont()
        {
            if (txbMemo.SelectionFont == null)
            {
                this.txbMemo.SelectionFont = this.txbMemo.Font;
            }
        }
        /// <summary>
        /// Provides resize bands for the borderless form and magnetic snapping to the work area;
        /// everything not answered here falls through to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            bool handled = false;
            if (m.Msg == WM_NCHITTEST || m.Msg == WM_MOUSEMOVE)
            {
                // Point(int) splits the packed LParam into its low word (x) and high word (y).
                Point pos = new Point(m.LParam.ToInt32());
                // WM_NCHITTEST gives screen coordinates; WM_MOUSEMOVE's are already the client's.
                if (m.Msg == WM_NCHITTEST) pos = this.PointToClient(pos);
                // Keys are Win32 hit-test codes. The bands do not overlap, so the loop order does
                // not matter. There is no top band, so the top edge stays free for the title-bar
                // drag.
                Dictionary<uint, Rectangle> rectangles = new Dictionary<uint, Rectangle>();

                // HTLEFT 
                rectangles.Add(10, new Rectangle(0, cGrip, cGrip, this.ClientSize.Height - 32));
                // HTRIGHT
                rectangles.Add(11, new Rectangle(this.ClientSize.Width - cGrip, cGrip, cGrip, this.ClientSize.Height - 32));
                // HTBOTTOM
                rectangles.Add(15, new Rectangle(cGrip, this.ClientSize.Height - cGrip, this.ClientSize.Width - 32, cGrip));
                // HTBOTTOMLEFT
                rectangles.Add(16, new Rectangle(0, this.ClientSize.Height - cGrip, cGrip, cGrip));
                // HTBOTTOMRIGHT
                rectangles.Add(17, new Rectangle(this.ClientSize.Width - cGrip, this.ClientSize.Height - cGrip, cGrip, cGrip));

                // Example with a 284x156 client: point (280,150) falls in the bottom-right square
                // (268,140,16,16), so code 17 is returned and Windows resizes from that corner.
                foreach (KeyValuePair<uint, Rectangle> rect in rectangles)
                {
                    if (rect.Value.Contains(pos))
                    {
                        // A matching point returns the hit-test code directly and skips the base
                        // handler; a point outside every band goes to base.WndProc unchanged.
                        m.Result = (IntPtr)rect.Key;
                        handled = true;
                        break;
                    }
                }
            }

            // Runs before Windows applies a new position. The WINDOWPOS in LParam is edited in
            // place, and base.WndProc then sees the adjusted values.
            if (m.Msg == WM_WINDOWPOSCHANGING)
            {
                if (!this.isResize)
                {
                    // 마그네틱 영역 설정(스냅 스냅)
                    int SnapX = 10;
                    // Uses the work area of the monitor holding the window, so the taskbar edge
                    // counts as the screen edge.
                    Rectangle sc = Screen.FromHandle(this.Handle).WorkingArea;
                    WINDOWPOS wp = (WINDOWPOS)m.GetLParam(typeof(WINDOWPOS));

                    // 창이 모니터의 작업 영역(작업표시줄 영역 제외)에 근접하도록 조정하는 코드
                    if (Math.Abs(wp.x - sc.Left) <= SnapX)
                    {
                        wp.x = sc.Left;
                    }
                    // Example: with a work area 1920 wide, cx 284 and x 1630, the right edge at
                    // 1914 is 6 px away, so x becomes 1636. This check runs after the left one, so
                    // it wins when both match.
                    if (Math.Abs(wp.x + wp.cx - sc.Left - sc.Width) <= SnapX)
                    {
                        wp.x = sc.Right - wp.cx;
                    }
                    if (Math.Abs(wp.y - sc.Top) <= SnapX)
                    {
                        wp.y = sc.Top;
                    }
                    if (Math.Abs(wp.y + wp.cy - sc.Top - sc.Height) <= SnapX)
                    {
                        wp.y = sc.Bottom - wp.cy;
                    }
                    // Writes the adjusted struct back into the same native buffer; false because
                    // that buffer holds no allocated fields to free.
                    Marshal.StructureToPtr(wp, m.LParam, false);
                    m.Result = IntPtr.Zero;
                }
            }

            if (!handled)
                base.WndProc(ref m);
        }
        /// <summary>
        /// Moves the whole window flush against another memo whose edge is within 10 px and whose
        /// span overlaps on the other axis. Every comparison uses the position from before the
        /// loop, and a later matching memo overrides an earlier one.
        /// </summary>
        private void MoveDockingPosition(IEnumerable<Form> formList)
        {
            int newX = this.Left;
            int newY = this.Top;
            int snapX = 10;

            // The parameter is typed IEnumerable<Form>, but each element is cast to MemoForm; both
            // callers pass the memo list without this form.
            foreach (MemoForm mf in formList)
            {
                int LL = Math.Abs(this.Left - mf.Left);
                int RR = Math.Abs(this.Right - mf.Right);
                int TT = Math.Abs(this.Top - mf.Top);
                int BB = Math.Abs(this.Bottom - mf.Bottom);


                // Example: this.Right at 505, mf.Left at 500 and overlapping vertical ranges give
                // newX = 500 - Width, so the right edge touches mf. Tops or bottoms within 10 px
                // are then aligned as well.
                if ((Math.Abs(this.Right - mf.Left) <= snapX) && (this.Bottom >= mf.Top) && !(this.Top > mf.Bottom))//snapX: 10 // x
                {
                    newX = mf.Left - this.Width;
                    if (BB <= snapX) newY = mf.Bottom - this.Height;
                    if (TT <= snapX) newY = mf.Top;
                }
                else if ((Math.Abs(this.Left - mf.Right) <= snapX) && (this.Bottom > mf.Top) && (this.Top < mf.Bottom))
                {
                    // The mirror case: the left edge goes to mf's right edge, Left + Width.
                    newX = mf.Left + mf.Width;
                    if (BB <= snapX) newY = mf.Bottom - this.Height;
                    if (TT <= snapX) newY = mf.Top;
                }
                else if ((Math.Abs(this.Bottom - mf.Top) <= snapX) && (this.Right > mf.Left) && (this.Left < mf.Right))// y
                {
                    // The vertical cases place this memo directly above or below mf, then align
                    // its left or right edge when that edge is within 10 px.
                    newY = mf.Top - this.Height;
                    if (RR <= snapX) newX = mf.Right - this.Width;
                    if (LL <= snapX) newX = mf.Left;
                }
                else if ((Math.Abs(this.Top - mf.Bottom) <= snapX) && (this.Right > mf.Left) && (this.Left < mf.Right))
                {
                    newY = mf.Top + mf.Height;
                    if (RR <= snapX) newX = mf.Right - this.Width;
                    if (LL <= snapX) newX = mf.Left;
                }
            }

            // Changing Location raises Move again and repeats the check. After snapping, the edges
            // touch exactly, so the same position is computed again.
            this.Location = new Point(newX, newY);
        }
        /// <summary>
        /// Unlike the move case, each edge snaps on its own: left and top go into newX and newY,
        /// right and bottom into newXRight and newYBottom, and the size is derived from them. All
        /// four checks run independently, so opposite edges can both snap in one pass.
        /// </summary>
        private void ResizeDockingPosition(IEnumerable<Form> formList)
        {
            int newX = this.Left;
            int newXRight = this.Right;
            int newY = this.Top;
            int newYBottom = this.Bottom;
            int snapX = 10;

            foreach (MemoForm mf in formList)
            {
                int LL = Math.Abs(this.Left - mf.Left);
                int RR = Math.Abs(this.Right - mf.Right);
                int TT = Math.Abs(this.Top - mf.Top);
                int BB = Math.Abs(this.Bottom - mf.Bottom);

                //x축 스냅되는 조건
                if ((Math.Abs(this.Right - mf.Left) <= snapX) && (this.Bottom > mf.Top) && (this.Top < mf.Bottom))
                {
                    // Example: with this spanning x 100..395 and mf.Left at 400, the right edge
                    // becomes 400 and the width becomes 300; the left edge stays put.
                    newXRight = mf.Left;
                    // Cross-axis alignment is applied only when the edge already touches exactly,
                    // which happens on the next Resize after the first snap.
                    if ((this.Right == mf.Left) && (BB <= snapX))
                        newYBottom = mf.Bottom;
                    if ((this.Right == mf.Left) && (TT <= snapX))
                        newY = mf.Top;
                }
                if ((Math.Abs(this.Left - mf.Right) <= snapX) && (this.Bottom > mf.Top) && (this.Top < mf.Bottom))
                {
                    newX = mf.Right;
                    if ((this.Left == mf.Right) && (BB <= snapX))
                        newYBottom = mf.Bottom;
                    if ((this.Left == mf.Right) && (TT <= snapX))
                        newY = mf.Top;
                }
                //y축 스냅되는 조건
                if ((Math.Abs(this.Bottom - mf.Top) <= snapX) && (this.Right > mf.Left) && (this.Left < mf.Right))
                {
                    newYBottom = mf.Top;
                    if ((this.Bottom == mf.Top) && (RR <= snapX))
                        newXRight = mf.Right;
                    if ((this.Bottom == mf.Top) && (LL <= snapX))
                        newX = mf.Left;
                }
                if ((Math.Abs(this.Top - mf.Bottom) <= snapX) && (this.Right > mf.Left) && (this.Left < mf.Right))
                {
                    newY = mf.Bottom;
                    if ((this.Top == mf.Bottom) && (RR <= snapX))
                        newXRight = mf.Right;
                    if ((this.Top == mf.Bottom) && (LL <= snapX))
                        newX = mf.Left;
                }
            }

            //foreach문 끝나면 change 코드 적용
            this.Location = new Point(newX, newY);
            // Setting Location and then Size can raise further Resize events, which run this
            // method again on the new edges.
            this.Size = new Size(newXRight - newX, newYBottom - newY);
        }
        /// <summary>
        /// A single left press clears isResize, because a drag is starting, and hands the drag to
        /// Windows. Requiring Clicks == 1 leaves the second press of a double-click alone, so
        /// DoubleClick can still fold or unfold.
        /// </summary>
        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isResize = false;

                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }

            // A right press updates the title menu labels to match the current fold and password
            // state before that menu appears.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (this.IsFold)
                {
                    this.openTitleMenuItem.Text = "메모 펼치기(&O)  Double Click";
                }
                else
                {
                    this.openTitleMenuItem.Text = "메모 접기(&F)    Double Click";
                }

                if (this.IsPassword)
                {
                    this.passwordTitleMenuItem.Text = "암호 해제(&P)";
                }
                else
                {
                    this.passwordTitleMenuItem.Text = "암호 설정(&P)";
                }
            }
        }
        /// <summary>
        /// Marks the form as resizing, snaps its edges to other memos when at least two exist and
        /// it is not folded, then saves location and size, since a left or top resize changes both.
        /// </summary>
        private void MemoForm_Resize(object sender, System.EventArgs e)
        {
            isResize = true;

            if (TrayForm.FormList != null)
            {
                if (TrayForm.FormList.Count() >= 2)
                {
                    // A folded strip is excluded, so its fixed 200x24 size is not stretched by
                    // edge snapping.
                    if (!this.IsFold)
                    {
                        IEnumerable<MemoForm> formList =
                    TrayForm.FormList.Where(x => x != this);
                        ResizeDockingPosition(formList);
                    }
                }
            }
            FileManager.WriteMemoLocation(this.FileInfoName, this.Location);
            FileManager.WriteMemoSize(this.FileInfoName, this.Size);
        }
        /// <summary>
        /// Docks only on moves that do not come from resizing, and persists the location even when
        /// there is nothing to dock against.
        /// </summary>
        private void MemoForm_Move(object sender, System.EventArgs e)
        {
            if (!isResize)
            {
                if (TrayForm.FormList != null)
                {
                    if (TrayForm.FormList.Count() >= 2)
                    {
                        IEnumerable<MemoForm> formList =
                          TrayForm.FormList.Where(x => x != this);
                        MoveDockingPosition(formList);
                    }
                }
                FileManager.WriteMemoLocation(this.FileInfoName, this.Location);
            }
        }
        private void pnlTitle_DoubleClick(object sender, System.EventArgs e)
        {
            // Toggles fold. Unfolding marks the password prompt as "open only", so a correct
            // password leaves the password in place.
            if (!this.isFold)
            {
                MemoFold();
            }
            else
            {
                this.IsOpenPasswordState = true;
                MemoUnfold();
            }
        }
        /// <summary>
        /// Shows "remove" or "set" on the password item depending on the current state.
        /// </summary>
        private void cmsMemoMenu_Opening(object sender, CancelEventArgs e)
        {
            if (this.IsPassword)
            {
                this.passwordMemoMenuItem.Text = "암호 해제(&P)";
            }
            else
            {
                this.passwordMemoMenuItem.Text = "암호 설정(&P)";
            }
        }
        private void newMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            //새 메모 만들기
            TrayForm.NewMemo();
        }
        private void SaveMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            // SaveFile with only a path writes RTF, so the formatting is kept.
            this.TxbMemo.SaveFile(this.FileName);
        }
        private void titleMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            // The title dialog is modeless and receives this form, so it can write the new title
            // back.
            TitleInputForm titleInputForm = new TitleInputForm(this);
            titleInputForm.TxbTitle = this.Title;
            titleInputForm.Show();
        }
        /// <summary>
        /// The title bar takes the swatch color of the clicked item, and the form background takes
        /// a fixed darker shade. The panels are inset 1 px (282 wide in a 284 client), so that
        /// shade shows as a border.
        /// </summary>
        private void startColorMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            TitleBarColor = this.startColorMemoMenuItem.BackColor;
            //Form 색상 변경
            this.BackColor = Color.FromArgb(255, 150, 0);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
        }
        private void colorMemoMenuItem2_Click(object sender, System.EventArgs e)
        {
            // 기준 색 Color.FromArgb(242, 234, 158);
            TitleBarColor = this.colorMemoMenuItem2.BackColor;
            //Form 색상 변경
            this.BackColor = Color.FromArgb(226, 207, 34);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
        }
        private void colorMemoMenuItem3_Click(object sender, System.EventArgs e)
        {
            // 기준 색 Color.FromArgb(187, 223, 177);
            TitleBarColor = this.colorMemoMenuItem3.BackColor;
            //Form 색상 변경
            this.BackColor = Color.FromArgb(101, 182, 78);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
        }
        private void colorMemoMenuItem4_Click(object sender, System.EventArgs e)
        {
            // 기준 색 Color.FromArgb(200, 235, 250);
            TitleBarColor = this.colorMemoMenuItem4.BackColor;
            //Form 색상 변경
            this.BackColor = Color.FromArgb(81, 192, 239);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
        }
        private void colorMemoMenuItem5_Click(object sender, System.EventArgs e)
        {
            // 기준 색 Color.FromArgb(218, 208, 241);
            TitleBarColor = this.colorMemoMenuItem5.BackColor;
            //Form 색상 변경
            this.BackColor = Color.FromArgb(151, 123, 217);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
        }
        private void colorMemoMenuItem6_Click(object sender, System.EventArgs e)
        {
            // 기준 색 Color.FromArgb(237, 211, 237);
            TitleBarColor = this.colorMemoMenuItem6.BackColor;
            //Form 색상 변경
            this.BackColor = Color.FromArgb(211, 149, 211);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
        }
        private void colorMemoMenuItem7_Click(object sender, System.EventArgs e)
        {
            // 기준 색 Color.FromArgb(251, 207, 208);
            TitleBarColor = this.colorMemoMenuItem7.BackColor;
            //Form 색상 변경
            this.BackColor = Color.FromArgb(244, 116, 119);
            FileManager.WriteMemoColor(this.FileInfoName, this.TitleBarColor, this.BackColor);
        }
        /// <summary>
        /// Also wired to fixTitleMenuItem. Both check marks are updated together, so the two menus
        /// agree on the TopMost state.
        /// </summary>
        private void fixMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!this.fixMemoMenuItem.Checked)
            {
                this.TopMost = true;
                this.fixMemoMenuItem.Checked = true;
                this.fixTitleMenuItem.Checked = true;
            }
            else
            {
                this.TopMost = false;
                this.fixMemoMenuItem.Checked = false;
                this.fixTitleMenuItem.Checked = false;
            }
        }
        private void foldMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            MemoFold();
        }
        /// <summary>
        /// With a password set, IsOpenPasswordState is cleared first, so the prompt's success path
        /// removes the password; otherwise the setting dialog opens.
        /// </summary>
        private void passwordMemoMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IsPassword)
            {
                this.IsOpenPasswordState = false;
                PasswordInputForm passwordInputForm = new PasswordInputForm(this);
                passwordInputForm.Show();
            }
            else
            {
                PasswordSettingForm passwordSettingForm = new PasswordSettingForm(this);
                passwordSettingForm.Show();
            }
        }
        /// <summary>
        /// The dialog starts from the memo's base font only when nothing is selected. The chosen
        /// font is applied to the whole box through MemoFont, not only to the selection.
        /// </summary>
        private void fontMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();

            if (this.txbMemo.SelectionLength == 0)
            {
                fontDlg.Font = new Font(this.txbMemo.Font.FontFamily
                    , this.txbMemo.Font.Size, this.txbMemo.Font.Style);
            }
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                this.MemoFont = fontDlg.Font;
            }
        }
        /// <summary>
        /// The dialog starts from the selection color, but the choice is applied to the whole box's
        /// ForeColor.
        /// </summary>
        private void fontColorMemoMenuItem_Click(object sender, System.EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();

            colorDlg.Color = this.txbMemo.SelectionColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                this.MemoFontColor = colorDlg.Color;
            }
        }
        /// <summary>
        /// Same toggle as a title double-click, reached from the title context menu.
        /// </summary>
        private void openTitleMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.isFold)
            {
                MemoFold();
            }
            else
            {
                IsOpenPasswordState = true;
                MemoUnfold();
            }
        }
        /// <summary>
        /// Same logic as passwordMemoMenuItem_Click, for the title context menu.
        /// </summary>
        private void passwordTitleMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IsPassword)
            {
                IsOpenPasswordState = false;
                PasswordInputForm passwordInputForm = new PasswordInputForm(this);
                passwordInputForm.Show();
            }
            else
            {
                PasswordSettingForm passwordSettingForm = new PasswordSettingForm(this);
                passwordSettingForm.Show();
            }
        }
        /// <summary>
        /// A left press assigns the memo menu and opens it at (8,8) relative to the form. A right
        /// press clears the assignment, so right-clicking the button does not show the menu.
        /// </summary>
        private void btnMenu_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {//좌측버튼 동작
                this.btnMenu.ContextMenuStrip = this.cmsMemoMenu;
                this.btnMenu.ContextMenuStrip.Show(this, new Point(8, 8));
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {//우측버튼 동작
                this.btnMenu.ContextMenuStrip = null;
            }
        }
        /// <summary>
        /// After confirmation, deletes both the content file and the info file, closes the memo,
        /// and refreshes the manager's list if that form is open.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("메모를 삭제할까요?", "메모 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
            {
                File.Delete(this.FileName);
                File.Delete(this.FileInfoName);
                this.Close();

                Form mgrform = TrayForm.GetForm("MemoManagerForm");
                if (mgrform != null)
                {
                    TrayForm.managerForm.ListViewShow();
                }
            }
        }
        /// <summary>
        /// Refreshes the four date/time labels each time the menu opens, because clicking an item
        /// inserts that label's text. The ko-KR culture supplies the localized AM/PM marker (tt)
        /// and day name (ddd).
        /// </summary>
        private void cmsTextBoxMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 한국어 표기 오버로드
            // http://stackoverflow.com/questions/7989187/datetime-tostring-egyptian-arab-day-name-and-month-name
            CultureInfo timeFormat = CultureInfo.CreateSpecificCulture("ko-KR");

            //시간입력
            Time1TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy-MM-dd");
            Time2TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy-MM-dd tt h:m", timeFormat);
            Time3TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy년 M월 d일 ddd요일", timeFormat);
            Time4TextBoxMenuItem.Text = DateTime.Now.ToString("yyyy년 M월 d일 ddd요일 tt h:m", timeFormat);


            // The same null handling as NullReferenceChangeDefaultFont, so reading Bold below
            // cannot throw on a mixed-font selection.
            if (this.txbMemo.SelectionFont == null)
            {
                this.txbMemo.SelectionFont = this.txbMemo.Font;
            }
            if (!this.txbMemo.SelectionFont.Bold)
            {
                this.boldTextBoxMenuItem.Checked = false;
            }
            else
            {
                this.boldTextBoxMenuItem.Checked = true;
            }
        }
        private void undoTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            this.txbMemo.Undo();
        }
        private void redoTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            this.txbMemo.Redo();
        }
        private void copyTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            this.txbMemo.Copy();
        }
        private void cutTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            this.txbMemo.Cut();
        }
        private void pasteTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            this.txbMemo.Paste();
        }
        private void allSelectTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            this.txbMemo.SelectAll();
        }
        /// <summary>
        /// Normalizes a mixed-font selection first, then seeds the dialog from the selection font
        /// only when nothing is selected. The choice applies to the selection or to the caret
        /// position.
        /// </summary>
        private void fontTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            FontDialog fontDlg = new FontDialog();

            NullReferenceChangeDefaultFont(); //폰트 처리

            if (this.txbMemo.SelectionLength == 0)
            {
                fontDlg.Font = new Font(this.txbMemo.SelectionFont.FontFamily
                    , this.txbMemo.SelectionFont.Size, this.txbMemo.SelectionFont.Style);
            }
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                this.txbMemo.SelectionFont = fontDlg.Font;
            }
        }
        /// <summary>
        /// Changes only the selected text, or the color typed next at the caret.
        /// </summary>
        private void fontColorTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();

            colorDlg.Color = this.txbMemo.SelectionColor;

            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                this.txbMemo.SelectionColor = colorDlg.Color;
            }
        }
        /// <summary>
        /// Collapses the selection to its start, so selected text is kept rather than replaced.
        /// Example: with the caret at 5, a 10-character stamp fills positions 5 to 14 and the caret
        /// returns to 5, in front of it.
        /// </summary>
        private void Time1TextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            int selectionStart = this.txbMemo.SelectionStart;
            this.txbMemo.Select(selectionStart, 0);
            this.txbMemo.SelectedText = this.Time1TextBoxMenuItem.Text;
            this.txbMemo.SelectionStart = selectionStart;
        }
        private void Time2TextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            // 시스템 시간 받아옴 ( Time1TextBoxMenuItem을  따르게 함)
            int selectionStart = this.txbMemo.SelectionStart;
            this.txbMemo.Select(selectionStart, 0);
            this.txbMemo.SelectedText = this.Time2TextBoxMenuItem.Text;
            this.txbMemo.SelectionStart = selectionStart;
        }
        private void Time3TextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            int selectionStart = this.txbMemo.SelectionStart;
            this.txbMemo.Select(selectionStart, 0);
            this.txbMemo.SelectedText = this.Time3TextBoxMenuItem.Text;
            this.txbMemo.SelectionStart = selectionStart;
        }
        private void Time4TextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            int selectionStart = this.txbMemo.SelectionStart;
            this.txbMemo.Select(selectionStart, 0);
            this.txbMemo.SelectedText = this.Time4TextBoxMenuItem.Text;
            this.txbMemo.SelectionStart = selectionStart;
        }
        /// <summary>
        /// Toggles bold on the selection and keeps the other style bits: OR adds Bold, and XOR
        /// removes only Bold, so Bold|Italic becomes Italic.
        /// </summary>
        private void boldTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            NullReferenceChangeDefaultFont();
            FontStyle ftStyle = this.txbMemo.SelectionFont.Style;
            if (!this.txbMemo.SelectionFont.Bold)
            {
                this.txbMemo.SelectionFont = new Font(this.txbMemo.SelectionFont, ftStyle | FontStyle.Bold);
                this.boldTextBoxMenuItem.Checked = true;
            }
            else
            {
                this.txbMemo.SelectionFont = new Font(this.txbMemo.SelectionFont, ftStyle ^ FontStyle.Bold);
                this.boldTextBoxMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Grows the selection font by 1 pt. A mixed selection is first reduced to the base font,
        /// then enlarged.
        /// </summary>
        private void bigTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            NullReferenceChangeDefaultFont();
            FontFamily ftFamily = this.txbMemo.SelectionFont.FontFamily;
            float ftSize = this.txbMemo.SelectionFont.Size;
            FontStyle ftStyle = this.txbMemo.SelectionFont.Style;
            this.txbMemo.SelectionFont = new Font(ftFamily, ftSize + 1, ftStyle);
        }
        private void smallTextBoxMenuItem_Click(object sender, System.EventArgs e)
        {
            NullReferenceChangeDefaultFont();
            FontFamily ftFamily = this.txbMemo.SelectionFont.FontFamily;
            float ftSize = this.txbMemo.SelectionFont.Size;
            FontStyle ftStyle = this.txbMemo.SelectionFont.Style;
            // Shrinks by 1 pt with a floor of 1 pt; a 1.5 pt font becomes 1 pt, not 0.5.
            this.txbMemo.SelectionFont = new Font(ftFamily, Math.Max(ftSize - 1, 1), ftStyle);
        }
        /// <summary>
        /// Keyboard equivalents of the text menu: Shift+Alt+B, E and R match bold, bigger and
        /// smaller; Ctrl+K toggles bullets on the selected paragraphs; Ctrl+S saves.
        /// </summary>
        private void txbMemo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.B && e.Modifiers == (Keys.Shift | Keys.Alt))
            {
                NullReferenceChangeDefaultFont();
                FontStyle ftStyle = this.txbMemo.SelectionFont.Style;
                if (!this.txbMemo.SelectionFont.Bold)
                    this.txbMemo.SelectionFont = new Font(this.txbMemo.SelectionFont, ftStyle | FontStyle.Bold);
                else
                    this.txbMemo.SelectionFont = new Font(this.txbMemo.SelectionFont, ftStyle ^ FontStyle.Bold);
            }
            if (e.KeyCode == Keys.E && e.Modifiers == (Keys.Shift | Keys.Alt))
            {
                NullReferenceChangeDefaultFont();
                FontFamily ftFamily = this.txbMemo.SelectionFont.FontFamily;
                float ftSize = this.txbMemo.SelectionFont.Size;
                FontStyle ftStyle = this.txbMemo.SelectionFont.Style;
                this.txbMemo.SelectionFont = new Font(ftFamily, ftSize + 1, ftStyle);
            }
            if (e.KeyCode == Keys.R && e.Modifiers == (Keys.Shift | Keys.Alt))
            {
                NullReferenceChangeDefaultFont();
                FontFamily ftFamily = this.txbMemo.SelectionFont.FontFamily;
                float ftSize = this.txbMemo.SelectionFont.Size;
                FontStyle ftStyle = this.txbMemo.SelectionFont.Style;
                this.txbMemo.SelectionFont = new Font(ftFamily, Math.Max(ftSize - 1, 1), ftStyle);
            }
            if (e.KeyCode == Keys.K && e.Modifiers == Keys.Control)
            {
                if (!this.txbMemo.SelectionBullet) this.txbMemo.SelectionBullet = true;
                else this.txbMemo.SelectionBullet = false;
            }
            if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                this.TxbMemo.SaveFile(this.FileName); //저장 끝
            }
            // Marks an Alt+F4 press inside the text box as handled and stops further processing in
            // this handler.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// While the password is set and the memo is open, the RTF is replaced by its encrypted
        /// text and saved, so the file holds ciphertext while folded. The form then shrinks to a
        /// 200x24 strip with its right edge fixed.
        /// </summary>
        public void MemoFold()
        {
            if (this.IsPassword && IsOpenPasswordState)
            {
                // The stored password is first decoded with a fixed key; the decoded value is the
                // key used for the content.
                string decodepassword = Encrypt.DecryptString(this.Password, "MEMO_PASSWORD_KEY_PLACEHOLDER");
                this.TxbMemo.Text = Encrypt.EncryptString(this.TxbMemo.Rtf, decodepassword);
                this.TxbMemo.SaveFile(this.FileName);
            }

            // Order matters: IsFold is set before Size changes, so the Resize handler skips
            // docking. PreSize is taken before the shrink, and MinimumSize is lowered first, or
            // the 200x100 minimum would clamp the new size.
            this.IsFold = true;
            this.PreSize = this.Size;
            this.MinimumSize = new Size(200, 24);
            this.Size = new Size(200, 24);
            this.pnlTitle.Size = new Size(198, 23);
            // Keeps the right edge in place. Example: x 500 and width 284 give x 584, and the
            // right edge stays at 784.
            this.Location = new Point(Location.X + this.PreSize.Width - 200, Location.Y);
            this.lblTitle.Location = new Point(6, 7);
            this.btnMenu.Visible = false;
            this.btnClose.Visible = false;
            FileManager.WriteMemoLocation(this.FileInfoName, this.Location);
            FileManager.WriteMemoSize(this.FileInfoName, this.Size);
            FileManager.WriteMinSize(this.FileInfoName, this.IsFold, this.MinimumSize, this.PreSize);
        }
        /// <summary>
        /// A password-protected memo opens the password prompt instead of unfolding. Otherwise the
        /// fold is reversed: the earlier size, the normal minimum, the title layout and both
        /// buttons come back, and the state is saved.
        /// </summary>
        public void MemoUnfold()
        {
            if (this.IsPassword)
            {
                PasswordInputForm passwordInputForm = new PasswordInputForm(this);
                passwordInputForm.Show();
            }
            else
            {
                this.IsFold = false;
                this.Size = this.PreSize;
                this.MinimumSize = new Size(200, 100);
                this.pnlTitle.Size = new Size(this.pnlTitle.Size.Width, 24);
                // The inverse of the fold shift: x 584 with PreSize width 284 gives x 500 again.
                // Because IsFold is already false, the Resize raised by the size change may dock
                // the restored memo to neighbors.
                this.Location = new Point(Location.X + 200 - this.PreSize.Width, Location.Y);
                this.lblTitle.Location = new Point(25, 7);
                this.btnMenu.Visible = true;
                this.btnClose.Visible = true;
                FileManager.WriteMemoLocation(this.FileInfoName, this.Location);
                FileManager.WriteMemoSize(this.FileInfoName, this.Size);
                FileManager.WriteMinSize(this.FileInfoName, this.IsFold, this.MinimumSize, this.PreSize);
            }
        }
        /// <summary>
        /// Runs after a password step. In "remove" mode, IsOpenPasswordState is false and the
        /// password and lock icon are dropped. In either mode a folded memo is restored to its
        /// earlier geometry, the buttons are shown, and layout is saved.
        /// </summary>
        public void MemoUnlock()
        {
            if (this.IsOpenPasswordState)
            {
                //폴드 되어 있는 상태에서 암호 해제 선택 시
            }
            else
            {
                this.IsPassword = false;
                this.Password = "";
                this.BtnLockVisible = false;
            }

            if (this.IsFold)
            {
                this.IsFold = false;
                this.Size = this.PreSize;
                this.MinimumSize = new Size(200, 100);
                this.pnlTitle.Size = new Size(this.pnlTitle.Size.Width, 24);
                this.Location = new Point(Location.X + 200 - this.PreSize.Width, Location.Y);
                this.lblTitle.Location = new Point(25, 7);
            }
            // The buttons are shown even when the memo was not folded, because MemoFold and the
            // folded Load path are the only places that hide them.
            this.btnMenu.Visible = true;
            this.btnClose.Visible = true;
            FileManager.WriteMemoLocation(this.FileInfoName, this.Location);
            FileManager.WriteMemoSize(this.FileInfoName, this.Size);
            FileManager.WriteMinSize(this.FileInfoName, this.IsFold, this.MinimumSize, this.PreSize);
        }

        /// <summary>
        /// Disposes the container that owns the context menus and the tooltip before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the fixed layout: a 284x156 client with no border, a 282x24 title panel and a
        /// 282x131 text panel inset 1 px, and the text box inset further. Manual start position
        /// lets the caller's Location apply, and all menu and form events are wired here, except
        /// the title label's, which Load adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txbMemo = new System.Windows.Forms.RichTextBox();
            this.cmsTextBoxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TimeTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time1TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time2TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time3TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Time4TextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.copyTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.allSelectTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fontTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontColorTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.boldTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bigTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallTextBoxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.cmsTitleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.fixTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMenu = new SimpleMemo.UserButton();
            this.btnLock = new SimpleMemo.UserButton();
            this.btnClose = new SimpleMemo.UserButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlTextBox = new System.Windows.Forms.Panel();
            this.cmsMemoMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.titleMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.colorMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startColorMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorMemoMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorMemoMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorMemoMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorMemoMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorMemoMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorMemoMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.fixMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foldMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.fontMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontColorMemoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmsTextBoxMenu.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.cmsTitleMenu.SuspendLayout();
            this.cmsMemoMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbMemo
            // 
            this.txbMemo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.txbMemo.BackColor = System.Drawing.Color.Ivory;
            this.txbMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbMemo.ContextMenuStrip = this.cmsTextBoxMenu;
            this.txbMemo.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txbMemo.Location = new System.Drawing.Point(7, 30);
            this.txbMemo.Margin = new System.Windows.Forms.Padding(1);
            this.txbMemo.Name = "txbMemo";
            this.txbMemo.Size = new System.Drawing.Size(270, 119);
            this.txbMemo.TabIndex = 0;
            this.txbMemo.Text = "";
            this.txbMemo.TextChanged += new System.EventHandler(this.txbMemo_TextChanged);
            this.txbMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbMemo_KeyDown);
            // 
            // cmsTextBoxMenu
            // 
            this.cmsTextBoxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoTextBoxMenuItem,
            this.redoTextBoxMenuItem,
            this.toolStripSeparator1,
            this.TimeTextBoxMenuItem,
            this.toolStripSeparator4,
            this.copyTextBoxMenuItem,
            this.cutTextBoxMenuItem,
            this.pasteTextBoxMenuItem,
            this.toolStripSeparator2,
            this.allSelectTextBoxMenuItem,
            this.toolStripSeparator3,
            this.fontTextBoxMenuItem,
            this.fontColorTextBoxMenuItem,
            this.toolStripSeparator9,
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(226, 6);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(226, 6);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(226, 6);
            // 
            // allSelectTextBoxMenuItem
            // 
            this.allSelectTextBoxMenuItem.Name = "allSelectTextBoxMenuItem";
            this.allSelectTextBoxMenuItem.Size = new System.Drawing.Size(229, 22);
            this.allSelectTextBoxMenuItem.Text = "모두 선택(&A)      Ctrl+A";
            this.allSelectTextBoxMenuItem.Click += new System.EventHandler(this.allSelectTextBoxMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(226, 6);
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
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(226, 6);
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
            // pnlTitle
            // 
            this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(200)))), ((int)(((byte)(100)))));
            this.pnlTitle.ContextMenuStrip = this.cmsTitleMenu;
            this.pnlTitle.Controls.Add(this.btnMenu);
            this.pnlTitle.Controls.Add(this.btnLock);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new System.Drawing.Point(1, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(282, 24);
            this.pnlTitle.TabIndex = 4;
            this.pnlTitle.DoubleClick += new System.EventHandler(this.pnlTitle_DoubleClick);
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // cmsTitleMenu
            // 
            this.cmsTitleMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleTitleMenuItem,
            this.toolStripSeparator10,
            this.fixTitleMenuItem,
            this.openTitleMenuItem,
            this.passwordTitleMenuItem});
            this.cmsTitleMenu.Name = "cmsTitleMenu";
            this.cmsTitleMenu.Size = new System.Drawing.Size(233, 98);
            // 
            // titleTitleMenuItem
            // 
            this.titleTitleMenuItem.Name = "titleTitleMenuItem";
            this.titleTitleMenuItem.Size = new System.Drawing.Size(232, 22);
            this.titleTitleMenuItem.Text = "제목 입력(&T)";
            this.titleTitleMenuItem.Click += new System.EventHandler(this.titleMemoMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(229, 6);
            // 
            // fixTitleMenuItem
            // 
            this.fixTitleMenuItem.Name = "fixTitleMenuItem";
            this.fixTitleMenuItem.Size = new System.Drawing.Size(232, 22);
            this.fixTitleMenuItem.Text = "메모 고정(&X)";
            this.fixTitleMenuItem.Click += new System.EventHandler(this.fixMemoMenuItem_Click);
            // 
            // openTitleMenuItem
            // 
            this.openTitleMenuItem.Name = "openTitleMenuItem";
            this.openTitleMenuItem.Size = new System.Drawing.Size(232, 22);
            this.openTitleMenuItem.Text = "메모 펼치기(&O)  Double Click";
            this.openTitleMenuItem.Click += new System.EventHandler(this.openTitleMenuItem_Click);
            // 
            // passwordTitleMenuItem
            // 
            this.passwordTitleMenuItem.Name = "passwordTitleMenuItem";
            this.passwordTitleMenuItem.Size = new System.Drawing.Size(232, 22);
            this.passwordTitleMenuItem.Text = "암호 설정(&P)";
            this.passwordTitleMenuItem.Click += new System.EventHandler(this.passwordTitleMenuItem_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu.FlatAppearance.BorderSize = 0;
            this.btnMenu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.btnMenu.Image = global::SimpleMemo.Properties.Resources.Menu;
            this.btnMenu.Location = new System.Drawing.Point(1, 1);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(20, 20);
            this.btnMenu.TabIndex = 1;
            this.btnMenu.TabStop = false;
            this.btnMenu.UseVisualStyleBackColor = false;
            this.btnMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMenu_MouseDown);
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
            this.btnLock.Location = new System.Drawing.Point(243, 1);
            this.btnLock.Margin = new System.Windows.Forms.Padding(1);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(20, 20);
            this.btnLock.TabIndex = 3;
            this.btnLock.TabStop = false;
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.btnClose.Image = global::SimpleMemo.Properties.Resources.Close;
            this.btnClose.Location = new System.Drawing.Point(257, 1);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.TabIndex = 3;
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.Location = new System.Drawing.Point(25, 7);
            this.lblTitle.MaximumSize = new System.Drawing.Size(180, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 12);
            this.lblTitle.TabIndex = 5;
            // 
            // pnlTextBox
            // 
            this.pnlTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlTextBox.BackColor = System.Drawing.Color.Ivory;
            this.pnlTextBox.Enabled = false;
            this.pnlTextBox.Location = new System.Drawing.Point(1, 24);
            this.pnlTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTextBox.Name = "pnlTextBox";
            this.pnlTextBox.Size = new System.Drawing.Size(282, 131);
            this.pnlTextBox.TabIndex = 6;
            // 
            // cmsMemoMenu
            // 
            this.cmsMemoMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMemoMenuItem,
            this.SaveMemoMenuItem,
            this.toolStripSeparator5,
            this.titleMemoMenuItem,
            this.toolStripSeparator7,
            this.colorMemoMenuItem,
            this.toolStripSeparator6,
            this.fixMemoMenuItem,
            this.foldMemoMenuItem,
            this.passwordMemoMenuItem,
            this.toolStripSeparator8,
            this.fontMemoMenuItem,
            this.fontColorMemoMenuItem});
            this.cmsMemoMenu.Name = "cmsMainMenu";
            this.cmsMemoMenu.Size = new System.Drawing.Size(234, 226);
            this.cmsMemoMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMemoMenu_Opening);
            // 
            // newMemoMenuItem
            // 
            this.newMemoMenuItem.Name = "newMemoMenuItem";
            this.newMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.newMemoMenuItem.Text = "새 메모(&N)         Ctrl+Alt+N";
            this.newMemoMenuItem.Click += new System.EventHandler(this.newMemoMenuItem_Click);
            // 
            // SaveMemoMenuItem
            // 
            this.SaveMemoMenuItem.Name = "SaveMemoMenuItem";
            this.SaveMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.SaveMemoMenuItem.Text = "메모 저장(&S)      Ctrl+S";
            this.SaveMemoMenuItem.Click += new System.EventHandler(this.SaveMemoMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(230, 6);
            // 
            // titleMemoMenuItem
            // 
            this.titleMemoMenuItem.Name = "titleMemoMenuItem";
            this.titleMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.titleMemoMenuItem.Text = "제목 입력(&T)";
            this.titleMemoMenuItem.Click += new System.EventHandler(this.titleMemoMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(230, 6);
            // 
            // colorMemoMenuItem
            // 
            this.colorMemoMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startColorMemoMenuItem,
            this.colorMemoMenuItem2,
            this.colorMemoMenuItem3,
            this.colorMemoMenuItem4,
            this.colorMemoMenuItem5,
            this.colorMemoMenuItem6,
            this.colorMemoMenuItem7});
            this.colorMemoMenuItem.Name = "colorMemoMenuItem";
            this.colorMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.colorMemoMenuItem.Text = "메모 색상(&M)";
            // 
            // startColorMemoMenuItem
            // 
            this.startColorMemoMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(200)))), ((int)(((byte)(100)))));
            this.startColorMemoMenuItem.Name = "startColorMemoMenuItem";
            this.startColorMemoMenuItem.Size = new System.Drawing.Size(67, 22);
            this.startColorMemoMenuItem.Click += new System.EventHandler(this.startColorMemoMenuItem_Click);
            // 
            // colorMemoMenuItem2
            // 
            this.colorMemoMenuItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(234)))), ((int)(((byte)(158)))));
            this.colorMemoMenuItem2.Name = "colorMemoMenuItem2";
            this.colorMemoMenuItem2.Size = new System.Drawing.Size(67, 22);
            this.colorMemoMenuItem2.Click += new System.EventHandler(this.colorMemoMenuItem2_Click);
            // 
            // colorMemoMenuItem3
            // 
            this.colorMemoMenuItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(223)))), ((int)(((byte)(177)))));
            this.colorMemoMenuItem3.Name = "colorMemoMenuItem3";
            this.colorMemoMenuItem3.Size = new System.Drawing.Size(67, 22);
            this.colorMemoMenuItem3.Click += new System.EventHandler(this.colorMemoMenuItem3_Click);
            // 
            // colorMemoMenuItem4
            // 
            this.colorMemoMenuItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(235)))), ((int)(((byte)(250)))));
            this.colorMemoMenuItem4.Name = "colorMemoMenuItem4";
            this.colorMemoMenuItem4.Size = new System.Drawing.Size(67, 22);
            this.colorMemoMenuItem4.Click += new System.EventHandler(this.colorMemoMenuItem4_Click);
            // 
            // colorMemoMenuItem5
            // 
            this.colorMemoMenuItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(208)))), ((int)(((byte)(241)))));
            this.colorMemoMenuItem5.Name = "colorMemoMenuItem5";
            this.colorMemoMenuItem5.Size = new System.Drawing.Size(67, 22);
            this.colorMemoMenuItem5.Click += new System.EventHandler(this.colorMemoMenuItem5_Click);
            // 
            // colorMemoMenuItem6
            // 
            this.colorMemoMenuItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(211)))), ((int)(((byte)(237)))));
            this.colorMemoMenuItem6.Name = "colorMemoMenuItem6";
            this.colorMemoMenuItem6.Size = new System.Drawing.Size(67, 22);
            this.colorMemoMenuItem6.Click += new System.EventHandler(this.colorMemoMenuItem6_Click);
            // 
            // colorMemoMenuItem7
            // 
            this.colorMemoMenuItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(207)))), ((int)(((byte)(208)))));
            this.colorMemoMenuItem7.Name = "colorMemoMenuItem7";
            this.colorMemoMenuItem7.Size = new System.Drawing.Size(67, 22);
            this.colorMemoMenuItem7.Click += new System.EventHandler(this.colorMemoMenuItem7_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(230, 6);
            // 
            // fixMemoMenuItem
            // 
            this.fixMemoMenuItem.Name = "fixMemoMenuItem";
            this.fixMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.fixMemoMenuItem.Text = "메모 고정(&X)";
            this.fixMemoMenuItem.Click += new System.EventHandler(this.fixMemoMenuItem_Click);
            // 
            // foldMemoMenuItem
            // 
            this.foldMemoMenuItem.Name = "foldMemoMenuItem";
            this.foldMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.foldMemoMenuItem.Text = "메모 접기(&F)      Double Click";
            this.foldMemoMenuItem.Click += new System.EventHandler(this.foldMemoMenuItem_Click);
            // 
            // passwordMemoMenuItem
            // 
            this.passwordMemoMenuItem.Name = "passwordMemoMenuItem";
            this.passwordMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.passwordMemoMenuItem.Text = "암호 설정(&P)";
            this.passwordMemoMenuItem.Click += new System.EventHandler(this.passwordMemoMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(230, 6);
            // 
            // fontMemoMenuItem
            // 
            this.fontMemoMenuItem.Name = "fontMemoMenuItem";
            this.fontMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.fontMemoMenuItem.Text = "글자 모양(&L)";
            this.fontMemoMenuItem.Click += new System.EventHandler(this.fontMemoMenuItem_Click);
            // 
            // fontColorMemoMenuItem
            // 
            this.fontColorMemoMenuItem.Name = "fontColorMemoMenuItem";
            this.fontColorMemoMenuItem.Size = new System.Drawing.Size(233, 22);
            this.fontColorMemoMenuItem.Text = "글자 색상(&C)";
            this.fontColorMemoMenuItem.Click += new System.EventHandler(this.fontColorMemoMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 23);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Location = new System.Drawing.Point(283, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 23);
            this.panel2.TabIndex = 2;
            // 
            // MemoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(284, 156);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txbMemo);
            this.Controls.Add(this.pnlTextBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "MemoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Activated += new System.EventHandler(this.MemoForm_Activated);
            this.Deactivate += new System.EventHandler(this.MemoForm_Deactivate);
            this.Load += new System.EventHandler(this.MemoForm_Load);
            this.Move += new System.EventHandler(this.MemoForm_Move);
            this.Resize += new System.EventHandler(this.MemoForm_Resize);
            this.cmsTextBoxMenu.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.cmsTitleMenu.ResumeLayout(false);
            this.cmsMemoMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region STRUCT
        /// <summary>
        /// Mirrors the native WINDOWPOS field order, so GetLParam and StructureToPtr in WndProc can
        /// read and write the message buffer directly.
        /// </summary>
        private struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            /// <summary>
            /// x and y are the proposed top-left position in screen coordinates; the snapping code
            /// changes only these.
            /// </summary>
            public int x;
            public int y;
            /// <summary>
            /// cx and cy are the proposed width and height, used to find the right and bottom edges
            /// during snapping.
            /// </summary>
            public int cx;
            public int cy;
            public int flags;
        }
        #endregion
    }
}
