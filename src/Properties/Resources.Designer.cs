namespace SimpleMemo.Properties
{
    /// <summary>
    /// Properties/Resources.resx의 이미지를 읽는 리소스 클래스
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("SimpleMemo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Menu => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Menu");

        internal static global::System.Drawing.Bitmap Lock => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Lock");

        internal static global::System.Drawing.Bitmap Close => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Close");

        internal static global::System.Drawing.Bitmap folder_close => (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_close");

        internal static global::System.Drawing.Bitmap folder_open => (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_open");
    }
}
