/*
 * Plugs an environment configuration page into the host. The host sets Application, then asks for
 * the page, its button images and, before exit, whether work is still running. The page is built
 * on first request and then reused, and the running check and Close pass through to it. Setting
 * Application also fills a static field that the static WriteLog uses.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    public class EnvironmentConfig : Mirevo.RemoteManager.PluginInterface.IPlugin
    {
        private Mirevo.RemoteManager.PluginInterface.IApplication _application = null;
        private UserControl _ucEnvironmentConfig = null;
        /// <summary>
        /// This field is shared by all instances, so the last Application set wins.
        /// </summary>
        private static Mirevo.RemoteManager.PluginInterface.IApplication Host = null;

        public static void WriteLog(string msg)
        {
            // Messages logged before any host is set are dropped.
            if (EnvironmentConfig.Host != null)
            {
                EnvironmentConfig.Host.WriteLog(msg);
            }
        }


        #region IPlugin 成员

        public Mirevo.RemoteManager.PluginInterface.IApplication Application
        {
            get
            {
                return _application;
            }
            set
            {
                _application = value;
                Host = value;
            }
        }

        public string Name
        {
            get
            {
                return "EnvironmentConfig";
            }
        }

        public string Description
        {
            get
            {
                return "环境配置";
            }
        }

        /// <summary>
        /// The page is built lazily, so CheckTheadRunning and Close see null until this runs.
        /// </summary>
        public System.Windows.Forms.UserControl GetUI()
        {
            if (_ucEnvironmentConfig == null)
            {
                _ucEnvironmentConfig = new ucEnvironmentConfig();
            }
            return _ucEnvironmentConfig;
        }

        public Image GetButtonImage()
        {
            return Mirevo.RemoteManager.EnvironmentConfig.Properties.Resources.hjpz1;
        }

        public Image GetButtonSelectedImage()
        {
            return Mirevo.RemoteManager.EnvironmentConfig.Properties.Resources.hjpz2;
        }

        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            // These are the results when no page exists: nothing running, exit allowed and a
            // return of false.
            errMsg = string.Empty;
            canExit = true;
            if (_ucEnvironmentConfig != null)
            {
                return ((ucEnvironmentConfig)_ucEnvironmentConfig).CheckTheadRunning(ref errMsg,out canExit);
            }
            return false;
        }


        public void Close()
        {
            // Skipped when the page was never requested.
            if (_ucEnvironmentConfig != null)
            {
                ((ucEnvironmentConfig)_ucEnvironmentConfig).Close();
            }
        }
        #endregion
    }
}
