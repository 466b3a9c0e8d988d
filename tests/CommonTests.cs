/*
 * Tests for the server-management helpers, run against files in a fresh temp folder and against
 * services declared as keys under the Services registry path. Each test instance creates its own
 * folder. Dispose removes that folder and the Apache, Nginx, w3svc and MySQL service keys, and
 * clears ADSI_STORE, so one test's edits never reach another. The IIS tests copy the seeded
 * metabase file and point ADSI_STORE at the copy. The web-server tests write httpd.conf or
 * nginx.conf and register the install folder through ImagePath. The "ADSI store" collection keeps
 * xUnit from running these classes in parallel with the others that set the same process-wide
 * variable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.Apache;
using Mirevo.RemoteManager.Common.Php;
using Mirevo.RemoteManager.Common.Utility;
using Xunit;

namespace Knight.Tests
{
    /// <summary>005 Common: server config files in temp folders found through the emulated registry, php.ini, App.config, downloads, 7z, processes, registry.</summary>
    [Collection("ADSI store")]
    public class CommonTests : IDisposable
    {
        private const string Services = @"SYSTEM\CurrentControlSet\Services\";
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder: "h005"
        /// followed by a GUID without hyphens.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "h005" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs once, before the first instance is built.
        /// </summary>
        static CommonTests()
        {
            // A private emulated registry, unless another test class already chose one.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "knight-common-tests-registry"));
        }

        /// <summary>
        /// The folder has to exist before Write or UseIis put files in it.
        /// </summary>
        public CommonTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            // The recursive delete also removes the copied metabase, since UseIis keeps it inside
            // dir.
            Directory.Delete(dir, true);
            // Passing false means no exception when the key was never created, so every test can
            // share this teardown whatever services it registered.
            Registry.LocalMachine.DeleteSubKeyTree(Services + "Apache2.2", false);
            Registry.LocalMachine.DeleteSubKeyTree(Services + "Nginx", false);
            Registry.LocalMachine.DeleteSubKeyTree(Services + "w3svc", false);
            Registry.LocalMachine.DeleteSubKeyTree(Services + "MySQL", false);
            // The variable is process-wide, so clearing it stops a later test from editing a store
            // that was just deleted.
            Environment.SetEnvironmentVariable("ADSI_STORE", null);
        }

        /// <summary>IIS 6: service w3svc running, the metabase a copy of the ADSI stand-in's seed (site 1 默认网站 on :80).</summary>
        private string UseIis()
        {
            // ImagePath and StandInState are the two values the IIS helpers read from the w3svc
            // key.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(Services + "w3svc");
            key.SetValue("ImagePath", @"C:\WINDOWS\system32\svchost.exe -k iissvcs");
            key.SetValue("StandInState", 4, RegistryValueKind.DWord);
            string store = Path.Combine(dir, "adsi.xml");
            // The metabase is copied rather than used in place, so edits land in this test's
            // folder and the shipped seed stays unchanged.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adsi.xml"), store);
            Environment.SetEnvironmentVariable("ADSI_STORE", store);
            // Callers use the returned path to search the store's raw text for entries the API
            // does not expose.
            return store;
        }

        private static WebSiteInfo IisSite(string name)
        {
            return new WebSiteInfo { WebSiteName = name, Port = 8082, Domain = name + " www." + name, Documentroot = @"D:\wwwroot\" + name, LogDir = @"D:\logs", DefaultDoc = "index.htm index.php", IndependentApplicationPool = true };
        }

        [Fact]
        public void IisSiteList()
        {
            UseIis();
            // 默认网站 is the site that the seeded store already holds.
            WebSiteInfo site = WebSiteManager.GetSiteList(WebSvrType.IISWebSvr).Find(s => s.WebSiteName == "默认网站");
            // Port, document root, status and default documents all come from the seed file, and
            // none was set by the test.
            Assert.Equal(new object[] { 80, @"C:\Inetpub\wwwroot", true, "Default.htm Default.asp index.htm Default.aspx" },
                new object[] { site.Port, site.Documentroot, site.WebSiteStatus, site.DefaultDoc });
        }

        [Fact]
        public void IisSiteCreateEndsAtTheFirewall()
        {
            string store = UseIis();
            bool ftp;
            // The create call is expected to throw TypeInitializationException. The lines after it
            // show that the site and its own application pool were still written to the store
            // before the throw.
            Assert.Throws<TypeInitializationException>(() => WebSiteManager.CreateWebSite(IisSite("shop.local"), WebSvrType.IISWebSvr, null, 0, out ftp));
            WebSiteInfo site = WebSiteManager.GetWebSiteInformation("shop.local", WebSvrType.IISWebSvr);
            Assert.Equal(new object[] { 8082, @"D:\wwwroot\shop.local", "shop.local www.shop.local", "index.htm index.php", true, true },
                new object[] { site.Port, site.Documentroot, site.Domain, site.DefaultDoc, site.IndependentApplicationPool, site.WebSiteStatus });
            // An independent application pool shows up as an AppPools entry named after the site.
            Assert.Contains("IIS://LOCALHOST/W3SVC/AppPools/shop.local", File.ReadAllText(store));
        }

        [Fact]
        public void IisSiteEditEndsAtTheFirewall()
        {
            UseIis();
            WebSiteInfo site = WebSiteManager.GetWebSiteInformation("默认网站", WebSvrType.IISWebSvr);
            site.WebSiteName = "main.local";
            site.Port = 8090;
            site.Domain = "main.local";
            bool ftp;
            // Edit raises the same exception as create, but the rename is already stored: the old
            // name no longer resolves.
            Assert.Throws<TypeInitializationException>(() => WebSiteManager.EditWebSite(site, WebSvrType.IISWebSvr, "默认网站", null, 0, out ftp));
            Assert.Null(WebSiteManager.GetWebSiteInformation("默认网站", WebSvrType.IISWebSvr));
            site = WebSiteManager.GetWebSiteInformation("main.local", WebSvrType.IISWebSvr);
            // Only the edited fields change; the document root is still the seed's value.
            Assert.Equal(new object[] { 8090, "main.local", @"C:\Inetpub\wwwroot" }, new object[] { site.Port, site.Domain, site.Documentroot });
        }

        [Fact]
        public void IisSiteStopAndStart()
        {
            UseIis();
            Assert.True(WebSiteManager.StopWebSite("默认网站", WebSvrType.IISWebSvr));
            Assert.False(WebSiteManager.GetWebSiteInformation("默认网站", WebSvrType.IISWebSvr).WebSiteStatus);
            Assert.True(WebSiteManager.StartWebSite("默认网站", WebSvrType.IISWebSvr));
            Assert.True(WebSiteManager.GetWebSiteInformation("默认网站", WebSvrType.IISWebSvr).WebSiteStatus);
            // An unknown site name makes Start return false rather than throw.
            Assert.False(WebSiteManager.StartWebSite("no.such.site", WebSvrType.IISWebSvr));
        }

        [Fact]
        public void IisSiteDelete()
        {
            string store = UseIis();
            // The site manager is called directly, and it returns true, so the site exists before
            // the delete is tried.
            Assert.True(new Mirevo.RemoteManager.Common.IIS.IISSiteManager().CreateWebSite(IisSite("old.local")));
            bool ftp;
            Assert.True(WebSiteManager.DelWebSite("old.local", WebSvrType.IISWebSvr, false, out ftp));
            Assert.Null(WebSiteManager.GetWebSiteInformation("old.local", WebSvrType.IISWebSvr));
            // Deleting removes every mention of the name from the store text, including its
            // application pool.
            Assert.DoesNotContain("old.local", File.ReadAllText(store));
            // A second delete of the same name returns false.
            Assert.False(WebSiteManager.DelWebSite("old.local", WebSvrType.IISWebSvr, false, out ftp));
        }

        /// <summary>The code reads these files from Application.StartupPath (the test host's folder here): put the shipped copy there for the test.</summary>
        private static string ToStartupPath(string name)
        {
            // The copy overwrites any leftover file, and callers delete it when they finish.
            string target = Path.Combine(System.Windows.Forms.Application.StartupPath, name);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), target, true);
            return target;
        }

        /// <summary>
        /// Turns backslashes in rel into '/', so Windows-style relative paths build real subfolders
        /// on Linux. Lines are joined with CRLF and end with one, so ("a", "x", "y") writes
        /// "x\r\ny\r\n".
        /// </summary>
        private string Write(string rel, params string[] lines)
        {
            string path = Path.Combine(dir, rel.Replace('\\', '/'));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
            return path;
        }

        [Fact]
        public void ApacheVhostsAndHttpdConf()
        {
            // root keeps its backslash form because GetPath is expected to return exactly the
            // folder above bin in the quoted ImagePath set below.
            string root = dir + @"\apache";
            string httpd = Write(@"apache\conf\httpd.conf", "ServerRoot \"C:/Apache2.2\"", "Listen 80",
                "LoadModule authz_host_module modules/mod_authz_host.so", "#LoadModule rewrite_module modules/mod_rewrite.so",
                "ServerName localhost:80", "<IfModule dir_module>", "    DirectoryIndex index.html", "</IfModule>",
                "#Include conf/extra/httpd-vhosts.conf", "");
            Write(@"apache\conf\extra\httpd-vhosts.conf", "NameVirtualHost *:80");
            Registry.LocalMachine.CreateSubKey(Services + "Apache2.2").SetValue("ImagePath", "\"" + root + "\\bin\\httpd.exe\" -k runservice");

            Assert.Equal(root, WebServerController.GetApacheController().GetPath());
            // The Include line for httpd-vhosts.conf starts out commented, and this call turns it
            // on.
            Assert.True(WebSiteManager.DealApacheSupposetSites());
            // The check needs a line break before "Include" and a CR after it. That proves the '#'
            // is gone and CRLF line endings are kept.
            Assert.Contains("\nInclude conf/extra/httpd-vhosts.conf\r", File.ReadAllText(httpd));

            var mgr = new ApacheSiteManager();
            var site = new WebSiteInfo { WebSiteName = "site1.local", Port = 8081, Domain = "site1.local", Documentroot = dir + @"\www1", LogDir = dir + @"\logs\" };
            Assert.True(mgr.CreateWebSite(site));
            // Creating a site on 8081 makes Apache listen on that port as well, beside the
            // existing Listen 80.
            Assert.True(ApacheSvrOper.IsApacheListenPort(root, "8081"));
            WebSiteInfo read = mgr.GetWebSiteByName("site1.local");
            Assert.Equal(8081, read.Port);
            Assert.True(read.WebSiteStatus);
            Assert.True(mgr.StopWebSite("site1.local"));
            Assert.False(mgr.GetWebSiteByName("site1.local").WebSiteStatus);
            Assert.True(mgr.StartWebSite("site1.local"));
            Assert.True(mgr.GetWebSiteByName("site1.local").WebSiteStatus);

            IServerController apache = WebServerController.GetApacheController();
            // The rewrite LoadModule line is commented out in the written httpd.conf, so the
            // module counts as absent until AddUrlRewrite.
            Assert.False(apache.ExistUrlRewrite());
            Assert.True(apache.AddUrlRewrite());
            Assert.True(apache.ExistUrlRewrite());
            // The documents come back in the order they were set.
            apache.SetServerDefaultDoc(new[] { "index.php", "index.html" });
            Assert.Equal(new[] { "index.php", "index.html" }, apache.GetServerDefaultDoc());

            Assert.True(mgr.DeleteWebSite("site1.local"));
            Assert.Null(mgr.GetWebSiteByName("site1.local"));
        }

        [Fact]
        public void NginxSitesAndNginxConf()
        {
            // The trailing backslash is part of the expected GetPath result, which comes from the
            // Parameters\AppDirectory value rather than from ImagePath.
            string root = dir + @"\nginx\";
            string[] conf = { "worker_processes  1;", "http {", "    #gzip  on;", "    server {", "        listen       80;",
                "        server_name  localhost;", "        root   html;", "        index  index.html index.htm;", "    }", "}" };
            string nginxConf = Write(@"nginx\conf\nginx.conf", conf);
            Write(@"nginx\conf\nginx.conf.bak", conf);
            RegistryKey key = Registry.LocalMachine.CreateSubKey(Services + "Nginx");
            key.SetValue("ImagePath", root + "srvany.exe");
            key.CreateSubKey("Parameters").SetValue("AppDirectory", root);

            IServerController nginx = WebServerController.GetNginxController();
            // Both calls return the same controller instance.
            Assert.Same(nginx, WebServerController.GetNginxController());
            Assert.Equal(root, nginx.GetPath());
            Assert.Equal(80, nginx.GetServerPort());
            // The port goes in as a string and is read back as an int.
            Assert.True(nginx.EditServerPort("8088"));
            Assert.Equal(8088, nginx.GetServerPort());
            Assert.Equal(new[] { "index.html", "index.htm" }, nginx.GetServerDefaultDoc());

            string template = ToStartupPath("NginxTemplate.conf");
            var mgr = new NginxSiteManager();
            var site = new WebSiteInfo { WebSiteName = "site2", Port = 8082, Domain = "site2.local", Documentroot = dir + @"\www2", LogDir = dir + @"\logs" };
            Assert.True(mgr.CreateWebSite(site));
            // The include line uses two spaces and forward slashes. For root "…\nginx\" it ends in
            // "nginx/conf/vhosts/site2.conf".
            Assert.Contains("include  " + (root + @"conf\vhosts\site2.conf").Replace('\\', '/'), File.ReadAllText(nginxConf));
            // The site's log is written under LogDir, not under the document root.
            Assert.True(File.Exists(dir + "/logs/site2.log"));
            Assert.False(File.Exists(dir + "/www2/site2.log"));
            Assert.Equal(new[] { "site2" }, mgr.GetAllSiteName());
            WebSiteInfo read = mgr.GetWebSiteByName("site2");
            Assert.Equal(8082, read.Port);
            Assert.Equal("site2.local", read.Domain);
            Assert.True(read.WebSiteStatus);
            // Starting a site that is already running returns true and leaves its port unchanged.
            Assert.True(mgr.StartWebSite("site2"));
            Assert.Equal(8082, mgr.GetWebSiteByName("site2").Port);
            Assert.True(mgr.StopWebSite("site2"));
            // Stopping a site that is already stopped also returns true.
            Assert.True(mgr.StopWebSite("site2"));
            Assert.False(mgr.GetWebSiteByName("site2").WebSiteStatus);
            Assert.True(mgr.StartWebSite("site2"));
            Assert.True(mgr.GetWebSiteByName("site2").WebSiteStatus);
            Assert.True(mgr.DeleteWebSite("site2"));
            // After the delete, no site names are left.
            Assert.Empty(mgr.GetAllSiteName());
            File.Delete(template);
        }

        [Fact]
        public void WebSiteManagerListsApacheSitesAndControlsTheService()
        {
            // Both files are rewritten with minimal content; the vhosts file only declares port
            // 8080.
            Write(@"apache\conf\httpd.conf", "Listen 8080");
            Write(@"apache\conf\extra\httpd-vhosts.conf", "NameVirtualHost *:8080");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Services + "Apache2.2"))
            {
                key.SetValue("ImagePath", "\"" + dir + "\\apache\\bin\\httpd.exe\" -k runservice");
                // SetValue with an int stores a DWORD, the same kind UseIis writes explicitly.
                key.SetValue("StandInState", 4);
            }
            // The return value is ignored here; the assertions below check the site through
            // WebSiteManager.
            new ApacheSiteManager().CreateWebSite(new WebSiteInfo { WebSiteName = "site3.local", Port = 8080, Domain = "site3.local", Documentroot = dir + @"\www3", LogDir = dir + @"\logs\" });

            Assert.True(WebSiteManager.IsExistWebServer(WebSvrType.ApacheWebSvr));
            Assert.Equal("site3.local", WebSiteManager.GetSiteList(WebSvrType.ApacheWebSvr).Single().WebSiteName);
            // Stop must report success and the status must then read false before the start and
            // restart are checked.
            Assert.True(WebSiteManager.StopWebServer(WebSvrType.ApacheWebSvr));
            Assert.False(WebSiteManager.GetWebServerStatus(WebSvrType.ApacheWebSvr));
            Assert.True(WebSiteManager.StartWebServer(WebSvrType.ApacheWebSvr));
            Assert.True(WebSiteManager.RestartWebServer(WebSvrType.ApacheWebSvr));
            Assert.True(WebSiteManager.GetWebServerStatus(WebSvrType.ApacheWebSvr));
            Assert.False(WebSiteManager.IsExistWebServer(WebSvrType.NginxWebSvr));
            // With no Nginx service key, the site list is null, not empty.
            Assert.Null(WebSiteManager.GetSiteList(WebSvrType.NginxWebSvr));

            // httpd.conf is replaced by a commented "Listen 80" and an address-bound Listen.
            // Reading 8080 shows that commented lines are skipped and the port is the part after
            // the address's colon.
            Write(@"apache\conf\httpd.conf", "#Listen 80", "Listen 127.0.0.1:8080");
            Assert.Equal(8080, WebServerController.GetApacheController().GetServerPort());
        }

        [Fact]
        public void DataBaseUtitsFindsRunningMySqlService()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Services + "MySQL"))
            {
                // ImagePath quotes the mysqld.exe path and then names the service, matching the
                // form the checks parse.
                key.SetValue("ImagePath", "\"" + dir + "\\mysql\\bin\\mysqld.exe\" MySQL");
                key.SetValue("StandInState", 4);
            }
            Assert.True(Mirevo.RemoteManager.Common.DbHelper.DataBaseUtits.ChkMYSQLSvrExists());
            Assert.True(Mirevo.RemoteManager.Common.DbHelper.DataBaseUtits.ChkMYSvrIsRun());
            // No SQL Server service key exists here, so the check is false and the instance name
            // is null.
            Assert.False(Mirevo.RemoteManager.Common.DbHelper.DataBaseUtits.ChkMSSvrExists());
            Assert.Null(Mirevo.RemoteManager.Common.DbHelper.DataBaseUtits.GetMSSQLSVRInstanceName());
        }

        [Fact]
        public void PhpIniSettings()
        {
            // Constructing PhpManager is enough to change this file: the three assertions after it
            // find content that the written lines lack.
            string ini = Write(@"php\php.ini", "[PHP]", "default_socket_timeout = 60", "upload_max_filesize = 2M",
                ";extension=php_mysql.dll", ";date.timezone =", "", "[Zend]", "");
            Write(@"php\ext\php_mysql.dll", "");
            // The version read back later is the suffix of this folder's name.
            Directory.CreateDirectory(dir + "/php/Zend/lib/Optimizer-3.3.0");
            Environment.SetEnvironmentVariable("SystemRoot", dir);

            var php = new PhpManager(dir + @"\php\php.ini");
            string text = File.ReadAllText(ini);
            // The leading '\n' confirms that the ';' before the extension line was removed.
            Assert.Contains("\nextension=php_mysql.dll", text);
            Assert.Contains("mysql.default_port=3306", text);
            Assert.Contains("date.timezone = \"Asia/Chongqing\"", text);

            php.SetMaxUploadFileSize("8M");
            Assert.Equal("8M", php.GetMaxUploadFileSize());
            Assert.True(php.DisableExtend("php_mysql.dll"));
            Assert.True(php.EnableExtend("php_mysql.dll"));

            Assert.False(php.IsSupportZend());
            // The path given here is the one GetZendPath returns afterwards.
            Assert.True(php.AddZendSupport(dir + @"\php\Zend"));
            Assert.True(php.IsSupportZend());
            Assert.Equal("3.3.0", php.GetZendVersion());
            Assert.Equal(dir + @"\php\Zend", php.GetZendPath());
            Assert.True(php.RemoveZendSupport());
            Assert.False(php.IsSupportZend());
            // Removing Zend support also removes the [Zend] section header.
            Assert.DoesNotContain("[Zend]", File.ReadAllText(ini));
        }

        [Fact]
        public void AppConfigSettings()
        {
            string file = ToStartupPath("App.config");
            try
            {
                // The key starts out absent because ToStartupPath copies a fresh App.config, and
                // the finally block deletes it again for the next run.
                Assert.False(Configuration.AppSettingKeyExists("MySqlh005"));
                Configuration.SetValutToConfig("MySqlh005", "Location=127.0.0.1;Port=3306");
                Assert.True(Configuration.AppSettingKeyExists("MySqlh005"));
                Assert.Equal("Location=127.0.0.1;Port=3306", Configuration.GetConfiguration("MySqlh005"));
                // A key set through SetValutToConfig is also listed among the configuration
                // sections.
                Assert.Contains("MySqlh005", Configuration.GetConfigurationSections());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void DownloadOverHttp()
        {
            // A fixed seed makes the 100000-byte body the same on every run.
            byte[] body = new byte[100000];
            new Random(5).NextBytes(body);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:52050/");
            listener.Start();
            var server = new Thread(() =>
            {
                // The server thread answers exactly two requests, the real file and then one 404,
                // and then ends, so Join below can return.
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    if (ctx.Request.Url.AbsolutePath == "/pkg/PHP_5.zip") ctx.Response.OutputStream.Write(body, 0, body.Length);
                    else ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                }
            });
            server.Start();
            try
            {
                int last = -1;
                var download = new DownloadClass("http://127.0.0.1:52050/pkg/PHP_5.zip", dir + @"\Download\PHP_5.zip");
                // The handler records the last percent reported and checks that every event
                // carries the target file name.
                download.Downloading += (s, e) => { last = e.Percent; Assert.Equal("PHP_5.zip", e.FileName); };
                Assert.Equal("success", download.DownloadFile());
                Assert.Equal(body, File.ReadAllBytes(dir + "/Download/PHP_5.zip"));
                // The final progress event must report exactly 100.
                Assert.Equal(100, last);
                // A 404 makes DownloadFile return something other than "success".
                Assert.NotEqual("success", new DownloadClass("http://127.0.0.1:52050/pkg/none.zip", dir + @"\none.zip").DownloadFile());
                // Joining after both downloads ensures the server thread has finished before the
                // listener is closed.
                server.Join();
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void SevenZipExtract()
        {
            Write(@"src\a.txt", "hello");
            // 7z must be on PATH. The command "a" builds a.7z from a.txt.
            Process.Start(new ProcessStartInfo("7z", "a " + dir + "/a.7z " + dir + "/src/a.txt") { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
            int percent = -1;
            var zip = new SevenZipClass();
            zip.Extracting += (s, e) => percent = e.Percent;
            Assert.True(zip.Extract(dir + @"\a.7z", dir + @"\out"));
            // The content ends in "\r\n" because Write appends CRLF.
            Assert.Equal("hello\r\n", File.ReadAllText(dir + "/out/a.txt"));
            // A missing archive makes Extract return false.
            Assert.False(new SevenZipClass().Extract(dir + @"\missing.7z", dir + @"\out2"));
        }

        [Fact]
        public void ProcessesByName()
        {
            // A copy of sleep under a unique name means ExistProcess and Kill match only the
            // process this test starts.
            File.Copy("/bin/sleep", dir + "/knsleep005");
            Process p = Process.Start(new ProcessStartInfo("chmod", "+x " + dir + "/knsleep005") { UseShellExecute = false });
            p.WaitForExit();
            // The argument 60 keeps the process alive well past the checks below.
            Process.Start(dir + "/knsleep005", "60");
            // The pause gives the new process time to appear before the name lookup.
            Thread.Sleep(300);
            Assert.True(ProcessHelper.ExistProcess("knsleep005"));
            Assert.True(ProcessHelper.Kill("knsleep005"));
            // The pause gives the killed process time to leave the process list.
            Thread.Sleep(300);
            Assert.False(ProcessHelper.ExistProcess("knsleep005"));
        }

        [Fact]
        public void RegistryKeys()
        {
            var reg = new RegeditOper(RegeditType.LocalMachine);
            string path = @"SOFTWARE\KnightTests\h005";
            // SubKeySet creates the key path and returns a non-null key.
            Assert.NotNull(reg.SubKeySet(path));
            Assert.True(reg.GetSubKey(path));
            Assert.True(reg.SubKeyValSet(path, "Port", "52188"));
            // Values are stored and read back as strings. The "0" default is returned only when
            // the value is missing, as the check after the delete shows.
            Assert.Equal("52188", reg.GetKeyVal(path, "Port", "0"));
            Assert.True(reg.SubKeyValDel(path, "Port"));
            Assert.Equal("0", reg.GetKeyVal(path, "Port", "0"));
            // Deleting the parent tree removes the h005 child too.
            Assert.True(reg.SubKeyTreeDel(@"SOFTWARE\KnightTests"));
            Assert.False(reg.GetSubKey(path));
        }
    }
}
