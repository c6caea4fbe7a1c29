using System.Windows.Forms;

namespace SimpleMemo
{
    /// <summary>
    /// 메모 타이틀바와 메모 관리자의 이미지 버튼 (FlatAppearance와 Image는 디자이너에서 설정)
    /// </summary>
    public class UserButton : Button
    {
    }
}
