using System;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SimpleMemo
{
    /// <summary>
    /// Reads and writes INI files through the Win32 private profile API. Every value is stored as
    /// text, and the readers return arrays whose index order is the contract callers rely on.
    /// </summary>
    public class FileManager
    {
        public static string[] configGeneralValues;
        public static string[] configMemoValues;
        public static string[] configManagerValues;
        #region 클래스 멤버
        /// <summary>
        /// WritePrivateProfileString creates the file, section and key as needed and overwrites an
        /// existing key.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(String section, String key, String def, StringBuilder retVal, int size, String filePath);
        #endregion 클래스 멤버

        #region Memo

        /// <summary>
        /// ini 파일에 폼 크기 기록
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <param name="isFold">폼의 접힌 상태</param>
        /// <param name="minSize">폼의 최소 크기</param>
        /// <param name="preSize">폼의 이전 크기</param>
        public static void WriteMinSize(string filePath, bool isFold, Size minSize, Size preSize)
        {
            WritePrivateProfileString("Form", "isFold", isFold.ToString(), filePath);
            // SizeConverter formats with the current culture, e.g. a 300 by 200 size becomes "300,
            // 200" where the list separator is a comma. Readers must parse under the same culture.
            WritePrivateProfileString("Form", "MinimumSize", new SizeConverter().ConvertToString(minSize), filePath);
            WritePrivateProfileString("Form", "PreviousSize", new SizeConverter().ConvertToString(preSize), filePath);
        }

        /// <summary>
        /// ini 파일에 폼의 Size 기록
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <param name="size">폼의 Size</param>
        public static void WriteMemoSize(string filePath, Size size)
        {
            WritePrivateProfileString("Form", "Size", new SizeConverter().ConvertToString(size), filePath);
        }

        /// <summary>
        /// ini 파일에 폼의 색 기록
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <param name="titleBarColor">폼의 TitleBar Color 값</param>
        /// <param name="backColor">폼의 Back Color 값</param>
        public static void WriteMemoColor(string filePath, Color titleBarColor, Color backColor)
        {
            // ToArgb packs alpha, red, green and blue into a signed int, so opaque white is stored
            // as -1. Color.FromArgb restores it, though a named color loses its name.
            WritePrivateProfileString("Form", "TitleBarColor", titleBarColor.ToArgb().ToString(), filePath);
            WritePrivateProfileString("Form", "BackColor", backColor.ToArgb().ToString(), filePath);
        }

        /// <summary>
        /// ini 파일에 폼의 위치 기록
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <param name="location">폼의 위치</param>
        public static void WriteMemoLocation(string filePath, Point location)
        {
            WritePrivateProfileString("Form", "Location", new PointConverter().ConvertToString(location), filePath);
        }

        /// <summary>
        /// ini 파일에 폼의 제목 기록
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <param name="title">폼의 제목</param>
        public static void WriteMemoTitle(string filePath, string title)
        {
            WritePrivateProfileString("Form", "Title", title, filePath);
        }

        /// <summary>
        /// ini 파일에 폼의 비밀번호 설정 정보 기록
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <param name="isPassword">비밀번호 사용 여부</param>
        /// <param name="password">비밀번호</param>
        public static void WriteMemoPassword(string filePath, string isPassword, string password)
        {
            // Both values are written exactly as passed; this method does not transform the
            // password.
            WritePrivateProfileString("Secret", "isPassword", isPassword, filePath);
            WritePrivateProfileString("Secret", "Password", password, filePath);
        }

        /// <summary>
        /// ini파일을 읽어 폼의 정보를 오름차순으로 가져오는 메서드
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <returns>폼의 정보</returns>
        public static string[] ReadMemoInfo(string filePath)
        {
            // Titles and stored passwords run past 100 characters; a TextBox holds 32767.
            StringBuilder sb = new StringBuilder(32767);
            // Index order: 0 isFold, 1 MinimumSize, 2 PreviousSize, 3 Size, 4 BackColor, 5
            // TitleBarColor, 6 Location, 7 Title, 8 isPassword, 9 Password. BackColor comes before
            // TitleBarColor here, the reverse of WriteMemoColor.
            string[] info = new string[10];

            // The same builder is reused and each call replaces its contents. An absent file or
            // key yields the empty default rather than an exception. A size of 100 keeps at most
            // 99 characters.
            GetPrivateProfileString("Form", "isFold", string.Empty, sb, 100, filePath);
            info[0] = sb.ToString();

            GetPrivateProfileString("Form", "MinimumSize", string.Empty, sb, 100, filePath);
            info[1] = sb.ToString();

            GetPrivateProfileString("Form", "PreviousSize", string.Empty, sb, 100, filePath);
            info[2] = sb.ToString();

            GetPrivateProfileString("Form", "Size", string.Empty, sb, 100, filePath);
            info[3] = sb.ToString();

            GetPrivateProfileString("Form", "BackColor", string.Empty, sb, 100, filePath);
            info[4] = sb.ToString();

            GetPrivateProfileString("Form", "TitleBarColor", string.Empty, sb, 100, filePath);
            info[5] = sb.ToString();

            GetPrivateProfileString("Form", "Location", string.Empty, sb, 100, filePath);
            info[6] = sb.ToString();

            // Title and Password ask for the full builder capacity. The size passed must never
            // exceed that capacity.
            GetPrivateProfileString("Form", "Title", string.Empty, sb, 32767, filePath);
            info[7] = sb.ToString();

            GetPrivateProfileString("Secret", "isPassword", string.Empty, sb, 100, filePath);
            info[8] = sb.ToString();

            GetPrivateProfileString("Secret", "Password", string.Empty, sb, 32767, filePath);
            info[9] = sb.ToString();
            return info;
        }
        #endregion
        
        #region Config
        /// <summary>
        /// 일반 탭 설정을 config.ini 파일에 쓰는 메서드
        /// </summary>
        /// <param name="filePath">config.ini 파일 경로</param>
        /// <param name="startup">windows의 시작프로그램 등록 여부</param>
        /// <param name="startShow">프로그램 시작시 저장해둔 메모장 보여줄 것인지 여부</param>
        /// <param name="save">메모를 자동저장하는 기능 사용 여부</param>
        /// <param name="saveValue">메모 저장 최소 (3~30초)</param>
        /// <param name="backup">자동으로 메모를 백업하는 기능 사용 여부</param>
        /// <param name="backupValue">메모 백업 주기 최소(7~90일)</param>
        public static void WriteConfigGeneral(string filePath, bool startup, bool startShow, bool save, decimal saveValue, bool backup, decimal backupValue)
        {
            // Values are written as given; the ranges in the summary are not checked here.
            // decimal.ToString follows the current culture, e.g. 5 becomes "5".
            WritePrivateProfileString("General", "Startup", startup.ToString(), filePath);
            WritePrivateProfileString("General", "StartShow", startShow.ToString(), filePath);
            WritePrivateProfileString("General", "AutoSave", save.ToString(), filePath);
            WritePrivateProfileString("General", "AutoSaveValue", saveValue.ToString(), filePath);
            WritePrivateProfileString("General", "AutoBackup", backup.ToString(), filePath);
            WritePrivateProfileString("General", "AutoBackupValue", backupValue.ToString(), filePath);
        }

        /// <summary>
        /// SimpleMemo 프로그램을 실행한 다음,
        /// 설정한 백업 주기 이전에는 백업을 하지 않기 위해 날짜를 저장하는 메서드
        /// </summary>
        /// <param name="filePath">config.ini 파일 경로</param>
        /// <param name="date">저장할 날짜</param>
        public static void WriteConfigAutoBackupStartDate(string filePath, DateTime date)
        {
            // ToShortDateString uses the current culture's pattern, so the stored date parses
            // reliably only under the same culture.
            WritePrivateProfileString("General", "AutoBackupStartDate", date.ToShortDateString(), filePath);
        }

        /// <summary>
        /// 프로그램 최초 실행 여부 저장 메서드
        /// </summary>
        /// <param name="filePath">config.ini 파일 경로</param>
        /// <param name="isFirstRun">최초 실행 여부</param>
        public static void WriteConfigFirstRun(string filePath, bool isFirstRun)
        {
            WritePrivateProfileString("General", "FirstRun", isFirstRun.ToString(), filePath);
        }

        /// <summary>
        /// 메모 탭 설정을 config.ini 파일에 쓰는 메서드
        /// </summary>
        /// <param name="filePath">config.ini 파일 경로</param>
        /// <param name="font">메모장 폰트 서체</param>
        /// <param name="fontSize">메모장 폰트 크기</param>
        /// <param name="mColor">메모장 색</param>
        /// <param name="mBorderColor">메모장 창테두리 색</param>
        /// <param name="opacity">메모장 비활성화되었을 때의 투명도 값</param>
        public static void WriteConfigMemo(string filePath, string font, string fontSize, Color mColor, Color mBorderColor, double opacity)
        {
            WritePrivateProfileString("Memo", "Font", font, filePath);
            WritePrivateProfileString("Memo", "FontSize", fontSize, filePath);
            WritePrivateProfileString("Memo", "MemoColor", mColor.ToArgb().ToString(), filePath);
            WritePrivateProfileString("Memo", "MemoBorderColor", mBorderColor.ToArgb().ToString(), filePath);
            // double.ToString uses the current culture's decimal separator, e.g. 0.8 may be stored
            // as "0.8" or "0,8".
            WritePrivateProfileString("Memo", "DeactivateOpacity", opacity.ToString(), filePath);
        }

        /// <summary>
        /// 메모 매니저 위치값과 크기값을 config.ini 파일에 쓰는 메서드
        /// </summary>
        /// <param name="filePath">config.ini 파일 경로</param>
        /// <param name="x">X 좌표</param>
        /// <param name="y">Y 좌표</param>
        /// <param name="width">메모 매니저 폭</param>
        /// <param name="height">메모 매니저 높이</param>
        public static void WriteConfigManager(string filePath, int x, int y, int width, int height)
        {
            WritePrivateProfileString("Manager", "LocationX", x.ToString(), filePath);
            WritePrivateProfileString("Manager", "LocationY", y.ToString(), filePath);
            WritePrivateProfileString("Manager", "FormWidth", width.ToString(), filePath);
            WritePrivateProfileString("Manager", "FormHeight", height.ToString(), filePath);
        }

        /// <summary>
        /// config.ini 파일에서 일반 탭의 설정값을 읽는 메서드
        /// </summary>
        /// <param name="filePath">config.ini 파일 경로</param>
        /// <returns>windows의 시작프로그램 등록 여부, 프로그램 시작시 저장해둔 메모장 보여줄 것인지 여부, 메모를 자동저장하는 기능 사용 여부,
        /// 메모 저장 최소 (3~30초), 자동으로 메모를 백업하는 기능 사용 여부, 메모 백업 주기 최소(7~90일), 마지막으로 백업한 날짜</returns>
        public static string[] ReadConfigGeneral(string filePath)
        {
            // Capacity 100 matches the size passed to every call below, so longer values are cut
            // to 99 characters.
            StringBuilder sb = new StringBuilder(100);
            // Index order: 0 Startup, 1 StartShow, 2 AutoSave, 3 AutoSaveValue, 4 AutoBackup, 5
            // AutoBackupValue, 6 AutoBackupStartDate, 7 FirstRun.
            string[] configValues = new string[8];

            GetPrivateProfileString("General", "Startup", string.Empty, sb, 100, filePath);
            configValues[0] = sb.ToString();

            GetPrivateProfileString("General", "StartShow", string.Empty, sb, 100, filePath);
            configValues[1] = sb.ToString();

            GetPrivateProfileString("General", "AutoSave", string.Empty, sb, 100, filePath);
            configValues[2] = sb.ToString();

            GetPrivateProfileString("General", "AutoSaveValue", string.Empty, sb, 100, filePath);
            configValues[3] = sb.ToString();

            GetPrivateProfileString("General", "AutoBackup", string.Empty, sb, 100, filePath);
            configValues[4] = sb.ToString();

            GetPrivateProfileString("General", "AutoBackupValue", string.Empty, sb, 100, filePath);
            configValues[5] = sb.ToString();

            GetPrivateProfileString("General", "AutoBackupStartDate", string.Empty, sb, 100, filePath);
            configValues[6] = sb.ToString();

            GetPrivateProfileString("General", "FirstRun", string.Empty, sb, 100, filePath);
            configValues[7] = sb.ToString();
            return configValues;
        }

        /// <summary>
        /// config.ini 파일에서 메모 탭의 설정값을 읽는 메서드
        /// </summary>
        /// <param name="filePath">config.ini 파일 경로</param>
        /// <returns>메모장 폰트 서체, 메모장 폰트 크기, 메모장 색, 메모장 창테두리 색, 메모장 비활성화되었을때의 투명도 값 </returns>
        public static string[] ReadConfigMemo(string filePath)
        {
            StringBuilder sb = new StringBuilder(100);
            // Index order: 0 Font, 1 FontSize, 2 MemoColor, 3 MemoBorderColor, 4
            // DeactivateOpacity.
            string[] configValues = new string[5];

            GetPrivateProfileString("Memo", "Font", string.Empty, sb, 100, filePath);
            configValues[0] = sb.ToString();

            GetPrivateProfileString("Memo", "FontSize", string.Empty, sb, 100, filePath);
            configValues[1] = sb.ToString();
            
            GetPrivateProfileString("Memo", "MemoColor", string.Empty, sb, 100, filePath);
            configValues[2] = sb.ToString();

            GetPrivateProfileString("Memo", "MemoBorderColor", string.Empty, sb, 100, filePath);
            configValues[3] = sb.ToString();

            GetPrivateProfileString("Memo", "DeactivateOpacity", string.Empty, sb, 100, filePath);
            configValues[4] = sb.ToString();
            return configValues;
        }

        /// <summary>
        /// config.ini 파일에서 메모 매니저의 설정값을 읽는 메서드
        /// </summary>
        /// <param name="filePath">ini 파일 경로</param>
        /// <returns>폼의 정보(위치,폭,높이)</returns>
        public static string[] ReadConfigManager(string filePath)
        {
            StringBuilder sb = new StringBuilder(100);
            // Index order matches WriteConfigManager: 0 LocationX, 1 LocationY, 2 FormWidth, 3
            // FormHeight.
            string[] configValues = new string[4];

            GetPrivateProfileString("Manager", "LocationX", string.Empty, sb, 100, filePath);
            configValues[0] = sb.ToString();

            GetPrivateProfileString("Manager", "LocationY", string.Empty, sb, 100, filePath);
            configValues[1] = sb.ToString();

            GetPrivateProfileString("Manager", "FormWidth", string.Empty, sb, 100, filePath);
            configValues[2] = sb.ToString();

            GetPrivateProfileString("Manager", "FormHeight", string.Empty, sb, 100, filePath);
            configValues[3] = sb.ToString();
            return configValues;
        }
        #endregion
    }
}
