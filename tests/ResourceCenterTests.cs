/*
 * Runs the resource-center control against a local HTTP server that serves files from a temporary
 * data folder. The constructor builds that folder, a catalogue, a settings file and a seeded
 * random package, then starts the server. It also points the process-wide WebRequest proxy at the
 * server and moves the current directory into the folder; Dispose restores both. Each test opens
 * the control on the shared form and, when it needs script output, attaches a fake page document
 * through reflection that records every script the control invokes. WaitFor then pumps window
 * messages until the recorded progress or download.ini shows the expected state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mirevo.RemoteManager.ResourceCenter;
using Xunit;

namespace Knight.Tests
{
    /// <summary>
    /// 009 against the stand-in download server (stubs/DownloadServer), reached as http://download.server.example through a proxy.
    /// Mono's WebBrowser shows no page, so a test page object stands in for the document the server's page would give.
    /// </summary>
    public class ResourceCenterTests : IDisposable
    {
        const int Port = 52091;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, server,
        /// package and form.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "rc" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so that Dispose can put back the process-wide state that later tests rely on.
        /// </summary>
        readonly string _oldDir = Environment.CurrentDirectory;
        readonly IWebProxy _oldProxy = WebRequest.DefaultWebProxy;
        readonly DownloadServer.DownloadServer _server;
        /// <summary>
        /// The tests compare the saved file with these bytes, byte for byte.
        /// </summary>
        readonly byte[] _package = new byte[400000];

        public ResourceCenterTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "data"));
            // The fixed seed gives the same package bytes on every run.
            new Random(9).NextBytes(_package);
            File.WriteAllBytes(Path.Combine(_dir, "data", "pkg.msi"), _package);
            // Two pages and one soft, id 101 on page 1, served as pkg.msi; the tests look for
            // exactly these ids and names.
            File.WriteAllText(Path.Combine(_dir, "data", "catalog.xml"), "<Catalog><Page><PageID>1</PageID><PageName>常用软件</PageName></Page>" +
                "<Page><PageID>2</PageID><PageName>组件</PageName></Page><Soft><SoftID>101</SoftID><PageID>1</PageID><SoftName>pkg</SoftName><FileName>pkg.msi</FileName></Soft></Catalog>");
            // The save path lies inside the temp folder, so Saved and the tests' size checks point
            // at the same file.
            File.WriteAllText(Path.Combine(_dir, "DownloadSettings.xml"), "<Setting><set savepath=\"" + Path.Combine(_dir, "save") + "\" installmode=\"manual\" delsoftwaremode=\"afterweek\"/></Setting>");
            _server = new DownloadServer.DownloadServer(Path.Combine(_dir, "data"), Port);
            _server.Start();
            // Requests to the page host go to the local port, so URLs under the page's host reach
            // this server.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
            // Set last, once every file exists; download.ini and DownloadSettings.xml are read and
            // written relative to this directory.
            Environment.CurrentDirectory = _dir;
        }

        public void Dispose()
        {
            _form.Dispose();
            Environment.CurrentDirectory = _oldDir;
            WebRequest.DefaultWebProxy = _oldProxy;
            _server.Stop();
            // A directory still held open only stops the cleanup; the IOException is ignored so
            // the test does not fail.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>The document of a page of the server, as the browser would hand it: its URL, and the scripts the plug-in calls.</summary>
        class TestPage : RealProxy
        {
            public readonly List<string> Scripts = new List<string>();
            public TestPage(Type t) : base(t) { }
            /// <summary>
            /// Every member call on the transparent proxy lands here. Only get_Url and InvokeScript
            /// are answered, and any other call returns null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object ret = null;
                if (call.MethodName == "get_Url") ret = "http://download.server.example/softlist.aspx?page=1";
                if (call.MethodName == "InvokeScript")
                {
                    // Uses the same lock as Progress, so a reader never sees the list mid-add.
                    lock (Scripts) Scripts.Add((string)call.Args[0]);
                    ret = "";
                }
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
            /// <summary>
            /// Scans newest-first for the last SetState("101",n) and returns n. For example,
            /// [SetState("101",10), SetState("101",40)] yields 40; with no such script it returns
            /// -1.
            /// </summary>
            public int Progress()
            {
                lock (Scripts)
                    for (int i = Scripts.Count - 1; i >= 0; i--)
                    {
                        Match m = Regex.Match(Scripts[i], @"SetState\(""101"",(\d+)\)");
                        if (m.Success) return int.Parse(m.Groups[1].Value);
                    }
                return -1;
            }
        }

        /// <summary>
        /// Open adds controls to this form, and Dispose disposes it with them.
        /// </summary>
        Form _form = new Form();

        /// <summary>The plug-in's control on a shown form; the test thread pumps its messages (WaitFor).</summary>
        ucResourceCenter Open()
        {
            var uc = new ucResourceCenter();
            _form.Controls.Add(uc);
            _form.Show();
            return uc;
        }

        /// <summary>
        /// Builds a WinForms HtmlDocument through its non-public constructor, passing a null host
        /// and the TestPage proxy as the inner document. It then writes that document into the
        /// browser's private document field, so the browser's Document forwards Url and
        /// InvokeScript calls to TestPage.
        /// </summary>
        static TestPage ShowPage(ucResourceCenter uc)
        {
            var wb = new WebBrowser();
            uc.Controls.Add(wb);
            uc.ActiveControl = wb;
            const BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
            Type docType = typeof(HtmlDocument).GetField("document", f).FieldType;
            Type hostType = typeof(HtmlDocument).GetField("webHost", f).FieldType;
            var page = new TestPage(docType);
            object doc = typeof(HtmlDocument).GetConstructor(f, null, new[] { typeof(WebBrowser), hostType, docType }, null)
                .Invoke(new object[] { wb, null, page.GetTransparentProxy() });
            typeof(WebBrowser).GetField("document", f).SetValue(wb, doc);
            return page;
        }

        string Saved { get { return Path.Combine(_dir, "save", "pkg.msi"); } }
        /// <summary>
        /// Read afresh on every call so WaitFor sees updates; if the file does not exist yet, the
        /// read throws out of WaitFor.
        /// </summary>
        string Ini { get { return File.ReadAllText(Path.Combine(_dir, "download.ini")); } }

        /// <summary>
        /// Polls every 10 ms and pumps messages between checks, so UI-thread callbacks can run. It
        /// fails the test after 20 seconds.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (var sw = Stopwatch.StartNew(); !done(); Thread.Sleep(10))
            {
                Application.DoEvents();
                Assert.True(sw.ElapsedMilliseconds < 20000, "timed out");
            }
        }

        [Fact]
        public void CatalogueShowsOneTabPerServerPageAndResetsGoneFiles()
        {
            // Entries take the form id=file|percent. Neither file exists in the save folder, so
            // both percents are expected to drop to 0; the second name contains a space.
            File.WriteAllText(Path.Combine(_dir, "download.ini"), "[Download]\r\n101=pkg.msi|60\r\n102=pkg setup.msi|60\r\n");
            var tabs = (TabControl)Open().Controls.Find("tabControl1", true)[0];
            // The Tag carries the PageID, so the second tab must come from page 2.
            WaitFor(() => tabs.TabPages.Count == 2 && (string)tabs.TabPages[1].Tag == "2");
            Assert.Equal("常用软件", tabs.TabPages[0].Text);
            Assert.Equal("组件", tabs.TabPages[1].Text);
            WaitFor(() => Ini.Contains("101=pkg.msi|0") && Ini.Contains("102=pkg setup.msi|0"));
        }

        [Fact]
        public void CatalogueKeepsLocalPageWhenServerIsDown()
        {
            // Stopped before Open, so the catalogue request fails. The test waits on the private
            // worker going idle rather than on a tab change.
            _server.Stop();
            ucResourceCenter uc = Open();
            var worker = (System.ComponentModel.BackgroundWorker)typeof(ucResourceCenter)
                .GetField("backgroundWorker1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc);
            WaitFor(() => !worker.IsBusy);
            var tabs = (TabControl)uc.Controls.Find("tabControl1", true)[0];
            Assert.Equal("installsoftwarewebB", tabs.TabPages[0].Controls[0].Name);
            Assert.Single(tabs.TabPages);
        }

        [Fact]
        public void StartDownloadFetchesThePackageAndKeepsProgress()
        {
            var uc = Open();
            TestPage page = ShowPage(uc);
            uc.StartDownload("101");
            WaitFor(() => page.Progress() == 100);
            WaitFor(() => Ini.Contains("101=pkg.msi|100"));
            Assert.Equal(_package, File.ReadAllBytes(Saved));
            Assert.Contains(page.Scripts, s => s.Contains("doStartInit(\"101\")"));
        }

        [Fact]
        public void PausedDownloadStaysThenResumesFromItsOffset()
        {
            var uc = Open();
            TestPage page = ShowPage(uc);
            // Slows each response so the pause lands mid-transfer.
            _server.DelayMs = 30;
            uc.StartDownload("101");
            WaitFor(() => page.Progress() >= 10);
            uc.PauseDownload("101");
            // Gives in-flight writes time to finish before the length is recorded.
            Thread.Sleep(200);
            long length = new FileInfo(Saved).Length;
            string msg = null; bool canExit;
            // A paused download still counts as running and fills in the message.
            Assert.True(uc.CheckTheadRunning(ref msg, out canExit));
            Assert.Equal("有软件正在下载", msg);
            var still = Stopwatch.StartNew();
            // Keeps pumping messages for 300 ms, so an unchanged size proves nothing more was
            // written.
            WaitFor(() => still.ElapsedMilliseconds > 300);
            Assert.Equal(length, new FileInfo(Saved).Length);
            Assert.True(length < _package.Length);
            // Drops the delay before resuming. The finished file must equal the package, which
            // shows the rest was appended at the paused length.
            _server.DelayMs = 0;
            uc.ResumeDownload("101");
            WaitFor(() => page.Progress() == 100);
            Assert.Equal(_package, File.ReadAllBytes(Saved));
        }

        [Fact]
        public void CancelStopsTheDownload()
        {
            var uc = Open();
            TestPage page = ShowPage(uc);
            _server.DelayMs = 30;
            uc.StartDownload("101");
            WaitFor(() => page.Progress() >= 10);
            uc.CancelDownload("101");
            // Read right after the cancel; it must not grow over the next 300 ms, and no download
            // may be reported as running.
            long length = new FileInfo(Saved).Length;
            var still = Stopwatch.StartNew();
            WaitFor(() => still.ElapsedMilliseconds > 300);
            Assert.Equal(length, new FileInfo(Saved).Length);
            string msg = null; bool canExit;
            Assert.False(uc.CheckTheadRunning(ref msg, out canExit));
        }

        [Fact]
        public void ResumeAfterRestartAppendsTheRestWithRange()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "save"));
            // 100000 of 400000 bytes is 25%, matching the 25 in the ini. The first script must
            // report that value before the remaining 300000 bytes arrive.
            using (var fs = File.Create(Saved)) fs.Write(_package, 0, 100000);
            File.WriteAllText(Path.Combine(_dir, "download.ini"), "[Download]\r\n101=pkg.msi|25\r\n");
            var uc = Open();
            TestPage page = ShowPage(uc);
            uc.ResumeDownload("101");
            WaitFor(() => page.Progress() == 100);
            Assert.Equal(_package, File.ReadAllBytes(Saved));
            Assert.Contains("SetState(\"101\",25)", page.Scripts[0]);
        }

        [Fact]
        public void FailedDownloadIsReportedToTheServerAndClosesItsFile()
        {
            // gone.msi is absent from the data folder, so the server answers 404. The failure must
            // be logged into the server's data folder.
            string part = Path.Combine(_dir, "save", "gone.msi");
            Directory.CreateDirectory(Path.Combine(_dir, "save"));
            File.WriteAllBytes(part, new byte[10]);
            File.WriteAllText(Path.Combine(_dir, "download.ini"), "[Download]\r\n999=gone.msi|10\r\n");
            ShowPage(Open());
            ((ucResourceCenter)_form.Controls[0]).StartDownload("999");
            string log = Path.Combine(_dir, "data", "errorlog.txt");
            WaitFor(() => File.Exists(log));
            Assert.Contains("404", File.ReadAllText(log));
            WaitFor(() =>
            {
                // Succeeds only once no handle on the partial file remains, which proves the
                // control closed it.
                try { File.Open(part, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close(); return true; }
                catch (IOException) { return false; }
            });
        }

        [Fact]
        public void DoInstallWarnsWhenTheFileIsGone()
        {
            // The ini claims 100% but no saved file exists. DoInstall runs synchronously, so its
            // warning is the first recorded script.
            File.WriteAllText(Path.Combine(_dir, "download.ini"), "[Download]\r\n101=pkg.msi|100\r\n");
            var uc = Open();
            TestPage page = ShowPage(uc);
            uc.DoInstall("101", "btn_101");
            Assert.Contains("WarnMsg(\"101\",\"btn_101\",\"文件不存在,请重新下载?\")", page.Scripts[0]);
        }

        [Fact]
        public void SettingsFormSavesFolderAndInstallMode()
        {
            // The form writes DownloadSettings.xml in the current directory and keeps
            // delsoftwaremode. Checking auto-install turns installmode into auto.
            using (var form = new DownloadSettings())
            {
                form.Show();
                ((TextBox)form.Controls["savepathtextbox"]).Text = "/srv/pkgs";
                ((CheckBox)form.Controls["autoinstallcheckbox"]).Checked = true;
                ((Button)form.Controls["okbutton"]).PerformClick();
            }
            string xml = File.ReadAllText(Path.Combine(_dir, "DownloadSettings.xml"));
            Assert.Contains("savepath=\"/srv/pkgs\" installmode=\"auto\" delsoftwaremode=\"afterweek\"", xml);
        }
    }
}
