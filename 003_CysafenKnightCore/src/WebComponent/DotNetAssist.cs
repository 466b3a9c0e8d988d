/*
 * Finds, registers and assigns ASP.NET versions for IIS sites by running aspnet_regiis.exe, and
 * installs or removes IIS through sysocmgr or pkgmgr. The newer helpers locate aspnet_regiis under
 * the running runtime's framework folder and parse its -lv and -lk listings. The older helpers
 * probe fixed framework subfolders under the Windows folder. IIS installation on older systems
 * temporarily redirects the Windows setup source paths in the registry. It keeps the previous
 * values in two static fields that SetRegPackPath fills and ResumeRegPackPath writes back, so
 * those two calls must run as a pair. Install and uninstall results are judged by polling whether
 * the w3svc service exists.
 */
using System;
using System.Data;
using System.Collections;
using System.DirectoryServices;
using System.Collections.Generic;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.WebComponent
{
    /// <summary>
    /// IIS 版本控制
    /// </summary>
    public class DotNetAssist
    {
        #region New GetAspNetVersions,GetSitesAspNetVersion

        /// <summary>
        /// 获取当前的.NET框架版本
        /// </summary>
        /// <returns></returns>
        private static string GetDotNetVersion()
        {
            // Keeps only major, minor and build, which match the framework folder name; for
            // example, a runtime version 4.0.30319.42000 gives "4.0.30319".
            return string.Format("{0}.{1}.{2}",
                Environment.Version.Major,
                Environment.Version.Minor,
                Environment.Version.Build);
        }

        /// <summary>
        /// 获取当前.NET的Asp.Net反注册命令
        /// </summary>
        /// <param name="dotNetVersion"></param>
        /// <returns></returns>
        private static string GetAspNetCommand(string dotNetVersion)
        {
            // Drops the last segment of the system directory to get the Windows folder, so a
            // system directory of C:\Windows\System32 and version 4.0.30319 give
            // C:\Windows\Microsoft.NET\Framework\v4.0.30319\aspnet_regiis.exe.
            return string.Format("{0}\\Microsoft.NET\\Framework\\v{1}\\aspnet_regiis.exe",
                Environment.SystemDirectory.Substring(0, Environment.SystemDirectory.LastIndexOf('\\')),
                dotNetVersion);
        }

        /// <summary>
        /// 获取当前系统中存在的Asp.Net版本
        /// </summary>
        /// <returns></returns>
        public static string[] GetAspNetVersions()
        {
            // Uses the aspnet_regiis of the runtime this process runs on; its -lv option lists the
            // installed ASP.NET versions one per line.
            string allversion = GetAspNetCommand(GetDotNetVersion());
            string cmdStr = Command.RunExecuteCommand(allversion, " -lv");
            var arrys = cmdStr.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> lst = new List<string>();
            try
            {
                foreach (string s in arrys)
                {
                    // Cuts each line at the first dot found from index 4 onward, so a line
                    // starting "2.0.50727.0" yields "v2.0.50727"; a line with no such dot throws
                    // and ends the loop.
                    lst.Add("v" + s.Substring(0, s.IndexOf(".", 4)));
                }
            }
            catch
            {
                // On a parse failure, runs aspnet_regiis -i and still returns whatever versions
                // were collected before the failing line.
                Command.RunExecuteCommand(allversion, " -i");
            }
            return lst.ToArray();
        }

        /// <summary>
        /// 获取站点对应的Asp.Net版本
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetSitesAspNetVersion() 
        {
            string allversion = GetAspNetCommand(GetDotNetVersion());
            // The -lk option lists metabase paths, each with the ASP.NET version mapped to it, one
            // path per line.
            string cmdStr = Command.RunExecuteCommand(allversion, " -lk");
            var arrys = cmdStr.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, string> siteVersion = new Dictionary<string, string>();
            try
            {
                foreach (string s in arrys)
                { 
                    // Takes the text after the first slash of the line as the site key; when no
                    // further slash follows, the key falls back to "1".
                    string siteId=s.Substring(s.IndexOf('/')+1);
                    siteId=siteId.IndexOf('/')>0?siteId.Substring(0,siteId.IndexOf('\t')-1):"1";
                    string version=s.Substring(s.IndexOf('\t')+1);
                    // The version is the text after the first tab, cut at the first dot at or
                    // after index 5, so "2.0.50727.0" becomes "2.0.50727".
                    version=version.Substring(0,version.IndexOf('.',5));
                    // Keys are lowercased, and the first line for a key wins; later duplicates are
                    // ignored.
                    if (!siteVersion.ContainsKey(siteId.ToLower()))
                        siteVersion.Add(siteId.ToLower(), "v" + version);
                }
            }
            catch
            {
            }
            finally
            {
                // Whether parsing finished or an exception stopped it, the result always contains
                // the key "1", with an empty version when no line produced it.
                if (!siteVersion.ContainsKey("1"))
                {
                    siteVersion.Add("1", "");
                }
            }
            return siteVersion;
        }

        /// <summary>
        /// 获取站点对应的版本
        /// </summary>
        /// <param name="siteID"></param>
        /// <returns></returns>
        public static string GetSiteAspnetVersion(int siteID) 
        {
            try
            {
                // Looks up the key "{siteID}/root" and strips the leading "v". A missing key ends
                // in the empty-string result, and so does an empty version, because Substring(1)
                // throws on it.
                return GetSitesAspNetVersion()[string.Concat(siteID, "/root")].Substring(1);
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region Old GetSiteAspDotNetVer
        /// <summary>
        /// 检查aspnet_regiis.exe所在路径存在
        /// </summary>
        /// <returns></returns>
        private static string GetFrameworkFolder()
        {
            string framepath = string.Empty;
            string systemfolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // The Windows folder is the parent of the system folder. The result ends with a
            // backslash so callers can append a version folder directly, and it is empty when the
            // framework folder does not exist.
            string netfolder = systemfolder.Substring(0, systemfolder.LastIndexOf(@"\"));
            if (global::System.IO.Directory.Exists(netfolder + @"\Microsoft.NET\Framework\"))
            {
                framepath = (netfolder + @"\Microsoft.NET\Framework\");
            }
            return framepath;
        }

        /// <summary>
        /// 返回版本
        /// </summary>
        /// <returns>数组值对应当前版本和安装的版本</returns>
        public static ArrayList AspDotNetVer()
        {
            ArrayList listRet = new ArrayList();
            string path = GetFrameworkFolder();
            // Only the two versions v1.1.4322 and v2.0.50727 are probed, in that order, by
            // checking for aspnet_regiis.exe in each folder; an empty list means neither was found
            // or the framework folder is absent.
            if (!string.IsNullOrEmpty(path))
            {
                if (global::System.IO.File.Exists(path + "v1.1.4322\\" + aspDotNetForRegFile))
                {
                    listRet.Add("v1.1.4322");
                }
                if (global::System.IO.File.Exists(path + "v2.0.50727\\" + aspDotNetForRegFile))
                {
                    listRet.Add("v2.0.50727");
                }
            }
            return listRet;
        }

        /// <summary>
        /// File name shared by AspDotNetVer and AspDotNetReg when building paths inside each
        /// version folder.
        /// </summary>
        private static string aspDotNetForRegFile = "aspnet_regiis.exe";

        /// <summary>
        /// 注册指定版本的Asp.Net
        /// </summary>
        /// <param name="Version">带v头的版本，如v2.0.50727</param>
        /// <returns>是否成功</returns>
        public static bool AspDotNetReg(string Version)
        {
            bool isSuccess = false;
            // A trailing backslash is added if missing, so "v2.0.50727" and "v2.0.50727\" build
            // the same path.
            Version = Version.EndsWith("\\") ? Version : Version + "\\";
            string framepath = GetFrameworkFolder();
            if (!string.IsNullOrEmpty(framepath))
            {
                if (global::System.IO.File.Exists(framepath + Version + aspDotNetForRegFile))
                {
                    string cmdReg = framepath + Version + aspDotNetForRegFile + " -i -enable";
                    Command.RunCommand(cmdReg);
                    // True means the registration tool was found and the -i -enable command was
                    // issued; the command's own result is not read.
                    isSuccess = true;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 检查版本号只含数字和点
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private static bool IsSafeVersion(string version)
        {
            // A null version passes. Any character other than digits and dots makes the callers
            // return false without running a command.
            if (version == null)
                return true;
            foreach (char ch in version)
            {
                if (!char.IsDigit(ch) && ch != '.')
                    return false;
            }
            return true;
        }

		/// <summary>
        /// 设置站点的aspnet版本
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool SetSiteAspNetVersion(int siteId, string version)
        {
            if (!IsSafeVersion(version))
                return false;
            try
            {
                // GetFullPath resolves the "\.." segment, so
                // C:\Windows\System32\..\Microsoft.NET\Framework\v2.0.50727 becomes
                // C:\Windows\Microsoft.NET\Framework\v2.0.50727 before the tool name is appended.
                string netpath = global::System.IO.Path.GetFullPath(Environment.SystemDirectory + @"\..\Microsoft.NET\Framework\v" + version) + @"\aspnet_regiis.exe";
                // The -s option maps the version onto the metabase path W3SVC/{siteId}/Root, for
                // example W3SVC/3/Root for site 3.
                string cmd = netpath + string.Format(" -s W3SVC/{0}/Root", siteId);
                Command.RunCommand(cmd);
                // Returns true once the command was issued; only an exception while building or
                // running it gives false.
                return true;
            }
            catch
            {
                return false;
            }
        }

		
		   /// <summary>
        /// 设置默认aspnet站点版本
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool SetDefaultAspNetVersion( string version)
        {
            if (!IsSafeVersion(version))
                return false;
            try
            {
                string netpath = global::System.IO.Path.GetFullPath(Environment.SystemDirectory + @"\..\Microsoft.NET\Framework\v" + version) + @"\aspnet_regiis.exe";
                // Applying -s to W3SVC itself targets the whole web service node rather than a
                // single site root.
                string cmd = netpath + " -s W3SVC";
                Command.RunCommand(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }
        

        #endregion

        #region IIS安装及卸载

        /// <summary>
        /// 执行cmd命令
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private static string ExecuteCmd(string cmd)
        {
            global::System.Diagnostics.Process p = new global::System.Diagnostics.Process();
            // Runs the command inside cmd.exe fed through standard input, so environment variables
            // such as %windir% in the command get expanded.
            p.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();

            //向cmd窗口写入命令 
            p.StandardInput.WriteLine(cmd);
            // Sending "exit" ends the shell, which lets ReadToEnd below reach the end of the
            // stream once the command has finished.
            p.StandardInput.WriteLine("exit");
            //读取cmd执行完后的输出信息 
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();
            return output;
        }

        /// <summary>
        /// 安装IIS5/IIS5.1/IIS6
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        public static bool InstallIis6(string sourcePath)
        {
            bool retVal = false;
            try
            {
                // A source path containing a double quote is refused before the registry is
                // touched, because the path is placed inside double quotes on the sysocmgr command
                // line.
                if (sourcePath != null && sourcePath.IndexOf('"') >= 0)
                    return false;
                //注册表临时更改路径
                SetRegPackPath(sourcePath);
                // sysocmgr runs unattended with the answer file iis.txt taken from the source
                // folder.
                string cmd = "sysocmgr /q /i:%windir%\\inf\\sysoc.inf /u:\"" + sourcePath + "\\iis.txt\"";
                ExecuteCmd(cmd);
                // Waits 20 seconds, then polls up to 100 times at 400 ms for the w3svc service, so
                // a failed install is reported after about 60 seconds.
                global::System.Threading.Thread.Sleep(20000);
                //检查iis安装是否成功
                int num = 0;
                while (num < 100)
                {
                    global::System.Threading.Thread.Sleep(400);
                    if (SystemService.ExistService("w3svc"))
                    {
                        retVal = true;
                        break;
                    }
                    num++;
                }
            }
            catch (Exception)
            {
                retVal = false;
            }
            finally
            {
                // Runs on success, failure and exceptions alike, putting back the setup source
                // paths saved by SetRegPackPath.
                ResumeRegPackPath();
            }
            return retVal;
            
        }

        /// <summary>
        /// 卸载IIS5/IIS5.1/IIS6
        /// </summary>
        public static bool UninstallIis6()
        {
            // Builds an unattended answer file in the Temp folder that turns off the common, web,
            // ASP, manager and ASP.NET components; the file is overwritten on each call.
            string delConfigFilePath = Environment.GetEnvironmentVariable("Temp") + "\\iisdel.txt";
            global::System.IO.StreamWriter delFile = global::System.IO.File.CreateText(delConfigFilePath);
            delFile.WriteLine("[Components]");
            delFile.WriteLine("iis_common = OFF");
            delFile.WriteLine("iis_www = OFF");
            delFile.WriteLine("iis_asp = OFF");
            delFile.WriteLine("iis_inetmgr = OFF");
            delFile.WriteLine("aspnet= OFF");
            delFile.Flush();
            delFile.Close();
            string cmd = "sysocmgr /q /i:%windir%\\inf\\sysoc.inf /u:\"" + delConfigFilePath + "\"";
            ExecuteCmd(cmd);
            // After a 5-second pause, polls up to 100 times at 600 ms, so giving up takes about 65
            // seconds; success means the w3svc service no longer exists.
            global::System.Threading.Thread.Sleep(5000);
            //检查iis卸载是否成功
            int num = 0;
            while (num < 100)
            {
                global::System.Threading.Thread.Sleep(600);
                if (!SystemService.ExistService("w3svc"))
                {
                    return true;
                }
                num++;
            }
            return false;
           
        }

        /// <summary>
        /// 安装IIS7
        /// </summary>
        public static bool InstallIis7(bool isInstall)
        {
            var cmd = "start /w pkgmgr /norestart /{0}:IIS-WebServerRole;IIS-WebServer;IIS-CommonHttpFeatures;IIS-StaticContent;IIS-DefaultDocument;IIS-DirectoryBrowsing;IIS-HttpErrors;IIS-HttpRedirect;IIS-ApplicationDevelopment;IIS-ASPNET;IIS-NetFxExtensibility;IIS-ASP;IIS-ISAPIExtensions;IIS-ISAPIFilter;IIS-ServerSideIncludes;IIS-HealthAndDiagnostics;IIS-HttpLogging;IIS-LoggingLibraries;IIS-RequestMonitor;IIS-HttpTracing;IIS-CustomLogging;IIS-ODBCLogging;IIS-Security;IIS-BasicAuthentication;IIS-WindowsAuthentication;IIS-DigestAuthentication;IIS-ClientCertificateMappingAuthentication;IIS-IISCertificateMappingAuthentication;IIS-URLAuthorization;IIS-RequestFiltering;IIS-IPSecurity;IIS-Performance;IIS-WebServerManagementTools;IIS-ManagementConsole;IIS-ManagementScriptingTools;IIS-ManagementService;IIS-IIS6ManagementCompatibility;IIS-Metabase;IIS-WMICompatibility;IIS-LegacyScripts;IIS-LegacySnapIn;WAS-WindowsActivationService;WAS-ProcessModel;WAS-NetFxEnvironment;WAS-ConfigurationAPI";
            // The {0} placeholder becomes "iu" to install or "uu" to uninstall the same feature
            // list; "start /w" makes the shell wait for pkgmgr to finish.
            var x = string.Format(cmd, isInstall ? "iu" : "uu");

            ExecuteCmd(x);
            global::System.Threading.Thread.Sleep(20000);
            int num = 0;
            // After a 20-second pause, polls up to 80 times at 600 ms. Success means w3svc exists
            // when installing, or is gone when uninstalling; otherwise the method returns false
            // after about 68 seconds.
            while (num < 80)
            {
                global::System.Threading.Thread.Sleep(600);
                if (SystemService.ExistService("w3svc"))
                {
                    if (isInstall)
                        return true;
                }
                else
                {
                    if (!isInstall)
                        return true;
                }
                num++;
            }

            return false;
        }

        /// <summary>
        /// 修改注册表Vista的Sysocmgr旧补丁包路径
        /// </summary>
        /// <param name="i386PackPath"></param>
        private static void SetRegPackPath(string i386PackPath)
        {
            Microsoft.Win32.RegistryKey setupreg = Microsoft.Win32.Registry.LocalMachine;
            setupreg = setupreg.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Setup", true);
            // Saves both current values into the static fields before overwriting them, so
            // ResumeRegPackPath can restore them later.
            regServicePackSourcePath = setupreg.GetValue("ServicePackSourcePath").ToString();
            regSourcePath = setupreg.GetValue("SourcePath").ToString();
            setupreg.SetValue("ServicePackSourcePath", i386PackPath);
            setupreg.SetValue("SourcePath", i386PackPath);
            setupreg.Close();
        }

        /// <summary>
        /// 恢复注册表Vista的Sysocmgr旧补丁包路径
        /// </summary>
        private static void ResumeRegPackPath()
        {
            // Restores only when both saved values are non-empty, so nothing is written if
            // SetRegPackPath never stored them.
            if (!string.IsNullOrEmpty(regServicePackSourcePath) && !string.IsNullOrEmpty(regSourcePath))
            {
                Microsoft.Win32.RegistryKey setupreg = Microsoft.Win32.Registry.LocalMachine;
                setupreg = setupreg.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Setup", true);
                setupreg.SetValue("ServicePackSourcePath", regServicePackSourcePath);
                setupreg.SetValue("SourcePath", regSourcePath);
                setupreg.Close();
            }
        }

        /// <summary>
        /// 保存注册表Vista的Sysocmgr旧补丁包路径
        /// </summary>
        private static string regServicePackSourcePath = string.Empty;
        /// <summary>
        /// Together with regServicePackSourcePath, holds the registry values saved by
        /// SetRegPackPath; because both are static, they are shared by every call of InstallIis6.
        /// </summary>
        private static string regSourcePath = string.Empty;
        #endregion

    }
}
