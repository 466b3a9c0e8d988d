/*
 * Plugin entry point that gives the host its name, its button images and one site-manager control.
 * It also passes the host's exit and close requests on to that control. Setting Application also
 * fills a static copy of the host so that WriteLog can be called from anywhere.
 */
using System.Drawing;
using System.Windows.Forms;
using Mirevo.RemoteManager.Controls;
using Mirevo.RemoteManager.PluginInterface;

namespace Mirevo.RemoteManager.SiteManager
{
    public class SiteManager : IPlugin
    {
        private static IApplication HostApp;
        private IApplication _application = null;
        private UserControl _ucSiteManager=null;

        /// <summary>
        /// Messages are dropped until the host sets Application.
        /// </summary>
        public static void WriteLog(string msg)
        {
            if (HostApp != null)
            {
                HostApp.WriteLog(msg);
            }
        }

        public IApplication Application
        {
            get { return this._application; }
            set 
            {
                this._application = value;
                HostApp = value;
            }
        }

        public string Name
        {
            get { return "SiteManager"; }
        }

        public string Description
        {
            get { return "站点管理"; }
        }

        public UserControl GetUI()
        {
            // The control is created on first request and then reused.
            if (this._ucSiteManager == null)
            {
                this._ucSiteManager = new ucSiteManagerEx();
            }
            return this._ucSiteManager;
        }

        public Image GetButtonImage()
        {
            return Properties.Resources.site1;
        }

        public Image GetButtonSelectedImage()
        {
            return Properties.Resources.site2;
        }

        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            errMsg = string.Empty;
            canExit = true;
            // Before the UI exists, it returns false with canExit true and an empty errMsg.
            if (this._ucSiteManager != null)
            {
                return (this._ucSiteManager as ucSiteManager).CheckTheadRunning(ref errMsg, out canExit);
            }
            return false;
        }

        public void Close()
        {
            if (this._ucSiteManager != null)
            {
                (this._ucSiteManager as ucSiteManager).Close();
            }
        }
    }
}
