namespace AlteDor.Properties {
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，用于查找 Resources.resx 中的图片。
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("AlteDor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap main_nr_new {
            get { return (Bitmap)ResourceManager.GetObject("main_nr_new"); }
        }

        internal static Bitmap wheel {
            get { return (Bitmap)ResourceManager.GetObject("wheel"); }
        }
    }
}
