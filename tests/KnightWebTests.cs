/*
 * Runs end-to-end tests against the web panel, which a class fixture starts once through a host
 * script and stops after the last test of the class. Each test drives pages over HTTP, keeping its
 * login session in a per-instance cookie container, or calls the panel's SOAP proxy directly, and
 * several do both so that a page action can be checked through the proxy. Page postbacks reuse the
 * hidden __VIEWSTATE and __EVENTVALIDATION values scraped from an earlier GET of the same page.
 * Tests that change server state record the original values first and put them back in a finally
 * block, and some write Apache or PHP folders plus matching files under the host's registry
 * directory.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using KS = Cysafen.Knight.KnightWeb.KnightServer;

namespace Knight.Tests
{
    /// <summary>
    /// The web panel (014 + 012) served by its own host script (nginx + fastcgi-mono-server4) on 127.0.0.1:52140.
    /// </summary>
    public class KnightWebHost : IDisposable
    {
        /// <summary>
        /// Fixed port used in the script arguments, in every URL built by Url and in the host's
        /// registry path.
        /// </summary>
        public const int Port = 52140;
        /// <summary>
        /// Resolved once, when the type is first used; the script's working directory and every
        /// path below are relative to it.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Folder tree the host uses as its registry: each service key is a directory holding a
        /// values.xml file, which ApacheTree and the PHP test write into. With port 52140 it is
        /// Root/bin/WebHost/52140/registry/LocalMachine/system/currentcontrolset/services.
        /// </summary>
        public static readonly string Registry = Path.Combine(Root, "bin/WebHost/" + Port + "/registry/LocalMachine/system/currentcontrolset/services");
        public string Url(string path) { return "http://127.0.0.1:" + Port + "/" + path; }
        /// <summary>
        /// Creates a new web-service client aimed at InnerService/InService.asmx on this host, so
        /// each call returns an independent client.
        /// </summary>
        public KS.InService Proxy() { return new KS.InService { Url = Url("InnerService/InService.asmx") }; }

        /// <summary>
        /// Walks up from the test assembly's folder one parent at a time until a folder containing
        /// Knight.slnx is found, so the tests must run from a build output inside the solution
        /// tree. TrimEnd('/') is needed because GetDirectoryName on a path ending in a slash only
        /// strips that slash and does not move up.
        /// </summary>
        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Knight.slnx"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>
        /// Runs the host script with the action and the port from the solution root, passing
        /// KNIGHTWEB_NOBUILD=1 in its environment, and blocks until the script exits.
        /// </summary>
        static void Host(string act)
        {
            var psi = new ProcessStartInfo("bash", "014_CysafenKnightKnightWeb/host/knightweb.sh " + act + " " + Port)
            { WorkingDirectory = Root, UseShellExecute = false };
            psi.EnvironmentVariables["KNIGHTWEB_NOBUILD"] = "1";
            using (var p = Process.Start(psi)) p.WaitForExit();
        }

        /// <summary>
        /// xUnit builds the fixture once per test class, so the host is started before the first
        /// test and stopped after the last one.
        /// </summary>
        public KnightWebHost() { Host("start"); }
        public void Dispose() { Host("stop"); }
    }

    public class KnightWebTests : IClassFixture<KnightWebHost>
    {
        readonly KnightWebHost host;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with an empty jar and
        /// must log in itself before it can reach guarded pages.
        /// </summary>
        readonly CookieContainer cookies = new CookieContainer();

        public KnightWebTests(KnightWebHost host) { this.host = host; }

        /// <summary>
        /// Issues a GET, or a form POST when form is given, and carries the shared cookies so the
        /// session follows from one request to the next. Redirects are not followed, so tests can
        /// see a 302 and its Location header.
        /// </summary>
        HttpWebResponse Send(string path, string form = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(host.Url(path));
            req.CookieContainer = cookies;
            req.AllowAutoRedirect = false;
            req.Timeout = 120000;
            if (form != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(form);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                using (var s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            // A WebException that carries a response hands that response back, so tests can assert
            // on 4xx and 5xx pages instead of the call throwing.
            try { return (HttpWebResponse)req.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { return (HttpWebResponse)ex.Response; }
        }

        /// <summary>
        /// Reads the whole body as UTF-8 whatever the status code, and disposes the response
        /// afterwards.
        /// </summary>
        string Text(string path, string form = null)
        {
            using (var r = Send(path, form))
            using (var sr = new StreamReader(r.GetResponseStream(), Encoding.UTF8))
                return sr.ReadToEnd();
        }

        /// <summary>
        /// Posts the login action to the handler and returns its raw reply. The id and password are
        /// escaped, so an empty password is sent as an empty field.
        /// </summary>
        string Login(string id, string pwd)
        {
            return Text("Ashx/login.ashx", "act=login&loginId=" + Uri.EscapeDataString(id) + "&password=" + Uri.EscapeDataString(pwd));
        }

        /// <summary>
        /// Returns the value of the first tag whose name attribute matches, and that attribute must
        /// come before value in the same tag; with no match the result is an empty string. Entities
        /// are decoded so the value can be escaped again for posting: a value written as
        /// a&amp;amp;b comes back as a&amp;b.
        /// </summary>
        static string Field(string html, string name)
        {
            return WebUtility.HtmlDecode(Regex.Match(html, "name=\"" + name + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value);
        }

        // The page's postback: its hidden state fields and the given fields (already escaped).
        string PostBack(string path, string fields)
        {
            // The page is fetched first because ASP.NET validates the posted state against a page
            // it rendered, and the session cookie makes that the same session.
            string page = Text(path);
            return Text(path, "__VIEWSTATE=" + Uri.EscapeDataString(Field(page, "__VIEWSTATE"))
                + "&__EVENTVALIDATION=" + Uri.EscapeDataString(Field(page, "__EVENTVALIDATION")) + "&" + fields);
        }

        // An Apache tree that the host's emulated registry points at (service Apache2.2, ImagePath <root>/bin/httpd.exe).
        static string ApacheTree()
        {
            // The folder is keyed by the process id, so repeated calls within one run reuse and
            // overwrite the same tree, while separate processes get separate folders.
            string root = Path.Combine(Path.GetTempPath(), "knight-web-tests-" + Process.GetCurrentProcess().Id, "Apache");
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            Directory.CreateDirectory(Path.Combine(root, "conf"));
            // Created empty, so that a file exists at the path the registry value below names.
            File.WriteAllText(Path.Combine(root, "bin/httpd.exe"), "");
            // Seeds the config with Listen 80 and a single DirectoryIndex entry, using CRLF line
            // endings.
            File.WriteAllText(Path.Combine(root, "conf/httpd.conf"), "ServerRoot \"C:/Apache\"\r\nListen 80\r\nDirectoryIndex index.html\r\n");
            // The key folder name is lower case, matching the lower-cased segments of the Registry
            // path.
            string key = Path.Combine(KnightWebHost.Registry, "apache2.2");
            Directory.CreateDirectory(key);
            // Writes ImagePath as a string value pointing at the empty httpd.exe; it is the only
            // value this key gets.
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>\n<value name=\"ImagePath\"\ntype=\"string\">" + Path.Combine(root, "bin/httpd.exe") + "</value>\n</values>\n");
            return root;
        }

        [Fact]
        public void LoginGuardsThePagesAndLogoutEndsTheSession()
        {
            // Before login, a guarded page answers with a 302 to the login page instead of its
            // content.
            using (var r = Send("ModifyPwd.aspx"))
            {
                Assert.Equal(HttpStatusCode.Found, r.StatusCode);
                Assert.Contains("/Login.aspx", r.Headers["Location"]);
            }
            // An empty password and a wrong password both give a failure reply, and only the exact
            // reply {success:true} counts as a login.
            Assert.Contains("success:false", Login("admin", ""));
            Assert.Contains("success:false", Login("admin", "wrong"));
            Assert.Equal("{success:true}", Login("admin", "admin"));
            Assert.Contains("txtPwd1", Text("ModifyPwd.aspx"));
            // A successful login is also appended to the panel's operation log under the
            // solution's bin/Web/log folder.
            Assert.Contains("[admin]-->登录成功", File.ReadAllText(Path.Combine(KnightWebHost.Root, "bin/Web/log/operation.log")));

            // The exit action answers with the literal text shown and ends the session, so the
            // same guarded page redirects again.
            Assert.Equal("sucess", Text("Index.aspx?act=exit"));
            using (var r = Send("ModifyPwd.aspx")) Assert.Equal(HttpStatusCode.Found, r.StatusCode);
        }

        [Fact]
        public void ServerMonitorAnswersEachMonitorKind()
        {
            // Every kind must answer with a JSON object of exactly two members: one word key with
            // a numeric value, then a Time string made only of digits, spaces, colons and dashes.
            foreach (string kind in new[] { "cpu", "memory", "diskread", "diskwrite", "netsend", "netrecv", "virtualmemory" })
                Assert.Matches("^\\{\"\\w+\":[0-9.]+,\"Time\":\"[0-9 :-]+\"\\}$", Text("Ashx/ServerMonitor.ashx?monitor=" + kind));
        }

        [Fact]
        public void RemoteDesktopPortAndStateRoundTripThroughTheProxy()
        {
            Assert.Equal("{success:true}", Login("admin", "admin"));
            // The original port and state are read before any change, so the finally block can
            // restore them even when an assertion fails.
            var svc = host.Proxy();
            int port = svc.RemoteDesktopPort();
            bool state = svc.RemoteDesktopState();
            try
            {
                // The page's postback: RemoteDesktop.aspx → InnerSvrCls (port from the host's registry) → 012 → Core → registry.
                string page = Text("ServerManager/RemoteDesktop.aspx");
                // Builds the postback by hand from the two state fields, a port one above the
                // current one, and the save button's caption under btnSave, which makes the server
                // raise its click. If the port reads 3389, the form posts 3390 and the proxy must
                // then report 3390.
                string form = "__VIEWSTATE=" + Uri.EscapeDataString(Field(page, "__VIEWSTATE"))
                    + "&__EVENTVALIDATION=" + Uri.EscapeDataString(Field(page, "__EVENTVALIDATION"))
                    + "&txtPort=" + (port + 1) + "&btnSave=" + Uri.EscapeDataString("修改");
                page = Text("ServerManager/RemoteDesktop.aspx", form);
                Assert.Contains("修改成功", page);
                Assert.Equal(port + 1, svc.RemoteDesktopPort());

                // Toggles the state through the proxy alone and checks that it reads back flipped.
                Assert.True(svc.RemoteDesktopConfig(!state));
                Assert.Equal(!state, svc.RemoteDesktopState());
            }
            finally
            {
                // Restores the port first and then the state, however far the test got.
                svc.RemoteDesktopPortEdt(port);
                svc.RemoteDesktopConfig(state);
            }
        }
    
        [Fact]
        public void ApachePortIsSavedAndASiteCreatedAndListedThroughTheProxy()
        {
            // Creates the Apache folder and its registry key, so the proxy's Apache calls find a
            // server to work on.
            string root = ApacheTree();
            var svc = host.Proxy();

            // The server port is set and read back, then a site is created, found by name with its
            // port, deleted, and checked to be no longer listed.
            Assert.True(svc.WebSvrPortEdt(KS.WebSvrType.Apache, 8081));
            Assert.Equal(8081, svc.WebSvrPort(KS.WebSvrType.Apache));
            // SiteLogDir ends with a separator, and the site folder lies inside the temporary
            // Apache tree.
            var site = new KS.WebSiteInfo { Name = "web.test", Domain = "www.web.test", SiteDir = Path.Combine(root, "www"), SiteLogDir = root + "/", DefDoc = "index.html", Port = 8082 };
            Assert.True(svc.SiteCrt(KS.WebSvrType.Apache, site));
            Assert.Contains("web.test", svc.Sites(KS.WebSvrType.Apache));
            Assert.Equal(8082, svc.SiteInfo(KS.WebSvrType.Apache, "web.test").Port);
            Assert.True(svc.SiteDel(KS.WebSvrType.Apache, "web.test"));
            Assert.DoesNotContain("web.test", svc.Sites(KS.WebSvrType.Apache));
        }

        [Fact]
        public void MySqlDatabaseIsCreatedAndListedThroughThePanelsConnection()
        {
            var svc = host.Proxy();
            // The name carries the process id, so separate runs do not share a database. A
            // leftover from an earlier run with the same id is dropped first, and the result of
            // that delete is ignored.
            string db = "knight_web_" + Process.GetCurrentProcess().Id;
            svc.DataBaseDel(KS.DatabaseType.MySQL, db);
            Assert.True(svc.MySQLConfigureExist());
            Assert.True(svc.DataBaseCrt(KS.DatabaseType.MySQL, db, 10, "", 3));
            // The first column of the first returned table holds the database names.
            Assert.Contains(svc.Databases(KS.DatabaseType.MySQL).Tables[0].Rows.Cast<DataRow>(), r => (string)r[0] == db);
            Assert.True(svc.DataBaseDel(KS.DatabaseType.MySQL, db));
        }
    
        [Fact]
        public void SiteListFindsApacheAddsASiteAndStartsTheServer()
        {
            string root = ApacheTree();
            var svc = host.Proxy();
            Assert.Equal("{success:true}", Login("admin", "admin"));
            // Stopping the server first means the list page must offer the start link, which the
            // second postback then clicks.
            svc.WebSvrStop(KS.WebSvrType.Apache);
            try
            {
                // svr=rbtnApa picks the Apache option, Hidden1 carries the domain and btnAdd
                // raises the add click. Success shows as a redirect whose body mentions
                // SiteList.aspx, because Send does not follow redirects.
                Assert.Contains("/SiteManager/SiteList.aspx", PostBack("SiteManager/Add.aspx",
                    "svr=rbtnApa&txtSiteName=list.test&txtPath=" + Uri.EscapeDataString(Path.Combine(root, "list")) + "&Hidden1=www.list.test&btnAdd=x"));
                string page = Text("SiteManager/SiteList.aspx");
                Assert.Contains("Apache站点管理", page);
                Assert.Contains("list.test", page);
                Assert.Contains("开启Apache服务", page);
                // __EVENTTARGET names the link button, which is how a link-button postback is
                // raised, and its argument is empty.
                page = PostBack("SiteManager/SiteList.aspx", "__EVENTTARGET=lbWebSer&__EVENTARGUMENT=");
                Assert.Contains("操作成功", page);
                Assert.Contains("关闭Apache服务", page);
                Assert.True(svc.WebSvrStatus(KS.WebSvrType.Apache));
            }
            finally
            {
                // Only the site is removed; the Apache service stays in whatever state the test
                // reached.
                svc.SiteDel(KS.WebSvrType.Apache, "list.test");
            }
        }

        [Fact]
        public void MySqlSettingPageShowsTheSeedAndStopsAndStartsTheService()
        {
            var svc = host.Proxy();
            Assert.Equal("{success:true}", Login("admin", "admin"));
            // Forces the service into the running state so that stopping is the first action, and
            // does so again in finally so later tests find it running.
            svc.DatabaseStatus(KS.DatabaseType.MySQL, true);
            // The settings page must show a path containing stubs/mysql/.
            Assert.Contains("stubs/mysql/", Text("ServerBuild/MysqlSetting.aspx"));
            try
            {
                // The postback replies are ignored; the result is checked only through the proxy's
                // state.
                PostBack("ServerBuild/MysqlSetting.aspx", "__EVENTTARGET=lbtnStop&__EVENTARGUMENT=");
                Assert.False(svc.MySQLState());
                PostBack("ServerBuild/MysqlSetting.aspx", "__EVENTTARGET=lbtnStart&__EVENTARGUMENT=");
                Assert.True(svc.MySQLState());
            }
            finally
            {
                svc.DatabaseStatus(KS.DatabaseType.MySQL, true);
            }
        }

        [Fact]
        public void MySqlPagesCreateADatabaseAndExecuteSqlOnMariaDb()
        {
            var svc = host.Proxy();
            string db = "knight_page_" + Process.GetCurrentProcess().Id;
            svc.DataBaseDel(KS.DatabaseType.MySQL, db);
            Assert.Equal("{success:true}", Login("admin", "admin"));
            try
            {
                // An empty size is rejected with the page's number-validation message. The second
                // post, with size 10, must report that the database was created.
                Assert.Contains("请输入有效的数字", PostBack("DatabaseManager/MysqlCreate.aspx", "txtDBName=" + db + "&txtDBSize=&txtDBLogSize=3&btnCreate=x"));
                Assert.Contains("创建数据库成功", PostBack("DatabaseManager/MysqlCreate.aspx", "txtDBName=" + db + "&txtDBSize=10&txtDBLogSize=3&btnCreate=x"));
                Assert.Contains(db, Text("DatabaseManager/MysqlIndex.aspx"));
                // The SQL is entered on the execute page and qualifies the table with the new
                // database name, so the proxy's query then finds that table with zero rows.
                Assert.Contains("执行成功", PostBack("DatabaseManager/MysqlExecute.aspx", "txtSQL=" + Uri.EscapeDataString("create table " + db + ".t (id int)") + "&btnCreate=x"));
                Assert.Equal(0, svc.ExecDataSet(KS.DatabaseType.MySQL, "select * from " + db + ".t").Tables[0].Rows.Count);
            }
            finally
            {
                svc.DataBaseDel(KS.DatabaseType.MySQL, db);
            }
        }

        [Fact]
        public void PhpSettingSavesTheSizeAsShown()
        {
            // Nginx's PHP: service PHP through srvany, its folder (with php.ini) in Parameters\AppDirectory.
            string php = Path.Combine(Path.GetTempPath(), "knight-web-tests-" + Process.GetCurrentProcess().Id, "php");
            // The folder sits beside the Apache tree in the same per-process temp folder.
            Directory.CreateDirectory(php);
            // upload_max_filesize is 2M, so the page must show 2 in txtFileSize with the unit
            // dropped, and posting 2 back must report success.
            File.WriteAllText(Path.Combine(php, "php.ini"), "[PHP]\r\nfile_uploads = On\r\nupload_max_filesize = 2M\r\n");
            string key = Path.Combine(KnightWebHost.Registry, "php");
            // The service key gets an ImagePath ending in srvany.exe, and its parameters subkey
            // holds AppDirectory, the folder that contains php.ini.
            Directory.CreateDirectory(Path.Combine(key, "parameters"));
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"ImagePath\" type=\"string\">" + php + "/srvany.exe</value></values>");
            File.WriteAllText(Path.Combine(key, "parameters/values.xml"), "<values><value name=\"AppDirectory\" type=\"string\">" + php + "</value></values>");
            try
            {
                Assert.Equal("{success:true}", Login("admin", "admin"));
                // type=Nginx selects the PHP that belongs to the Nginx server; the expected markup
                // has value before name.
                Assert.Contains("value=\"2\" name=\"txtFileSize\"", Text("ServerBuild/PhpSetting.aspx?type=Nginx"));
                Assert.Contains("设置成功", PostBack("ServerBuild/PhpSetting.aspx?type=Nginx", "hidwebtype=Nginx&upload=rdoYes&txtFileSize=2&btnOK=" + Uri.EscapeDataString("保存")));
            }
            finally { Directory.Delete(key, true); }
        }

        [Fact]
        public void TipsShowsTheMySqlConnectionLinkItIsSent()
        {
            Assert.Equal("{success:true}", Login("admin", "admin"));
            // The message carries an HTML anchor, and the page must echo it unchanged, so the link
            // markup reaches the browser intact.
            string mes = "MySql链接不成功;请链接数据库;>> <a href='MysqlConfig.aspx'>链接</a>";
            using (var r = Send("DatabaseManager/Tips.aspx?tips=" + Uri.EscapeDataString(mes)))
            using (var sr = new StreamReader(r.GetResponseStream(), Encoding.UTF8))
            {
                Assert.Equal(HttpStatusCode.OK, r.StatusCode);
                Assert.Contains(mes, sr.ReadToEnd());
            }
        }

        [Fact]
        public void ProcessesPageListsAProcessAndEndsIt()
        {
            Assert.Equal("{success:true}", Login("admin", "admin"));
            // A 60-second sleep gives a process that lives long enough to be listed and whose end
            // can be observed.
            Process p = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
            string page = Text("SystemTools/Processes.aspx");
            // Finds the grid row whose process-id cell holds this pid and takes the postback
            // argument of that row's end-process link, for example Delete$3; &#39; is the encoded
            // quote that closes the argument. If no such row exists, the argument is empty.
            string arg = Regex.Match(page, "(Delete\\$\\d+)&#39;\\)\">结束进程</a></td><td>" + p.Id + "</td>").Groups[1].Value;
            // Posts the grid as the event target with that argument, which raises the row's delete
            // command.
            Text("SystemTools/Processes.aspx", "__VIEWSTATE=" + Uri.EscapeDataString(Field(page, "__VIEWSTATE")) + "&__EVENTVALIDATION="
                + Uri.EscapeDataString(Field(page, "__EVENTVALIDATION")) + "&__EVENTTARGET=gvList&__EVENTARGUMENT=" + Uri.EscapeDataString(arg));
            // The process must end within five seconds of the post.
            Assert.True(p.WaitForExit(5000));
        }

        /// <summary>
        /// Each case logs in and expects the given table cell on the page: a mysql row among the
        /// services and a 7-Zip row among the installed software.
        /// </summary>
        [Theory]
        [InlineData("Services.aspx", "<td>mysql</td>")]
        [InlineData("Softwares.aspx", "<td>7-Zip</td>")]
        public void SystemToolsPagesListServicesAndSoftware(string page, string row)
        {
            Assert.Equal("{success:true}", Login("admin", "admin"));
            Assert.Contains(row, Text("SystemTools/" + page));
        }
    }
}
