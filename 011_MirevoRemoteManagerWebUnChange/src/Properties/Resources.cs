/*
 * Gives two button images from this assembly's resources through one lazily created
 * ResourceManager, looked up by name in the current UI culture.
 */
using System.Drawing;
using System.Resources;

namespace Mirevo.RemoteManager.WebUnChange.Properties
{
    /// <summary>
    /// 强类型资源类：插件按钮图片
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// Created on first access; later calls reuse the same instance.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Mirevo.RemoteManager.WebUnChange.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap wyfcg1
        {
            get { return (Bitmap)ResourceManager.GetObject("wyfcg1"); }
        }

        internal static Bitmap wyfcg2
        {
            get { return (Bitmap)ResourceManager.GetObject("wyfcg2"); }
        }
    }
}
