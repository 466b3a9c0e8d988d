/*
 * Fetches 7z packages for web server parts (IIS, Apache, Nginx, PHP, MySQL, phpMyAdmin, Serv-U,
 * Zend) from a package URL into a local download folder, unpacks them into one install path, and
 * then has a server controller or manager configure and start them. Each Install method runs the
 * same chain: DownSoftWare, then DecomSoftWare, then an Installing status message, then the
 * configuration call. Both helpers throw on failure, so no configuration runs after a failed
 * download or extraction. Progressing subscribers are attached to every downloader and extractor,
 * so callers see progress for both phases.
 */
using System;
using System.IO;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.Utility;
using Mirevo.RemoteManager.Common.Php;

namespace Mirevo.RemoteManager.EnvironmentConfig
{
    /// <summary>
    /// Keeps no state between calls apart from the paths fixed in the constructor, so its Install
    /// methods can be called in any order. InstallZend is the exception, because it needs a php.ini
    /// from a PHP that is already installed.
    /// </summary>
    public class SoftwareInstaller
    {
        #region event
        /// <summary>
        /// Raised by the download and extraction objects themselves, because the handler is passed
        /// straight on to their own events.
        /// </summary>
        public event EventHandler<ProgressEventArgs> Progressing;
        /// <summary>
        /// Carries the user-facing status text for each phase, such as downloading, unpacking or
        /// configuring.
        /// </summary>
        public event EventHandler<InstallEventArgs> Installing;
        #endregion event

        #region field
        /// <summary>
        /// Ends in "/InstallSoftware/", so the format strings add a folder such as "Apache2/"
        /// directly after it.
        /// </summary>
        private string PackageUrl = string.Empty;
        /// <summary>
        /// Ends in a backslash under the application's startup folder, so package file names are
        /// appended with no separator.
        /// </summary>
        private string TempSavePath = string.Empty;

        /// <summary>
        /// Every package is extracted here, and components are then configured from subfolders such
        /// as "\IIS" or "\MySQL" beneath it.
        /// </summary>
        private string _installPath = string.Empty;
        #endregion field

        #region ctor
        public SoftwareInstaller(string installPath)
        {
            PackageUrl = Mirevo.RemoteManager.Common.Configuration.GetPackageUrl() + "/InstallSoftware/";
            TempSavePath = System.Windows.Forms.Application.StartupPath + "\\DownLoad\\";

            _installPath = installPath;
        }
        #endregion ctor

        #region method
        public void InstallIis(IServerController serverController)
        {
            // GetVersion must return a whole number, otherwise int.Parse throws before anything is
            // downloaded.
            int iisVersion = int.Parse(serverController.GetVersion());

            //下载Iis组建
            if (IntPtr.Size == 8 && iisVersion < 7)
            {
                // In a 64-bit process with IIS older than 7, nothing is downloaded and
                // InstallServer is not called.
                return;
            }

            if (iisVersion < 7)
            {
                // This branch is only reached in a 32-bit process, so the suffix is "86". For
                // example, version 6 gives "IIS/iis6x86.7z", which is saved as "iis.7z".
                string downloadUrl = string.Format("{0}IIS/iis{1}x{2}.7z", PackageUrl, iisVersion, IntPtr.Size == 8 ? "64" : "86");
                string softSavePath = string.Format("{0}iis.7z", TempSavePath);
                bool isOK = DownSoftWare(downloadUrl, softSavePath);
                if (isOK)
                {
                    DecomSoftWare(softSavePath);
                }
            }

            if (Installing != null)
            {
                Installing(this, new InstallEventArgs("正在安装配置IIS..."));
            }
            // For IIS 7 or later, no download takes place and only the controller installs from
            // "<install>\IIS".
            serverController.InstallServer(string.Format("{0}\\IIS", _installPath));
        }

        /// <summary>
        /// 安装Apache
        /// </summary>
        /// <param name="version"></param>
        /// <param name="serverController"></param>
        /// <param name="port"></param>
        public void InstallApache(string version, IServerController serverController,
            string port)
        {
            // Stops running httpd processes before the new package is extracted over the install
            // path.
            ProcessHelper.Kill("httpd");

            // For example, version "2.2" gives "Apache2/Apache2_2.2.7z", which is saved as
            // "Apache2_2.2.7z" in the download folder.
            string downloadUrl = string.Format("{0}Apache2/Apache2_{1}.7z", PackageUrl, version);
            string softSavePath = string.Format("{0}Apache2_{1}.7z", TempSavePath, version);
            bool isOK = DownSoftWare(downloadUrl, softSavePath);
            if (isOK)
            {
                DecomSoftWare(softSavePath);
            }

            if (Installing != null)
            {
                Installing(this, new InstallEventArgs("正在配置Apache..."));
            }
            // A non-numeric port makes int.Parse throw here, after the files have already been
            // extracted.
            serverController.InstallServer(string.Format("{0}\\Apache2", _installPath), int.Parse(port));
        }

        /// <summary>
        /// 安装Nginx
        /// </summary>
        /// <param name="version"></param>
        public void InstallNginx(string version, IServerController serverController, string port)
        {
            // Stops running nginx processes before extraction, as InstallApache does for httpd.
            ProcessHelper.Kill("nginx");

            string downloadUrl = string.Format("{0}Nginx/nginx_{1}.7z", PackageUrl, version);
            string softSavePath = string.Format("{0}nginx_{1}.7z", TempSavePath, version);
            bool isOK = DownSoftWare(downloadUrl, softSavePath);
            if (isOK)
            {
                DecomSoftWare(softSavePath);
            }

            if (Installing != null)
            {
                Installing(this, new InstallEventArgs("正在配置Nginx..."));
            }
            serverController.InstallServer(string.Format("{0}\\Nginx", _installPath), int.Parse(port));

            // Builds the nginx.conf path whether or not the install path ends in a backslash. For
            // example, "D:\Web" and "D:\Web\" both give "D:\Web\nginx\conf\nginx.conf".
            string backupFile = string.Empty;
            if (!_installPath.EndsWith("\\"))
            {
                backupFile = _installPath + "\\nginx\\conf\\nginx.conf";
            }
            else backupFile = _installPath + "nginx\\conf\\nginx.conf";
            if (System.IO.File.Exists(backupFile))
            {
                // Runs after InstallServer and overwrites any earlier nginx.conf.bak.
                System.IO.File.Copy(backupFile, backupFile + ".bak", true);
            }

            if (Installing != null)
            {
                Installing(this, new InstallEventArgs("正在启动Nginx..."));
            }
            serverController.StartServer();
        }

        /// <summary>
        /// 安装PHP
        /// </summary>
        /// <param name="version"></param>
        /// <param name="serverController"></param>
        public void InstallPhp(string version, bool blNew, IServerController serverController, string webserviceName, string oldPhpPath)
        {
            // Only when the controller is the same instance as the Nginx controller, the php
            // service and php-cgi processes are stopped first.
            if (serverController == WebServerController.GetNginxController())
            {
                if (ServiceHelper.ExistService("php")) ServiceHelper.StopService("php");
                ProcessHelper.Kill("php-cgi");
            }

            // The web server name is trimmed and lower-cased, so " IIS " also picks the "_IMP"
            // package. For example, version "5.2" gives "PHP5/PHP5_5.2_IMP.7z".
            string downloadUrl = webserviceName.ToLower().Trim() == "iis" ? string.Format("{0}PHP5/PHP5_{1}_IMP.7z", PackageUrl, version)
                : string.Format("{0}PHP5/PHP5_{1}.7z", PackageUrl, version);
            string softSavePath = webserviceName.ToLower().Trim() == "iis" ? string.Format("{0}PHP5_{1}_IMP.7z", TempSavePath, version)
                    : string.Format("{0}PHP5_{1}.7z", TempSavePath, version);
            // When blNew is false, nothing is downloaded, and the existing oldPhpPath is used
            // below.
            if (blNew)
            {
                bool isOK = DownSoftWare(downloadUrl, softSavePath);
                if (isOK) DecomSoftWare(softSavePath);
            }

            if (Installing != null)
            {
                Installing(this, new InstallEventArgs("正在配置PHP..."));
            }
            if (blNew)
            {
                serverController.AddPhpSupport(string.Format("{0}\\PHP5", _installPath));
            }
            else
            {
                serverController.AddPhpSupport(oldPhpPath);
            }
            // The server is started even when an existing PHP path was reused.
            serverController.StartServer();
        }

        /// <summary>
        /// 安装Mysql
        /// </summary>
        /// <param name="version"></param>
        public void InstallMySql(string version)
        {
            string downloadUrl = string.Format("{0}MySQL/MySQL_{1}.7z", PackageUrl, version);
            string softSavePath = string.Format("{0}MySQL_{1}.7z", TempSavePath, version);
            bool isOK = DownSoftWare(downloadUrl, softSavePath);
            if (isOK)
            {
                DecomSoftWare(softSavePath);
            }

            if (Installing != null)
            {
                Installing(this, new InstallEventArgs("正在创建MySql服务..."));
            }
            // Registers the MySQL service from "<install>\MySQL" through the singleton manager,
            // then starts it in a separate step.
            Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Install(string.Format("{0}\\MySQL", _installPath));
            if (Installing != null)
            {
                Installing(this, new InstallEventArgs("正在开启MySql服务..."));
            }
            Cysafen.Knight.Core.WebComponent.MySqlManager.Instance.Start();
        }

        /// <summary>
        /// 安装phpMyAdmin
        /// </summary>
        /// <param name="serverController"></param>
        /// <param name="version"></param>
        public void InstallPhpMyAdmin(string version, IServerController ServerController)
        {
            string downloadUrl = string.Format("{0}PHPMyAdmin/phpMyadmin_{1}.7z", PackageUrl, version);
            string softSavePath = string.Format("{0}phpMyAdmin_{1}.7z", TempSavePath, version);
            // The package is downloaded and extracted even if phpMyAdmin is already present; only
            // the configuration step below is skipped.
            bool isOK = DownSoftWare(downloadUrl, softSavePath);
            if (isOK)
            {
                DecomSoftWare(softSavePath);
            }
            if (!ServerController.ExistPhpMyAdmin())
            {
                if (Installing != null)
                {
                    Installing(this, new InstallEventArgs("正在配置PhpMyAdmin..."));
                }
                ServerController.InstallPhpMyAdmin(string.Format("{0}\\phpMyAdmin", _installPath));
            }
        }

        /// <summary>
        /// 安装ServU
        /// </summary>
        /// <param name="version"></param>
        public void InstallServu(string version, bool blNew, string oldServuPath)
        {
            // With blNew false, no files are fetched, and oldServuPath is handed to the FTP
            // manager instead.
            if (blNew)
            {
                string downloadUrl = string.Format("{0}Serv-U/Serv-U_{1}.7z", PackageUrl, version);
                string softSavePath = string.Format("{0}Serv-U_{1}.7z", TempSavePath, version);
                bool isOK = DownSoftWare(downloadUrl, softSavePath);
                if (isOK)
                {
                    DecomSoftWare(softSavePath);
                }
            }

            // Install and Start are skipped when a usable FTP server already exists, even though a
            // fresh package may have just been extracted.
            if (!Cysafen.Knight.Core.WebComponent.FtpManager.ExistUsefulFTP())
            {
                if (Installing != null)
                {
                    Installing(this, new InstallEventArgs("正在配置Serv-U..."));
                }
                if (blNew)
                {
                    Cysafen.Knight.Core.WebComponent.FtpManager.Instance.Install(string.Format("{0}\\Serv-U", _installPath));
                }
                else
                {
                    Cysafen.Knight.Core.WebComponent.FtpManager.Instance.Install(oldServuPath);
                }
                Cysafen.Knight.Core.WebComponent.FtpManager.Instance.Start();
            }
        }

        /// <summary>
        /// 安装Zend
        /// </summary>
        /// <param name="version"></param>
        public void InstallZend(string version, bool blNew, string oldZendPath, string phpDir)
        {
            // Adds a backslash only if it is missing. For example, "C:\PHP" and "C:\PHP\" both
            // give "C:\PHP\php.ini".
            string phpIni = (phpDir.EndsWith("\\") ? phpDir : phpDir + "\\") + "php.ini";
            PhpManager manager = new PhpManager(phpIni);
            if (blNew)
            {
                string downloadUrl = string.Format("{0}Zend/Zend_{1}.7z", PackageUrl, version);
                string softSavePath = string.Format("{0}Zend_{1}.7z", TempSavePath, version);
                bool isOK = DownSoftWare(downloadUrl, softSavePath);
                if (isOK)
                {
                    DecomSoftWare(softSavePath);
                }
            }

            // Zend goes into the php.ini of an installed PHP; without one PHP comes first.
            if (!File.Exists(phpIni))
            {
                // If php.ini is missing, the user is only shown a message, and Zend is not
                // configured. Any package extracted above stays in the install path.
                System.Windows.Forms.MessageBox.Show("请先安装配置php组件");
            }
            else
            {
                if (Installing != null)
                {
                    Installing(this, new InstallEventArgs("正在配置Zend..."));
                }
                // A new install points php.ini at "<install>\Zend"; otherwise it uses the supplied
                // oldZendPath.
                manager.AddZendSupport(blNew ? string.Format(@"{0}\Zend", _installPath) : oldZendPath);
            }
        }

        /// <summary>
        /// 下载软件
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="softSavePath"></param>
        /// <returns></returns>
        private bool DownSoftWare(string downloadUrl, string softSavePath)
        {
            if (Installing != null)
            {
                // Shows only the text after the last backslash. For example,
                // "...\DownLoad\MySQL_5.1.7z" is shown as "MySQL_5.1.7z".
                string fileName = softSavePath.Substring(softSavePath.LastIndexOf("\\") + 1);
                Installing(this, new InstallEventArgs(string.Format("正在下载文件：{0}", fileName)));
            }

            DownloadClass download = new DownloadClass(downloadUrl, softSavePath);
            if (Progressing != null)
            {
                download.Downloading += Progressing;
            }
            // Any result other than the exact string "success" counts as a failure. The method
            // therefore either returns true or throws, so callers' isOK checks are always true
            // when reached.
            string result = download.DownloadFile();
            if (result != "success")
            {
                throw new Exception("文件下载失败");
            }
            return true;
        }

        /// <summary>
        /// 解压缩软件
        /// </summary>
        /// <param name="softSavePath"></param>
        private void DecomSoftWare(string softSavePath)
        {
            if (Installing != null)
            {
                string fileName = softSavePath.Substring(softSavePath.LastIndexOf("\\") + 1);
                Installing(this, new InstallEventArgs(string.Format("正在解压缩文件：{0}", fileName)));
            }

            SevenZipClass _7zClass = new SevenZipClass();
            if (Progressing != null)
            {
                _7zClass.Extracting += Progressing;
            }
            // Extracts into the install root rather than a per-component folder, and the Install
            // methods then look for folders such as Apache2 or MySQL under it.
            if (!_7zClass.Extract(softSavePath, _installPath))
            {
                throw new Exception("文件解压缩失败！");
            }
        }
        #endregion method
    }
}
