/*
 * Tests for InService's web methods and the Core managers, run against config and install trees
 * under a per-process temp folder and service keys in the registry. The static constructor wipes
 * that folder once for the process. Each instance sets the working directory to '/' and rewrites
 * Knight.config with encrypted admin/secret credentials and port 80. It then builds a fresh
 * InService and points ADSI_STORE at a copy of the seeded account store. Dispose restores the
 * working directory and deletes every service and Terminal Server key the tests may create. The
 * database names include the process id so that runs against the same MySQL server do not collide.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Cysafen.Knight.Core;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.Compress;
using Cysafen.Knight.Core.WebComponent;
using Cysafen.Knight.Entity;
using Cysafen.Knight.InnerService;
using Microsoft.Win32;
using Xunit;

namespace Knight.Tests
{
    /// <summary>
    /// 003 Core through 012's web methods: Knight.config beside the test bin folder, install trees in a temp folder
    /// that the emulated registry points at (keys removed after each test), MariaDB on 127.0.0.1 (user knighttest, made by .ci/run).
    /// </summary>
    [Collection("ADSI store")]
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// The process id makes the temp folder, database name and database user unique to this
        /// run.
        /// </summary>
        static readonly int Pid = Process.GetCurrentProcess().Id;
        static readonly string Temp = Path.Combine(Path.GetTempPath(), "knight-core-tests-" + Pid);
        static readonly string Db = "knight_core_" + Pid, DbUser = "knight_u" + Pid;
        static readonly string Services = @"SYSTEM\CurrentControlSet\Services\";
        /// <summary>
        /// Captured before the constructor changes it, so Dispose can restore it.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory;
        readonly InService svc;

        /// <summary>
        /// RemoteDesktopPortAndStateGoThroughTheRegistry creates keys under this path, and Dispose
        /// deletes the whole tree.
        /// </summary>
        static readonly string TerminalServer = @"SYSTEM\CurrentControlSet\Control\Terminal Server";

        static CoreTests()
        {
            // Only leftovers from an earlier process with the same id are removed. Within one run,
            // trees built by Tree stay and are overwritten by later tests that reuse a name.
            if (Directory.Exists(Temp)) Directory.Delete(Temp, true);
        }

        public CoreTests()
        {
            // GetAppRoot gives the Core folder without its leading '/', so paths resolve from '/'.
            Environment.CurrentDirectory = "/";
            // Knight.config goes in the InnerService folder beside the folder of the Core assembly
            // that holds StringUtility.
            string inner = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StringUtility).Assembly.Location), "../InnerService"));
            Directory.CreateDirectory(inner);
            // The config is rewritten for every test, so AdminEdit and WebSvrPortEdt changes never
            // carry into another test. DefPort 80 is the IIS port that IisPortIsKeptInKnightConfig
            // reads first.
            File.WriteAllText(Path.Combine(inner, "Knight.config"), "<configuration><appSettings>"
                + "<add key=\"Author\" value=\"" + EncryptManager.EncryptTokenForPassword("admin") + "\"/>"
                + "<add key=\"AuthorPwd\" value=\"" + EncryptManager.EncryptTokenForPassword("secret") + "\"/>"
                + "<DefPort value=\"80\"/></appSettings><connectionString/></configuration>");
            // Each test gets a new service object built after its config file is written.
            svc = new InService();
            // Local accounts (WinNT://) in a copy of the ADSI stand-in's seed.
            Directory.CreateDirectory(Temp);
            string store = Path.Combine(Temp, "adsi.xml");
            // The copy overwrites the previous test's store, so account changes such as the one
            // made by SiteCrt start from the seed again.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adsi.xml"), store, true);
            Environment.SetEnvironmentVariable("ADSI_STORE", store);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
            Environment.SetEnvironmentVariable("ADSI_STORE", null);
            // Passing false to DeleteSubKeyTree skips keys a test never created.
            foreach (string key in new[] { Services + "Nginx", Services + "Apache2.2", Services + "MySQL", Services + "Serv-U", Services + "knight-test", TerminalServer })
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
        }

        /// <summary>
        /// files holds path and content pairs, for example ("a.txt", "hello", "sub/b.txt",
        /// "world"). Parent folders are created, and "\n" in the content is written as CRLF. The
        /// folder Temp/name is returned.
        /// </summary>
        static string Tree(string name, params string[] files)
        {
            string dir = Path.Combine(Temp, name);
            for (int i = 0; i < files.Length; i += 2)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, files[i])));
                File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1].Replace("\n", "\r\n"));
            }
            return dir;
        }

        /// <summary>
        /// Writes ImagePath and, if given, Parameters\AppDirectory, the value the Nginx lookup uses
        /// for its install folder.
        /// </summary>
        static void Service(string name, string imagePath, string appDirectory = null)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Services + name))
            {
                key.SetValue("ImagePath", imagePath);
                if (appDirectory != null) key.CreateSubKey("Parameters").SetValue("AppDirectory", appDirectory);
            }
        }

        [Fact]
        public void AdminLoginChecksAndEditRewritesKnightConfig()
        {
            Assert.True(svc.AdminLogin("admin", "secret"));
            Assert.False(svc.AdminLogin("admin", "wrong"));
            // AdminEdit replaces both the name and the password, so the old pair is rejected
            // afterwards.
            Assert.True(svc.AdminEdit("root", "newpwd"));
            Assert.False(svc.AdminLogin("admin", "secret"));
            Assert.True(svc.AdminLogin("root", "newpwd"));
        }

        [Fact]
        public void IisPortIsKeptInKnightConfig()
        {
            Assert.Equal(80, svc.WebSvrPort(WebSvrType.IIS));
            Assert.True(svc.WebSvrPortEdt(WebSvrType.IIS, 8090));
            Assert.Equal(8090, svc.WebSvrPort(WebSvrType.IIS));
        }

        [Fact]
        public void MonitorsReturnJsonAndDiskChartListsDrives()
        {
            Assert.Contains("\"CPU_Usage\":", svc.CpuUsage());
            Assert.Contains("\"Receive\":", svc.NetRecvRecord());
            Assert.Contains("\"Sent\":", svc.NetSentRecord());
            Assert.Contains("\"PhysicMemory\":", svc.PhyMemoryRecord());
            Assert.Contains("\"VirtualMemory\":", svc.VirtualMemoryRecord());
            // The disk chart uses single-quoted JSON-like text and lists the root mount "/".
            Assert.Contains("'Name':'/'", svc.GetDiskUsedChart());
        }

        [Fact]
        public void NetworkFiguresOfTwoPollsInARowArePlausible()
        {
            // The sleep sits in the loop's increment, so the second poll comes one second after
            // the first.
            for (int poll = 0; poll < 2; poll++, System.Threading.Thread.Sleep(1000))
                foreach (string figure in new[] { svc.NetRecvRecord(), svc.NetSentRecord() })
                    Assert.InRange(double.Parse(figure.Split(':', ',')[1]), 0, 1e6);
        }

        [Fact]
        public void ProcessListShowsAndKillEndsAProcess()
        {
            Process p = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
            // The list holds ProcessInfo items, matched by the PID of the sleep just started.
            Assert.Contains(svc.ProcList().ToArray(), o => ((ProcessInfo)o).PID == p.Id);
            Assert.True(svc.ProcKill(p.Id));
            Assert.True(p.WaitForExit(5000));
            // Killing a process that has already exited returns false.
            Assert.False(svc.ProcKill(p.Id));
        }

        [Fact]
        public void AProgramRunIsNotLeftWaitingForInput()
        {
            // cat with no arguments copies its standard input until that input ends, so the
            // 10-second wait succeeds only if the command's input closes.
            Assert.True(global::System.Threading.Tasks.Task.Run(() => Cysafen.Knight.Core.System.Command.RunExecuteCommand("/bin/cat", "")).Wait(10000));
        }

        [Fact]
        public void EachRegisterKeepsItsOwnHive()
        {
            var currentUser = new Cysafen.Knight.Core.System.Register(Cysafen.Knight.Core.System.RegisterType.CurrentUser);
            // A LocalMachine Register is built after the CurrentUser one. The key must still land
            // in HKCU, which shows the second construction did not switch the first object's hive.
            new Cysafen.Knight.Core.System.Register(Cysafen.Knight.Core.System.RegisterType.LocalMachine);
            try
            {
                currentUser.CreateRegKey(@"Software\KnightRegTest");
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\KnightRegTest"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\KnightRegTest", false);
                // The LocalMachine delete also runs, so a key written to the wrong hive does not
                // outlive the test.
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\KnightRegTest", false);
            }
        }

        [Fact]
        public void RemoteDesktopPortAndStateGoThroughTheRegistry()
        {
            // Both keys are created first because the port and state calls edit values under them.
            Registry.LocalMachine.CreateSubKey(TerminalServer + @"\Wds\rdpwd\Tds\tcp").Close();
            Registry.LocalMachine.CreateSubKey(TerminalServer + @"\WinStations\RDP-Tcp").Close();
            Assert.True(svc.RemoteDesktopPortEdt(3390));
            Assert.Equal(3390, svc.RemoteDesktopPort());
            Assert.True(svc.RemoteDesktopConfig(true));
            Assert.True(svc.RemoteDesktopState());
            Assert.True(svc.RemoteDesktopConfig(false));
            Assert.False(svc.RemoteDesktopState());
        }

        [Fact]
        public void NginxPortAndDefaultDocumentEditNginxConf()
        {
            string root = Tree("nginx", @"conf/nginx.conf", "worker_processes  1;\nhttp {\n    #gzip  on;\n    server {\n        listen       80;\n        server_name  localhost;\n        location / {\n            root   html;\n            index  index.html index.htm;\n        }\n    }\n}\n");
            Service("Nginx", Path.Combine(Temp, "srvany.exe"), root);
            Assert.Equal(80, svc.WebSvrPort(WebSvrType.Nginx));
            Assert.True(svc.WebSvrPortEdt(WebSvrType.Nginx, 8080));
            Assert.Equal(8080, svc.WebSvrPort(WebSvrType.Nginx));
            Assert.True(svc.DefDocumentEdt(WebSvrType.Nginx, "index.php default.html"));
            Assert.Equal("index.php default.html", svc.DefDocument(WebSvrType.Nginx));
            // The edit keeps the line's original spacing and its CRLF ending.
            Assert.Contains("listen       8080;\r\n", File.ReadAllText(Path.Combine(root, "conf/nginx.conf")));
            string conf = Path.Combine(root, "conf/nginx.conf");
            // A trailing "default" flag after the port still reads as 8080: only the number is
            // taken.
            File.WriteAllText(conf, File.ReadAllText(conf).Replace("listen       8080;", "listen       8080 default;"));
            Assert.Equal(8080, svc.WebSvrPort(WebSvrType.Nginx));
        }

        [Fact]
        public void IisSitesKeepTheirOwnRuntimeAndARenameIsSaved()
        {
            string config = Path.Combine(Temp, "applicationHost.config");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config"), config, true);
            // The variable points the IIS code at this copy of applicationHost.config, and the
            // finally block clears it.
            Environment.SetEnvironmentVariable("IIS_APPLICATIONHOST_CONFIG", config);
            try
            {
                Directory.CreateDirectory(Path.Combine(Temp, "iis"));
                Func<string, string, WebSiteInfo> site = (name, ver) => new WebSiteInfo { Name = name, Domain = "www." + name, SiteDir = Path.Combine(Temp, "iis"), SiteLogDir = Temp + "/", DefDoc = "index.htm", Port = 8090, IsSingleAppPool = true, NetVer = ver };
                Assert.True(svc.SiteCrt(WebSvrType.IIS, site("a.test", "v4.0.30319")));
                Assert.True(svc.SiteCrt(WebSvrType.IIS, site("c.test", "v2.0.50727")));
                // Created with "v4.0.30319", the site reports its runtime as "v4.0". The second
                // site uses v2.0, so each site must keep its own value.
                Assert.Equal("v4.0", svc.SiteInfo(WebSvrType.IIS, "a.test").NetVer);
                // Editing with a new name renames the site, and the new name is then found.
                Assert.True(svc.SiteEdt(WebSvrType.IIS, "a.test", site("b.test", "v4.0.30319")));
                Assert.True(svc.SiteExist(WebSvrType.IIS, "b.test"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("IIS_APPLICATIONHOST_CONFIG", null);
            }
        }

        [Fact]
        public void ApachePortDefaultDocumentAndSitesEditTheConfFiles()
        {
            // The empty bin/httpd.exe gives ImagePath a real file. Its folder's parent is the
            // Apache root whose conf files are edited.
            string root = Tree("Apache", @"conf/httpd.conf", "ServerRoot \"C:/Apache\"\nListen 80\nLoadModule rewrite_module modules/mod_rewrite.so\nDirectoryIndex index.html\n", @"bin/httpd.exe", "");
            Service("Apache2.2", Path.Combine(root, "bin", "httpd.exe"));
            Assert.True(svc.WebSvrPortEdt(WebSvrType.Apache, 8081));
            Assert.Equal(8081, svc.WebSvrPort(WebSvrType.Apache));
            Assert.True(svc.DefDocumentEdt(WebSvrType.Apache, "index.php index.html"));
            Assert.Equal("index.php index.html", svc.DefDocument(WebSvrType.Apache));

            WebSiteInfo site = new WebSiteInfo { Name = "a.test", Domain = "www.a.test", SiteDir = Path.Combine(Temp, "www"), SiteLogDir = Temp + "/", DefDoc = "index.php", Port = 8082 };
            Assert.True(svc.SiteCrt(WebSvrType.Apache, site));
            // Creating a site also creates a local account with the site's name, and SiteDel
            // removes it again.
            Assert.Contains("a.test", Cysafen.Knight.Core.System.Account.GetAccountList());
            Assert.Contains("a.test", svc.Sites(WebSvrType.Apache).ToArray());
            Assert.True(svc.SiteExist(WebSvrType.Apache, "a.test"));
            Assert.Equal(8082, svc.SiteInfo(WebSvrType.Apache, "a.test").Port);
            // Saving a site with its own read-back info rewrites its vhost entry.
            Assert.True(svc.SiteEdt(WebSvrType.Apache, "a.test", svc.SiteInfo(WebSvrType.Apache, "a.test")));
            // The log path turns Temp's '/' into '\'. For Temp "/tmp/knight-core-tests-42" the
            // entry is ErrorLog "\tmp\knight-core-tests-42\a.test-error.log".
            Assert.Contains("ErrorLog \"" + Temp.Replace('/', '\\') + "\\a.test-error.log\"", File.ReadAllText(Path.Combine(root, "conf/extra/httpd-vhosts.conf")));
            Assert.True(svc.SiteDel(WebSvrType.Apache, "a.test"));
            Assert.False(svc.SiteExist(WebSvrType.Apache, "a.test"));
            Assert.DoesNotContain("a.test", Cysafen.Knight.Core.System.Account.GetAccountList());
        }

        [Fact]
        public void PhpManagerEditsPhpIni()
        {
            // Only php.ini-recommended is written, yet php.ini is read later, so the calls below
            // create php.ini from it.
            string root = Tree("php", "php.ini-recommended", "[PHP]\nfile_uploads = On\nupload_max_filesize = 2M\n;extension=php_mysql.dll\n", "zend/ZendExtensionManager.dll", "");
            PhpManager php = new PhpManager(root);
            php.InitExtPath();
            // The size is given as a number and read back as the string "16".
            php.SetMaxUploadFileSize(16);
            Assert.Equal("16", php.GetMaxUploadFileSize());
            Assert.True(php.FileUpload());
            // FileUpload(false) turns uploads off and returns true; the call without an argument
            // reads the setting.
            Assert.True(php.FileUpload(false));
            Assert.False(php.FileUpload());
            Assert.True(php.PhpExtendSetting(PhpExtend.MySQL, true));
            Assert.True(php.PhpExtendSetting(PhpExtend.Socket, true));
            Assert.True(php.PhpExtendSetting(PhpExtend.MySQL, false));
            string ini = File.ReadAllText(Path.Combine(root, "php.ini"));
            // Enabling and then disabling MySQL leaves its extension line commented again.
            Assert.Contains("\n;extension=php_mysql.dll", ini);
            // The Socket option maps to the php_sockets.dll line.
            Assert.Contains("\nextension=php_sockets.dll", ini);
            Assert.Contains("extension_dir = \"" + Path.Combine(root, "ext") + "\"", ini);

            Assert.False(php.ZendExist());
            Assert.True(php.ZendSupport(Path.Combine(root, "zend")));
            Assert.True(php.ZendExist());
            Assert.Equal(Path.Combine(root, "zend"), php.ZendPath());
            // ZendDisabled returns true, and afterwards Zend no longer counts as present.
            Assert.True(php.ZendDisabled());
            Assert.False(php.ZendExist());
        }

        [Fact]
        public void MySqlDatabaseJobsRunAgainstMariaDb()
        {
            Assert.False(svc.MySQLConfigureExist());
            Assert.True(svc.MySqlConfig("127.0.0.1", "knighttest", "knighttest", 3306, "local"));
            Assert.True(svc.MySQLConfigureExist());
            // The result is ignored; this only clears a database left by an earlier run.
            svc.DataBaseDel(DatabaseType.MySQL, Db);

            Assert.True(svc.DataBaseCrt(DatabaseType.MySQL, Db, 0, "", 0));
            Assert.True(svc.DataBaseExists(DatabaseType.MySQL, Db));
            // Creating a database that already exists returns false.
            Assert.False(svc.DataBaseCrt(DatabaseType.MySQL, Db, 0, "", 0));
            Assert.True(svc.ExecNonQuery(DatabaseType.MySQL, "create table " + Db + ".t (id int); insert into " + Db + ".t values (7)"));
            // An insert into a missing table returns false instead of throwing.
            Assert.False(svc.ExecNonQuery(DatabaseType.MySQL, "insert into " + Db + ".missing values (1)"));
            Assert.Equal(7, Convert.ToInt32(svc.ExecDataSet(DatabaseType.MySQL, "select id from " + Db + ".t").Tables[0].Rows[0][0]));
            Assert.Contains(svc.Databases(DatabaseType.MySQL).Tables[0].Rows.Cast<DataRow>(), r => (string)r[0] == Db);
            // The password contains a quote, and both the user creation and the config change must
            // handle it.
            Assert.True(svc.DataBaseUserCrt(DatabaseType.MySQL, DbUser, "p'w", Db));
            Assert.True(svc.MySqlConfig("127.0.0.1", DbUser, "p'w", 3306, "local"));
            // The password reset applies to the user currently configured and is written into the
            // stored connection string.
            Assert.True(svc.MySQLPwdReSet("newpw"));
            Assert.Contains("Password=newpw;", Configuration.Instance.MySqlStr());
            Assert.True(svc.DataBaseExists(DatabaseType.MySQL, Db));
            // The test switches back to the knighttest login before the drop.
            Assert.True(svc.MySqlConfig("127.0.0.1", "knighttest", "knighttest", 3306, "local"));
            Assert.True(svc.DataBaseDel(DatabaseType.MySQL, Db));
            Assert.False(svc.DataBaseExists(DatabaseType.MySQL, Db));
            // The result is ignored; the test user is removed so reruns can create it again.
            svc.ExecNonQuery(DatabaseType.MySQL, "DROP USER '" + DbUser + "'@'%'");
        }

        [Fact]
        public void MySqlManagerReadsAndEditsMyIniFromTheServicePath()
        {
            string root = Tree("MySQL", "my.ini", "[client]\nport=3306\n[mysqld]\nport=3306\ndatadir=\"D:/MySQL/Data/\"\n", "bin/mysqld.exe", "");
            Service("MySQL", "\"" + Path.Combine(root, "bin", "mysqld.exe") + "\" --defaults-file=my.ini MySQL");
            // MySqlPath is the folder above bin, with a trailing '/'.
            Assert.Equal(root + "/", svc.MySqlPath());
            // The data directory comes from my.ini with its quotes removed.
            Assert.Equal("D:/MySQL/Data/", MySqlManager.Instance.GetDbDirectory());
            Assert.Equal(3306, svc.MySqlListenPort());
            Assert.True(svc.MySqlListenPortSetting(3307));
            Assert.Equal(3307, svc.MySqlListenPort());
            Assert.Equal("5.1.70", svc.MySqlVerion());
        }

        [Fact]
        public void FtpManagerKeepsServUUsersInItsIni()
        {
            string root = Tree("Serv-U", "ServUDaemon.ini", "[GLOBAL]\nVersion=6.4.0.6\n[Domain1]\nDomain1=0.0.0.0||21|Domain|1|0|0\n");
            // ImagePath uses backslashes, the form the FTP code parses to find the folder that
            // holds ServUDaemon.ini.
            Service("Serv-U", Path.Combine(root, "ServUDaemon.exe").Replace('/', '\\'));
            FtpManager ftp = FtpManager.Instance;
            Assert.False(ftp.ExistUser("Apache_a_test"));
            Assert.True(ftp.AddFTPUser("Apache_a_test", "pw", 100, "/srv/a"));
            Assert.True(ftp.ExistUser("Apache_a_test"));
            // AlterFTPUser renames the user, so the old name is gone afterwards.
            Assert.True(ftp.AlterFTPUser("Apache_a_test", "Apache_b_test", "pw", 0, "/srv/b"));
            Assert.False(ftp.ExistUser("Apache_a_test"));
            Assert.True(ftp.DelFTPUser("Apache_b_test"));
            Assert.False(ftp.ExistUser("Apache_b_test"));
            // After the delete, no user entry is left in the ini file.
            Assert.DoesNotContain("Apache_", File.ReadAllText(Path.Combine(root, "ServUDaemon.ini")));
        }

        [Fact]
        public void ServicesAreListedStartedAndStoppedThroughTheServiceManager()
        {
            Service("knight-test", Path.Combine(Temp, "knight-test.exe"));
            Func<ServiceInfo> listed = () => svc.OsSvrList().Cast<ServiceInfo>().Single(i => i.ServiceName == "knight-test");
            // The new key has no Start value and the service has not been started, so it is listed
            // as stopped.
            Assert.False(listed().State);
            Assert.True(svc.OsSvrStart("knight-test"));
            Assert.True(listed().State);
            Assert.True(svc.OsSvrStop("knight-test"));
            Assert.False(listed().State);
            // Starting a service with no key returns false.
            Assert.False(svc.OsSvrStart("Knight-missing"));
            Registry.LocalMachine.OpenSubKey(Services + "knight-test", true).SetValue("Start", 3);
            // With the mode string 未知 the call returns false and leaves Start at the value 3 set
            // just before.
            Assert.False(Cysafen.Knight.Core.System.SystemService.SetServiceStartMode("knight-test", "未知"));
            Assert.Equal(3, Registry.LocalMachine.OpenSubKey(Services + "knight-test").GetValue("Start"));
        }

        [Fact]
        public void WebServerMySqlAndServUAreFoundAndStartedStopped()
        {
            string apache = Tree("Apache", @"conf/httpd.conf", "Listen 80\n", @"bin/httpd.exe", "");
            Service("Apache2.2", Path.Combine(apache, "bin", "httpd.exe"));
            Assert.True(svc.WebSvrExist(WebSvrType.Apache));
            // The Apache service is registered but not yet started, so its status is false.
            Assert.False(svc.WebSvrStatus(WebSvrType.Apache));
            Assert.True(svc.WebSvrStart(WebSvrType.Apache));
            Assert.True(svc.WebSvrStatus(WebSvrType.Apache));
            Assert.True(svc.WebSvrRestart(WebSvrType.Apache));
            Assert.True(svc.WebSvrStop(WebSvrType.Apache));
            Assert.False(svc.WebSvrStatus(WebSvrType.Apache));

            Service("MySQL", Path.Combine(Temp, "MySQL", "bin", "mysqld.exe"));
            Assert.True(svc.MySQLExist());
            Assert.False(svc.MySQLState());
            Assert.True(svc.MySqlConfig("127.0.0.1", "knighttest", "knighttest", 3306, "local"));
            // DatabaseStatus with true starts the MySQL service; it runs after MySqlConfig has
            // stored the login.
            Assert.True(svc.DatabaseStatus(DatabaseType.MySQL, true));
            Assert.True(svc.MySQLState());

            Service("Serv-U", Path.Combine(Temp, "Serv-U", "ServUDaemon.exe"));
            Assert.True(svc.FtpExist());
            // FtpPath is the folder of ServUDaemon.exe, with a trailing '/'.
            Assert.Equal(Path.Combine(Temp, "Serv-U") + "/", svc.FtpPath());
        }

        [Fact]
        public void MySqlInstallWritesMyIniThenRegistersThroughSc()
        {
            string root = Tree("MySQL-new", "bin/mysqld.exe", "");
            // The service is registered with sc through cmd.exe, which Linux lacks.
            Assert.Throws<Win32Exception>(() => MySqlManager.Instance.Install(root));
            // my.ini, with port 3306, is already written before the step that throws.
            Assert.Contains("port=3306", File.ReadAllText(Path.Combine(root, "my.ini")));
        }

        [Fact]
        public void FileZipCompressesAndExtractsWith7z()
        {
            string src = Tree("zip/src", "a.txt", "hello", "sub/b.txt", "world");
            string archive = Path.Combine(Temp, "zip", "out.7z");
            int progress = 0;
            FileZip zip = new FileZip();
            zip.Compressing += (s, e) => progress = e.Percent;
            zip.Compress(src, archive);
            // Compress reports 100 when it finishes.
            Assert.Equal(100, progress);
            Assert.True(zip.UnZip(archive, Path.Combine(Temp, "zip", "dest")));
            // The archive keeps the top folder's name, so the file extracts to dest/src/sub/b.txt.
            Assert.Equal("world", File.ReadAllText(Path.Combine(Temp, "zip", "dest", "src", "sub", "b.txt")).Trim());
            // A missing archive makes UnZip return false.
            Assert.False(zip.UnZip(Path.Combine(Temp, "zip", "missing.7z"), Path.Combine(Temp, "zip", "dest")));
        }
    }
}
