/*
 * Checks how the main application handles plug-ins. One test runs Knight.exe under Mono in a temp
 * folder, together with a plug-in compiled on the fly and a Plugins.xml listing an enabled, a
 * disabled and a missing module, then reads the log it writes. The other drives SettingFrm over a
 * Plugins.xml in the test's startup folder and checks the enable flags it saves.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Mirevo.RemoteManager.MainApplication;
using Xunit;

namespace Knight.Tests
{
    public class KnightTests
    {
        /// <summary>
        /// Implements IPlugin and writes to the host's log as soon as the host hands it the
        /// IApplication, so that log line proves the plug-in was loaded and given the application.
        /// </summary>
        const string PluginSource = @"
using Mirevo.RemoteManager.PluginInterface;
public class TestPlugin : IPlugin {
    IApplication app; System.Windows.Forms.UserControl ui = new System.Windows.Forms.UserControl();
    public IApplication Application { get { return app; } set { app = value; app.WriteLog(""TestPlugin loaded""); } }
    public string Name { get { return ""Test""; } }
    public string Description { get { return ""test""; } }
    public System.Windows.Forms.UserControl GetUI() { return ui; }
    public System.Drawing.Image GetButtonImage() { return null; }
    public System.Drawing.Image GetButtonSelectedImage() { return null; }
    public bool CheckTheadRunning(ref string errMsg, out bool canExit) { canExit = true; return false; }
    public void Close() { }
}";

        [Fact]
        public void KnightLoadsEnabledPluginsLogsMissingOnesAndSkipsDisabled()
        {
            string knightBin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Knight"));
            string dir = Path.Combine(Path.GetTempPath(), "knight-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Copies every DLL, and any file whose name contains Knight.exe, from the built Knight
            // folder, so the program runs apart from the build output.
            foreach (string f in Directory.GetFiles(knightBin).Where(f => f.EndsWith(".dll") || f.Contains("Knight.exe")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            var options = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll",
                Path.Combine(dir, "Mirevo.RemoteManager.PluginInterface.dll") }, Path.Combine(dir, "Test.Plugin.dll"));
            // Compiled straight into the copy folder as Test.Plugin.dll, against that folder's
            // PluginInterface DLL, which is the file Plugins.xml lists first.
            var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, PluginSource);
            Assert.False(result.Errors.HasErrors);
            // Each entry names a file and a Text; the missing entry's Text 缺失 is what appears in
            // the error line, not its file name.
            File.WriteAllText(Path.Combine(dir, "Plugins.xml"), "<Plugins><PluginList>"
                + "<Plugin FileName=\"Test.Plugin.dll\" Text=\"测试\" Enable=\"true\" />"
                + "<Plugin FileName=\"Disabled.dll\" Text=\"停用\" Enable=\"false\" />"
                + "<Plugin FileName=\"Missing.dll\" Text=\"缺失\" Enable=\"true\" />"
                + "</PluginList></Plugins>");
            var psi = new ProcessStartInfo("mono", "Knight.exe") { WorkingDirectory = dir, UseShellExecute = false };
            // MONO_IOMAP=all lets Mono resolve Windows-style paths, with backslashes and any
            // letter case.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            string logFile = Path.Combine(dir, "log.txt");
            string log = "";
            using (Process knight = Process.Start(psi))
            {
                try
                {
                    // Waits up to 30 s (300 × 100 ms), re-reading log.txt each round, and stops as
                    // soon as the missing-module line appears.
                    for (int i = 0; i < 300 && !log.Contains("未能加载模块：缺失"); i++)
                    {
                        Thread.Sleep(100);
                        if (File.Exists(logFile))
                            log = File.ReadAllText(logFile);
                    }
                }
                finally
                {
                    // The application keeps running once started, so it is killed; being in
                    // finally, this happens even if reading the log throws.
                    knight.Kill();
                    knight.WaitForExit();
                }
            }
            string[] lines = log.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Exactly two lines: the disabled plug-in leaves no trace, and each line carries a
            // prefix before the message, which EndsWith skips.
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(" TestPlugin loaded", lines[0]);
            Assert.EndsWith(" 未能加载模块：缺失", lines[1]);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SettingFrmSavesEnableFlagsAndReturnsOk()
        {
            string config = Application.StartupPath + "\\Plugins.xml";
            // Any existing Plugins.xml is kept in memory and written back in finally; when there
            // was none, the test's file is deleted.
            string saved = File.Exists(config) ? File.ReadAllText(config) : null;
            File.WriteAllText(config, "<Plugins><PluginList>"
                + "<Plugin FileName=\"A.dll\" Text=\"甲\" Enable=\"true\" />"
                + "<Plugin FileName=\"B.dll\" Text=\"乙\" Enable=\"false\" />"
                + "</PluginList></Plugins>");
            try
            {
                using (var frm = new SettingFrm())
                {
                    var list = (CheckedListBox)frm.Controls["clbPlugins"];
                    // The list shows each entry's Text in file order and checks exactly those with
                    // Enable="true".
                    Assert.Equal(new object[] { "甲", "乙" }, list.Items.Cast<object>().ToArray());
                    Assert.Equal(new[] { 0 }, list.CheckedIndices.Cast<int>().ToArray());
                    list.SetItemChecked(0, false);
                    list.SetItemChecked(1, true);
                    // Shown before the click because Button.PerformClick does nothing for a button
                    // that cannot be selected, as on a hidden form.
                    frm.Show();
                    ((Button)frm.Controls["btnOK"]).PerformClick();
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                var doc = new XmlDocument();
                doc.Load(config);
                // After the two checks were swapped, B.dll is the only enabled entry and A.dll the
                // only disabled one.
                Assert.Equal("B.dll", doc.SelectSingleNode("//Plugins/PluginList/Plugin[@Enable='true']/@FileName").Value);
                Assert.Equal(1, doc.SelectNodes("//Plugins/PluginList/Plugin[@Enable='false']").Count);
            }
            finally
            {
                if (saved == null) File.Delete(config); else File.WriteAllText(config, saved);
            }
        }
    }
}
