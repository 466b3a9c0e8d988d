/*
 * Runs the AutoUpdate form's update check end to end against a local DownloadServer. The default
 * web proxy is pointed at that server, so update.xml and the listed downloads are served from a
 * temp folder; a service key supplies the KnightWeb path, and the Temp variable sets where
 * downloads land. The form's private steps are called through Call, their outcome is read from the
 * first status-bar item, and the proxy, variable, registry and folder are restored in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// Tests share process-wide state (environment, registry, current directory): run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Knight.Tests
{
    public class AutoUpdateTests
    {
        /// <summary>
        /// Invokes a private, parameterless instance method, so the form's steps run without
        /// clicking its buttons.
        /// </summary>
        static object Call(object o, string name)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);
        }

        /// <summary>
        /// Searches nested controls too, since the status strip need not sit directly on the form;
        /// its first item holds the message.
        /// </summary>
        static string Status(Form f)
        {
            var bar = (StatusStrip)f.Controls.Find("statusStrip1", true)[0];
            return bar.Items[0].Text;
        }

        [Fact]
        public void CheckSaysLatestThenListsNewerNotesAndNextDownloadsThroughTheSameForm()
        {
            string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string temp = Path.Combine(data, "temp");
            Directory.CreateDirectory(temp);
            string oldTemp = Environment.GetEnvironmentVariable("Temp");
            var server = new DownloadServer.DownloadServer(data, 52090);
            server.Start();
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            // Every WebRequest that uses the default proxy now goes to the test server on port
            // 52090, whatever host the form asks for.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:52090");
            RegistryKey service = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\KnightWebTest");
            service.SetValue("DisplayName", "KnightWebServer");
            // The KnightWeb value checked later is this ImagePath with its quotes and file name
            // removed: "C:\Knight\Web\KnightWebServer.exe" gives C:\Knight\Web\.
            service.SetValue("ImagePath", @"""C:\Knight\Web\KnightWebServer.exe""");
            try
            {
                Environment.SetEnvironmentVariable("Temp", temp);
                using (var form = new Mirevo.AutoUpdate.AutoUpdate())
                {
                    // Under Mono QueryKnight never finds Knight.exe (the runtime is the main module), so the version sent is empty.
                    File.WriteAllText(Path.Combine(data, "update.xml"), "<updates><ver /></updates>");
                    Call(form, "GetUpdateInfo");
                    // An empty ver element counts as no newer version, so the check ends at the
                    // up-to-date message.
                    Assert.Equal("已经是最新版本了", Status(form));
                    File.WriteAllText(Path.Combine(data, "update.xml"), "<updates><ver>1.1.0.0</ver><infos><item>新的站点向导</item></infos><downloads><item><name>readme.txt</name></item></downloads></updates>");
                    File.WriteAllText(Path.Combine(data, "readme.txt"), "payload");
                    Call(form, "GetUpdateInfo");
                    Assert.Equal("获取更新信息成功，最新版本号:1.1.0.0，点击下一步进行程序升级", Status(form));
                    Assert.Equal("新的站点向导", ((ListBox)form.Controls.Find("lBoxShowInfo", true)[0]).Items[0]);
                    // A successful check also records the web server's folder under
                    // SYSTEM\SOFTWARE\Knight, which finally deletes again.
                    Assert.Equal(@"C:\Knight\Web\", Registry.LocalMachine.OpenSubKey(@"SYSTEM\SOFTWARE\Knight").GetValue("KnightWeb"));
                    // The two checks took the two connections allowed to the server: the download waits unless they were closed.
                    Call(form, "Next");
                    Assert.Equal("payload", File.ReadAllText(Path.Combine(temp, "KnightUpdate", "readme.txt")));
                    // The file lands in Temp\KnightUpdate under its own name, yet the status after
                    // Next is the download-error message, not a success.
                    Assert.Equal("下载出错,未找到更新程序", Status(form));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("Temp", oldTemp);
                Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\KnightWebTest");
                Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\SOFTWARE\Knight", false);
                WebRequest.DefaultWebProxy = oldProxy;
                server.Stop();
                Directory.Delete(data, true);
            }
        }
    }
}
