/*
 * Tests the IIS application-pool settings code against throwaway files: each test gets a fresh
 * applicationHost.config for IIS7Controller and a fresh XML ADSI store for IIS6Controller, wired
 * in through two environment variables in the constructor and removed again in Dispose. The
 * controller tests read a pool, save the SamplePool model into another pool and read it back,
 * comparing the settings in one fixed order through Settings, and check how unknown pools, zero
 * values and bad schedule times are handled. The ScheduleForm tests drive the form's buttons and
 * its private validation handler, and check the list it hands to its owning MainForm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cysafen.Knight.ApppoolManager;
using Cysafen.Knight.ApppoolManager.IIS;
using Microsoft.Web.Administration;
using Xunit;

namespace Knight.Tests
{
    /// <summary>001: pool settings through IIS7Controller on a temp applicationHost.config and through IIS6Controller on a temp ADSI store; ScheduleForm's rules.</summary>
    [Collection("ADSI store")]
    public class ApppoolManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own pair
        /// of temp files, named by a fresh GUID.
        /// </summary>
        readonly string config = Path.Combine(Path.GetTempPath(), "apppool_" + Guid.NewGuid().ToString("N") + ".config");
        readonly string store = Path.Combine(Path.GetTempPath(), "apppool_" + Guid.NewGuid().ToString("N") + ".xml");

        public ApppoolManagerTests()
        {
            File.WriteAllText(config, "<configuration><system.applicationHost><applicationPools>" +
                "<add name=\"DefaultAppPool\" queueLength=\"2000\"><cpu limit=\"30000\" resetInterval=\"00:10:00\" />" +
                "<processModel idleTimeout=\"00:45:00\" maxProcesses=\"2\" pingingEnabled=\"false\" shutdownTimeLimit=\"00:02:00\" startupTimeLimit=\"00:00:30\" />" +
                "<recycling><periodicRestart memory=\"512000\" privateMemory=\"256000\" requests=\"5000\" time=\"01:30:00\">" +
                "<schedule><add value=\"03:00:00\" /><add value=\"15:30:00\" /></schedule></periodicRestart></recycling>" +
                "<failure rapidFailProtectionInterval=\"00:07:00\" rapidFailProtectionMaxCrashes=\"9\" /></add>" +
                "<add name=\"Site_AppPool\" /></applicationPools></system.applicationHost></configuration>");
            // ServerManager opens the file named by this variable, so IIS7Controller works on the
            // temp config; Dispose clears the variable again.
            Environment.SetEnvironmentVariable(ServerManager.ConfigPathVariable, config);
            // The store maps each metabase path to an entry with typed property values;
            // Site_AppPool has no properties and is the pool the IIS6 save test writes into.
            File.WriteAllText(store, "<adsi><entry path=\"IIS://LOCALHOST/W3SVC/AppPools\" class=\"IIsApplicationPools\" />" +
                "<entry path=\"IIS://LOCALHOST/W3SVC/AppPools/DefaultAppPool\" class=\"IIsApplicationPool\">" +
                "<property name=\"AppPoolQueueLength\"><int>2000</int></property><property name=\"CPULimit\"><int>30000</int></property>" +
                "<property name=\"IdleTimeOut\"><int>45</int></property><property name=\"PingingEnabled\"><bool>false</bool></property>" +
                "<property name=\"PeriodicRestartSchedule\"><string>03:00</string><string>15:30</string></property></entry>" +
                "<entry path=\"IIS://LOCALHOST/W3SVC/AppPools/Site_AppPool\" class=\"IIsApplicationPool\" /></adsi>");
            // IIS6Controller finds the store through ADSI_STORE.
            Environment.SetEnvironmentVariable("ADSI_STORE", store);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(ServerManager.ConfigPathVariable, null);
            Environment.SetEnvironmentVariable("ADSI_STORE", null);
            File.Delete(config);
            File.Delete(store);
        }

        /// <summary>A pool with every setting away from the defaults, as the form would save it.</summary>
        static AppPoolModel SamplePool()
        {
            // The schedule entry 8:30:00 has a one-digit hour, which shows how each controller
            // stores typed times.
            return new AppPoolModel
            {
                AppPoolQueueLength = 3000, CPULimit = 40, CPUResetInterval = 3, IdleTimeOut = 15, MaxProcesses = 4, PingingEnabled = false,
                ShutdownTimeLimit = 60, StartupTimeLimit = 45, PeriodicRestartMemory = 1024, PeriodicRestartPrivateMemory = 2048,
                PeriodicRestartRequests = 700, PeriodicRestartTime = 120, RapidFailProtectionInterval = 8, RapidFailProtectionMaxCrashes = 3,
                PeriodicRestartSchedule = new[] { "8:30:00", "20:00:00" },
            };
        }

        /// <summary>The model's settings other than the schedule, in one order for comparing.</summary>
        static object[] Settings(AppPoolModel p)
        {
            // Boxed values compare with Equals, so the expected arrays must match each property's
            // type: the two memory settings are written 1024.0 and 2048.0 because they compare as
            // doubles.
            return new object[] { p.AppPoolQueueLength, p.CPULimit, p.CPUResetInterval, p.IdleTimeOut, p.MaxProcesses, p.PingingEnabled,
                p.ShutdownTimeLimit, p.StartupTimeLimit, p.PeriodicRestartMemory, p.PeriodicRestartPrivateMemory,
                p.PeriodicRestartRequests, p.PeriodicRestartTime, p.RapidFailProtectionInterval, p.RapidFailProtectionMaxCrashes };
        }

        [Fact]
        public void IIS6ListsThePoolsAndReadsOne()
        {
            // Pool names come from the entries under the AppPools path, in the order the store
            // gives them.
            Assert.Equal(new[] { "DefaultAppPool", "Site_AppPool" }, new IIS6Controller().GetApplicationPools());
            AppPoolModel m = new IIS6Controller().GetAppPoolInfoByID("DefaultAppPool");
            // CPULimit 30000 in the store reads as 30, while the queue length and IdleTimeOut 45
            // pass unchanged.
            Assert.Equal(new object[] { 2000, 30, 45, false }, new object[] { m.AppPoolQueueLength, m.CPULimit, m.IdleTimeOut, m.PingingEnabled });
            // IIS6 returns the schedule times as stored, without seconds.
            Assert.Equal(new[] { "03:00", "15:30" }, m.PeriodicRestartSchedule);
            // An unknown pool gives null here, whereas IIS7Controller throws for one.
            Assert.Null(new IIS6Controller().GetAppPoolInfoByID("NoSuchPool"));
        }

        [Fact]
        public void IIS6SavesAPoolAndReadsItBack()
        {
            AppPoolModel m = SamplePool();
            Assert.True(new IIS6Controller().AppPoolsConfigure("Site_AppPool", m));

            AppPoolModel r = new IIS6Controller().GetAppPoolInfoByID("Site_AppPool");
            Assert.Equal(new object[] { 3000, 40, 3, 15, 4, false, 60, 45, 1024.0, 2048.0, 700, 120, 8, 3 }, Settings(r));
            // The typed 8:30:00 is stored and read back as given, unpadded, unlike the IIS7 round
            // trip.
            Assert.Equal(new[] { "8:30:00", "20:00:00" }, r.PeriodicRestartSchedule);
            // Saving to a pool that does not exist throws rather than returning false.
            Assert.ThrowsAny<Exception>(() => new IIS6Controller().AppPoolsConfigure("NoSuchPool", m));
        }

        [Fact]
        public void ListsThePools()
        {
            Assert.Equal(new[] { "DefaultAppPool", "Site_AppPool" }, new IIS7Controller().GetApplicationPools());
        }

        [Fact]
        public void ReadsAPoolInTheModelsUnits()
        {
            AppPoolModel m = new IIS7Controller().GetAppPoolInfoByID("DefaultAppPool");
            // Each config value arrives in the model's unit: cpu limit 30000 gives 30,
            // resetInterval 00:10:00 gives 10 and idleTimeout 00:45:00 gives 45 (minutes),
            // shutdownTimeLimit 00:02:00 gives 120 and startupTimeLimit 00:00:30 gives 30
            // (seconds), periodicRestart time 01:30:00 gives 90 and the failure interval 00:07:00
            // gives 7, while memory, privateMemory and requests pass unchanged.
            Assert.Equal(new object[] { 2000, 30, 10, 45, 2, false, 120, 30, 512000.0, 256000.0, 5000, 90, 7, 9 }, Settings(m));
            Assert.Equal(new[] { "03:00:00", "15:30:00" }, m.PeriodicRestartSchedule);
        }

        [Fact]
        public void SavesAPoolAndReadsItBack()
        {
            AppPoolModel m = SamplePool();
            Assert.True(new IIS7Controller().AppPoolsConfigure("Site_AppPool", m));

            AppPoolModel r = new IIS7Controller().GetAppPoolInfoByID("Site_AppPool");
            Assert.Equal(new object[] { 3000, 40, 3, 15, 4, false, 60, 45, 1024.0, 2048.0, 700, 120, 8, 3 }, Settings(r));
            // The typed 8:30:00 comes back as 08:30:00, so IIS7Controller stores it as a time span
            // and not as the typed text.
            Assert.Equal(new[] { "08:30:00", "20:00:00" }, r.PeriodicRestartSchedule);
        }

        [Fact]
        public void SaveKeepsZeroSettingsAndTheSentinelEmptiesTheSchedule()
        {
            AppPoolModel m = new IIS7Controller().GetAppPoolInfoByID("DefaultAppPool");
            m.IdleTimeOut = 0;
            m.PeriodicRestartTime = 0;
            m.PeriodicRestartSchedule = new[] { "00:00:00" };
            new IIS7Controller().AppPoolsConfigure("DefaultAppPool", m);

            AppPoolModel r = new IIS7Controller().GetAppPoolInfoByID("DefaultAppPool");
            // Zero for IdleTimeOut and PeriodicRestartTime leaves the stored 45 and 90 in place,
            // while a schedule holding only 00:00:00 clears the schedule.
            Assert.Equal(45, r.IdleTimeOut);
            Assert.Equal(90, r.PeriodicRestartTime);
            Assert.Empty(r.PeriodicRestartSchedule);
        }

        [Fact]
        public void UnknownPoolsAndBadTimesFailWithoutSaving()
        {
            // The config is compared as text afterwards, so even a partial write by the failing
            // save would show.
            string before = File.ReadAllText(config);
            Exception read = Assert.ThrowsAny<Exception>(() => new IIS7Controller().GetAppPoolInfoByID("NoSuchPool"));
            // The message starts with the controller's fixed read-failure prefix, whatever detail
            // follows.
            Assert.StartsWith("无法读取应用程序池配置信息", read.Message);
            Assert.ThrowsAny<Exception>(() => new IIS7Controller().AppPoolsConfigure("NoSuchPool", new AppPoolModel()));

            // The first time is valid and the queue length differs from the stored 2000, so the
            // save fails on the second time, 3:xx, and must leave the file untouched.
            AppPoolModel m = new AppPoolModel { AppPoolQueueLength = 1, PeriodicRestartSchedule = new[] { "03:00:00", "3:xx" } };
            Assert.ThrowsAny<Exception>(() => new IIS7Controller().AppPoolsConfigure("DefaultAppPool", m));
            Assert.Equal(before, File.ReadAllText(config));
        }

        /// <summary>
        /// Finds a button by name among the form's direct controls and clicks it; the form must be
        /// shown first, because Button.PerformClick acts only on a selectable button.
        /// </summary>
        static void Click(Form form, string name)
        {
            ((Button)form.Controls[name]).PerformClick();
        }

        [Fact]
        public void ScheduleFormEditsTheListAndHandsItToMainForm()
        {
            using (MainForm owner = new MainForm())
            using (ScheduleForm frm = new ScheduleForm())
            {
                // Starting from 01, 02 and 03, the moves, the removal and the added 04:00:00 must
                // leave 02, 03 and 04 in the owner's list after OK.
                frm.schedule = new List<string> { "01:00:00", "02:00:00", "03:00:00" };
                frm.Owner = owner;
                frm.Show();
                Click(frm, "edtDownMove");
                Click(frm, "edtDownMove");
                Click(frm, "edtDownMove");
                Click(frm, "edtUpMove");
                Click(frm, "edtRemove");
                frm.Controls["edtSchedule"].Text = "04:00:00";
                Click(frm, "edtAdd");
                Click(frm, "edtOK");
                Assert.Equal(new[] { "02:00:00", "03:00:00", "04:00:00" }, owner.schedule);
            }
        }

        [Fact]
        public void ScheduleFormWithAnEmptyListClearsMainFormsList()
        {
            using (MainForm owner = new MainForm())
            using (ScheduleForm frm = new ScheduleForm())
            {
                // The form gets no list of its own, yet OK still replaces the owner's one-entry
                // list with an empty one.
                owner.schedule = new List<string> { "01:00:00" };
                frm.Owner = owner;
                frm.Show();
                Click(frm, "edtOK");
                Assert.Empty(owner.schedule);
            }
        }

        [Theory]
        [InlineData("8:30", "8:30:00")]
        [InlineData("", "00:00:00")]
        [InlineData("24:00", "00:00:00")]
        [InlineData("12:60", "00:00:00")]
        [InlineData("12:30:60", "00:00:00")]
        [InlineData("1:2:3:4", "00:00:00")]
        [InlineData("8:", "00:00:00")]
        public void ScheduleFormValidatesTheTime(string typed, string expected)
        {
            using (ScheduleForm frm = new ScheduleForm())
            {
                frm.Show();
                frm.Controls["edtSchedule"].Text = typed;
                // The rejection message box is closed as soon as it is open.
                Timer closer = new Timer { Interval = 100 };
                // MessageBox.Show runs its own message loop, in which this Windows Forms timer
                // still ticks, so the box is closed while the handler below waits on it.
                closer.Tick += delegate
                {
                    foreach (Form open in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                        if (open != frm) open.Close();
                };
                closer.Start();
                // The private Validated handler is called directly; the text it leaves behind
                // shows whether the time was accepted.
                typeof(ScheduleForm).GetMethod("edtSchedule_Validated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty });
                closer.Stop();
                // An accepted time gains seconds but keeps its one-digit hour (8:30 gives
                // 8:30:00); empty text, an hour of 24, minutes or seconds of 60, four parts or an
                // empty part all reset it to 00:00:00.
                Assert.Equal(expected, frm.Controls["edtSchedule"].Text);
            }
        }
    }
}
