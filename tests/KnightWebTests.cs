using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Knight.Tests
{
    /// <summary>
    /// The web panel (014 + 012) served by its own host script (nginx + fastcgi-mono-server4) on 127.0.0.1:52140.
    /// </summary>
    public class KnightWebHost : IDisposable
    {
        public const int Port = 52140;
        public static readonly string Root = FindRoot();
        public string Url(string path) { return "http://127.0.0.1:" + Port + "/" + path; }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Knight.slnx"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        static void Host(string act)
        {
            var psi = new ProcessStartInfo("bash", "014_CysafenKnightKnightWeb/host/knightweb.sh " + act + " " + Port)
            { WorkingDirectory = Root, UseShellExecute = false };
            psi.EnvironmentVariables["KNIGHTWEB_NOBUILD"] = "1";
            using (var p = Process.Start(psi)) p.WaitForExit();
        }

        public KnightWebHost() { Host("start"); }
        public void Dispose() { Host("stop"); }
    }

    public class KnightWebTests : IClassFixture<KnightWebHost>
    {
        readonly KnightWebHost host;
        readonly CookieContainer cookies = new CookieContainer();

        public KnightWebTests(KnightWebHost host) { this.host = host; }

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
            try { return (HttpWebResponse)req.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { return (HttpWebResponse)ex.Response; }
        }

        string Text(string path, string form = null)
        {
            using (var r = Send(path, form))
            using (var sr = new StreamReader(r.GetResponseStream(), Encoding.UTF8))
                return sr.ReadToEnd();
        }

        string Login(string id, string pwd)
        {
            return Text("Ashx/login.ashx", "act=login&loginId=" + Uri.EscapeDataString(id) + "&password=" + Uri.EscapeDataString(pwd));
        }

        static string Field(string html, string name)
        {
            return WebUtility.HtmlDecode(Regex.Match(html, "name=\"" + name + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value);
        }

        [Fact]
        public void LoginGuardsThePagesAndLogoutEndsTheSession()
        {
            using (var r = Send("ModifyPwd.aspx"))
            {
                Assert.Equal(HttpStatusCode.Found, r.StatusCode);
                Assert.Contains("/Login.aspx", r.Headers["Location"]);
            }
            Assert.Contains("success:false", Login("admin", ""));
            Assert.Contains("success:false", Login("admin", "wrong"));
            Assert.Equal("{success:true}", Login("admin", "admin"));
            Assert.Contains("txtPwd1", Text("ModifyPwd.aspx"));
            Assert.Contains("[admin]-->登录成功", File.ReadAllText(Path.Combine(KnightWebHost.Root, "bin/Web/log/operation.log")));

            Assert.Equal("sucess", Text("Index.aspx?act=exit"));
            using (var r = Send("ModifyPwd.aspx")) Assert.Equal(HttpStatusCode.Found, r.StatusCode);
        }

        [Fact]
        public void ServerMonitorAnswersEachMonitorKind()
        {
            foreach (string kind in new[] { "cpu", "memory", "diskread", "diskwrite", "netsend", "netrecv", "virtualmemory" })
                Assert.Matches("^\\{\"\\w+\":[0-9.]+,\"Time\":\"[0-9 :-]+\"\\}$", Text("Ashx/ServerMonitor.ashx?monitor=" + kind));
        }

        [Fact]
        public void RemoteDesktopPortAndStateRoundTripThroughTheProxy()
        {
            Assert.Equal("{success:true}", Login("admin", "admin"));
            var svc = new Cysafen.Knight.KnightWeb.KnightServer.InService { Url = host.Url("InnerService/InService.asmx") };
            int port = svc.RemoteDesktopPort();
            bool state = svc.RemoteDesktopState();
            try
            {
                // The page's postback: RemoteDesktop.aspx → InnerSvrCls (port from the host's registry) → 012 → Core → registry.
                string page = Text("ServerManager/RemoteDesktop.aspx");
                string form = "__VIEWSTATE=" + Uri.EscapeDataString(Field(page, "__VIEWSTATE"))
                    + "&__EVENTVALIDATION=" + Uri.EscapeDataString(Field(page, "__EVENTVALIDATION"))
                    + "&txtPort=" + (port + 1) + "&btnSave=" + Uri.EscapeDataString("修改");
                page = Text("ServerManager/RemoteDesktop.aspx", form);
                Assert.Contains("修改成功", page);
                Assert.Equal(port + 1, svc.RemoteDesktopPort());

                Assert.True(svc.RemoteDesktopConfig(!state));
                Assert.Equal(!state, svc.RemoteDesktopState());
            }
            finally
            {
                svc.RemoteDesktopPortEdt(port);
                svc.RemoteDesktopConfig(state);
            }
        }
    }
}
