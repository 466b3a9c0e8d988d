/*
 * Gives typed access to the images embedded in this assembly's resource file. Each property looks
 * up its image by a key equal to its own name through one shared ResourceManager, which is created
 * on first use.
 */
namespace Mirevo.RemoteManager.DataBackup.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 强类型资源类：图片取自 Mirevo.RemoteManager.DataBackup.Properties.Resources.resx
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created once, on first access, and reused by every property after
                // that.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Mirevo.RemoteManager.DataBackup.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The key passed to GetObject must match the resource name exactly. A missing key yields
        /// null, and a resource that is not an image makes the cast throw.
        /// </summary>
        internal static Bitmap downloadsetbg
        {
            get { return (Bitmap)ResourceManager.GetObject("downloadsetbg"); }
        }

        internal static Bitmap minclose
        {
            get { return (Bitmap)ResourceManager.GetObject("minclose"); }
        }

        internal static Bitmap 下一步
        {
            get { return (Bitmap)ResourceManager.GetObject("下一步"); }
        }

        internal static Bitmap 取消
        {
            get { return (Bitmap)ResourceManager.GetObject("取消"); }
        }

        /// <summary>
        /// Used as the normal image of the close button in the backup file list dialog.
        /// </summary>
        internal static Bitmap 确定
        {
            get { return (Bitmap)ResourceManager.GetObject("确定"); }
        }

        internal static Bitmap 浏览
        {
            get { return (Bitmap)ResourceManager.GetObject("浏览"); }
        }

        internal static Bitmap 浏览文件
        {
            get { return (Bitmap)ResourceManager.GetObject("浏览文件"); }
        }

        internal static Bitmap 搜索
        {
            get { return (Bitmap)ResourceManager.GetObject("搜索"); }
        }

        internal static Bitmap 备份
        {
            get { return (Bitmap)ResourceManager.GetObject("备份"); }
        }

        internal static Bitmap 还原
        {
            get { return (Bitmap)ResourceManager.GetObject("还原"); }
        }

        /// <summary>
        /// The Chinese-named properties are named after their resource keys, so renaming one
        /// without its key makes the property return null.
        /// </summary>
        internal static Bitmap 备份所有对象
        {
            get { return (Bitmap)ResourceManager.GetObject("备份所有对象"); }
        }

        internal static Bitmap 所有备份文件
        {
            get { return (Bitmap)ResourceManager.GetObject("所有备份文件"); }
        }

        internal static Bitmap 数据库自动备份
        {
            get { return (Bitmap)ResourceManager.GetObject("数据库自动备份"); }
        }

        internal static Bitmap 文件自动备份
        {
            get { return (Bitmap)ResourceManager.GetObject("文件自动备份"); }
        }

        internal static Bitmap 添加为对象
        {
            get { return (Bitmap)ResourceManager.GetObject("添加为对象"); }
        }

        internal static Bitmap 刷新数据库列表
        {
            get { return (Bitmap)ResourceManager.GetObject("刷新数据库列表"); }
        }

        /// <summary>
        /// Like the others, this fetches the image anew through GetObject each time it is read.
        /// </summary>
        internal static Bitmap backup1
        {
            get { return (Bitmap)ResourceManager.GetObject("backup1"); }
        }

        internal static Bitmap backup2
        {
            get { return (Bitmap)ResourceManager.GetObject("backup2"); }
        }
    }
}
