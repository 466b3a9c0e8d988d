/*
 * Gives typed access to six images in this assembly's embedded Properties.Resources resource. The
 * ResourceManager is created on first use, and each property looks up its image by name.
 */
using System.Drawing;
using System.Resources;

namespace Mirevo.RemoteManager.MainApplication.Properties
{
    /// <summary>
    /// 主窗体用到的图片资源
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource name exactly; otherwise every
                // lookup throws MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Mirevo.RemoteManager.MainApplication.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null for a name missing from the resource, and the cast passes that
        /// null through.
        /// </summary>
        internal static Bitmap min { get { return (Bitmap)ResourceManager.GetObject("min"); } }
        internal static Bitmap exit { get { return (Bitmap)ResourceManager.GetObject("exit"); } }
        internal static Bitmap more { get { return (Bitmap)ResourceManager.GetObject("more"); } }
        internal static Bitmap home1 { get { return (Bitmap)ResourceManager.GetObject("home1"); } }
        internal static Bitmap home2 { get { return (Bitmap)ResourceManager.GetObject("home2"); } }
        internal static Bitmap background { get { return (Bitmap)ResourceManager.GetObject("background"); } }
    }
}
