/*
 * Holds a single InService web-service proxy that the static constructor creates once per
 * application domain; pages share it through Instance. Its address points at this machine, using
 * the port read from the KnightService registry entry.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Win32;
using Cysafen.Knight.KnightWeb.KnightServer;

namespace Cysafen.Knight.KnightWeb
{
    /// <summary>
    /// 描述: 内部服务类
    /// </summary>
    public class InnerSvrCls
    {
        #region 变量
        /// <summary>
        /// 内部服务
        /// </summary>
        static InService innerSvr = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        static InnerSvrCls()
        {
            innerSvr = new InService();
            // The port is read only once, here, so a registry change takes effect only after the
            // application restarts.
            innerSvr.Url = string.Format("http://localhost:{0}/InnerService/InService.asmx", GetPortNumber());
            // A timeout of -1 means infinite, so calls wait for the service however long it takes.
            innerSvr.Timeout = -1;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 内部服务
        /// </summary>
        public static InService Instance
        {
            get { return innerSvr; }
        }

        #endregion

        #region 方法
      
        /// <summary>
        /// 获取开通的端口
        /// </summary>
        /// <returns>注册表中配置的端口号，未配置时为52188</returns>
        private static int GetPortNumber()
        {
            int number = 0;

            object obj = GetValue("PortNumber");

            if (obj != null)
            {
                int.TryParse(obj.ToString(), out number);
            }

            // Example: "8080" gives 8080. A missing, non-numeric or non-positive value leaves
            // number at 0 or below, which gives 52188.
            return number > 0 ? number : 52188;
        }

        /// <summary>
        /// 从注册表中获取值
        /// </summary>
        /// <param name="key">值名称</param>
        /// <returns>注册表中的值，不存在时为null</returns>
        private static object GetValue(string key)
        {
            object result = null;
            string svrName = "KnightService";

            string regPath = string.Format(@"SYSTEM\CurrentControlSet\Services\{0}", svrName);

            RegistryKey reg = Registry.LocalMachine.OpenSubKey(regPath);

            // OpenSubKey returns null when the key is absent, and GetValue returns null for a
            // missing value, so both cases yield null.
            if (reg != null)
            {
                result = reg.GetValue(key);
                reg.Close();
            }

            return result;
        }
        #endregion
    }
}
