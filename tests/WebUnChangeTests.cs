/*
 * These tests drive ucWebUnChange through reflection. Each test writes into the control's private
 * text boxes and calls its private click handlers directly. It then checks the text of labMessage
 * and the items in the control's list boxes. Every test object gets its own temp directory and
 * points OBJCTRL_FILE at a file inside it. Dispose clears the variable and deletes that directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mirevo.RemoteManager.WebUnChange;
using Xunit;

namespace Knight.Tests
{
    /// <summary>
    /// 011 through ucWebUnChange's own handlers, over the objctrl stand-in with its lists in a temp file.
    /// </summary>
    public class WebUnChangeTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits) gives each test object a directory name that does
        /// not clash with others.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly ucWebUnChange uc = new ucWebUnChange();

        public WebUnChangeTests()
        {
            Directory.CreateDirectory(temp);
            // Field initializers run before the constructor body, so uc already exists when this
            // variable is set, but no handler has run yet.
            Environment.SetEnvironmentVariable("OBJCTRL_FILE", Path.Combine(temp, "objctrl.dat"));
        }

        public void Dispose()
        {
            uc.Dispose();
            Environment.SetEnvironmentVariable("OBJCTRL_FILE", null);
            // The recursive delete also removes any protected folders the tests created inside
            // temp.
            Directory.Delete(temp, true);
        }

        static object Field(ucWebUnChange c, string name)
        {
            // If the name is wrong, GetField returns null and the test fails with a
            // NullReferenceException.
            return typeof(ucWebUnChange).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
        }

        void Set(string textBox, string text) { ((TextBox)Field(uc, textBox)).Text = text; }

        static void Call(ucWebUnChange c, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty. Any exception they throw reaches the
            // test wrapped in a TargetInvocationException.
            typeof(ucWebUnChange).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { null, EventArgs.Empty });
        }

        string Click(string handler)
        {
            Call(uc, handler);
            // The message is read after the handler returns. Callers match only its ending with
            // EndsWith.
            return ((Label)Field(uc, "labMessage")).Text;
        }

        static string[] Items(ucWebUnChange c, string listBox)
        {
            return ((ListBox)Field(c, listBox)).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void ProtectFolderChangeItsPasswordAndRemoveProtection()
        {
            // The folder has a non-ASCII name and is created first, so adding it as a protected
            // folder succeeds.
            string dir = Path.Combine(temp, "站点");
            Directory.CreateDirectory(dir);
            Set("tbDirPath", dir);
            Set("tbPassword", "old");
            Assert.EndsWith("成功！", Click("btnAddDir_Click"));
            Assert.Equal(new[] { dir }, Items(uc, "lbProtect"));

            Set("tbNewPassword", "new");
            Set("tbPassword", "wrong");
            Assert.EndsWith("密码错误！", Click("btnUpdatePass_Click"));
            Set("tbPassword", "old");
            Assert.EndsWith("成功！", Click("btnUpdatePass_Click"));
            // After the change, the old password no longer removes protection.
            Assert.EndsWith("密码错误！", Click("btnDelDir_Click"));

            // A second control runs its own Load handler and shows the same folder, so the list
            // survived outside the first control's memory.
            using (var again = new ucWebUnChange())
            {
                Call(again, "ucWebUnChange_Load");
                Assert.Equal(new[] { dir }, Items(again, "lbProtect"));
            }
            Set("tbPassword", "new");
            Assert.EndsWith("成功！", Click("btnDelDir_Click"));
            Assert.Empty(Items(uc, "lbProtect"));
        }

        [Fact]
        public void ProtectingMissingFolderTwiceOrWithoutPasswordIsRefused()
        {
            // This path is never created, so the add is refused before the password is checked.
            Set("tbDirPath", Path.Combine(temp, "none"));
            Set("tbPassword", "p");
            Assert.EndsWith("对象不存在或不在列表中！", Click("btnAddDir_Click"));
            Set("tbDirPath", temp);
            Set("tbPassword", "");
            Assert.EndsWith("不能为空！", Click("btnAddDir_Click"));
            Set("tbPassword", "p");
            Click("btnAddDir_Click");
            // Adding the same folder twice is refused, and the list still holds one entry.
            Assert.EndsWith("对象已在列表中！", Click("btnAddDir_Click"));
            Assert.Equal(new[] { temp }, Items(uc, "lbProtect"));
        }

        [Fact]
        public void AddAndRemoveExcludedPath()
        {
            // This path is never created on disk, yet adding it succeeds with no password.
            Set("tbNoCtrlPath", "/srv/www/cache");
            Assert.EndsWith("成功！", Click("btnNoCtrlAdd_Click"));
            Assert.Equal(new[] { "/srv/www/cache" }, Items(uc, "lbNoCtrl"));
            Assert.EndsWith("成功！", Click("btnNoCtrlDel_Click"));
            Assert.Empty(Items(uc, "lbNoCtrl"));
            // A second removal finds the list empty and is refused.
            Assert.EndsWith("对象不存在或不在列表中！", Click("btnNoCtrlDel_Click"));
        }

        [Fact]
        public void AddAndRemoveTrustedProcessWithItsPassword()
        {
            Set("tbProcessPath", "/usr/bin/rsync");
            Set("tbProcessPass", "pp");
            Assert.EndsWith("成功！", Click("btnAddProcess_Click"));
            Assert.Equal(new[] { "/usr/bin/rsync" }, Items(uc, "lbProcess"));
            Set("tbProcessPass", "bad");
            // A wrong process password leaves the entry in place.
            Assert.EndsWith("密码错误！", Click("btnDelProcess_Click"));
            Set("tbProcessPass", "pp");
            Assert.EndsWith("成功！", Click("btnDelProcess_Click"));
            Assert.Empty(Items(uc, "lbProcess"));
        }
    }
}
