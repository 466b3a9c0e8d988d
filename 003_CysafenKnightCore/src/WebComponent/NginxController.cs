/*
 * Drives an Nginx web server and its companion PHP FastCGI process, both run as Windows services,
 * behind the WebSvr contract through a single lazily created instance. Service lifecycle goes
 * through SystemService, install paths come from the local-machine registry via Register, and
 * configuration edits go to NginxManager for the install root. PHP is tied to Nginx: when its
 * service exists, Start starts it first and Stop stops it first. Restart runs Stop and then Start.
 * Rewrite support is reported as always present.
 */
using System;
using System.IO;
using System.ServiceProcess;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.Files;
using System.Text.RegularExpressions;

namespace Cysafen.Knight.Core.WebComponent
{
    public class NginxController : WebSvr
    {
        private readonly string ServiceName = "Nginx";
        private readonly string AttachSvrName = "PHP";
        private static readonly string SvrPath = "SvrPath";
        private static object lockObj = new object();
        private static NginxController instance = null;
        public static NginxController Instance
        {
            get
            {
                // This is double-checked locking. The outer test skips the lock once the instance
                // exists, and the inner test stops a thread that waited on the lock from creating
                // a second instance.
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new NginxController();
                        }
                    }
                }
                return instance;
            }
        }

        public override bool Exist()
        {
            return SystemService.ExistService(ServiceName);
        }

        public override bool CanUse()
        {
            return SystemService.CanStartService(ServiceName);
        }

        public override string Version()
        {
            // nginx -v prints to stderr, so 2>&1 merges it into the captured output.
            string cmd = string.Format("\"{0}nginx.exe\" -v 2>&1", GetRootPath());
            string version = Cysafen.Knight.Core.System.Command.RunCommand(cmd);
            version = Regex.Match(version, "^nginx:.*$", RegexOptions.Multiline).Value.Trim( );
            // For a line such as "nginx version: nginx/X.Y.Z" this returns "X.Y.Z". With no slash,
            // IndexOf gives -1 and the whole line comes back; with no matching line, the result is
            // empty.
            return version.Substring(version.IndexOf('/') + 1);
        }

        public override string GetRootPath()
        {
            string rootPath = (new Register(RegisterType.LocalMachine)).GetExecPath(ServiceName);
            return rootPath;
        }

        public override bool Start()
        {
            if (SystemService.ExistService(AttachSvrName))
            {
                SystemService.StartService(AttachSvrName);
            }
            return SystemService.StartService(ServiceName);
        }

        public override bool Stop()
        {
            if (SystemService.ExistService(AttachSvrName))
            {
                SystemService.StopService(AttachSvrName);
            }
            // Because of short-circuiting, leftover Nginx processes are killed only when the
            // service stop reports success.
            return SystemService.StopService(ServiceName) && SystemProcess.Kill(ServiceName);
        }

        public override bool Restart()
        {
            // Start is not attempted if Stop reports failure.
            return this.Stop() && this.Start();
        }

        public override bool Status()
        {
            // Returns true when the service is running (state 1).
            return SystemService.GetServiceState(ServiceName) == 1;
        }

        public override bool InstallServer(string Path, int Port)
        {
            Path = StringUtility.StringEndWith(Path, "\\");
            bool r = true;
            // The configured port is edited only for a non-default port such as 8080; extra sites
            // are enabled in either case.
            if (Port != 80)
            {
                r = NginxManager.GetInstance(Path).SvrPortEdt(Port);
            }
            NginxManager.GetInstance(Path).OpenMoreSites();
            // InstallSvr is evaluated first and always runs, so a failed port edit still leaves
            // the service installed but makes the result false.
            return InstallSvr(ServiceName, Path, "nginx.exe", null) && r;
        }

        public override void UnInstallServer()
        {
            SystemProcess.Kill(ServiceName);
            SystemService.DeleteService(ServiceName);
        }

        public override bool PhpExist()
        {
            return SystemService.ExistService(AttachSvrName);
        }

        public override string PhpVersion()
        {
            string PhpPath = (new Cysafen.Knight.Core.System.Register(Cysafen.Knight.Core.System.RegisterType.LocalMachine)).GetExecPath("PHP") + "\\php-cgi.exe";
            return FileOpt.GetInstance( PhpPath ).GetVersion();
        }

        public override string PhpRootPath()
        {
            return (new Cysafen.Knight.Core.System.Register(RegisterType.LocalMachine)).GetExecPath(AttachSvrName);
        }

        public override bool PhpSupport(string PhpDir)
        {
            new PhpManager(PhpDir).InitExtPath();
            // -b binds php-cgi's FastCGI listener to loopback port 9000.
            return InstallSvr(AttachSvrName, PhpDir, "php-cgi.exe", "-b 127.0.0.1:9000");
        }

        public override bool DisabledPhp()
        {
            // The service is deleted only if stopping it succeeded.
            return SystemService.StopService(AttachSvrName) && SystemService.DeleteService(AttachSvrName);
        }

        public override bool RewriteExist()
        {
            return true;
        }

        public override bool RewriteEnable()
        {
            return true;
        }

        public override bool DisabledRewrite()
        {
            return false;
        }

        public override bool PhpMyAdminExist()
        {
            NginxManager nginxManager = NginxManager.GetInstance(this.GetRootPath());
            // Both the phpadmin virtual directory in the Nginx configuration and its folder on
            // disk must exist.
            return nginxManager.DefvDirExist("phpadmin") && Directory.Exists(nginxManager.DefvDirPath("phpadmin"));
        }

        public override string PhpMyAdminPath()
        {
            return NginxManager.GetInstance(this.GetRootPath()).DefvDirPath("phpadmin");
        }

        public override bool InstallPhpAdmin(string PhpAdminPath)
        {
            return NginxManager.GetInstance(this.GetRootPath()).DefvDirCrt(PhpAdminPath, "phpadmin");
        }
    }
}
