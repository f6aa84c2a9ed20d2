namespace Darjeeling2.Properties
{
    // Properties/Resources.resx の厳密に型指定されたリソースクラス
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Darjeeling2.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        // 既定スキン（208x28）
        internal static global::System.Drawing.Bitmap solidPiano
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("solidPiano")));
            }
        }
    }
}
