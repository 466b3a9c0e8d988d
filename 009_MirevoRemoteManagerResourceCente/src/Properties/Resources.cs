/*
 * Gives typed access to bitmaps embedded in this assembly's resources: one lazily created
 * ResourceManager serves every property, and each property looks its image up by name in the
 * culture held by Culture.
 */
namespace Mirevo.RemoteManager.ResourceCenter.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 强类型资源类（Properties\Resources.resx 中的图片）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Built on first access and reused after that; the base name must equal the compiled
        /// resource's name for lookups to work.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Mirevo.RemoteManager.ResourceCenter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, and then lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// If the name is not found, GetObject returns null and the Bitmap cast passes that null
        /// through instead of throwing; the same holds for every image property here.
        /// </summary>
        internal static Bitmap resource1
        {
            get { return (Bitmap)ResourceManager.GetObject("resource1", resourceCulture); }
        }

        internal static Bitmap resource2
        {
            get { return (Bitmap)ResourceManager.GetObject("resource2", resourceCulture); }
        }

        internal static Bitmap 统一按钮
        {
            get { return (Bitmap)ResourceManager.GetObject("统一按钮", resourceCulture); }
        }

        internal static Bitmap close
        {
            get { return (Bitmap)ResourceManager.GetObject("close", resourceCulture); }
        }

        internal static Bitmap minimizebox
        {
            get { return (Bitmap)ResourceManager.GetObject("minimizebox", resourceCulture); }
        }

        internal static Bitmap 另存
        {
            get { return (Bitmap)ResourceManager.GetObject("另存", resourceCulture); }
        }
    }
}
