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
            Register reg =new Register(string.Format(@"SYSTEM\CurrentControlSet\Services\{0}", serviceName),
                RegisterDomainType.LocalMachine);
            string spath = reg.ReadRegeditKey("ImagePath").ToString().Trim();
            // Quoted ImagePath gives the text inside the first pair of quotes; unquoted gives the
            // text before the first space. "C:\a b\x.exe" -k yields C:\a b\x.exe.
            spath = !spath.StartsWith(@"""") ? spath.Split(' ')[0] : spath.Substring(1, spath.IndexOf('"', 1) - 1);
            // For services run through srvany.exe the folder comes from Parameters\AppDirectory
            // instead.
            if (spath.ToLower().IndexOf("srvany.exe", StringComparison.CurrentCultureIgnoreCase) > 0)
            {
                spath = reg.ReadRegeditKey("AppDirectory", @"Parameters").ToString().Trim();
            }
            return spath;
        }
    }
}
