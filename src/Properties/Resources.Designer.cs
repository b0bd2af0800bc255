namespace MiniAlert.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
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
                    resourceMan = new global::System.Resources.ResourceManager("MiniAlert.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon Alert => (global::System.Drawing.Icon)ResourceManager.GetObject("Alert");

        internal static global::System.Drawing.Bitmap up_icon => (global::System.Drawing.Bitmap)ResourceManager.GetObject("up_icon");

        internal static global::System.Drawing.Bitmap down_icon => (global::System.Drawing.Bitmap)ResourceManager.GetObject("down_icon");

        internal static global::System.Drawing.Bitmap MenuEdit => (global::System.Drawing.Bitmap)ResourceManager.GetObject("MenuEdit");

        internal static global::System.Drawing.Bitmap Delete => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Delete");

        internal static global::System.Drawing.Bitmap Export => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Export");
    }
}
