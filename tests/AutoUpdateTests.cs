using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Tests share process-wide state (environment, registry, current directory): run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Knight.Tests
{
    public class AutoUpdateTests
    {
        static object Call(object o, string name)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);
        }

        static string Status(Form f)
        {
            var bar = (StatusStrip)f.Controls.Find("statusStrip1", true)[0];
            return bar.Items[0].Text;
        }

        [Fact]
        public void CheckForUpdatesEndsInFailureMessageUnderMono()
        {
            using (var form = new Mirevo.AutoUpdate.AutoUpdate())
            {
                Call(form, "GetUpdateInfo");
                Assert.StartsWith("获取更新内容失败", Status(form));
            }
        }

        [Fact]
        public void NextDownloadsEachFileAndReportsMissingUpdater()
        {
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            string oldTemp = Environment.GetEnvironmentVariable("Temp");
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:52199/");
            listener.Start();
            var server = new Thread(() =>
            {
                var ctx = listener.GetContext();
                byte[] body = System.Text.Encoding.UTF8.GetBytes("payload " + ctx.Request.Url.AbsolutePath);
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            server.Start();
            try
            {
                Environment.SetEnvironmentVariable("Temp", temp);
                using (var form = new Mirevo.AutoUpdate.AutoUpdate())
                {
                    var doc = new System.Xml.XmlDocument();
                    doc.LoadXml("<updates><isupdate>true</isupdate><downloads><item><path>http://127.0.0.1:52199/files</path><name>readme.txt</name></item></downloads></updates>");
                    form.GetType().GetField("_Doc", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, doc);
                    Call(form, "Next");
                    Assert.Equal("payload /files/readme.txt", File.ReadAllText(Path.Combine(temp, "KnightUpdate", "readme.txt")));
                    Assert.Equal("下载出错,未找到更新程序", Status(form));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("Temp", oldTemp);
                server.Join(5000);
                listener.Stop();
                Directory.Delete(temp, true);
            }
        }
    }
}
