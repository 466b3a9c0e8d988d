/*
 * Gives typed access to this assembly's embedded images. Each property fetches its image by a key
 * equal to its own name through a ResourceManager that is created on first use and then shared.
 */
using System.Drawing;
using System.Resources;

namespace Mirevo.RemoteManager.DbManager.Properties
{
    /// <summary>
    /// 强类型资源类：插件按钮、对话框及工具按钮图片
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access only and reused by every property after
                // that.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Mirevo.RemoteManager.DbManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap shu1
        {
            // A missing key yields null; a resource that is not an image makes the cast throw.
            get { return (Bitmap)ResourceManager.GetObject("shu1"); }
        }

        internal static Bitmap shu2
        {
            get { return (Bitmap)ResourceManager.GetObject("shu2"); }
        }

        internal static Bitmap close
        {
            get { return (Bitmap)ResourceManager.GetObject("close"); }
        }

        internal static Bitmap CreateDatabaseBg
        {
            get { return (Bitmap)ResourceManager.GetObject("CreateDatabaseBg"); }
        }

        internal static Bitmap run
        {
            get { return (Bitmap)ResourceManager.GetObject("run"); }
        }

        internal static Bitmap Open
        {
            get { return (Bitmap)ResourceManager.GetObject("Open"); }
        }
    }
}
