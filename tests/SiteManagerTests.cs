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
        private const string ApacheKey = @"SYSTEM\CurrentControlSet\Services\Apache2.2";
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "h010" + Guid.NewGuid().ToString("N"));

        static SiteManagerTests()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "knight-sitemanager-tests-registry"));
        }

        public SiteManagerTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            Registry.LocalMachine.DeleteSubKeyTree(ApacheKey, false);
        }

        private static object Call(Type t, object o, string name, params object[] args)
        {
            return t.GetMethod(name, Any).Invoke(o, args);
        }

        private static T Field<T>(object o, string name)
        {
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
            Assert.Same(ui, plugin.GetUI());
            Assert.NotNull(plugin.GetButtonImage());
            TreeNode root = Field<TreeView>(ui, "treeViewSiteList").Nodes[0];
            Assert.Equal("本地服务器", root.Text);
            Assert.Equal(new[] { "IISWebSvr", "ApacheWebSvr", "NginxWebSvr" }, new[] { root.Nodes[0].Name, root.Nodes[1].Name, root.Nodes[2].Name });
            Assert.Equal(12, Field<ImageList>(ui, "imageList1").Images.Count);
            Assert.NotNull(Field<ContextMenuStrip>(ui, "cMenuStripWebServerNode").Items["tSMItemGlobalSet"]);
            Assert.NotNull(Field<ContextMenuStrip>(ui, "cMenuStripSiteNode").Items["tSMItemAdvanceSet"]);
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
            RegistryKey key = Registry.LocalMachine.CreateSubKey(w3svc);
            key.SetValue("ImagePath", @"C:\WINDOWS\system32\svchost.exe -k iissvcs");
            key.SetValue("StandInState", 4, RegistryValueKind.DWord);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adsi.xml"), Path.Combine(dir, "adsi.xml"));
            Environment.SetEnvironmentVariable("ADSI_STORE", Path.Combine(dir, "adsi.xml"));
            try
            {
                UserControl ui = new SiteManager().GetUI();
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
            Assert.True((bool)Call(typeof(ucSiteManager), ui, "ToSerialize", sites, wsc));
            var read = (WebSitesSettings)Call(typeof(ucSiteManager), ui, "ToDeSerialize", wsc);
            Assert.Equal("shop.local", read.Sites[0].WebSiteName);
            Assert.Equal(8081, read.Sites[0].Port);
            Assert.Equal(@"D:\www\shop", read.Sites[0].Documentroot);

            string other = Path.Combine(dir, "other.wsc");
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
                object[] args = { "Blog.local", "apache_blog_local", 0 };
                Assert.Equal("pw1", share.GetMethod("ReadSiteXMLFtpPwd").Invoke(null, args));
                Assert.Equal(50, args[2]);
                args = new object[] { "other.local", "Apache_other_local", 0 };
                Assert.Equal("", share.GetMethod("ReadSiteXMLFtpPwd").Invoke(null, args));
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AdvanceFrmFillsFromApacheAndSavesIntoSite()
        {
            Directory.CreateDirectory(dir + "/apache/conf");
            File.WriteAllText(dir + "/apache/conf/httpd.conf", "Listen 8080\r\n<IfModule dir_module>\r\n    DirectoryIndex index.php default.htm\r\n</IfModule>\r\n");
            Registry.LocalMachine.CreateSubKey(ApacheKey).SetValue("ImagePath", "\"" + dir + "\\apache\\bin\\httpd.exe\" -k runservice");
            var site = new WebSiteInfo { WebSiteName = "shop.local", Documentroot = dir + @"\www", LogDir = dir + @"\logs", ConnectNumLimit = 100 };
            using (var frm = new AdvanceFrm(site, WebSvrType.ApacheWebSvr))
            {
                Call(typeof(AdvanceFrm), frm, "AdvanceFrm_Load", frm, EventArgs.Empty);
                Assert.Equal(8080m, Field<NumericUpDown>(frm, "numUDSitePort").Value);
                Assert.Equal(new object[] { "index.php", "default.htm" }, Field<ListBox>(frm, "listBoxDefaultDoc").Items.Cast<object>().ToArray());
                Assert.False(Field<GroupBox>(frm, "groupBoxConnectNum").Enabled);
                Field<TextBox>(frm, "tbLogDir").Text = dir + @"\newlogs";
                Call(typeof(AdvanceFrm), frm, "btnSave_Click", frm, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal(8080, site.Port);
            Assert.Equal("index.php default.htm ", site.DefaultDoc);
            Assert.Equal(dir + @"\newlogs", site.LogDir);
            Assert.Equal(100, site.ConnectNumLimit);
        }

        [Fact]
        public void MySqlDatabaseCreatedOnMariaDb()
        {
            Type helper = typeof(SiteManager).Assembly.GetType("Mirevo.RemoteManager.SiteManager.DatabaseHelper");
            string db = "h010_site_" + System.Diagnostics.Process.GetCurrentProcess().Id;
            Assert.False((bool)Call(helper, null, "ConnectMySQLDatabase", "127.0.0.1", "knighttest", "wrong", 3306));
            Assert.True((bool)Call(helper, null, "ConnectMySQLDatabase", "127.0.0.1", "knighttest", "knighttest", 3306));
            try
            {
                Assert.Null(Call(helper, null, "CheckMySQLDatabaseName", db));
                Assert.True((bool)Call(helper, null, "CreateMySQLDatabase", db));
                Call(helper, null, "ConnectMySQLDatabase", "127.0.0.1", "knighttest", "knighttest", 3306);
                Assert.Equal(db, Call(helper, null, "CheckMySQLDatabaseName", db));
                Assert.False((bool)Call(helper, null, "CreateMySQLDatabase", db));
            }
            finally
            {
                using (var conn = new MySQLConnection(new MySQLConnectionString("127.0.0.1", "mysql", "knighttest", "knighttest", 3306).AsString))
                {
                    conn.Open();
                    new MySQLCommand("DROP DATABASE IF EXISTS `" + db + "`", conn).ExecuteNonQuery();
                }
            }
        }
    }
}
