namespace Personnel.Properties
{
    /// <summary>
    /// 强类型资源类,读取 Resources.resx 中的图片(图片为空白占位图)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Personnel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap cha
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cha"))); }
        }

        internal static global::System.Drawing.Bitmap gou
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("gou"))); }
        }
    }
}
