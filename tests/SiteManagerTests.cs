/*
 * Tests the site-manager plug-in by building its WinForms controls and forms without showing them
 * and calling their non-public handlers and fields through reflection. The environment consists of
 * registry keys in Mono's registry folder (moved to a temp folder unless MONO_REGISTRY_PATH is
 * already set), a fresh temp directory for each test, and a Site.xml copied into the program
 * folder; Dispose removes the directory, the Apache and MySQL keys, and Site.xml. Handlers that
 * raise modal dialogs run inside Answering, whose timer closes each message box, records its text
 * and passes any other modal form to a callback. ApacheWithShop builds a running Apache tree with
 * one site and a refreshed UI, which several tests use as their starting point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.SiteManager;
using MySQLDriverCS;
using Xunit;

namespace Knight.Tests
{
    /// <summary>010 SiteManager: the plug-in's UI, .wsc export/import, Site.xml FTP accounts, advanced settings over an Apache tree, MySQL databases on MariaDB.</summary>
    [Collection("ADSI store")]
    public class SiteManagerTests : IDisposable
    {
        /// <summary>
        /// Both service keys are deleted in Dispose, so each test starts without an Apache or a
        /// MySQL service.
        /// </summary>
        private const string ApacheKey = @"SYSTEM\CurrentControlSet\Services\Apache2.2";
        private const string MySqlKey = @"SYSTEM\CurrentControlSet\Services\MySQL";
        /// <summary>
        /// Reaches members of any visibility, instance or static, so non-public handlers and fields
        /// can be used.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// A new GUID-named folder is made for every test instance, because xUnit creates the class
        /// once per test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "h010" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before any test touches Registry. When MONO_REGISTRY_PATH is unset, Mono's registry
        /// is pointed at a shared temp folder instead of its default location.
        /// </summary>
        static SiteManagerTests()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "knight-sitemanager-tests-registry"));
        }

        public SiteManagerTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// DeleteSubKeyTree with false does not throw when a test never created the key.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(dir, true);
            Registry.LocalMachine.DeleteSubKeyTree(ApacheKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(MySqlKey, false);
            File.Delete(Path.Combine(Application.StartupPath, "Site.xml"));
        }

        /// <summary>An Apache tree (service Apache2.2, running) with the site shop.local, and the plug-in's UI with the Apache node selected.</summary>
        private ucSiteManagerEx ApacheWithShop(out TreeNode apache)
        {
            // httpd.conf listens on 8080 and leaves the vhosts Include commented out, and the
            // vhosts file starts with only the NameVirtualHost line, so any VirtualHost block in
            // it comes from CreateWebSite.
            Directory.CreateDirectory(dir + "/apache/conf/extra");
            File.WriteAllText(dir + "/apache/conf/httpd.conf", "Listen 8080\r\nLoadModule authz_host_module modules/mod_authz_host.so\r\nDirectoryIndex index.php\r\n#Include conf/extra/httpd-vhosts.conf\r\n");
            File.WriteAllText(dir + "/apache/conf/extra/httpd-vhosts.conf", "NameVirtualHost *:8080\r\n");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ApacheKey))
            {
                // ImagePath is written like a Windows service command line: a quoted backslash
                // path under the temp dir, followed by its arguments.
                key.SetValue("ImagePath", "\"" + dir + "\\apache\\bin\\httpd.exe\" -k runservice");
                key.SetValue("StandInState", 4);
            }
            // LogDir ends with a backslash, and AdvanceSetKeepsLogFolderSeparatorInVhost checks
            // that this separator reaches the vhost as a slash.
            Assert.True(new ApacheSiteManager().CreateWebSite(new WebSiteInfo { WebSiteName = "shop.local", Port = 8080, Domain = "shop.local", DefaultDoc = "index.php",
                Documentroot = dir + @"\www", LogDir = dir + @"\apache\logs\" }));
            // The site menus read the FTP accounts from Site.xml in the program's folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site.xml"), Path.Combine(Application.StartupPath, "Site.xml"), true);
            // The tree is read from its non-public field, and the Apache node is found by its key
            // under the root and selected.
            var ui = new ucSiteManagerEx();
            TreeView tree = Field<TreeView>(ui, "treeViewSiteList");
            apache = tree.Nodes[0].Nodes["ApacheWebSvr"];
            tree.SelectedNode = apache;
            // Refreshing the Apache node loads its sites, and exactly one message box is expected.
            // The handler is looked up on ucSiteManager because Call searches only the type it is
            // given.
            Assert.Equal(new[] { "Apache站点列表已刷新！" }, Answering(() => Call(typeof(ucSiteManager), ui, "tSMItemRefresh_Click", null, EventArgs.Empty)));
            return ui;
        }

        /// <summary>Runs a handler; each message box it shows is recorded and answered with OK, any other modal form is handed to <paramref name="fill"/>.</summary>
        private static List<string> Answering(Action act, Action<Form> fill = null)
        {
            var said = new List<string>();
            var seen = new HashSet<Form>();
            // A WinForms timer ticks on this thread's message loop, which a modal dialog keeps
            // pumping while act is blocked inside ShowDialog, so a tick can close that dialog from
            // within the same call.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms are handled, and the seen set makes sure each one is
                    // handled once, even though it stays open across several ticks until it
                    // closes.
                    if (!f.Modal || !seen.Add(f)) continue;
                    // Message boxes are recognised by the internal form type of the WinForms
                    // implementation, and their text is read from its private field. Any other
                    // modal form is passed to fill through BeginInvoke, which queues the call on
                    // the form's thread instead of running it inside this tick.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        said.Add(Field<string>(f, "msgbox_text"));
                        // Setting DialogResult on a modal form closes it and returns control from
                        // the ShowDialog that act is waiting in.
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (fill != null) f.BeginInvoke(fill, f);
                }
            };
            timer.Start();
            // The timer is disposed even if act throws, so it cannot keep firing during later
            // tests.
            try { act(); }
            finally { timer.Dispose(); }
            return said;
        }

        /// <summary>
        /// Looks the method up on the given type rather than on o's runtime type, so handlers
        /// declared on a base class can be called through a derived instance; o is null for static
        /// methods.
        /// </summary>
        private static object Call(Type t, object o, string name, params object[] args)
        {
            return t.GetMethod(name, Any).Invoke(o, args);
        }

        private static T Field<T>(object o, string name)
        {
            // Type.GetField does not return private fields declared on a base class, so the search
            // climbs the base types until it reaches the declaring one.
            Type t = o.GetType();
            while (t.GetField(name, Any) == null) t = t.BaseType;
            return (T)t.GetField(name, Any).GetValue(o);
        }

        [Fact]
        public void PluginUiHasServerTreeAndSettingsMenus()
        {
            var plugin = new SiteManager();
            UserControl ui = plugin.GetUI();
            Assert.IsAssignableFrom<ucSiteManager>(ui);
            // GetUI returns the same control on the second call, so the plug-in keeps a single UI
            // instance.
            Assert.Same(ui, plugin.GetUI());
            Assert.NotNull(plugin.GetButtonImage());
            TreeNode root = Field<TreeView>(ui, "treeViewSiteList").Nodes[0];
            Assert.Equal("本地服务器", root.Text);
            // The three server nodes sit under the local-server root, keyed by these names and in
            // this order.
            Assert.Equal(new[] { "IISWebSvr", "ApacheWebSvr", "NginxWebSvr" }, new[] { root.Nodes[0].Name, root.Nodes[1].Name, root.Nodes[2].Name });
            Assert.Equal(12, Field<ImageList>(ui, "imageList1").Images.Count);
            Assert.NotNull(Field<ContextMenuStrip>(ui, "cMenuStripWebServerNode").Items["tSMItemGlobalSet"]);
            Assert.NotNull(Field<ContextMenuStrip>(ui, "cMenuStripSiteNode").Items["tSMItemAdvanceSet"]);
            // err starts non-empty, and only the return value and canExit are checked: no thread
            // is running and the plug-in may exit.
            string err = "x";
            bool canExit;
            Assert.False(plugin.CheckTheadRunning(ref err, out canExit));
            Assert.True(canExit);
        }

        [Fact]
        public void IisNodeListsTheSitesOfTheMetabase()
        {
            // IIS 6: service w3svc running, the metabase a copy of the ADSI stand-in's seed (site 1 默认网站).
            const string w3svc = @"SYSTEM\CurrentControlSet\Services\w3svc";
            // The IIS service key is created here and removed in finally, because Dispose cleans
            // up only the Apache and MySQL keys.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(w3svc);
            key.SetValue("ImagePath", @"C:\WINDOWS\system32\svchost.exe -k iissvcs");
            key.SetValue("StandInState", 4, RegistryValueKind.DWord);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adsi.xml"), Path.Combine(dir, "adsi.xml"));
            // ADSI_STORE names this test's copy of adsi.xml, so the metabase that is read and
            // changed is the copy; the variable is cleared in finally.
            Environment.SetEnvironmentVariable("ADSI_STORE", Path.Combine(dir, "adsi.xml"));
            try
            {
                UserControl ui = new SiteManager().GetUI();
                // InitTreeView is fetched by its parameter list, a single WebSvrType, which
                // selects that overload.
                typeof(ucSiteManager).GetMethod("InitTreeView", Any, null, new[] { typeof(WebSvrType) }, null).Invoke(ui, new object[] { WebSvrType.IISWebSvr });
                TreeNode iis = Field<TreeView>(ui, "treeViewSiteList").Nodes[0].Nodes["IISWebSvr"];
                Assert.Equal(new[] { "默认网站" }, iis.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(w3svc, false);
                Environment.SetEnvironmentVariable("ADSI_STORE", null);
            }
        }

        [Fact]
        public void WscExportImportKeepsSitesAndRejectsOtherTypes()
        {
            var ui = new ucSiteManager();
            var sites = new List<WebSiteInfo> { new WebSiteInfo { WebSiteName = "shop.local", Port = 8081, Domain = "shop.local www.shop.local", Documentroot = @"D:\www\shop" } };
            string wsc = Path.Combine(dir, "sites.wsc");
            // ToSerialize writes the list to a .wsc file and ToDeSerialize reads it back as
            // WebSitesSettings; the name, port and document root must survive the round trip.
            Assert.True((bool)Call(typeof(ucSiteManager), ui, "ToSerialize", sites, wsc));
            var read = (WebSitesSettings)Call(typeof(ucSiteManager), ui, "ToDeSerialize", wsc);
            Assert.Equal("shop.local", read.Sites[0].WebSiteName);
            Assert.Equal(8081, read.Sites[0].Port);
            Assert.Equal(@"D:\www\shop", read.Sites[0].Documentroot);

            string other = Path.Combine(dir, "other.wsc");
            // A file holding another serialized type, here a Hashtable, must make ToDeSerialize
            // return null instead of throwing.
            using (FileStream fs = File.Create(other))
                new BinaryFormatter().Serialize(fs, new System.Collections.Hashtable { { "a", 1 } });
            Assert.Null(Call(typeof(ucSiteManager), ui, "ToDeSerialize", other));
        }

        [Fact]
        public void SiteXmlFtpPasswordFoundForMixedCaseSiteName()
        {
            string file = Path.Combine(Application.StartupPath, "Site.xml");
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site.xml"));
            // Appends a Site entry with mixed-case siteName and ftpUserName next to the copied
            // seed entries and saves the result as Site.xml in the program folder.
            XmlElement site = doc.CreateElement("Site");
            site.SetAttribute("siteName", "Blog.local");
            site.SetAttribute("ftpUserName", "Apache_Blog_local");
            site.SetAttribute("ftpPwd", "pw1");
            site.SetAttribute("DiskQuota", "50");
            doc.DocumentElement.AppendChild(site);
            doc.Save(file);
            try
            {
                Type share = typeof(SiteManager).Assembly.GetType("Mirevo.RemoteManager.SiteManager.Share");
                // The arguments are the site name, the FTP user name and a by-reference quota.
                // Invoke writes the quota back into args, so args[2] becomes the DiskQuota of 50.
                // The user name passed is lower case while the stored one is not, and the password
                // is still found.
                object[] args = { "Blog.local", "apache_blog_local", 0 };
                Assert.Equal("pw1", share.GetMethod("ReadSiteXMLFtpPwd").Invoke(null, args));
                Assert.Equal(50, args[2]);
                // An unknown site yields an empty string.
                args = new object[] { "other.local", "Apache_other_local", 0 };
                Assert.Equal("", share.GetMethod("ReadSiteXMLFtpPwd").Invoke(null, args));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AdvanceFrmFillsFromApacheAndSavesIntoSite()
        {
            Directory.CreateDirectory(dir + "/apache/conf");
            // The DirectoryIndex line sits inside an IfModule block with leading spaces, and the
            // form must still read both documents from it.
            File.WriteAllText(dir + "/apache/conf/httpd.conf", "Listen 8080\r\n<IfModule dir_module>\r\n    DirectoryIndex index.php default.htm\r\n</IfModule>\r\n");
            Registry.LocalMachine.CreateSubKey(ApacheKey).SetValue("ImagePath", "\"" + dir + "\\apache\\bin\\httpd.exe\" -k runservice");
            var site = new WebSiteInfo { WebSiteName = "shop.local", Documentroot = dir + @"\www", LogDir = dir + @"\logs", ConnectNumLimit = 100 };
            using (var frm = new AdvanceFrm(site, WebSvrType.ApacheWebSvr))
            {
                // Load fills the controls from the Apache config: port 8080 from Listen, and the
                // two DirectoryIndex entries in their original order.
                Call(typeof(AdvanceFrm), frm, "AdvanceFrm_Load", frm, EventArgs.Empty);
                Assert.Equal(8080m, Field<NumericUpDown>(frm, "numUDSitePort").Value);
                Assert.Equal(new object[] { "index.php", "default.htm" }, Field<ListBox>(frm, "listBoxDefaultDoc").Items.Cast<object>().ToArray());
                // The connection-limit group is disabled for an Apache site.
                Assert.False(Field<GroupBox>(frm, "groupBoxConnectNum").Enabled);
                Field<TextBox>(frm, "tbLogDir").Text = dir + @"\newlogs";
                // Saving copies the controls back into the same WebSiteInfo object, which is
                // checked after the form has been disposed.
                Call(typeof(AdvanceFrm), frm, "btnSave_Click", frm, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal(8080, site.Port);
            // The documents are joined with a space after each one, the log folder gains a
            // trailing backslash, and ConnectNumLimit keeps its 100, untouched by the disabled
            // group.
            Assert.Equal("index.php default.htm ", site.DefaultDoc);
            Assert.Equal(dir + @"\newlogs\", site.LogDir);
            Assert.Equal(100, site.ConnectNumLimit);
        }

        [Fact]
        public void AdvanceFrmClearsTheLimitsOfAnIisSiteWhenTheirGroupsAreUnticked()
        {
            var site = new WebSiteInfo { WebSiteName = "iis.local", Documentroot = dir + @"\www", LogDir = dir + @"\logs", ConnectNumLimit = 100, BandLimit = 100, IndependentApplicationPool = true };
            using (var frm = new AdvanceFrm(site, WebSvrType.IISWebSvr))
            {
                Field<TextBox>(frm, "tbDocumentRoot").Text = dir + @"\www";
                Field<TextBox>(frm, "tbLogDir").Text = dir + @"\logs";
                // Unticking the three check groups must clear their settings when the form is
                // saved.
                foreach (string box in new[] { "groupBoxConnectNum", "groupBoxBandLimit", "groupBoxIISSet" })
                    Field<Mirevo.RemoteManager.Controls.CheckGroupBox>(frm, box).Checked = false;
                Call(typeof(AdvanceFrm), frm, "btnSave_Click", frm, EventArgs.Empty);
            }
            // A cleared limit is stored as UInt32.MaxValue rather than zero, and the independent
            // application pool flag becomes false.
            Assert.Equal(UInt32.MaxValue, site.ConnectNumLimit);
            Assert.Equal(UInt32.MaxValue, site.BandLimit);
            Assert.False(site.IndependentApplicationPool);
        }

        [Fact]
        public void ServerTreeListsApacheSitesWithTheirState()
        {
            TreeNode apache;
            ApacheWithShop(out apache);
            // Image 4 marks the running Apache server and image 10 a running site; the stop test
            // expects 5 and 11 once the server is stopped.
            Assert.Equal(4, apache.ImageIndex);
            Assert.Equal("shop.local", apache.Nodes[0].Text);
            Assert.Equal(10, apache.Nodes[0].ImageIndex);
        }

        [Fact]
        public void ApacheServiceStopsAndStartsFromServerMenu()
        {
            TreeNode apache;
            ucSiteManagerEx ui = ApacheWithShop(out apache);
            // Stopping the server shows no message box. Afterwards the service reports stopped,
            // the server image changes from 4 to 5 and the site image from 10 to 11.
            Assert.Empty(Answering(() => Call(typeof(ucSiteManager), ui, "tSMItemStopWebServer_Click", null, EventArgs.Empty)));
            Assert.False(WebSiteManager.GetWebServerStatus(WebSvrType.ApacheWebSvr));
            Assert.Equal(new[] { 5, 11 }, new[] { apache.ImageIndex, apache.Nodes[0].ImageIndex });
            Assert.Empty(Answering(() => Call(typeof(ucSiteManager), ui, "tSMItemStartWebServer_Click", null, EventArgs.Empty)));
            Assert.True(WebSiteManager.GetWebServerStatus(WebSvrType.ApacheWebSvr));
            // Restarting the server brings its image back to 4.
            Assert.Equal(4, apache.ImageIndex);
        }

        [Fact]
        public void SiteStopsStartsAndIsDeletedFromSiteMenu()
        {
            TreeNode apache;
            ucSiteManagerEx ui = ApacheWithShop(out apache);
            string vhosts = dir + "/apache/conf/extra/httpd-vhosts.conf";
            // Selecting the site node makes the site-menu handlers act on shop.local.
            Field<TreeView>(ui, "treeViewSiteList").SelectedNode = apache.Nodes[0];
            // Stopping the site comments out its VirtualHost line with a leading #, and starting
            // it removes the # so the block again begins at the start of a line.
            Assert.Equal(new[] { "站点已停止！" }, Answering(() => Call(typeof(ucSiteManager), ui, "tSMItemStop_Click", null, EventArgs.Empty)));
            Assert.Contains("#<VirtualHost *:8080>", File.ReadAllText(vhosts));
            Assert.Equal(11, apache.Nodes[0].ImageIndex);
            Answering(() => Call(typeof(ucSiteManager), ui, "tSMItemStart_Click", null, EventArgs.Empty));
            Assert.Contains("\n<VirtualHost *:8080>", File.ReadAllText(vhosts));
            Assert.Equal(10, apache.Nodes[0].ImageIndex);
            // Delete opens a modal form that is not a message box, and the callback answers it
            // with OK. The site's block then disappears from the vhosts file and its node from the
            // tree.
            Answering(() => Call(typeof(ucSiteManager), ui, "tSMItemDel_Click", null, EventArgs.Empty), f => f.DialogResult = DialogResult.OK);
            Assert.DoesNotContain("shop.local", File.ReadAllText(vhosts));
            Assert.Empty(apache.Nodes);
        }

        [Fact]
        public void AdvanceSetKeepsLogFolderSeparatorInVhost()
        {
            TreeNode apache;
            ucSiteManagerEx ui = ApacheWithShop(out apache);
            Field<TreeView>(ui, "treeViewSiteList").SelectedNode = apache.Nodes[0];
            // The advanced-settings form opened by the menu is saved by calling its own save
            // handler from the callback.
            List<string> said = Answering(() => Call(typeof(ucSiteManagerEx), ui, "tSMItemAdvanceSet_Click", null, EventArgs.Empty),
                f => Call(typeof(AdvanceFrm), f, "btnSave_Click", f, EventArgs.Empty));
            // The vhost is rewritten, then EditWebSite ends at the Windows firewall (COM).
            Assert.Equal(new[] { "站点高级设置操作失败！" }, said);
            // LogDir was dir\apache\logs\ with a trailing backslash, so the vhost's error log must
            // read …/apache/logs/shop.local-error.log with slashes, keeping the separator between
            // the folder and the file name.
            Assert.Contains("/apache/logs/shop.local-error.log\"", File.ReadAllText(dir + "/apache/conf/extra/httpd-vhosts.conf"));
        }

        [Fact]
        public void GlobalFrmOffersMySqlAndSavesIt()
        {
            // Only a MySQL service key exists, so the database-type list offers just MYSQL.
            Registry.LocalMachine.CreateSubKey(MySqlKey).SetValue("ImagePath", "\"" + dir + "\\mysql\\bin\\mysqld.exe\" MySQL");
            string file = Path.Combine(Application.StartupPath, "Site.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Site.xml"), file, true);
            try
            {
                using (var frm = new GlobalFrm())
                {
                    Call(typeof(GlobalFrm), frm, "GlobalFrm_Load", frm, EventArgs.Empty);
                    Assert.Equal(new object[] { "MYSQL" }, Field<ComboBox>(frm, "cbDbType").Items.Cast<object>().ToArray());
                    // Both folders are set to the temp dir and database support is ticked before
                    // saving.
                    Field<TextBox>(frm, "tbDocumentRoot").Text = dir;
                    Field<TextBox>(frm, "tbLogDir").Text = dir;
                    Field<CheckBox>(frm, "edtDbSupport").Checked = true;
                    Field<ComboBox>(frm, "cbDbType").Text = "MYSQL";
                    Assert.Equal(new[] { "设置成功！" }, Answering(() => Call(typeof(GlobalFrm), frm, "btnSave_Click", frm, EventArgs.Empty)));
                }
                var doc = new XmlDocument();
                doc.Load(file);
                // Saving writes the support flag as True and the site root as the temp dir into
                // the program folder's Site.xml.
                Assert.Equal("True", doc.SelectSingleNode("//Global.SupportDatabase/@value").Value);
                Assert.Equal(dir, doc.SelectSingleNode("//Global.SiteRoot/@value").Value);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void CreateDatabaseFormFindsMySqlService()
        {
            // With only the MySQL key present, the check finds a usable MySQL and no MSSQL.
            Registry.LocalMachine.CreateSubKey(MySqlKey).SetValue("ImagePath", "\"" + dir + "\\mysql\\bin\\mysqld.exe\" MySQL");
            using (var frm = new CreateDatabaseForm())
            {
                Call(typeof(CreateDatabaseForm), frm, "CheckMSSQLAndMySQL");
                Assert.True(Field<bool>(frm, "existCanUseMySQL"));
                Assert.False(Field<bool>(frm, "existMSSQL"));
            }
        }

        [Fact]
        public void MySqlDatabaseCreatedOnMariaDb()
        {
            // The helper type is looked up by name from the plug-in's assembly, and its static
            // methods are invoked with a null target.
            Type helper = typeof(SiteManager).Assembly.GetType("Mirevo.RemoteManager.SiteManager.DatabaseHelper");
            string db = "h010_site_" + System.Diagnostics.Process.GetCurrentProcess().Id;
            // A wrong password must fail to connect before the right one succeeds, against a local
            // server on port 3306 with a fixed test account.
            Assert.False((bool)Call(helper, null, "ConnectMySQLDatabase", "127.0.0.1", "knighttest", "wrong", 3306));
            Assert.True((bool)Call(helper, null, "ConnectMySQLDatabase", "127.0.0.1", "knighttest", "knighttest", 3306));
            try
            {
                // CheckMySQLDatabaseName returns null for a missing database and the name once the
                // database exists; a second create with the same name returns false.
                Assert.Null(Call(helper, null, "CheckMySQLDatabaseName", db));
                Assert.True((bool)Call(helper, null, "CreateMySQLDatabase", db));
                Call(helper, null, "ConnectMySQLDatabase", "127.0.0.1", "knighttest", "knighttest", 3306);
                Assert.Equal(db, Call(helper, null, "CheckMySQLDatabaseName", db));
                Assert.False((bool)Call(helper, null, "CreateMySQLDatabase", db));
            }
            finally
            {
                // Cleanup uses its own connection to the mysql schema and IF EXISTS, so it works
                // whether or not the create ran; the backticks quote the name.
                using (var conn = new MySQLConnection(new MySQLConnectionString("127.0.0.1", "mysql", "knighttest", "knighttest", 3306).AsString))
                {
                    conn.Open();
                    new MySQLCommand("DROP DATABASE IF EXISTS `" + db + "`", conn).ExecuteNonQuery();
                }
            }
        }
    }
}
