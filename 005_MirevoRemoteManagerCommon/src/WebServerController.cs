/*
 * Holds one controller for each web server type (IIS, Apache and Nginx), created with the class
 * and returned by the getters, so every caller shares the same instance and its state. Each
 * availability check requires both Exist and CanUse, and because && short-circuits, CanUse is not
 * called when the server is not installed. ChkWebSvrExists chooses a controller by server type and
 * returns only its Exist result.
 */
using Mirevo.RemoteManager.Common.Apache;
using Mirevo.RemoteManager.Common.IIS;
using Mirevo.RemoteManager.Common.Nginx;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// Web服务器控制器的获取入口，每种服务器只有一个控制器实例。
    /// </summary>
    public static class WebServerController
    {
        private static readonly IServerController iisController = new IISController();
        private static readonly IServerController apacheController = new ApacheController();
        private static readonly IServerController nginxController = new NginxController();

        public static IServerController GetIISController()
        {
            return iisController;
        }

        public static IServerController GetApacheController()
        {
            return apacheController;
        }

        public static IServerController GetNginxController()
        {
            return nginxController;
        }

        /// <summary>
        /// IIS已安装并且可以使用
        /// </summary>
        public static bool ExistUsefulIIS()
        {
            return iisController.Exist() && iisController.CanUse();
        }

        /// <summary>
        /// Apache已安装并且可以使用
        /// </summary>
        public static bool ExistUsefulApache()
        {
            return apacheController.Exist() && apacheController.CanUse();
        }

        /// <summary>
        /// Nginx已安装并且可以使用
        /// </summary>
        public static bool ExistUsefulNginx()
        {
            return nginxController.Exist() && nginxController.CanUse();
        }

        /// <summary>
        /// IIS是否已启动
        /// </summary>
        public static bool GetIISStatues()
        {
            return iisController.GetServerStatus();
        }

        /// <summary>
        /// 指定类型的Web服务器是否已安装
        /// </summary>
        public static bool ChkWebSvrExists(WebSvrType svrType)
        {
            switch (svrType)
            {
                case WebSvrType.IISWebSvr:
                    return iisController.Exist();
                case WebSvrType.ApacheWebSvr:
                    return apacheController.Exist();
                // Any type other than IIS or Apache, not only the Nginx type, is checked against
                // the Nginx controller.
                default:
                    return nginxController.Exist();
            }
        }
    }
}
