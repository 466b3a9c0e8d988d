/*
 * Tests the environment-config plug-in's install page. They host its UI, wait for its background
 * workers, and call its private members and handlers through reflection. Pump runs the message
 * loop until a condition holds and fails the test on timeout; Idle builds the usual condition from
 * the version combo and the two workers; SetServer swaps the page's private server controller,
 * often for FakeServer. ServerTree writes empty install folders and Services registry keys for
 * Apache, MySQL and Serv-U, and RemoveServerTree deletes them. Several tests also change
 * process-wide state (the registry, the ADSI_STORE variable, WebRequest.DefaultWebProxy) and
 * restore it in finally blocks. The collection attribute keeps these tests from running in
 * parallel with others in the same collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.EnvironmentConfig;
using Xunit;

namespace Knight.Tests
{
    /// <summary>008 EnvironmentConfig: the version list, the install-folder checks and the hand-over between the install and after-install pages.</summary>
    [Collection("ADSI store")]
    public class EnvironmentConfigTests
    {
        /// <summary>A web server that is installed; CanUse and the rest report fixed values.</summary>
        private class FakeServer : IServerController
        {
            /// <summary>
            /// CanUse returns this flag: false sends the install checks down the unusable-server
            /// path, true lets the after-install page appear.
            /// </summary>
            public bool Usable;
            public bool Exist() { return true; }
            public bool CanUse() { return Usable; }
            public string GetVersion() { return "2.2.17"; }
            public string GetPath() { return @"C:\AMP\Apache2"; }
            public bool ExistPhp() { return true; }
            public string GetPhpVersion() { return "5.3.6"; }
            public string GetPhpPath() { return @"C:\AMP\PHP5"; }
            public bool AddPhpSupport(string phpDir) { return true; }
            public bool RemovePhp() { return true; }
            public bool ExistUrlRewrite() { return false; }
            public bool AddUrlRewrite() { return true; }
            public bool RemoveUrlRewrite() { return true; }
            public bool ExistPhpMyAdmin() { return false; }
            public string GetPhpMyAdminVersion() { return ""; }
            public string GetPhpMyAdminPath() { return ""; }
            public bool InstallPhpMyAdmin(string phpMyAdminDir) { return true; }
            public string GetAspNetVersion() { return ""; }
            public int GetServerPort() { throw new InvalidOperationException("no port"); }
            public bool EditServerPort(string port) { return true; }
            public string[] GetServerDefaultDoc() { return new string[0]; }
            public void SetServerDefaultDoc(string[] docs) { }
            public string GetDefaultSiteUrl() { return ""; }
            public bool StartServer() { return true; }
            public bool StopServer() { return true; }
            public bool RestartServer() { return true; }
            public bool GetServerStatus() { return true; }
            public bool InstallServer(string path) { return true; }
            public bool InstallServer(string path, int port) { return true; }
            public void UninstallServer() { }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Pump(Func<bool> done)
        {
            // At most 300 rounds of 20 ms, about six seconds, before the final assertion fails the
            // test.
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>The plug-in's page in a host form holding the "wcLoading" clock, as Knight.exe has it.</summary>
        private static Form ShowPlugin(EnvironmentConfig plugin)
        {
            Form host = new Form();
            host.Controls.Add(new Mirevo.RemoteManager.Controls.WaitingClock { Name = "wcLoading" });
            UserControl ui = plugin.GetUI();
            // GetUI must return the same control on each call, because BeforePage calls it again
            // to find the page.
            Assert.Same(ui, plugin.GetUI());
            host.Controls.Add(ui);
            host.Show();
            return host;
        }

        private static ucServerBeforeInstall BeforePage(EnvironmentConfig plugin)
        {
            // The first tab page of tcEnvironment holds the before-install page.
            return plugin.GetUI().Controls.Find("tcEnvironment", false).Single().Controls[0].Controls.OfType<ucServerBeforeInstall>().Single();
        }

        /// <summary>Loading and detection are done: the version lists are filled and neither worker runs.</summary>
        private static Func<bool> Idle(ucServerBeforeInstall page)
        {
            // Reads a private BackgroundWorker field by name and asks whether it is still running.
            Func<string, bool> busy = name => ((System.ComponentModel.BackgroundWorker)typeof(ucServerBeforeInstall)
                .GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).IsBusy;
            // Done once cbVersion has items and neither the refresh worker nor the check worker is
            // busy.
            return () => Find<ComboBox>(page, "cbVersion").Items.Count > 0 && !busy("backgroundWorkerRefreshForm") && !busy("bgwCheck");
        }

        private static void SetServer(ucServerBeforeInstall page, IServerController server)
        {
            typeof(ucServerBeforeInstall).GetField("ServerController", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, server);
        }

        /// <summary>Closes each message box as soon as it is open.</summary>
        private static void ClosingMessageBoxes(Form keep, Action action)
        {
            // A WinForms timer, so it ticks on the UI thread even while a modal box runs its own
            // loop.
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                // Closes every open form except keep, not only message boxes, so a shown host must
                // be passed as keep.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open != keep) open.Close();
            };
            closer.Start();
            try { action(); } finally { closer.Stop(); }
        }

        [Fact]
        public void InstallPageOffersTheVersionsOfVersionList()
        {
            // Copies the list from the test output folder to StartupPath, and the test then parses
            // it from there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VersionList.xml"),
                Path.Combine(Application.StartupPath, "VersionList.xml"), true);
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Application.StartupPath, "VersionList.xml"));
            var plugin = new EnvironmentConfig();
            using (Form host = ShowPlugin(plugin))
            {
                // Detection runs too.
                Pump(Idle(BeforePage(plugin)));
                // Each pair links a combo box name with the element of VersionList.xml that lists
                // its versions.
                foreach (var box in new[] { new[] { "cbVersion", "IIS" }, new[] { "cbPhpVersion", "PHP" }, new[] { "cbMySqlVersion", "MySQL" },
                    new[] { "cbPhpMyadminVersion", "phpMyAdmin" }, new[] { "cbServuVersion", "Serv-U" }, new[] { "cbZendVersion", "Zend" } })
                {
                    ComboBox cb = Find<ComboBox>(host, box[0]);
                    // The version attribute is comma-separated; "a,b" must give the items a and b
                    // in order, with a selected.
                    string[] listed = doc.SelectSingleNode("/listroot/" + box[1]).Attributes["version"].Value.Split(',');
                    Assert.Equal(listed, cb.Items.Cast<string>().ToArray());
                    Assert.Equal(listed[0], cb.SelectedItem);
                }
            }
        }

        [Fact]
        public void InstallFolderMustBeGivenAndCreatable()
        {
            var plugin = new EnvironmentConfig();
            ucServerBeforeInstall page = BeforePage(plugin);
            // An unusable server makes the check fail after the folder checks pass.
            SetServer(page, new FakeServer { Usable = false });
            TextBox folder = Find<TextBox>(page, "txtInstallRouth");
            string tmp = Path.Combine(Path.GetTempPath(), "h008" + Guid.NewGuid().ToString("N"));
            // tmp is a file, so tmp\IMP cannot be created as a folder.
            File.WriteAllText(tmp, "a file, not a folder");
            try
            {
                // A whitespace-only path and a path below a file are both refused.
                foreach (string refused in new[] { "  ", tmp + @"\IMP" })
                {
                    folder.Text = refused;
                    ClosingMessageBoxes(null, () => Assert.False(page.CheckAutoInstall()));
                }
                // With the file gone, tmp\AMP can be created as a folder.
                File.Delete(tmp);
                // A creatable folder is made; the install then stops at the broken web server.
                folder.Text = tmp + @"\AMP";
                ClosingMessageBoxes(null, () => Assert.False(page.CheckAutoInstall()));
                // Directory.Exists accepts the forward slash, so this checks the folder made from
                // tmp\AMP.
                Assert.True(Directory.Exists(tmp + "/AMP"));
            }
            finally
            {
                if (File.Exists(tmp)) File.Delete(tmp);
                if (Directory.Exists(tmp)) Directory.Delete(tmp, true);
            }
        }

        [Fact]
        public void UsableServerHandsOverToTheAfterInstallPage()
        {
            var plugin = new EnvironmentConfig();
            using (Form host = ShowPlugin(plugin))
            {
                ucServerBeforeInstall page = BeforePage(plugin);
                Pump(Idle(page));
                TabControl tabs = Find<TabControl>(host, "tcEnvironment");
                // At the start only the before-install tab exists.
                Assert.Single(tabs.TabPages);
                var server = new FakeServer { Usable = true };
                SetServer(page, server);

                // The detection thread calls it; the page is added on the UI thread.
                var worker = new Thread(() => page.IfShowAfterInstallPage(true));
                worker.Start();
                Pump(() => !worker.IsAlive);
                Assert.Equal(2, tabs.TabPages.Count);
                // The after-install page keeps the controller in a static field, and it must be
                // the one given.
                Assert.Same(server, ucServerAfterInstall.serverController);
                ListView info = Find<ListView>(tabs.TabPages[1], "lvServerInfo");
                Assert.Equal("2.2.17", info.Items[0].SubItems[1].Text);
                Assert.Equal(@"C:\AMP\Apache2", info.Items[1].SubItems[1].Text);
                // Item 3 is the port; a failed lookup shows a fixed prefix followed by the
                // exception's message.
                Assert.Equal("检测失败：no port", info.Items[3].SubItems[1].Text);
                // PHP version and path are joined by two spaces.
                Assert.Equal(@"5.3.6  C:\AMP\PHP5", info.Items[4].SubItems[1].Text);

                // Passing false removes the after-install tab again.
                page.IfShowAfterInstallPage(false);
                Assert.Single(tabs.TabPages);

                string errMsg = null;
                bool canExit;
                // Marking a thread as running and not exitable makes the plug-in refuse to close
                // and give a reason.
                page._isThreadRun = true;
                page._canExit = false;
                Assert.True(plugin.CheckTheadRunning(ref errMsg, out canExit));
                Assert.False(canExit);
                Assert.NotEmpty(errMsg);
            }
        }

        [Fact]
        public void IisAspAndSsiSwitchesSetTheWebServiceExtensions()
        {
            // IIS 6: service w3svc installed, the metabase a copy of the ADSI stand-in's seed (ASP and SSI prohibited).
            const string w3svc = @"SYSTEM\CurrentControlSet\Services\w3svc";
            // The w3svc service key makes IIS count as installed.
            Registry.LocalMachine.CreateSubKey(w3svc).SetValue("ImagePath", @"C:\WINDOWS\system32\svchost.exe -k iissvcs");
            string store = Path.Combine(Path.GetTempPath(), "h008" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adsi.xml"), store);
            // Points the ADSI layer at the copied file, so the test can read the metabase back as
            // text.
            Environment.SetEnvironmentVariable("ADSI_STORE", store);
            try
            {
                var plugin = new EnvironmentConfig();
                ucServerBeforeInstall page = BeforePage(plugin);
                SetServer(page, WebServerController.GetIISController());
                Find<CheckBox>(page, "cbAsp").Checked = true;
                Find<CheckBox>(page, "cbShtml").Checked = true;
                // Checking and then unchecking SSI must leave it prohibited.
                Find<CheckBox>(page, "cbShtml").Checked = false;
                string metabase = File.ReadAllText(store);
                // A leading 1 marks the extension allowed and 0 prohibited: ASP ends allowed and
                // SSI prohibited.
                Assert.Contains(@"<string>1,C:\WINDOWS\system32\inetsrv\asp.dll,0,ASP,", metabase);
                Assert.Contains(@"<string>0,C:\WINDOWS\system32\inetsrv\ssinc.dll,0,SSINC,", metabase);
            }
            finally
            {
                // The service key, the variable and the copied file are all restored even when an
                // assertion fails.
                Registry.LocalMachine.DeleteSubKeyTree(w3svc, false);
                Environment.SetEnvironmentVariable("ADSI_STORE", null);
                File.Delete(store);
            }
        }

        /// <summary>
        /// Indexed together with exes in ServerTree: entry i names the service whose ImagePath is
        /// exes[i].
        /// </summary>
        private static readonly string[] Services = { "Apache2.2", "MySQL", "Serv-U" };

        /// <summary>Install trees of Apache (httpd.conf: port 8080, a module), MySQL and Serv-U, registered as their (stopped) services.</summary>
        private static string ServerTree()
        {
            string root = Path.Combine(Path.GetTempPath(), "h008" + Guid.NewGuid().ToString("N"));
            string[] exes = { @"\Apache2\bin\httpd.exe", @"\MySQL\bin\mysqld.exe", @"\Serv-U\ServUDaemon.exe" };
            foreach (string dir in new[] { @"\Apache2\bin", @"\Apache2\conf", @"\MySQL\bin", @"\Serv-U" })
                Directory.CreateDirectory(root + dir);
            File.WriteAllText(root + @"\Apache2\conf\httpd.conf", "Listen 8080\r\nLoadModule rewrite_module modules/mod_rewrite.so\r\n");
            for (int i = 0; i < Services.Length; i++)
            {
                // Empty files; only their existence and the ImagePath pointing at them matter.
                File.WriteAllText(root + exes[i], "");
                Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + Services[i]).SetValue("ImagePath", root + exes[i]);
            }
            return root;
        }

        private static void RemoveServerTree(string root)
        {
            foreach (string name in Services)
                Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\" + name, false);
            Directory.Delete(root, true);
        }

        /// <summary>The plug-in's page with Apache chosen and detected.</summary>
        private static ucServerBeforeInstall ApacheChosen(EnvironmentConfig plugin)
        {
            ucServerBeforeInstall page = BeforePage(plugin);
            Pump(Idle(page));
            // Choosing Apache starts detection again, hence a second wait.
            Find<RadioButton>(page, "rbApache").Checked = true;
            Pump(Idle(page));
            return page;
        }

        [Fact]
        public void ApacheMySqlAndServUAreFoundAndApacheBringsTheConfigPage()
        {
            string root = ServerTree();
            var plugin = new EnvironmentConfig();
            try
            {
                using (Form host = ShowPlugin(plugin))
                {
                    ucServerBeforeInstall page = ApacheChosen(plugin);
                    Assert.Equal("系统检测到您已经安装了Apache", Find<Label>(page, "labVersionMessage").Text);
                    Assert.Equal(root + @"\MySQL\", Find<Control>(page, "lMysqlPath").Text);
                    Assert.Equal(root + @"\Serv-U\", Find<Control>(page, "lServuPath").Text);
                    TabControl tabs = Find<TabControl>(host, "tcEnvironment");
                    Assert.Equal(2, tabs.TabPages.Count);
                    ListView info = Find<ListView>(tabs.TabPages[1], "lvServerInfo");
                    Assert.Equal(root + @"\Apache2", info.Items[1].SubItems[1].Text);
                    Assert.Equal("8080", info.Items[3].SubItems[1].Text);
                }
            }
            finally
            {
                RemoveServerTree(root);
            }
        }

        [Fact]
        public void ZendGoesIntoThePhpIniOfAnInstalledPhpOnly()
        {
            string root = Path.Combine(Path.GetTempPath(), "h008z" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root + "/php");
            // The existing optimizer line points at an old folder, so a rewrite is visible.
            File.WriteAllText(root + "/php/php.ini", "[PHP]\r\n[Zend]\r\nzend_extension_manager.optimizer_ts = \"C:\\old\\lib\\Optimizer-3.3.0\"\r\n");
            var installer = new SoftwareInstaller(root);
            try
            {
                ClosingMessageBoxes(null, () =>
                {
                    // With php.ini present, the line is rewritten to root +
                    // "/Zend\lib\Optimizer-3.3.0", mixing slash kinds.
                    installer.InstallZend("", false, root + "/Zend", root + "/php");
                    // A PHP folder with no php.ini gets none written.
                    installer.InstallZend("", false, root + "/Zend", root + "/nophp");
                });
                Assert.Contains(root + "/Zend\\lib\\Optimizer-3.3.0", File.ReadAllText(root + "/php/php.ini"));
                Assert.False(File.Exists(root + "/nophp/php.ini"));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void OneClickInstallAddsTheDownloadedPhpToTheFoundApache()
        {
            string root = ServerTree();
            // The package server: a PHP5 folder packed with 7z, answered to any request through the proxy.
            Directory.CreateDirectory(root + "/pkg/PHP5");
            File.WriteAllText(root + "/pkg/PHP5/php.ini", "[PHP]\r\n");
            // Needs 7z on the PATH; the archive php.7z holds the PHP5 folder.
            Process.Start(new ProcessStartInfo("7z", "a -bso0 php.7z PHP5") { WorkingDirectory = root + "/pkg", UseShellExecute = false }).WaitForExit();
            byte[] package = File.ReadAllBytes(root + "/pkg/php.7z");
            string requested = null;
            // One loopback listener that accepts a single connection, so only one download is
            // answered.
            var server = new TcpListener(IPAddress.Loopback, 52061);
            server.Start();
            server.BeginAcceptTcpClient(r =>
            {
                using (TcpClient client = server.EndAcceptTcpClient(r))
                using (NetworkStream stream = client.GetStream())
                {
                    var reader = new StreamReader(stream);
                    requested = reader.ReadLine();
                    // Skips the headers up to the blank line that ends them.
                    while (reader.ReadLine() != "") { }
                    // Content-Length lets the client read exactly the package bytes.
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + package.Length + "\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(package, 0, package.Length);
                }
            }, null);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Sends every WebRequest through the listener, whatever host the URL names; the old
            // proxy is restored in finally.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:52061");
            var plugin = new EnvironmentConfig();
            try
            {
                using (Form host = ShowPlugin(plugin))
                {
                    ucServerBeforeInstall page = ApacheChosen(plugin);
                    // host is kept so the closer does not close the plug-in's own form.
                    ClosingMessageBoxes(host, () =>
                    {
                        typeof(ucServerBeforeInstall).GetMethod("btnAutoInstall_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
                        // Waits until the package is unpacked into root\PHP5 and the install
                        // thread has finished.
                        Pump(() => File.Exists(root + "/PHP5/php.ini") && !page._isThreadRun);
                    });
                    Pump(Idle(page));
                }
                // Through a proxy the request line carries the absolute URL.
                Assert.Equal("GET http://package.server.example/InstallSoftware/PHP5/PHP5_5.2.17.7z HTTP/1.1", requested);
                // Apache's httpd.conf gains a LoadModule line for PHP that points into the
                // unpacked folder using forward slashes.
                Assert.Contains("LoadModule php5_module \"" + root + "/PHP5/php5apache2_2.dll\"", File.ReadAllText(root + "/Apache2/conf/httpd.conf"));
                // Afterwards Apache's service is reported as running.
                Assert.True(WebServerController.GetApacheController().GetServerStatus());
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                server.Stop();
                RemoveServerTree(root);
            }
        }
    }
}
