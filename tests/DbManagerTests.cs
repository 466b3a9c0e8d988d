/*
 * Tests the database-manager page by calling the private handlers of ucDbManager and DbConfigFrm
 * through reflection against a local MySQL server. Answering runs a handler while a WinForms timer
 * polls the open forms: it records and answers each message box and posts any other modal dialog
 * to a fill callback. Connect chains the steps a user would take: saving through DbConfigFrm,
 * loadConnectedList, adding a Database to the private DbObj dictionary, then Refresh. The
 * constructor resets shared state before each test (App.config, the Desktop shell-folder value,
 * the h007_shop database), and Dispose removes the temp data folder and the MySQL service key. The
 * tests therefore rely on xUnit building a new instance for every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cysafen.Knight.Core.Database;
using Microsoft.Win32;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.DbManager;
using Xunit;

namespace Knight.Tests
{
    /// <summary>
    /// 007 through ucDbManager's and DbConfigFrm's own handlers, against MariaDB on 127.0.0.1 (user knighttest, made by .ci/run),
    /// with App.config in Application.StartupPath. Message boxes and dialogs are answered by a timer while a handler runs.
    /// </summary>
    public class DbManagerTests : IDisposable
    {
        /// <summary>
        /// Name of the saved connection in App.config; the server's tree node is named "DbSvr" +
        /// Key, which is how every test looks it up.
        /// </summary>
        const string Key = "MySql127.0.0.1";
        const string Db = "h007_shop";
        const string MySqlService = @"SYSTEM\CurrentControlSet\Services\MySQL";
        /// <summary>
        /// Per-instance temp folder; the "N" Guid format gives 32 hex digits with no hyphens, so
        /// two instances never share a data folder.
        /// </summary>
        readonly string data = Path.Combine(Path.GetTempPath(), "h007" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The control is placed on host in the constructor, so handlers that search the containing
        /// form find the wcLoading clock.
        /// </summary>
        readonly ucDbManager uc = new ucDbManager();
        readonly Form host = new Form();

        public DbManagerTests()
        {
            // The shell's main form holds the waiting clock that ucDbManager stops after painting a server.
            host.Controls.Add(new Mirevo.RemoteManager.Controls.WaitingClock { Name = "wcLoading" });
            // Adding uc to host makes host its parent, so Dispose of host also disposes uc.
            host.Controls.Add(uc);
            Directory.CreateDirectory(data);
            // Rewrites App.config with an empty appSettings section so no connection saved by an
            // earlier test survives; Configuration reads and writes this file.
            File.WriteAllText(Path.Combine(Application.StartupPath, "App.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n  </appSettings>\n</configuration>\n");
            // CreateSubKey opens the key if it already exists, so this overwrites the current
            // user's Desktop value with a path that does not exist.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"software\microsoft\windows\currentversion\explorer\shell folders"))
                k.SetValue("Desktop", "/nonexistent-desktop");
            // Drops h007_shop before each test, so the creation test always starts with the
            // database absent.
            new MySql("Location=127.0.0.1;User ID=knighttest;Password=knighttest;Port=3306;Data Source=;Extended Properties=\"\"").DataBaseDel(Db);
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(data, true);
            // The false argument means no exception is thrown when the test never installed the
            // service key.
            Registry.LocalMachine.DeleteSubKeyTree(MySqlService, false);
        }

        static object Call(object o, string name, params object[] args)
        {
            // GetMethod returns null for an unknown name, so a misspelt handler fails as a
            // NullReferenceException; an exception raised inside the handler arrives wrapped in
            // TargetInvocationException.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static T Get<T>(object o, string name)
        {
            // Only fields declared on the object's runtime type are found; a private field of a
            // base class would give null here.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void Click(object o, string handler)
        {
            // Invokes an event handler the way a click would, but with a null sender and
            // EventArgs.Empty.
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>Runs a handler; each message box it shows is recorded and answered with <paramref name="answer"/>, any other modal form is handed to <paramref name="fill"/>.</summary>
        static List<string> Answering(Action act, DialogResult answer = DialogResult.OK, Action<Form> fill = null)
        {
            var said = new List<string>();
            // Forms already handled go here, so a box that is still closing is neither recorded
            // twice nor answered twice on the next tick.
            var seen = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread, and the modal loop of a message box keeps
            // pumping messages, so the timer runs while act is blocked inside ShowDialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because answering a form can change
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // HashSet.Add returns false for a form already in the set, so each modal form
                    // is taken once; non-modal forms such as host are skipped.
                    if (!f.Modal || !seen.Add(f)) continue;
                    // Here the message box is itself a Form; it is matched by type name and its
                    // text is read from its private field.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        said.Add(Get<string>(f, "msgbox_text"));
                        // Setting DialogResult on a modal form closes it, and that value becomes
                        // the result of the Show call that opened it.
                        f.DialogResult = answer;
                    }
                    else if (fill != null) f.BeginInvoke(fill, f); // posted, so the timer is free to answer the boxes it opens
                }
            };
            timer.Start();
            // The timer is disposed even when the handler throws, so no later test is answered by
            // a leftover timer.
            try { act(); } finally { timer.Dispose(); }
            // Texts come in the order the boxes appeared, which the tests compare with whole
            // arrays.
            return said;
        }

        /// <summary>Fills DbConfigFrm as the user would and presses 确定.</summary>
        static void Enter(Form frm, string server, string password)
        {
            Get<TextBox>(frm, "tbServerName").Text = server;
            Get<TextBox>(frm, "tbUserName").Text = "knighttest";
            Get<TextBox>(frm, "tbPassword").Text = password;
            Click(frm, "btnConn_Click");
        }

        /// <summary>DbConfigFrm saves the connection; ucDbManager then holds and paints it as MySQL_Click does once the MySQL service is found.</summary>
        TreeNode Connect(string password = "knighttest")
        {
            // The form is never shown; the handler runs directly on it and the using block
            // disposes it.
            using (var frm = new DbConfigFrm()) Enter(frm, "127.0.0.1", password);
            // loadConnectedList reads the connection saved under Key and adds its server node to
            // the tree.
            Call(uc, "loadConnectedList", Key);
            // Dictionary.Add throws if Key is already present, so Connect can run only once per
            // test instance.
            Get<Dictionary<string, Database>>(uc, "DbObj").Add(Key, new MySql(Configuration.GetConfiguration(Key)));
            return Refresh();
        }

        /// <summary>Selects the server and presses 刷新; a failed query leaves it unconnected and says why.</summary>
        TreeNode Refresh()
        {
            // The refresh handler works on the selected node, so the server is selected first.
            Tree().SelectedNode = Tree().Nodes["DbSvr" + Key];
            Answering(() => Click(uc, "tsbRefresh_Click"));
            // The node is fetched again by name rather than reused, because the refresh may have
            // rebuilt it.
            return Tree().Nodes["DbSvr" + Key];
        }

        TreeView Tree() { return Get<TreeView>(uc, "DbList"); }

        /// <summary>Installs the MySQL service of a tree whose my.ini names the data folder, and starts it.</summary>
        void RunningMySqlService()
        {
            File.WriteAllText(Path.Combine(data, "my.ini"), "[mysqld]\r\nport=3306\r\ndatadir=\"" + data + "/\"\r\n");
            // ImagePath holds the quoted executable path followed by the service name, so the page
            // can find my.ini one folder above bin.
            Registry.LocalMachine.CreateSubKey(MySqlService).SetValue("ImagePath", "\"" + data + "\\bin\\mysqld.exe\" MySQL");
            Assert.True(Mirevo.RemoteManager.Common.Utility.ServiceHelper.StartService("MySQL"));
        }

        /// <summary>Shows the page, as Knight.exe's 数据库管理 button does, and runs its events until <paramref name="done"/>.</summary>
        void ShowPage(Func<bool> done)
        {
            host.Show();
            // At most 500 rounds of 10 ms each, a little over five seconds; the loop stops early
            // once done returns true.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void LoadFindsTheMySqlServiceAndTheFirstUsePromptConnects()
        {
            RunningMySqlService();
            // done waits for the tree to fill and for the static worker thread th to finish; the
            // first-use question is answered Yes and the DbConfigFrm it opens is filled in.
            List<string> said = Answering(() => ShowPage(() => Tree().Nodes.Count > 0 && !ucDbManager.th.IsAlive), DialogResult.Yes, f => Enter(f, "127.0.0.1", "knighttest"));
            Assert.Equal(new[] { "MSSQL服务不存在!", "系统已检测到您已安装了MYSQL，是否现在连接数据库？" }, said);
            // In these tests ImageIndex 0 marks a connected server, 2 an unconnected one and 1 a
            // database node.
            Assert.Equal(0, Tree().Nodes["DbSvr" + Key].ImageIndex);
            Assert.NotNull(Tree().Nodes["DbSvr" + Key].Nodes["mysql"]);
        }

        [Fact]
        public void ConnectMenuPaintsTheSavedServerAndSelectingItShowsTheDataFolder()
        {
            RunningMySqlService();
            using (var frm = new DbConfigFrm()) Enter(frm, "127.0.0.1", "knighttest");
            // The saved server is painted, but nothing connects it, so it keeps image 2 until
            // MySQL_Click.
            Assert.Equal(new[] { "MSSQL服务不存在!" }, Answering(() => ShowPage(() => Tree().Nodes.Count > 0)));
            Assert.Equal(2, Tree().Nodes["DbSvr" + Key].ImageIndex);

            Click(uc, "MySQL_Click");
            TreeNode server = Tree().Nodes["DbSvr" + Key];
            Assert.Equal(0, server.ImageIndex);
            Assert.NotNull(server.Nodes["mysql"]);
            // A single left click at (0, 0) on the server node.
            Call(uc, "DbList_NodeMouseClick", Tree(), new TreeNodeMouseClickEventArgs(server, MouseButtons.Left, 1, 0, 0));
            // For example "C:\Temp\h007ab…/" from my.ini is expected as "C:\Temp\h007ab…\".
            Assert.Equal((data + "/").Replace("/", "\\"), Get<TextBox>(uc, "tbDbPath").Text);
        }

        [Fact]
        public void ConnectSavesTheServerAndListsItsDatabases()
        {
            var frm = new DbConfigFrm();
            // A whitespace-only server name is refused, so the form never gets DialogResult.OK.
            Enter(frm, " ", "knighttest");
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            Assert.False(Configuration.AppSettingKeyExists("MySql"));

            TreeNode server = Connect();
            // The connection string is saved exactly, with port 3306 and an empty Data Source.
            Assert.Equal("Location=127.0.0.1;User ID=knighttest;Password=knighttest;Port=3306;Data Source=;Extended Properties=\"\"", Configuration.GetConfiguration(Key));
            Assert.Equal(0, server.ImageIndex);
            Assert.NotNull(server.Nodes["mysql"]);
        }

        [Fact]
        public void CreateDatabaseInTheDataFolderThenDropIt()
        {
            TreeNode server = Connect();
            // Names the connection that the create and delete handlers act on.
            Get<TextBox>(uc, "tbCurrentConn").Text = Key;
            typeof(ucDbManager).GetField("initPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, data);
            TextBox name = Get<TextBox>(uc, "tbDbName");

            name.Text = "123";
            // The Validated handler derives tbDbPath from the name, so it must run before the
            // create button.
            Click(uc, "tbDbName_Validated");
            // An all-digit name like "123" is refused before anything is created.
            Assert.Equal(new[] { "请不要使用纯数字来命名数据库！" }, Answering(() => Click(uc, "btnDbCrt_Click")));

            name.Text = Db;
            Click(uc, "tbDbName_Validated");
            Assert.Equal(data + "\\" + Db + ".mdf", Get<TextBox>(uc, "tbDbPath").Text);
            Assert.Equal(new[] { "创建数据库成功！" }, Answering(() => Click(uc, "btnDbCrt_Click")));
            Assert.True(Get<Dictionary<string, Database>>(uc, "DbObj")[Key].DataBaseExists(Db));
            Assert.Equal(1, server.Nodes[Db].ImageIndex);

            name.Text = Db;
            Click(uc, "tbDbName_Validated");
            // Creating the same name again is refused with the duplicate message.
            Assert.Equal(new[] { "你输入的数据库名已存在!" }, Answering(() => Click(uc, "btnDbCrt_Click")));

            // The control must exist so that node Bounds hold real coordinates.
            Tree().CreateControl();
            // _point is the spot where the delete menu was opened; 2 pixels inside the node's
            // top-left corner, so the handler's hit test finds the h007_shop node.
            typeof(ucDbManager).GetField("_point", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(uc, server.Nodes[Db].Bounds.Location + new System.Drawing.Size(2, 2));
            // The confirmation is answered Yes, and then the success box follows.
            Assert.Equal(new[] { "确定要删除该数据库吗?此操作不可恢复!", "数据库删除成功!" }, Answering(() => Click(uc, "DbDel_Click"), DialogResult.Yes));
            Assert.False(Get<Dictionary<string, Database>>(uc, "DbObj")[Key].DataBaseExists(Db));
            Assert.Null(server.Nodes[Db]);
        }

        [Fact]
        public void RefreshShowsNewDatabasesAndDisconnectDropsTheServer()
        {
            Connect();
            Database db = Get<Dictionary<string, Database>>(uc, "DbObj")[Key];
            // The database is created directly, not through the page, so only the refresh can
            // bring it into the tree.
            db.DataBaseCrt(Db, 0, "", 0);
            Assert.NotNull(Refresh().Nodes[Db]);

            Tree().SelectedNode = Tree().Nodes["DbSvr" + Key];
            // Disconnecting shows no box and removes both the node and the DbObj entry.
            Assert.Empty(Answering(() => Click(uc, "tsbDisconnect_Click")));
            Assert.Empty(Tree().Nodes);
            Assert.Empty(Get<Dictionary<string, Database>>(uc, "DbObj"));
        }

        [Fact]
        public void EditConnectionReplacesAWrongPassword()
        {
            // With a wrong password, the refresh inside Connect fails and leaves the server
            // unconnected.
            Connect("wrong");
            Assert.Equal(2, Tree().Nodes["DbSvr" + Key].ImageIndex);

            Tree().SelectedNode = Tree().Nodes["DbSvr" + Key];
            // The dialog is filled through a posted call, so the timer stays free to answer the
            // overwrite question that saving raises.
            List<string> said = Answering(() => Click(uc, "tsbEdtInfo_Click"), DialogResult.OK, f => Enter(f, "127.0.0.1", "knighttest"));
            Assert.Equal(new[] { "该配置已经存在，是否覆盖现有配置？" }, said);
            Assert.NotNull(Refresh().Nodes["mysql"]);
        }

        [Theory]
        [InlineData("old")]
        [InlineData("")]
        public void PasswordChangeRewritesTheSavedConnection(string old)
        {
            Connect("old");
            // A connection kept with an empty password (DbConfigFrm asks for one; App.config may hold it).
            Configuration.SetValutToConfig(Key, Configuration.GetConfiguration(Key).Replace("Password=old;", "Password=" + old + ";"));
            Get<TextBox>(uc, "tbCurrentConn").Text = Key;
            List<string> said = Answering(() => Click(uc, "edtMdyPwd_Click"), DialogResult.OK, f =>
            {
                // The password dialog has exactly one TextBox; Single throws otherwise.
                f.Controls.OfType<TextBox>().Single().Text = "knighttest";
                f.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "密码修改成功！" }, said);
            Assert.Contains("Password=knighttest;", Configuration.GetConfiguration(Key));
        }

        [Fact]
        public void MsSqlItemWithoutTheServiceConnectsNothing()
        {
            // With no MSSQL service, the MsSQL item only reports that and adds no connection.
            Assert.Equal(new[] { "MSSQL服务不存在!" }, Answering(() => Click(uc, "MsSQL_Click")));
            Assert.Empty(Get<Dictionary<string, Database>>(uc, "DbObj"));
        }
    }
}
