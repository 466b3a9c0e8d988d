using System;
using System.IO;
using System.Text.RegularExpressions;

using System.Diagnostics;
using Microsoft.Win32;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.Php;
using Mirevo.RemoteManager.Common.Utility;
using Cysafen.Knight.Core.System;
namespace Mirevo.RemoteManager.Common.Nginx
{
    /// <summary>
    /// Nginx 服务控制器。
    /// </summary>
    public class NginxController : IServerController
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        private const string ServiceName = "Nginx";


        #region IServerController Members

        /// <summary>
        /// 服务存在
        /// </summary>
        /// <returns></returns>
        public bool Exist()
        {
            return ServiceHelper.ExistService(ServiceName);
        }

        /// <summary>
        /// 可以使用
        /// </summary>
        /// <returns></returns>
        public bool CanUse()
        {
            return ServiceHelper.CanStartService(ServiceName);
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            // nginx -v writes its version to standard error, so 2>&1 redirects it into the
            // captured output. The executable path assumes `GetPath` ends with a separator.
            string commandTest = (string.Format("\"{0}nginx.exe\" -v 2>&1", GetPath()));
            string response = Command.RunCommand(commandTest);
            // Keeps the first line that starts with "nginx". If no line matches, the result is an
            // empty string.
            response = Regex.Match(response, @"^nginx.*$", RegexOptions.Multiline).Value.Trim();
            // Returns the text after the first '/'. If the line has no '/', `IndexOf` gives -1 and
            // the whole line is returned.
            return response.Substring(response.IndexOf('/') + 1);
        }
        /// <summary>
        /// 获取服务路径，无法获取时抛出异常
        /// </summary>
        /// <returns>服务路径</returns>
        public string GetPath()
        {
            // Every `NginxManager` in this class is rooted at this path, and paths such as
            // "conf\\" and "logs\\" are appended to it directly.
            return RegisterHelper.GetServicePath(ServiceName);
        }
        /// <summary>
        /// 是否存在PHP服务
        /// </summary>
        /// <returns></returns>
        public bool ExistPhp()
        {
            // Tries to start the php service as part of the check. It returns true only if the
            // start succeeds and a php-cgi process is then running.
            return (ServiceHelper.StartService("php") && ProcessHelper.ExistProcess("php-cgi"));
        }
        /// <summary>
        /// 获取PHP的版本
        /// </summary>
        /// <returns></returns>
        public string GetPhpVersion()
        {
            return FileVersionHelper.GetProductVersion(ProcessHelper.GetPathByName("php-cgi"));
        }
        /// <summary>
        /// 获取服务路径，无法获取时抛出异常
        /// </summary>
        /// <returns>服务路径</returns>
        public string GetPhpPath()
        {
            return RegisterHelper.GetServicePath("php");
        }
        /// <summary>
        /// 安装PHP模块支持
        /// </summary>
        /// <param name="phpDir">PHP安装目录</param>
        public bool AddPhpSupport(string phpDir)
        {
            // Copies the PHP DLLs using the php.ini in `phpDir`, then rewrites the paths in that
            // ini.
            PhpManager mgr = new PhpManager(phpDir + "\\php.ini");
            mgr.CopyPHPDllToWindows();
            // Replaces every occurrence of the literal path D:/AMP/PHP5 in php.ini with the
            // install directory, written with forward slashes.
            FileOperator.replaceWithStrByFileName(phpDir + "\\php.ini", "D:/AMP/PHP5", phpDir.Replace("\\", "/"));
            string path = phpDir.EndsWith(@"\") ? phpDir : phpDir + @"\";



            // Without php-cgi.exe there is nothing to wrap as a service, so the method returns
            // false before any service is created.
            if (!File.Exists(path + "php-cgi.exe")) return false;

            // instsrv.exe and srvany.exe are copied from the DLL folder under the current working
            // directory only when they are missing, so existing copies are kept.
            if (!File.Exists(path + "instsrv.exe")) File.Copy(Directory.GetCurrentDirectory() + "\\DLL\\instsrv.exe", path + "instsrv.exe");
            if (!File.Exists(path + "srvany.exe")) File.Copy(Directory.GetCurrentDirectory() + "\\DLL\\srvany.exe", path + "srvany.exe");

            bool result = false;

            try
            {
                Process p = new Process();//建立外部调用线程   

                // Runs a hidden cmd.exe and feeds it commands through redirected standard input,
                // ending with exit so that `WaitForExit` returns.
                p.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\cmd.exe";//要调用外部程序的名称，这里是DOS，其实可以是其它任何外部程序名称,也可以是外部可执行程序的绝对路径。   
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                p.StandardInput.WriteLine("cd /d \"" + path + "\"");
                // Registers a service named php whose program is srvany.exe. srvany then launches
                // the program named in the registry values written below.
                p.StandardInput.WriteLine("instsrv php \"" + path + "srvany.exe\"");
                p.StandardInput.WriteLine("exit");

                p.WaitForExit();
                p.Close();

                Register r = new Register(RegisterType.LocalMachine);
                string parameters = @"SYSTEM\CurrentControlSet\Services\php\Parameters";
                r.CreateRegKey(parameters);
                r.SetRegVal(parameters, "Application", path + "php-cgi.exe -b 127.0.0.1:9000");
                r.SetRegVal(parameters, "AppParameters", "");
                r.SetRegVal(parameters, "AppDirectory", path);

                // The start result is ignored; once registration and the registry writes succeed,
                // the method returns true. Exceptions from those steps propagate to the caller.
                ServiceHelper.StartService("php");
                result = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;
        }
        /// <summary>
        /// 删除PHP模块支持
        /// </summary>
        public bool RemovePhp()
        {
            try
            {
                CommonCommand.StopService("php");
                CommonCommand.DeleteService("php");
                return true;
            }
            catch
            {
                return false;
            }
        }


        public bool ExistUrlRewrite()
        {
            return true;
        }
        public bool AddUrlRewrite()
        {
            return true;
        }
        public bool RemoveUrlRewrite()
        {
            return false;
        }

        public bool ExistPhpMyAdmin()
        {
            NginxManager m = new NginxManager(GetPath());
            WebSiteInfo info = m.getWebSiteInfo("127.0.0.1");
            if (info != null)
            {
                if (Directory.Exists(GetPhpMyAdminPath()))
                {
                    return true;
                }
            }
            return false;
        }
        public string GetPhpMyAdminVersion()
        {
            return "2.10.2";
        }
        public string GetPhpMyAdminPath()
        {
            NginxManager m = new NginxManager(GetPath());
            string path = m.getWebSiteInfo("127.0.0.1").Documentroot;
            return path;
        }
        public bool InstallPhpMyAdmin(string phpMyAdminDir)
        {
            try
            {
                NginxManager n = new NginxManager(GetPath());
                if (n.getWebSiteInfo("127.0.0.1") == null)
                {

                    // If the conf directory has no subdirectories, the multi-site layout is set up
                    // first so that a separate site can be added.
                    if (Directory.GetDirectories(GetPath() + "conf\\").Length <= 0)
                    {
                        new NginxManager(GetPath()).openMoreSiteWithSingleFile();
                    }
                    int port = 1314;
                    Random r = new Random();
                    // Starts from port 1314 and, while the port is in use, tries random ports from
                    // 1000 to 65534, since `Random.Next`'s upper bound is exclusive.
                    while (CommonCommand.IsPortUsed(port))
                    {
                        port = r.Next(1000, 65535);
                    }
                    WebSiteInfo info = new WebSiteInfo();
                    info.WebSiteName = "127.0.0.1";
                    info.Port = port;
                    info.DefaultDoc = "index.php";
                    info.Documentroot = phpMyAdminDir;
                    info.Domain = "127.0.0.1";
                    info.LogDir = GetPath() + "logs\\";
                    // Nginx is restarted so that it loads the new site; the restart result does
                    // not affect the return value.
                    new NginxManager(GetPath()).crtWebSite(info);
                    RestartServer();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GetAspNetVersion()
        {
            return "";
        }






        /// <summary>
        /// 获取服务器默认文档列表
        /// </summary>
        /// <returns></returns>
        public string[] GetServerDefaultDoc()
        {
            NginxManager m = new NginxManager(this.GetPath());
            string line = m.getDefDocumentPage();
            // The default documents are stored as one space-separated line. For example,
            // "index.html index.php" gives two entries.
            return line.Split(' ');
        }
        /// <summary>
        /// 设置服务器默认文档
        /// </summary>
        /// <param name="docs">默认文档名</param>
        public void SetServerDefaultDoc(string[] docs)
        {
            if (docs.Length < 0) throw new ArgumentNullException("array object");

            string str = string.Empty;
            foreach (string i in docs)
            {
                // Each name is followed by a space. For example, {"index.html","index.php"}
                // becomes "index.html index.php " with a trailing space.
                str += (i + @" ");
            }
            NginxManager m = new NginxManager(this.GetPath());
            m.edtDefDocumentPage(str);
        }
        /// <summary>
        /// 获取默认站点地址
        /// </summary>
        /// <returns>默认站点URL</returns>
        public string GetDefaultSiteUrl()
        {
            NginxManager ngx = new NginxManager(GetPath());
            WebSiteInfo info = ngx.getDefWebSite();
            if (info != null)
            {
                string host = info.Domain.Split(' ')[0] + ":" + info.Port;
                return "http://" + host;
            }
            else return "http://localhost";
        }
        /// <summary>
        /// 获取服务器端口
        /// </summary>
        /// <returns></returns>
        public int GetServerPort()
        {
            NginxManager m = new NginxManager(GetPath());
            // Throws if no default site is configured, because `Port` is read from a null result.
            return m.getDefWebSite().Port;
        }
        /// <summary>
        /// 修改服务器端口
        /// </summary>
        /// <param name="port"></param>
        public bool EditServerPort(string port)
        {
            NginxManager m = new NginxManager(GetPath());
            // `int.Parse` throws on non-numeric text instead of returning false.
            return (m.edtSvrPort(int.Parse(port)));
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        public bool StartServer()
        {
            // PHP is started before Nginx so the FastCGI backend is available; its start result is
            // not checked.
            if (ServiceHelper.ExistService("php"))
            {
                ServiceHelper.StartService("php");
            }
            return CommonCommand.StartService(ServiceName);
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        public bool StopServer()
        {
            if (ServiceHelper.ExistService("php"))
            {
                ServiceHelper.StopService("php");
            }
            if (!ServiceHelper.ExistService(ServiceName))
            {
                return false;
            }
            // The Nginx processes are killed only after the service stop succeeds, and both must
            // succeed for true.
            return (CommonCommand.StopService(ServiceName) && ProcessHelper.Kill(ServiceName));
        }
        /// <summary>
        /// 重启服务
        /// </summary>
        public bool RestartServer()
        {
            try
            {
                // Start runs only if Stop returned true, so a failed stop leaves the server as it
                // was and returns false.
                return (StopServer() && StartServer());
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取服务器状态
        /// </summary>
        /// <returns></returns>
        public bool GetServerStatus()
        {
            // ServiceHelper reports 1 for a running service.
            return (ServiceHelper.GetServiceState("nginx") == 1);
        }
        /// <summary>
        /// 安装默认服务器服务
        /// </summary>
        /// <param name="path">服务器安装目录</param>
        public bool InstallServer(string path)
        {
            // The trailing separator is added only for the conf check; `NginxManager` still
            // receives the path as given.
            string pat = path.EndsWith(@"\") ? path : path + @"\";
            if (Directory.GetDirectories(pat + "conf\\").Length <= 0)
            {
                // Sets up the multi-site layout when conf has no site subdirectories, before the
                // service is installed.
                new NginxManager(path).openMoreSiteWithSingleFile();
            }

            NginxManager m = new NginxManager(path);
            return m.installNginxService();
        }
        /// <summary>
        /// 安装服务器服务
        /// </summary>
        /// <param name="path">服务器安装目录</param>
        /// <param name="port">端口号</param>
        public bool InstallServer(string path, int port)
        {
            NginxManager m = new NginxManager(path);
            // The port is written before installation, and its result is combined only after
            // `InstallServer(path)` has run.
            bool r = m.edtSvrPort(port);
            return InstallServer(path) && r;
        }
        /// <summary>
        /// 卸载服务器服务
        /// </summary>
        public void UninstallServer()
        {
            CommonCommand.DeleteService(ServiceName);
            ProcessHelper.Kill(ServiceName);
            // Pauses 400 ms after deleting the service and killing the processes, before
            // returning.
            System.Threading.Thread.Sleep(400);
        }

        #endregion
    }
}
