/*
 * Gives typed access to images embedded in this assembly: one ResourceManager is made on first
 * use, and each property fetches its bitmap by name in the current UI culture, since no culture is
 * passed.
 */
using System.Drawing;
using System.Resources;

namespace Mirevo.RemoteManager.SiteManager.Properties
{
    /// <summary>
    /// 强类型资源类：插件按钮及窗体图片
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// Lazy creation; the base name must equal the embedded resource name for any lookup to
        /// succeed.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Mirevo.RemoteManager.SiteManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// If the name is not found, GetObject returns null and the Bitmap cast passes that null
        /// through; the same applies to each property below.
        /// </summary>
        internal static Bitmap site1
        {
            get { return (Bitmap)ResourceManager.GetObject("site1"); }
        }

        internal static Bitmap site2
        {
            get { return (Bitmap)ResourceManager.GetObject("site2"); }
        }

        internal static Bitmap 取消
        {
            get { return (Bitmap)ResourceManager.GetObject("取消"); }
        }

        internal static Bitmap close
        {
            get { return (Bitmap)ResourceManager.GetObject("close"); }
        }

        internal static Bitmap cancel2
        {
            get { return (Bitmap)ResourceManager.GetObject("cancel2"); }
        }

        internal static Bitmap ok
        {
            get { return (Bitmap)ResourceManager.GetObject("ok"); }
        }

        internal static Bitmap delsitebg
        {
            get { return (Bitmap)ResourceManager.GetObject("delsitebg"); }
        }

        /// <summary>
        /// ProgramForm's designer uses this image for its loading picture box.
        /// </summary>
        internal static Bitmap load
        {
            get { return (Bitmap)ResourceManager.GetObject("load"); }
        }

        internal static Bitmap Open
        {
            get { return (Bitmap)ResourceManager.GetObject("Open"); }
        }
    }
}
