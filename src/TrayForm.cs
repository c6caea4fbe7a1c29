/*
 * Runs a hidden tray window that owns the notes. On load it makes sure a config file exists and
 * reads it into FileManager's shared arrays. It may open one MemoForm per .smd file in the data
 * folder, then starts the autosave and ten-minute auto-backup timers. Global Ctrl+Alt hot keys and
 * the tray menu then create, show, hide, arrange, back up and restore notes, and open the manager,
 * settings and info windows one at a time. Each note is a .smd content file paired with a .sif
 * settings file that has the same base name.
 */
namespace SimpleMemo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Timers;
	using System.Windows.Forms;

	using Timer = System.Windows.Forms.Timer;

	#region TrayForm

	/// <summary>
	/// Tray host for the program: it never shows itself and only exposes the notify icon, its menu
	/// and the registered hot keys.
	/// </summary>
	public class TrayForm : Form
	{
		/// <summary>
		/// Static so the static NewMemo can reach it. It holds a deferred OfType query over
		/// Application.OpenForms, so every enumeration sees the MemoForms open at that moment
		/// rather than a stored list.
		/// </summary>
		private static IEnumerable<MemoForm> formList;

		/// <summary>
		/// Snapshot of the data folder taken once at load. A show-all request uses it to open the
		/// notes that were not opened at start-up.
		/// </summary>
		private FileInfo[] startFileArray;

		/// <summary>
		/// Runs on a thread-pool thread, not the UI thread, and drives the periodic copy of note
		/// files into the backup folder.
		/// </summary>
		private System.Timers.Timer backupTimer;

		public static MemoManagerForm managerForm;

		private NotifyIcon notifyIcon1;

		private ContextMenuStrip cmsTrayMenu;

		private ToolStripMenuItem closeTrayMenuItem;

		private ToolStripMenuItem newTrayMenuItem;

		private ToolStripMenuItem 보기ToolStripMenuItem;

		private ToolStripMenuItem displayTrayMenuItem;

		private ToolStripMenuItem hideTrayMenuItem;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem backupTrayMenuItem;

		private ToolStripMenuItem restoreTrayMenuItem;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripMenuItem programTrayMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem ConfigTrayMenuItem;

		private Timer saveTimer;

		private ToolStripMenuItem sortTrayMenuItem;

		private ToolStripMenuItem sort1TrayMenuItem;

		private ToolStripMenuItem sort2TrayMenuItem;

		private ToolStripMenuItem managerTrayMenuItem;

		private ToolStripSeparator toolStripSeparator5;

		public TrayForm()
		{
			this.InitializeComponent();
			this.Visible = false;
		}

		public static int MemoTitleCount { get => memoTitleCount; set => memoTitleCount = value; }

		public static IEnumerable<MemoForm> FormList { get => formList; set => formList = value; }

		public Timer SaveTimer { get => saveTimer; set => saveTimer = value; }

		public System.Timers.Timer BackupTimer { get => backupTimer; set => backupTimer = value; }

		/// <summary>
		/// True once the start-up notes have been opened, either at load or by the first show-all.
		/// It stops show-all from opening the same files twice.
		/// </summary>
		private bool isStartShow = false;

		/// <summary>
		/// Joined directly to folder names, as DataPath does, when backing up and restoring
		/// subfolders.
		/// </summary>
		private string appPath = AppDomain.CurrentDomain.BaseDirectory;

		#region 트레이 폼 로드

		/// <summary>
		/// The order matters: the config file must exist and be complete before any index of
		/// configGeneralValues is read, and notes must be loaded before ConfigLoad applies
		/// visibility and opacity to them.
		/// </summary>
		private void TrayForm_Load(object sender, EventArgs e)
		{
			this.backupTimer = new System.Timers.Timer();
			FormList = Application.OpenForms.OfType<MemoForm>();

			DirectoryInfo di = new DirectoryInfo(DataPath());
			// Taken before FirstMemo can write the guide note, so the guide is not part of this
			// snapshot.
			startFileArray = di.GetFiles();
			System.IO.FileInfo configFile = new System.IO.FileInfo(ConfigForm.configPath);
			if (!configFile.Exists)
			{
				System.IO.StreamWriter sw = System.IO.File.CreateText(ConfigForm.configPath);
				sw.Dispose();
				this.InitConfigFileCreate();
			}

			FileManager.configGeneralValues = FileManager.ReadConfigGeneral(ConfigForm.configPath);
			FileManager.configMemoValues = FileManager.ReadConfigMemo(ConfigForm.configPath);
			FileManager.configManagerValues = FileManager.ReadConfigManager(ConfigForm.configPath);
			// A blank value in any section means the file is missing keys, so defaults are
			// rewritten and all three sections are read again.
			if (FileManager.configGeneralValues.Any(x => x == "") || FileManager.configMemoValues.Any(x => x == "") || FileManager.configManagerValues.Any(x => x == ""))
			{
				this.InitConfigFileCreate();
				FileManager.configGeneralValues = FileManager.ReadConfigGeneral(ConfigForm.configPath);
				FileManager.configMemoValues = FileManager.ReadConfigMemo(ConfigForm.configPath);
				FileManager.configManagerValues = FileManager.ReadConfigManager(ConfigForm.configPath);
			}

			// Index 1 decides whether notes open at start-up. When it is false they stay closed
			// until show-all loads them from startFileArray.
			if (Convert.ToBoolean(FileManager.configGeneralValues[1]))
			{
				this.MemoLoad(this.startFileArray);
				this.ConfigLoad();
				isStartShow = true;
			}
			else
			{
				this.ConfigLoad();
				isStartShow = false;
			}

			this.AutoBackupPath();
			// 600000 ms is ten minutes between checks. The day count in backupTimer_Elapsed
			// decides whether a copy is actually made.
			this.backupTimer.Interval = 600000;
			this.backupTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.backupTimer_Elapsed);
			this.backupTimer.Start();

			this.Visible = false;
			// Modifier 2 + 1 combines the Win32 Ctrl and Alt flags. Ids 0 to 3 are the values
			// WndProc compares against WParam, matching the shortcuts shown in the menu texts.
			RegisterHotKey((int)this.Handle, 0, 2 + 1, 0x4E);
			RegisterHotKey((int)this.Handle, 1, 2 + 1, 0x21);
			RegisterHotKey((int)this.Handle, 2, 2 + 1, 0x22);
			RegisterHotKey((int)this.Handle, 3, 2 + 1, 0x4D);

			// If reading or converting the first-run flag throws, no guide note is made and
			// loading still finishes.
			try
			{
				if (Convert.ToBoolean(FileManager.configGeneralValues[7]))
				{
					this.FirstMemo();
				}
			}
			catch
			{
			}

			// Cleared on every run, so the guide note appears only on the first launch after the
			// config file is written.
			FileManager.WriteConfigFirstRun(ConfigForm.configPath, false);
		}

		/// <summary>
		/// Writes the default value for every section. TrayForm_Load relies on this to fill a new
		/// or incomplete config file before reading it.
		/// </summary>
		private void InitConfigFileCreate()
		{
			FileManager.WriteConfigGeneral(ConfigForm.configPath, false, true, true, 5, true, 1);
			FileManager.WriteConfigAutoBackupStartDate(ConfigForm.configPath, DateTime.MinValue);
			FileManager.WriteConfigFirstRun(ConfigForm.configPath, true);
			FileManager.WriteConfigMemo(ConfigForm.configPath, "굴림", "10", Color.FromArgb(255, 200, 100), Color.FromArgb(255, 150, 0), 0.75);
			FileManager.WriteConfigManager(ConfigForm.configPath, 150, 150, 695, 405);
		}

		/// <summary>
		/// Index 4 enables auto-backup, index 5 is the interval in days and index 6 is the last
		/// backup date. Because the default date is DateTime.MinValue, the first enabled tick backs
		/// up at once. With a 1-day interval and a last backup at 10:00, a tick at 09:00 the next
		/// day gives Days = 0 and copies nothing, while a tick at 10:00 gives 1 and copies.
		/// </summary>
		private void backupTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			if (Convert.ToBoolean(FileManager.configGeneralValues[4]))
			{
				int divDay = Convert.ToInt32(FileManager.configGeneralValues[5]);
				string startDate = FileManager.configGeneralValues[6];

				// TimeSpan.Days counts only whole days, so a partial day never counts toward the
				// interval.
				int day = (DateTime.Now - DateTime.Parse(startDate)).Days;

				if (day >= divDay)
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(DataPath());
					foreach (FileInfo fileInfo in directoryInfo.GetFiles())
					{
						if (fileInfo.Extension.ToLower().CompareTo(".smd") == 0)
						{
							// Overwrites existing copies, so the backup folder holds only the
							// latest version of each file.
							fileInfo.CopyTo(this.AutoBackupPath() + "\\" + fileInfo.Name, true);
						}
						if (fileInfo.Extension.ToLower().CompareTo(".sif") == 0)
						{
							fileInfo.CopyTo(this.AutoBackupPath() + "\\" + fileInfo.Name, true);
						}
					}

					// Re-reading the config after writing the date makes the next tick measure
					// from this backup.
					FileManager.WriteConfigAutoBackupStartDate(ConfigForm.configPath, DateTime.Now);
					FileManager.configGeneralValues = FileManager.ReadConfigGeneral(ConfigForm.configPath);
				}
			}
		}

		/// <summary>
		/// Creates the guide note pinned to the top-right corner and saves it at once, so it exists
		/// on disk like any other note.
		/// </summary>
		private void FirstMemo()
		{
			MemoForm memoForm = new MemoForm();
			int windowWidth = Screen.PrimaryScreen.WorkingArea.Width;
			Random rd = new Random();
			// Random.Next excludes the upper bound, so the suffix is 1 to 998. It lowers the
			// chance of two notes made in the same second sharing a name.
			int rNum = rd.Next(1, 999);

			memoForm.FileName = DataPath() + DateTime.Now.ToString("yyyyMMddHHmmss") + rNum + ".smd";
			memoForm.FileInfoName = memoForm.FileName.Replace(".smd", ".sif");
			memoForm.Title = "Simple Memo 가이드";
			memoForm.Memo = "Simple Memo를 사용해 주셔서 감사합니다.\n\n[프로그램 단축키 정보]\n새 메모 : Ctrl + Alt + N\n메모 관리자 : Ctrl + Alt + M\n메모 모두 보기 : Ctrl + Alt + Pgup\n메모 모두 숨기기 : Ctrl + Alt + Pgdn\n\n[텍스트 단축키 정보]\n텍스트 굵게 : Shift + Alt + B\n텍스트 크기 크게 : Shift + Alt + E\n텍스트 크기 작게 : Shift + Alt + R\n글머리 기호 : Ctrl + K\n메모 저장 : Ctrl + S\n\n[편의 기능]\n트레이 아이콘 더블클릭 : 새 메모\n메모 타이틀 더블클릭 : 메모 접기/펼치기";
			memoForm.Location = new Point(windowWidth - memoForm.Width, 0);
			memoForm.Size = new Size(284, 364);
			FormList.ToList().Add(memoForm);
			memoForm.Show();
			memoForm.TxbMemo.SaveFile(memoForm.FileName);
		}

		#endregion

		#region 메모 로드 함수

		/// <summary>
		/// Opens a MemoForm for each .smd file in the given array. A missing .sif file is first
		/// written with default window settings, so the ten values read below always exist.
		/// </summary>
		private void MemoLoad(FileInfo[] fileArray)
		{
			foreach (FileInfo file in fileArray)
			{
				if (file.Extension.ToLower().CompareTo(".smd") == 0)
				{
					MemoForm memoform = new MemoForm(DataPath() + file.Name);
					memoform.TxbMemo.LoadFile(memoform.FileName);

					string memoInfoPath = file.FullName.Replace(".smd", ".sif");
					if (!System.IO.File.Exists(memoInfoPath))
					{
						FileManager.WriteMinSize(memoInfoPath, false, new Size(200, 100), new Size(0, 0));
						FileManager.WriteMemoSize(memoInfoPath, new Size(284, 156));
						FileManager.WriteMemoColor(memoInfoPath, Color.FromArgb(255, 200, 100), Color.FromArgb(255, 150, 100));
						FileManager.WriteMemoLocation(memoInfoPath, new Point(0, 0));
						FileManager.WriteMemoTitle(memoInfoPath, "메모1");
						FileManager.WriteMemoPassword(memoInfoPath, "false", "");
					}

					// Values 0 to 7 are fold state, minimum size, pre-fold size, size, back
					// colour, title bar colour, location and title. Values 8 and 9 are the
					// password flag and password, where blank means none.
					string[] memoInfoValues = FileManager.ReadMemoInfo(memoInfoPath);

					memoform.IsFold = Convert.ToBoolean(memoInfoValues[0]);
					memoform.MinimumSize = (Size)new SizeConverter().ConvertFromString(memoInfoValues[1]);
					memoform.PreSize = (Size)new SizeConverter().ConvertFromString(memoInfoValues[2]);
					memoform.Size = (Size)new SizeConverter().ConvertFromString(memoInfoValues[3]);
					// Colours are stored as ARGB integers, the inverse of Color.ToArgb.
					memoform.BackColor = Color.FromArgb(Convert.ToInt32(memoInfoValues[4]));
					memoform.TitleBarColor = Color.FromArgb(Convert.ToInt32(memoInfoValues[5]));
					memoform.Location = (Point)new PointConverter().ConvertFromString(memoInfoValues[6]);
					memoform.Title = memoInfoValues[7];
					if (memoInfoValues[8] == "")
						memoform.IsPassword = false;
					else
						memoform.IsPassword = Convert.ToBoolean(memoInfoValues[8]);
					if (memoInfoValues[9] == "")
						memoform.Password = "";
					else
						memoform.Password = memoInfoValues[9];
					FormList.ToList().Add(memoform);
					memoform.Show();
				}
			}
		}

		/// <summary>
		/// Rescans the data folder and opens every .smd found. Unlike the array overload it writes
		/// no default .sif, so each note must already have one, as after a restore.
		/// </summary>
		private void MemoLoad()
		{
			DirectoryInfo di = new DirectoryInfo(DataPath());
			foreach (FileInfo file in di.GetFiles())
			{
				if (file.Extension.ToLower().CompareTo(".smd") == 0)
				{
					MemoForm memoform = new MemoForm(DataPath() + file.Name);
					memoform.TxbMemo.LoadFile(memoform.FileName);

					string memoInfoPath = file.FullName.Replace(".smd", ".sif");
					string[] memoInfoValues = FileManager.ReadMemoInfo(memoInfoPath);

					memoform.IsFold = Convert.ToBoolean(memoInfoValues[0]);
					memoform.MinimumSize = (Size)new SizeConverter().ConvertFromString(memoInfoValues[1]);
					memoform.PreSize = (Size)new SizeConverter().ConvertFromString(memoInfoValues[2]);
					memoform.Size = (Size)new SizeConverter().ConvertFromString(memoInfoValues[3]);
					memoform.BackColor = Color.FromArgb(Convert.ToInt32(memoInfoValues[4]));
					memoform.TitleBarColor = Color.FromArgb(Convert.ToInt32(memoInfoValues[5]));
					memoform.Location = (Point)new PointConverter().ConvertFromString(memoInfoValues[6]);
					memoform.Title = memoInfoValues[7];
					if (memoInfoValues[8] == "")
						memoform.IsPassword = false;
					else
						memoform.IsPassword = Convert.ToBoolean(memoInfoValues[8]);
					if (memoInfoValues[9] == "")
						memoform.Password = "";
					else
						memoform.Password = memoInfoValues[9];
					FormList.ToList().Add(memoform);
					memoform.Show();
				}
			}
		}

		#endregion

		#region 환경 설정 로드

		/// <summary>
		/// Applies the general and memo settings to every open note and, when index 2 is set,
		/// starts autosave. Does nothing if the config file is gone.
		/// </summary>
		private void ConfigLoad()
		{
			if (File.Exists(ConfigForm.configPath))
			{
				foreach (MemoForm memoForm in FormList)
				{
					if (Convert.ToBoolean(FileManager.configGeneralValues[1]))
					{
						memoForm.Visible = true;
					}
					else
					{
						memoForm.Visible = false;
					}

					// Index 4 of the memo section is the opacity used for inactive notes.
					memoForm.Opacity = Convert.ToDouble(FileManager.configMemoValues[4]);
					memoForm.DeactivateOpacity = Convert.ToDouble(FileManager.configMemoValues[4]);
				}

				if (FormList.Count() != 0)
				{
					// Last follows the current order of FormList. That is open order until NewMemo
					// re-sorts it by title.
					FormList.Last().Opacity = 1;
				}

				if (Convert.ToBoolean(FileManager.configGeneralValues[2]))
				{
					// Index 3 is in minutes, so 5 gives an interval of 300000 ms.
					this.SaveTimer.Interval = Convert.ToInt32(FileManager.configGeneralValues[3]) * 60000;
					this.SaveTimer.Start();
				}
			}
		}

		#endregion

		#region 폼 닫힘 시 이벤트 처리

		/// <summary>
		/// Saves each open note's content and releases the four hot keys registered in
		/// TrayForm_Load.
		/// </summary>
		private void TrayForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (MemoForm memoForm in FormList)
			{
				memoForm.TxbMemo.SaveFile(memoForm.FileName);
			}

			UnregisterHotKey((int)this.Handle, 0);
			UnregisterHotKey((int)this.Handle, 1);
			UnregisterHotKey((int)this.Handle, 2);
			UnregisterHotKey((int)this.Handle, 3);
		}
		#endregion

		#region Ctrl + 키 이벤트 함수

		[DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
		private static extern int RegisterHotKey(int hWnd, int id, int fsModifiers, int vk);
		[DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
		private static extern int UnregisterHotKey(int hWnd, int id);
		/// <summary>
		/// Handles the hot keys by id: 0 creates a note, 1 shows all notes, 2 hides all notes and 3
		/// opens or focuses the manager. base.WndProc still runs for every message, including
		/// WM_HOTKEY.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_HOTKEY = 0x0312;

			switch (m.Msg)
			{
				case WM_HOTKEY:
					if (m.WParam == new IntPtr(0))
					{
						NewMemo();
					}

					if (m.WParam == new IntPtr(1))
					{
						// Same logic as displayTrayMenuItem_Click.
						if (isStartShow)
						{
							foreach (MemoForm memo in FormList)
							{
								memo.Show();
								memo.Activate();
								memo.BringToFront();
							}
						}
						else
						{
							this.MemoLoad(startFileArray);
							this.ConfigLoad();
							foreach (MemoForm memo in FormList)
							{
								memo.Show();
								memo.Activate();
								memo.BringToFront();
							}
							isStartShow = true;
						}
					}

					if (m.WParam == new IntPtr(2))
					{
						foreach (MemoForm memo in FormList)
						{
							memo.Hide();
						}
					}

					if (m.WParam == new IntPtr(3))
					{
						// GetForm matches by the form's Name, so only one manager window is
						// created.
						var memoManagerForm = GetForm("MemoManagerForm");

						if (memoManagerForm == null)
						{
							TrayForm.managerForm = new MemoManagerForm();
							TrayForm.managerForm.Show();
						}
						else
						{
							memoManagerForm.Activate();
						}
					}
					break;
			}

			base.WndProc(ref m);
		}
		#endregion

		#region 폴더 검증 관련 함수

		/// <summary>
		/// Creates the folder on first use. The returned path ends with a backslash, so callers
		/// append file names directly.
		/// </summary>
		private static string DataPath()
		{
			string path = AppDomain.CurrentDomain.BaseDirectory;
			path += "data\\";
			DirectoryInfo di = new DirectoryInfo(path);
			if (!di.Exists)
			{
				di.Create();
			}

			return path;
		}

		/// <summary>
		/// Like DataPath but for the auto-backup folder. It is also called only for its side effect
		/// of recreating the folder.
		/// </summary>
		private string AutoBackupPath()
		{
			string path = AppDomain.CurrentDomain.BaseDirectory;
			path += "backup\\";
			DirectoryInfo di = new DirectoryInfo(path);
			if (!di.Exists)
			{
				di.Create();
			}

			return path;
		}

		#endregion

		#region 메모장 내용 자동 저장 기능

		/// <summary>
		/// Each save is wrapped on its own, so one failing note does not stop the rest from being
		/// saved.
		/// </summary>
		private void saveTimer_Tick(object sender, EventArgs e)
		{
			foreach (MemoForm memoForm in FormList)
			{
				try
				{
					memoForm.TxbMemo.SaveFile(memoForm.FileName);
				}
				catch
				{
				}
			}
		}

		#endregion

		#region 트레이 메뉴

		private void newTrayMenuItem_Click(object sender, EventArgs e)
		{
			TrayForm.NewMemo();
		}

		/// <summary>
		/// When start-up loading was skipped, the first call opens the notes from the launch
		/// snapshot, applies the config and then sets the flag. Notes made since launch are already
		/// open and are shown as well.
		/// </summary>
		private void displayTrayMenuItem_Click(object sender, EventArgs e)
		{
			if (isStartShow)
			{
				foreach (MemoForm memo in FormList)
				{
					memo.Show();
					memo.Activate();
					memo.BringToFront();
				}
			}
			else
			{
				this.MemoLoad(startFileArray);
				this.ConfigLoad();
				foreach (MemoForm memo in FormList)
				{
					memo.Show();
					memo.Activate();
					memo.BringToFront();
				}
				isStartShow = true;
			}
		}

		private void hideTrayMenuItem_Click(object sender, EventArgs e)
		{
			foreach (MemoForm memo in FormList)
			{
				memo.Hide();
			}
		}

		/// <summary>
		/// Moves every note by the same horizontal offset so the first note ends up flush with the
		/// right edge, keeping the layout intact. For example, a 284-wide first note at X 1836 on a
		/// working area 1920 wide gives an offset of 1836 − 1636 = 200, so every note moves 200 to
		/// the left. Notes lying below the working area are put back in the top-right corner.
		/// </summary>
		private void sort1TrayMenuItem_Click(object sender, EventArgs e)
		{
			int windowWidth;
			int windowHeight;
			int xLocation;

			windowWidth = Screen.PrimaryScreen.WorkingArea.Width;
			windowHeight = Screen.PrimaryScreen.WorkingArea.Height;

			if (FormList != null && FormList.Any())
			{
				xLocation = FormList.First().Location.X - (windowWidth - FormList.First().Width);

				foreach (MemoForm memoForm in FormList)
				{
					if (memoForm.Location.Y < windowHeight)
						memoForm.Location = new Point(memoForm.Location.X - xLocation, memoForm.Location.Y);
					else
						memoForm.Location = new Point(windowWidth - memoForm.Width, 0);
				}
			}
		}

		/// <summary>
		/// Puts every note in the top-right corner, stacked on the same point.
		/// </summary>
		private void sort2TrayMenuItem_Click(object sender, EventArgs e)
		{
			int windowWidth;

			windowWidth = Screen.PrimaryScreen.WorkingArea.Width;

			foreach (MemoForm memoForm in FormList)
				memoForm.Location = new Point(windowWidth - memoForm.Width, 0);
		}

		private void managerTrayMenuItem_Click(object sender, EventArgs e)
		{
			var memoManagerForm = GetForm("MemoManagerForm");

			if (memoManagerForm == null)
			{
				TrayForm.managerForm = new MemoManagerForm();
				TrayForm.managerForm.Show();
			}
			else
			{
				memoManagerForm.Activate();
			}
		}

		#region 백업/복원 함수

		/// <summary>
		/// Saves every open note first, so the files copied reflect what is on screen. It then
		/// copies the .smd and .sif files from each direct subfolder of the program folder into a
		/// same-named subfolder of a new timestamped folder.
		/// </summary>
		private void backupTrayMenuItem_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog browserDlg = new FolderBrowserDialog();
			browserDlg.Description = "메모 파일을 백업할 위치를 지정하세요.\n지정한 위치에 'Backup_날짜시간' 새폴더가 생성됩니다.";
			if (browserDlg.ShowDialog() == DialogResult.OK)
			{
				foreach (MemoForm memoForm in FormList)
				{
					memoForm.TxbMemo.SaveFile(memoForm.FileName);
				}

				string backupPath = browserDlg.SelectedPath + "\\Backup_" + DateTime.Now.ToString("yyyyMMddHHmmss");
				DirectoryInfo di = new DirectoryInfo(backupPath);
				if (!di.Exists)
				{
					di.Create();
				}

				DirectoryInfo directoryInfo = new DirectoryInfo(appPath);
				DirectoryInfo[] infos = directoryInfo.GetDirectories();
				foreach (DirectoryInfo f in infos)
				{
					Directory.CreateDirectory(backupPath + "\\" + f.Name);
					foreach (FileInfo fileInfo in f.GetFiles())
					{
						if (fileInfo.Extension.ToLower().CompareTo(".smd") == 0)
						{
							fileInfo.CopyTo(backupPath + "\\" + f.Name + "\\" + fileInfo.Name, true);
						}
						if (fileInfo.Extension.ToLower().CompareTo(".sif") == 0)
						{
							fileInfo.CopyTo(backupPath + "\\" + f.Name + "\\" + fileInfo.Name, true);
						}
					}
				}

				MessageBox.Show("백업이 완료되었습니다.");
				// Opens the chosen folder in the shell so the new Backup_ folder can be seen.
				System.Diagnostics.Process.Start(browserDlg.SelectedPath);
			}
		}

		/// <summary>
		/// Deletes the open notes' files and every subfolder of the program folder, but one that
		/// holds the chosen folder, before copying.
		/// It accepts .smd and .sif files either directly in the chosen folder or inside its
		/// subfolders.
		/// </summary>
		private void restoreTrayMenuItem_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog browserDlg = new FolderBrowserDialog();
			browserDlg.Description = "백업된 메모 파일이 저장된 폴더를 지정하세요.\n ex)'Backup_날짜시간'";
			if (browserDlg.ShowDialog() == DialogResult.OK)
			{
				if (MessageBox.Show("복원을 진행하면 기존의 메모는 모두 삭제되니 주의하시기 바랍니다." + "\r" + "계속하시겠습니까?", "복원 경고", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					if (FormList != null)
					{
						// ToArray takes a copy first, because closing a form changes
						// Application.OpenForms, which FormList enumerates.
						foreach (MemoForm memoForm in FormList.ToArray())
						{
							File.Delete(memoForm.FileName);
							File.Delete(memoForm.FileInfoName);
							memoForm.Close();
						}
					}

					DirectoryInfo directoryInfo = new DirectoryInfo(appPath);
					DirectoryInfo[] infos = directoryInfo.GetDirectories();
					foreach (DirectoryInfo f in infos)
					{
						// The chosen folder may lie here (the backup folder): it is read below.
						if (!(browserDlg.SelectedPath + Path.DirectorySeparatorChar).StartsWith(f.FullName + Path.DirectorySeparatorChar))
							f.Delete(true);
					}

					DirectoryInfo backupDir = new DirectoryInfo(browserDlg.SelectedPath);
					System.IO.FileInfo[] fileInfos = backupDir.GetFiles();
					if (fileInfos.Length != 0)
					{
						foreach (FileInfo fileInfo in fileInfos)
						{
							if (fileInfo.Extension.ToLower().CompareTo(".smd") == 0)
							{
								// Files lying directly in the chosen folder are restored into the
								// data folder.
								fileInfo.CopyTo(DataPath() + fileInfo.Name, true);
							}
							if (fileInfo.Extension.ToLower().CompareTo(".sif") == 0)
							{
								fileInfo.CopyTo(DataPath() + fileInfo.Name, true);
							}
						}
					}

					DirectoryInfo[] backupSubDirs = backupDir.GetDirectories();
					foreach (DirectoryInfo backupSubDir in backupSubDirs)
					{
						// Each backup subfolder is recreated under the program folder by name, so
						// a Backup_ folder restores data and backup in place.
						Directory.CreateDirectory(appPath + backupSubDir.Name);
						foreach (FileInfo fileInfo in backupSubDir.GetFiles())
						{
							if (fileInfo.Extension.ToLower().CompareTo(".smd") == 0)
							{
								fileInfo.CopyTo(appPath + backupSubDir.Name + "\\" + fileInfo.Name, true);
							}
							if (fileInfo.Extension.ToLower().CompareTo(".sif") == 0)
							{
								fileInfo.CopyTo(appPath + backupSubDir.Name + "\\" + fileInfo.Name, true);
							}
						}
					}
					// Recreates the backup folder in case the deletion above removed it and the
					// backup had none.
					AutoBackupPath();

					MessageBox.Show("복원이 완료되었습니다.");
					MemoLoad();
					// The restored notes replace the start-up files, which show-all must not load.
					isStartShow = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// GetForm keeps settings to one window. The form gets this tray form, presumably so it can
		/// reach its timers.
		/// </summary>
		private void ConfigTrayMenuItem_Click(object sender, EventArgs e)
		{
			var configForm = GetForm("ConfigForm");

			if (configForm == null)
			{
				ConfigForm configform = new ConfigForm(this);
				configform.Show();
			}
			else
			{
				configForm.Activate();
			}
		}

		private void programTrayMenuItem_Click(object sender, EventArgs e)
		{
			var programInfoForm = GetForm("ProgramInfoForm");

			if (programInfoForm == null)
			{
				ProgramInfoForm programinfoform = new ProgramInfoForm();
				programinfoform.Show();
			}
			else
			{
				programInfoForm.Activate();
			}
		}

		/// <summary>
		/// Application.Exit then raises FormClosing, and TrayForm_FormClosing releases the hot
		/// keys.
		/// </summary>
		private void closeTrayMenuItem_Click(object sender, EventArgs e)
		{
			foreach (MemoForm memoForm in FormList)
			{
				memoForm.TxbMemo.SaveFile(memoForm.FileName);
			}
			Application.Exit();
		}

		#endregion

		#region 트레이 아이콘 이벤트 함수

		private void notifyIcon1_DoubleClick(object sender, EventArgs e)
		{
			TrayForm.NewMemo();
		}

		#endregion

		#region 폼 관련 함수

		/// <summary>
		/// Creates a note with a unique timestamped file name, the lowest free 메모N title and the
		/// configured font, colours and opacity. It places the note, saves it, and refreshes the
		/// manager list if the manager is open.
		/// </summary>
		public static void NewMemo()
		{
			MemoForm memoForm = new MemoForm();
			Random rd = new Random();
			int rNum = rd.Next(1, 999);

			memoForm.FileName = DataPath() + DateTime.Now.ToString("yyyyMMddHHmmss") + rNum + ".smd";
			memoForm.FileInfoName = memoForm.FileName.Replace(".smd", ".sif");

			MemoTitleCount = 1;
			// Sorting by title length, then title, lets one pass find the first free number (메모9
			// before 메모10). With 메모1 and 메모2 present the count reaches 3. With 메모2 alone it
			// stays at 1.
			FormList = FormList.OrderBy(x => x.Title.Length).ThenBy(x => x.Title);
			foreach (MemoForm item in FormList)
			{
				if (item.Title == "메모" + MemoTitleCount)
				{
					MemoTitleCount++;
				}
			}

			memoForm.Title = "메모" + MemoTitleCount;

			if (File.Exists(ConfigForm.configPath))
			{
				memoForm.MemoFont = new Font(FileManager.configMemoValues[0], Convert.ToSingle(FileManager.configMemoValues[1]));
				memoForm.TitleBarColor = Color.FromArgb(Convert.ToInt32(FileManager.configMemoValues[2]));
				memoForm.BackColor = Color.FromArgb(Convert.ToInt32(FileManager.configMemoValues[3]));
				memoForm.DeactivateOpacity = Convert.ToDouble(FileManager.configMemoValues[4]);
			}

			int windowWidth = Screen.PrimaryScreen.WorkingArea.Width;
			int windowHeight = Screen.PrimaryScreen.WorkingArea.Height;
			// Placement fills a first column at the right edge from the top down. When that column
			// is full it fills a second column just to its left, and when both are full it falls
			// back to the top-right corner.
			if (FormList.Count() == 0)
			{
				memoForm.Location = new Point(windowWidth - memoForm.Width, 0);
			}
			else
			{
				// The first column is the set of notes whose right edge touches the right side of
				// the working area.
				IEnumerable<MemoForm> xMemoForms = FormList.Where(x => x.Location.X == windowWidth - x.Width);

				if (xMemoForms.Count() == 0)
				{
					memoForm.Location = new Point(windowWidth - memoForm.Width, 0);
				}
				else
				{
					int fMinY = xMemoForms.Min(x => x.Location.Y);
					int fMinX = xMemoForms.Where(x => x.Location.Y == fMinY).Min(x => x.Location.X);
					int fMaxY = xMemoForms.Max(x => x.Location.Y);
					int fMaxHeight = xMemoForms.Where(x => x.Location.Y == fMaxY).Max(x => x.Height);

					// Places the note below the lowest note only if it fits entirely above the
					// bottom. With height 1040, a new note 156 tall, and the lowest note at Y 700
					// and 156 tall, the test is 700 < 728, so the note goes to Y 856.
					if (fMaxY < windowHeight - memoForm.Height - fMaxHeight)
					{
						memoForm.Location = new Point(windowWidth - memoForm.Width, fMaxY + fMaxHeight);
					}
					else
					{
						// The second column is the set of notes whose right edge meets the left
						// edge, fMinX, of the first column's top note.
						IEnumerable<MemoForm> yMemoForms = FormList.Where(x => x.Location.X + x.Width == fMinX);
						if (yMemoForms.Count() == 0)
						{
							// The second column starts level with the top of the first column.
							memoForm.Location = new Point(fMinX - memoForm.Width, fMinY);
						}
						else
						{
							int sMinY = yMemoForms.Min(x => x.Location.Y);
							int sMinX = yMemoForms.Where(x => x.Location.Y == sMinY).Min(x => x.Location.X);
							int sMaxY = yMemoForms.Max(x => x.Location.Y);
							int sMaxHeight = yMemoForms.Where(x => x.Location.Y == sMaxY).Max(x => x.Height);

							if (sMaxY < windowHeight - memoForm.Height - sMaxHeight)
							{
								memoForm.Location = new Point(fMinX - memoForm.Width, sMaxY + sMaxHeight);
							}
							else
							{
								memoForm.Location = new Point(windowWidth - memoForm.Width, 0);
							}
						}
					}
				}
			}

			FormList.ToList().Add(memoForm);
			memoForm.Show();
			memoForm.TxbMemo.SaveFile(memoForm.FileName);

			// GetForm checks that the manager is open, but the refresh runs on the static
			// managerForm reference.
			var memoManagerForm = GetForm("MemoManagerForm");

			if (memoManagerForm != null)
			{
				TrayForm.managerForm.ListViewShow();
			}
		}

		/// <summary>
		/// Returns the first open form with that Name, or null when none is open. Callers use this
		/// to keep single-instance windows.
		/// </summary>
		public static Form GetForm(string formName)
		{
			foreach (Form openForm in Application.OpenForms)
			{
				if (openForm.Name == formName)
					return openForm;
			}

			return null;
		}
		#endregion

		#region Designer
		private static int memoTitleCount = 1;

		/// <summary>
		/// 0x80 is the Win32 WS_EX_TOOLWINDOW extended style, which keeps this hidden window out of
		/// the Alt+Tab list.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x80;
				return cp;
			}
		}

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the tray icon and its menu, and sets up the form to stay hidden: ShowInTaskbar is
		/// false and the window starts minimized. The saveTimer interval set here is only a
		/// default, which ConfigLoad replaces with the configured minutes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrayForm));
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmsTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.보기ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.displayTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hideTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sort1TrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sort2TrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.managerTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.backupTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ConfigTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.programTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.closeTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveTimer = new System.Windows.Forms.Timer(this.components);
			this.cmsTrayMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIcon1.ContextMenuStrip = this.cmsTrayMenu;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "Simple Memo";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// cmsTrayMenu
			// 
			this.cmsTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTrayMenuItem,
            this.toolStripSeparator3,
            this.보기ToolStripMenuItem,
            this.sortTrayMenuItem,
            this.toolStripSeparator1,
            this.managerTrayMenuItem,
            this.toolStripSeparator5,
            this.backupTrayMenuItem,
            this.restoreTrayMenuItem,
            this.toolStripSeparator4,
            this.ConfigTrayMenuItem,
            this.programTrayMenuItem,
            this.toolStripSeparator2,
            this.closeTrayMenuItem});
			this.cmsTrayMenu.Name = "cmsTrayMenu";
			this.cmsTrayMenu.Size = new System.Drawing.Size(235, 232);
			// 
			// newTrayMenuItem
			// 
			this.newTrayMenuItem.Name = "newTrayMenuItem";
			this.newTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.newTrayMenuItem.Text = "새 메모(&N)           Ctrl+Alt+N";
			this.newTrayMenuItem.Click += new System.EventHandler(this.newTrayMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
			// 
			// 보기ToolStripMenuItem
			// 
			this.보기ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayTrayMenuItem,
            this.hideTrayMenuItem});
			this.보기ToolStripMenuItem.Name = "보기ToolStripMenuItem";
			this.보기ToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.보기ToolStripMenuItem.Text = "보기(&S)";
			// 
			// displayTrayMenuItem
			// 
			this.displayTrayMenuItem.Name = "displayTrayMenuItem";
			this.displayTrayMenuItem.Size = new System.Drawing.Size(277, 22);
			this.displayTrayMenuItem.Text = "메모 모두 보기(&S)       Ctrl+Alt+Pgup";
			this.displayTrayMenuItem.Click += new System.EventHandler(this.displayTrayMenuItem_Click);
			// 
			// hideTrayMenuItem
			// 
			this.hideTrayMenuItem.Name = "hideTrayMenuItem";
			this.hideTrayMenuItem.Size = new System.Drawing.Size(277, 22);
			this.hideTrayMenuItem.Text = "메모 모두 숨기기(&H)    Ctrl+Alt+Pgdn";
			this.hideTrayMenuItem.Click += new System.EventHandler(this.hideTrayMenuItem_Click);
			// 
			// sortTrayMenuItem
			// 
			this.sortTrayMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sort1TrayMenuItem,
            this.sort2TrayMenuItem});
			this.sortTrayMenuItem.Name = "sortTrayMenuItem";
			this.sortTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.sortTrayMenuItem.Text = "메모 정렬";
			// 
			// sort1TrayMenuItem
			// 
			this.sort1TrayMenuItem.Name = "sort1TrayMenuItem";
			this.sort1TrayMenuItem.Size = new System.Drawing.Size(214, 22);
			this.sort1TrayMenuItem.Text = "다시 정렬 (해상도 변경시)";
			this.sort1TrayMenuItem.Click += new System.EventHandler(this.sort1TrayMenuItem_Click);
			// 
			// sort2TrayMenuItem
			// 
			this.sort2TrayMenuItem.Name = "sort2TrayMenuItem";
			this.sort2TrayMenuItem.Size = new System.Drawing.Size(214, 22);
			this.sort2TrayMenuItem.Text = "모두 우측 상단으로 정렬";
			this.sort2TrayMenuItem.Click += new System.EventHandler(this.sort2TrayMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(231, 6);
			// 
			// managerTrayMenuItem
			// 
			this.managerTrayMenuItem.Name = "managerTrayMenuItem";
			this.managerTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.managerTrayMenuItem.Text = "메모 관리자(&M)    Ctrl+Alt+M";
			this.managerTrayMenuItem.Click += new System.EventHandler(this.managerTrayMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(231, 6);
			// 
			// backupTrayMenuItem
			// 
			this.backupTrayMenuItem.Name = "backupTrayMenuItem";
			this.backupTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.backupTrayMenuItem.Text = "백업(&B)";
			this.backupTrayMenuItem.Click += new System.EventHandler(this.backupTrayMenuItem_Click);
			// 
			// restoreTrayMenuItem
			// 
			this.restoreTrayMenuItem.Name = "restoreTrayMenuItem";
			this.restoreTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.restoreTrayMenuItem.Text = "복원(&R)";
			this.restoreTrayMenuItem.Click += new System.EventHandler(this.restoreTrayMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(231, 6);
			// 
			// ConfigTrayMenuItem
			// 
			this.ConfigTrayMenuItem.Name = "ConfigTrayMenuItem";
			this.ConfigTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.ConfigTrayMenuItem.Text = "환경 설정(&C)";
			this.ConfigTrayMenuItem.Click += new System.EventHandler(this.ConfigTrayMenuItem_Click);
			// 
			// programTrayMenuItem
			// 
			this.programTrayMenuItem.Name = "programTrayMenuItem";
			this.programTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.programTrayMenuItem.Text = "프로그램 정보(&P)";
			this.programTrayMenuItem.Click += new System.EventHandler(this.programTrayMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
			// 
			// closeTrayMenuItem
			// 
			this.closeTrayMenuItem.Name = "closeTrayMenuItem";
			this.closeTrayMenuItem.Size = new System.Drawing.Size(234, 22);
			this.closeTrayMenuItem.Text = "프로그램 종료(&X)";
			this.closeTrayMenuItem.Click += new System.EventHandler(this.closeTrayMenuItem_Click);
			// 
			// saveTimer
			// 
			this.saveTimer.Interval = 600000;
			this.saveTimer.Tick += new System.EventHandler(this.saveTimer_Tick);
			// 
			// TrayForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "TrayForm";
			this.ShowInTaskbar = false;
			this.Text = "TrayForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrayForm_FormClosing);
			this.Load += new System.EventHandler(this.TrayForm_Load);
			this.cmsTrayMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
	#endregion
}
