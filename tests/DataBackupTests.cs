/*
 * Tests the database-backup plug-in: its password-protected zip round trip, the schedule written
 * by CreatBackupForm and judged by myPlan.isRunTime, the settings form that saves the MySQL
 * settings and starts the emulated MySQL service, and a full run in which ServerManager executes a
 * saved mysqldump job whose file is then restored. The static constructor gives SqlHelper a
 * private copy of its config and task files before any test touches it. Private fields and click
 * handlers are reached by reflection through Field and Click, and the MySQL tests need a reachable
 * server and the mysql client, driven by Sql.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mirevo.RemoteManager.DataBackup;
using Xunit;

namespace Knight.Tests
{
    public class DataBackupTests
    {
        /// <summary>
        /// The h006_ prefix plus a GUID gives each call its own empty folder under the temp path.
        /// </summary>
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h006_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Calls a private event handler with the object itself as sender and empty event args, as
        /// a click would.
        /// </summary>
        static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        // Runs SQL through the mysql client with the plug-in's own settings (myconfig.xml).
        static string Sql(string sql)
        {
            // -N drops the column-name line and -B gives plain tab-separated output, so a
            // single-value query returns just the value once trimmed.
            var psi = new ProcessStartInfo("mysql", "--host=" + MysqlHelper.DSN + " --user=" + MysqlHelper.uid + " --password=" + MysqlHelper.psw + " -N -B -e \"" + sql + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                string s = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return s.Trim();
            }
        }

        // SqlHelper reads myconfig.xml from StartupPath (the test host's folder) at type
        // initialisation; the tests then point it at a private copy of the settings and task files.
        static DataBackupTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "myconfig.xml"), Path.Combine(Application.StartupPath, "myconfig.xml"), true);
            string dir = NewDir();
            foreach (string f in new[] { "myconfig.xml", "autoDbBackupTask.xml", "autoMysqlBackupTask.xml", "autoFileTask.xml" })
                File.Copy(Path.Combine(bin, f), Path.Combine(dir, f));
            UseConfig(dir);
        }

        // Kept apart so that SqlHelper is initialised only after the copy above.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void UseConfig(string dir)
        {
            SqlHelper.cfgPath = dir;
        }

        [Fact]
        public void ZipRoundTripWithPassword()
        {
            string dir = NewDir();
            Directory.CreateDirectory(Path.Combine(dir, "site", "sub"));
            File.WriteAllText(Path.Combine(dir, "site", "sub", "a.txt"), "数据 backup");
            string zip = Path.Combine(dir, "site_1.llk");
            // The archive keeps the folder name: unzipping into out gives out\site\sub\a.txt.
            ZipApp.Zip(Path.Combine(dir, "site"), zip, "pw");

            string target = Path.Combine(dir, "out");
            // A wrong password must fail outright rather than extract anything readable.
            Assert.ThrowsAny<Exception>(() => UnZipClass.UnZip(zip, target, "wrong"));
            UnZipClass.UnZip(zip, target, "pw");
            Assert.Equal("数据 backup", File.ReadAllText(Path.Combine(target, "site", "sub", "a.txt")));
        }

        [Fact]
        public void CreatBackupFormWritesPlanThatIsRunTimeFindsDue()
        {
            string file = Path.Combine(NewDir(), "plan.xml");
            // The first argument ends up as the plan's runfunc and the third as the job name, as
            // the asserts below check; the file path is where the plan is written.
            using (var form = new CreatBackupForm("runfunc-x-", file, "job1", false))
            {
                // Two seconds ahead, so the plan is not yet due when first checked but becomes due
                // within the 4 s the loop below allows (40 × 100 ms).
                DateTime at = DateTime.Now.AddSeconds(2);
                ((DateTimePicker)Field(form, "dtpOneTime")).Value = at;
                Click(form, "button1_Click");
                Assert.Equal("job1", form.myhashinfo["name"]);
            }
            var doc = new System.Xml.XmlDocument();
            doc.Load(file);
            var plan = SqlHelper.myPlanInfo(doc.DocumentElement.FirstChild);
            Assert.Equal("runfunc-x-", plan["runfunc"]);
            Assert.False(myPlan.isRunTime(plan));
            bool due = false;
            for (int i = 0; i < 40 && !due; i++)
            {
                Thread.Sleep(100);
                due = myPlan.isRunTime(plan);
            }
            Assert.True(due);
        }

        // Evaluates a plan due at this very second, changed by edit; retried if the second turns.
        static bool DueNow(Action<System.Collections.Hashtable> edit)
        {
            while (true)
            {
                DateTime now = DateTime.Now;
                // The base plan is monthly, with listmonth holding 12 and the current month and
                // detail the current day, run once on that day at the current HH:mm:ss, from today
                // to a far end date; each case changes one part of it.
                var plan = new System.Collections.Hashtable
                {
                    { "datestart", now.ToString("yyyy-MM-dd") }, { "dateend", "5555-01-01" }, { "cycsort", "month" },
                    { "listmonth", "12, " + now.Month }, { "detail", " " + now.Day }, { "d_cycsort", "one" }, { "d_detail", now.ToString("HH:mm:ss") }
                };
                edit(plan);
                bool due = myPlan.isRunTime(plan);
                // If the clock reached the next second while the plan was built and checked, the
                // HH:mm:ss entry no longer matched, so the loop starts over with the new time.
                if (DateTime.Now.ToString("HH:mm:ss") == now.ToString("HH:mm:ss")) return due;
            }
        }

        [Fact]
        public void IsRunTimeFollowsMonthListWeekdaysAndEndDate()
        {
            DateTime now = DateTime.Now;
            Assert.True(DueNow(p => { }));
            // Only the following month is listed: in May that is 6, and in December 12 % 12 + 1
            // gives 1.
            Assert.False(DueNow(p => p["listmonth"] = (now.Month % 12 + 1).ToString()));
            Assert.False(DueNow(p => p["dateend"] = now.AddDays(-1).ToString("yyyy-MM-dd")));
            // Weekly plans compare detail with the day name from DayOfWeek.ToString(), such as
            // Monday; today's name makes the plan due and tomorrow's does not.
            Assert.True(DueNow(p => { p["cycsort"] = "week"; p["cycle"] = "1"; p["detail"] = now.DayOfWeek.ToString(); }));
            Assert.False(DueNow(p => { p["cycsort"] = "week"; p["cycle"] = "1"; p["detail"] = now.AddDays(1).DayOfWeek.ToString(); }));
        }

        [Fact]
        public void SettingsSaveStartsTheMySqlServiceAndConnects()
        {
            const string service = @"SYSTEM\CurrentControlSet\Services\MySQL";
            // The emulated ServiceController lists a service only if its key has an ImagePath, so
            // this value makes MySQL a service it knows; the state it stores goes away with the
            // key in finally.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(service).SetValue("ImagePath", "mysqld.exe");
            try
            {
                string user = SqlHelper.getAppSetting("mysqluid");
                // The stored user is swapped for nobody so the form is seen loading it; the real
                // name is typed back so that the save can connect.
                SqlHelper.setAppSetting("mysqluid", "nobody");
                var form = new sysSetForm(new ucDataBackup());
                ((ComboBox)Field(form, "comboBox1")).SelectedItem = "mysql";
                Assert.Equal("nobody", ((TextBox)Field(form, "txtUser")).Text);
                ((TextBox)Field(form, "txtUser")).Text = user;
                string said = null;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                // The success message opens a modal MessageBoxForm; this timer, ticking in that
                // box's message loop, records its text and closes it so the click returns.
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "MessageBoxForm") { said = (string)Field(f, "msgbox_text"); f.Close(); return; }
                };
                timer.Start();
                Click(form, "button1_Click");
                timer.Stop();
                Assert.Equal("配置成功！", said);
                Assert.Equal(user, SqlHelper.getAppSetting("mysqluid"));
                // The stub keeps the state in the MySQL key's StandInState value, so Running here
                // means the save started the service.
                Assert.Equal(System.ServiceProcess.ServiceControllerStatus.Running, new System.ServiceProcess.ServiceController("MySQL").Status);
            }
            finally
            {
                // false: no error if the key is already gone.
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(service, false);
            }
        }

        [Fact]
        public void ServerManagerRunsDueMysqlJobAndBackupRestores()
        {
            string dir = NewDir();
            // utf8mb4 lets the Chinese test value pass through the dump and restore unchanged;
            // both databases are dropped first so nothing from an earlier run remains.
            Sql("DROP DATABASE IF EXISTS h006src; DROP DATABASE IF EXISTS h006dst; CREATE DATABASE h006src; CREATE DATABASE h006dst;"
                + " CREATE TABLE h006src.t (v VARCHAR(20)) DEFAULT CHARSET=utf8mb4; INSERT INTO h006src.t VALUES ('备份');");
            Assert.True(MysqlHelper.isExistsDb("h006src"));

            // Step one of the wizard builds the mysqldump job and opens step two, which saves it.
            var step1 = new CreateTaskStepOne("mysql");
            ((TextBox)Field(step1, "txtName")).Text = "nightly";
            ((ComboBox)Field(step1, "cbDblist")).SelectedItem = "h006src";
            ((TextBox)Field(step1, "txtPath")).Text = dir;
            // Clicking step one opens CreatBackupForm modally; the timer waits for it, stops
            // itself so it acts only once, sets a one-time run two seconds ahead and saves the
            // job.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms["CreatBackupForm"];
                if (f == null) return;
                timer.Stop();
                ((DateTimePicker)Field(f, "dtpOneTime")).Value = DateTime.Now.AddSeconds(2);
                Click(f, "button1_Click");
            };
            timer.Start();
            Click(step1, "button1_Click");
            // The saved job is now a node named nightly in the mysql task list.
            Assert.True(SqlHelper.isExistNodeName("mysql", "nightly"));

            var server = new ServerManager();
            server.RunPlans("mysql");
            string dump = null;
            // Polls up to 10 s (100 × 100 ms) for a .BAK file whose text contains mysqldump's
            // closing Dump completed line; reading a file still being written may throw
            // IOException, which just waits for the next round.
            for (int i = 0; i < 100 && dump == null; i++)
            {
                Thread.Sleep(100);
                foreach (string f in Directory.GetFiles(dir, "*.BAK"))
                    try { if (File.ReadAllText(f).Contains("Dump completed")) dump = f; } catch (IOException) { }
            }
            server.StopServer("mysql");
            Assert.NotNull(dump);

            // Restoring into the empty h006dst must bring the row back, read through Sql as the
            // bare value.
            MysqlHelper.doReStore("h006dst", dump, "");
            Assert.Equal("备份", Sql("SELECT v FROM h006dst.t"));
            // A failing mysql run (no such database) is an error, not a silent success.
            Assert.Throws<Exception>(() => MysqlHelper.doReStore("h006none", dump, ""));
            Sql("DROP DATABASE h006src; DROP DATABASE h006dst;");
        }
    }
}
