/*
 * Plugs the tamper-protection feature into the host through IPlugin, giving its name, description,
 * button images and one lazily created control, and forwards shutdown checks and closing to that
 * control.
 */
using System.Windows.Forms;
using System.Drawing;
using Mirevo.RemoteManager.PluginInterface;
using Mirevo.RemoteManager.WebUnChange.Properties;
namespace Mirevo.RemoteManager.WebUnChange
{
    class WebUnChange : IPlugin
    {
        /// <summary>
        /// The Application setter writes both fields, so this static copy holds the last assigned
        /// application for code without the plugin instance.
        /// </summary>
        public static IApplication _main;
        private IApplication _application = null;
        public IApplication Application
        {
            set 
            { 
                _application = value;
                _main = value;
            }
            get { return _application; }
        }
  

        private UserControl _ucWebUnChange = null;

        public string Name { get { return "WebUnChange"; } }
        public string Description { get { return "网页防篡改"; } }

        public UserControl GetUI()
        {
            // The control is built on first request and then reused.
            if (_ucWebUnChange == null)
                _ucWebUnChange = new ucWebUnChange();
            return _ucWebUnChange;
        }

        public Image GetButtonImage()
        {
            return Resources.wyfcg1;
        }

        public Image GetButtonSelectedImage()
        {
            return Resources.wyfcg2;
        }

        public bool CheckTheadRunning(ref string errMsg, out bool canExit) 
        {
            errMsg = string.Empty;
            canExit = true;
            // If the UI was never opened, this returns false with an empty errMsg and canExit set
            // to true.
            if (_ucWebUnChange != null)
                return ((ucWebUnChange)_ucWebUnChange).CheckTheadRunning(ref errMsg, out canExit);
            return false;
        }

        public void Close()
        {
            if (_ucWebUnChange != null)
                ((ucWebUnChange)_ucWebUnChange).Close();
        }
    }
}
