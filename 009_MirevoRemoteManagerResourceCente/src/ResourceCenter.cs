/*
 * Implements the host's plugin contract for the resource center: it reports a fixed name and
 * description, supplies the button images and creates its user control once, on first request.
 * Assigning Application also stores the host in a static field, so other code can log through
 * WriteLog. Shutdown checks and Close are passed to the control only if it has been created.
 */
using System.Drawing;
using System.Windows.Forms;

using Mirevo.RemoteManager.PluginInterface;
using Mirevo.RemoteManager.Controls;
using Mirevo.RemoteManager.ResourceCenter.Properties;
using Mirevo.RemoteManager.Common;

namespace Mirevo.RemoteManager.ResourceCenter
{
    public class ResourceCenter:IPlugin//Plugin Class Implementing IPlugin interface
    {
        // 提供给其他工程 写 Log
        private static IApplication Host;

        /// <summary>
        /// Messages are dropped until Application has been assigned a non-null host.
        /// </summary>
        public static void WriteLog(string msg)
        {
            if ( Host != null )
            {
                Host.WriteLog( msg );
            }
        }

        private IApplication _application = null;
        private UserControl _ucResourceCenter = null;

        public IApplication Application
        {
            get { return _application; }
            set 
            {
                _application = value;
                Host = value;
            }
        }

        public string Name
        {
            get { return "ResourceCenter"; }
        }

        public string Description
        {
            get { return "资源中心"; }
        }

        public UserControl GetUI()
        {
            // Later calls reuse this instance, so every caller shares one control.
            if (_ucResourceCenter == null)
                _ucResourceCenter = new ucResourceCenter();
            return _ucResourceCenter;
        }

        public Image GetButtonImage()
        {
            return Resources.resource1;
        }
        public Image GetButtonSelectedImage()
        {
            return Resources.resource2;
        }

        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            errMsg = string.Empty;
            canExit = true;

            // If no control has been created, this returns false with errMsg empty and canExit
            // true.
            if (_ucResourceCenter != null)
            {
                return ((ucResourceCenter)_ucResourceCenter).CheckTheadRunning(ref errMsg, out canExit);
            }
            else
                return false;
        }

        public void Close()
        {
            if (_ucResourceCenter != null)
                ((ucResourceCenter)_ucResourceCenter).Close();
        }


        // 下载的服务器地址
        public static string DownloadServerUrl =Configuration.GetServerUrl();
    }
}
