/*
 * Registers or removes ASP.NET with IIS by running aspnet_regiis.exe for the running CLR version,
 * and reads or flips entries in the IIS web service extension restriction list through ADSI.
 * RegistOrRemoveAspnet and IsRegAspnet both run the tool with "-lv" and count any non-empty output
 * line as registered. The tool path comes from GetAspnet_RegiisPath, which combines the Windows
 * directory with GetHostFrameworkVersion. EnableWebSvcExt and IsEnableWebSvcExt scan the same
 * metabase list and match an entry by its fourth comma-separated field.
 */
using System;
using System.DirectoryServices;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    class IisHelper
    {
        /// <summary>
        /// aspnet注册处理
        /// </summary>
        /// <param name="isReg"></param>
        public static void RegistOrRemoveAspnet(bool isReg)
        {
            string iisRegiisPath = GetAspnet_RegiisPath();
            // The output is split on "\n" with empty entries dropped, so a blank result gives
            // length 0 (not registered). The tool runs again only when the wanted state differs
            // from the current one: "-ua" when registered but isReg is false, "-i -enable" when
            // unregistered and isReg is true.
            string[] regsAsp = Cysafen.Knight.Core.System.Command.RunExecuteCommand(iisRegiisPath, " -lv").Split(new string[] { "\n" },
           StringSplitOptions.RemoveEmptyEntries);//检查是否注册
            if (regsAsp.Length > 0)//已经注册
            {
                if (!isReg)//不注册
                {
                    Cysafen.Knight.Core.System.Command.RunExecuteCommand(iisRegiisPath, " -ua");
                }
            }
            else//未注册
            {
                if (isReg)//设置为注册
                {
                    Cysafen.Knight.Core.System.Command.RunExecuteCommand(iisRegiisPath, " -i -enable");
                }
            }
        }

        public static bool IsRegAspnet()
        {
            string iisRegiisPath = GetAspnet_RegiisPath();
            string[] regsAsp = Cysafen.Knight.Core.System.Command.RunExecuteCommand(iisRegiisPath, " -lv").Split(new string[] { "\n" },
                StringSplitOptions.RemoveEmptyEntries);//检查是否注册
            if (regsAsp.Length > 0)//已经注册
            {
                return true;
            }
            else return false;          
        }       

        /// <summary>
        /// 获取.NET framework的主版本
        /// </summary>
        /// <returns></returns>
        public static string GetHostFrameworkVersion()
        {
            // Revision is left out. For example, Environment.Version 4.0.30319.42000 gives
            // "4.0.30319", which is the form of the Framework folder name used by
            // GetAspnet_RegiisPath.
            return string.Format("{0}.{1}.{2}", Environment.Version.Major, Environment.Version.Minor,
                   Environment.Version.Build);
        }

        /// <summary>
        /// 获取aspnet_regiis.exe的路径
        /// </summary>
        /// <returns></returns>
        public static string GetAspnet_RegiisPath()
        {
            // The Windows directory is found by cutting SystemDirectory at its last backslash,
            // e.g. C:\Windows\system32 becomes C:\Windows, giving
            // C:\Windows\Microsoft.NET\Framework\v4.0.30319\aspnet_regiis.exe.
            return string.Format(@"{0}\Microsoft.NET\Framework\v{1}\aspnet_regiis.exe", Environment.SystemDirectory.Substring(0, Environment.SystemDirectory.LastIndexOf('\\')),
                    GetHostFrameworkVersion());
        }

        /// <summary>
        /// 锁定或解除锁定，一般是PHP启用或禁用IIS WebService扩展拦截时使用
        /// </summary>
        /// <param name="extendName"></param>
        /// <param name="isEnable"></param>
        public static void EnableWebSvcExt(string extendName, bool isEnable)
        {
            DirectoryEntry w3svc = new DirectoryEntry("IIS://LOCALHOST/w3svc");
            // Each entry's string has the enabled flag ("1" or "0") as its first character, and
            // needs more than four comma-separated fields before its fourth field is compared with
            // extendName.
            object[] list = (object[])w3svc.Properties["WebSvcExtRestrictionList"].Value;
            for (int i = 0; i < list.Length; i++)
            {
                string str = list[i].ToString();
                string[] s2 = str.Split(new char[] { ',' });
                if (s2.Length > 4 && s2[3].Equals(extendName, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Only the leading flag character is replaced and the rest of the entry is
                    // kept. The break means only the first matching entry changes. When nothing
                    // matches, CommitChanges still runs with the list unchanged.
                    w3svc.Properties["WebSvcExtRestrictionList"][i] = string.Format("{0}{1}", isEnable ? "1" : "0", str.Substring(1));
                    break;
                }
            }
            w3svc.CommitChanges();
            w3svc.Close();

        }

        /// <summary>
        /// 判断某个wsb组件是否已经锁定
        /// </summary>
        /// <param name="extendName"></param>
        /// <returns></returns>
        public static bool IsEnableWebSvcExt(string extendName)
        {
            DirectoryEntry w3svc = new DirectoryEntry("IIS://LOCALHOST/w3svc");
            object[] list = (object[])w3svc.Properties["WebSvcExtRestrictionList"].Value;
            for (int i = 0; i < list.Length; i++)
            {
                string str = list[i].ToString();
                string[] s2 = str.Split(new char[] { ',' });
                if (s2.Length > 4 && s2[3].Equals(extendName, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The result is true only when the matching entry starts with "1". An
                    // extension with no matching entry gives false.
                    if (str.StartsWith("1"))
                    {
                        return true;
                    }
                    else return false;
                }
            }
            w3svc.CommitChanges();
            w3svc.Close();
            return false;
        }       
    }
}
