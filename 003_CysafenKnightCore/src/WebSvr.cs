/*
 * Declares the abstract operations a web server manager supplies: detecting and starting the
 * server, reporting its version, root path and status, installing or removing it, and managing
 * PHP, URL rewriting and phpMyAdmin. InstallSvr, the one shared helper, registers an executable as
 * a Windows service: it copies instsrv.exe and srvany.exe from the application root into the
 * target folder, runs instsrv to create the service around srvany, then writes the Parameters
 * registry values that tell srvany which program to launch.
 */
using System;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Core.Common;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace Cysafen.Knight.Core
{
    /// <summary>
    /// Web 服务器基类
    /// </summary>
    public abstract class WebSvr
    {
        #region Abstract members
        public abstract bool Exist();
        public abstract bool CanUse();
        public abstract string Version();
        public abstract string GetRootPath();
        public abstract bool Start();
        public abstract bool Stop();
        public abstract bool Restart();
        public abstract bool Status();
        public abstract bool InstallServer(string Path, int Port);
        public abstract void UnInstallServer();
        public abstract bool PhpExist();
        public abstract string PhpVersion();
        public abstract string PhpRootPath();
        public abstract bool PhpSupport(string PhpDir);
        public abstract bool DisabledPhp();
        public abstract bool RewriteExist();
        public abstract bool RewriteEnable();
        public abstract bool DisabledRewrite();
        public abstract bool PhpMyAdminExist();
        public abstract string PhpMyAdminPath();

        public abstract bool InstallPhpAdmin(string PhpAdminPath);
        #endregion
        #region Virtual members
        /// <summary>
        ///  安装服务
        /// </summary>
        /// <param name="SvrName"><see cref="string"/></param>
        /// <param name="targetDir"><see cref="string"/></param>
        /// <param name="targetExec"><see cref="string"/></param>
        /// <returns>
        /// 结果<see cref="bool"/>
        /// </returns>
        protected virtual bool InstallSvr(string SvrName, string targetDir, string targetExec, string parms)
        {
            string srcExec = "srvany.exe";
            string svrExec = "instsrv.exe";
            string appDir = StringUtility.GetAppRoot();
            try
            {
                // Copies are made only when missing, so an existing copy in targetDir is reused as
                // is.
                if(!File.Exists(Path.Combine(targetDir, svrExec)))
                {
                    File.Copy(Path.Combine(appDir, svrExec), Path.Combine(targetDir, "instsrv.exe"));
                }
                if (!File.Exists(Path.Combine(targetDir, "srvany.exe")))
                {
                    File.Copy(Path.Combine(appDir, srcExec), Path.Combine(targetDir, srcExec));
                }
                using (Process install = new Process())
                {
                    install.StartInfo.FileName = Path.Combine(targetDir, svrExec);
                    // The arguments are the service name and the full srvany path, each quoted so
                    // paths with spaces survive.
                    install.StartInfo.Arguments = string.Format("\"{0}\" \"{1}\"", SvrName, Path.Combine(targetDir, "srvany.exe"));
                    install.StartInfo.WorkingDirectory = targetDir;
                    install.StartInfo.UseShellExecute = false;
                    install.StartInfo.CreateNoWindow = true;
                    install.StartInfo.RedirectStandardError = true;
                    install.StartInfo.RedirectStandardInput = true;
                    install.StartInfo.RedirectStandardOutput = true;

                    install.Start();
                    // Waiting for exit ensures instsrv has finished before its service key gets
                    // the Parameters subkey below.
                    install.WaitForExit();
                    install.Close();
                }
                Register reg = new Register(RegisterType.LocalMachine);
                RegistryKey reg2 = reg.CreateRegKey(string.Format(@"SYSTEM\CurrentControlSet\Services\{0}\Parameters", SvrName));
                // Application holds the program path plus any parameters after a space, e.g.
                // "C:\nginx\nginx.exe" when parms is empty, while AppParameters stays empty and
                // AppDirectory sets the working folder.
                reg2.SetValue("Application", Path.Combine(targetDir, targetExec) +(string.IsNullOrEmpty(parms)?"":" "+parms));
                reg2.SetValue("AppParameters", "");
                reg2.SetValue("AppDirectory", targetDir);
                return true;
            }
            catch (Exception ex)
            {
                Logs lg = new Logs();
                lg.WriteLog(LogFile.Error, "On install service error:" + ex.Message);
                // Any failure is logged and returns false; files already copied stay in place.
                return false;
            }
        }
        #endregion
    }
}
