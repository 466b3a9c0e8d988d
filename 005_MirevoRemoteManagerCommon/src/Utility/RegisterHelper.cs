using System;

namespace Mirevo.RemoteManager.Common.Utility
{
    public class RegisterHelper
    {
        /// <summary>
        /// 获取自动程序的启动目录
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static string GetServicePath(string serviceName)
        {
            // Quoted ImagePath gives the text inside the first pair of quotes; unquoted gives the
            // text before the first space; for srvany.exe the folder in Parameters\AppDirectory.
            return new Cysafen.Knight.Core.System.Register(Cysafen.Knight.Core.System.RegisterType.LocalMachine).GetExecPath(serviceName);
        }
    }
}
