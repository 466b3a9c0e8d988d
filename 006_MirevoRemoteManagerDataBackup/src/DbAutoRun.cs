/*
 * A job list window for one backup sort: "file", or the database sort in `SqlHelper.strdbsort`. It
 * lists, creates, edits and deletes jobs, and starts or stops their scheduled runs. Running plans
 * are kept in a static table keyed by sort and shared by every instance, so a started plan keeps
 * running after its window closes. Every access to that table is locked. After any change that
 * saves, `reloadPlans` makes an already running `ServerManager` call `RunPlans` again, then the
 * grid is reloaded.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// 数据库自动备份：列出作业，新建、修改、删除作业，启动和停止计划
    /// </summary>
    public partial class DbAutoRun : Form
    {
        /// <summary>
        /// 每类计划一个运行中的 ServerManager（窗体关闭后计划继续运行）
        /// </summary>
        private static Hashtable servers = new Hashtable();
        /// <summary>
        /// The sort that selects this window's task file, grid rows and key in `servers`.
        /// </summary>
        protected string strsort;

        public DbAutoRun() : this(SqlHelper.strdbsort)
        {
        }

        protected DbAutoRun(string sort)
        {
            InitializeComponent();
            strsort = sort;
            if (sort == "file") lblTitle.Text = "文件自动备份作业";
            else lblTitle.Text = "数据库自动备份作业（" + sort + "）";
        }

        /// <summary>
        /// 是否有计划在运行
        /// </summary>
        public static bool IsRunning
        {
            // True if any sort has a registered server; the lock keeps the count consistent with
            // start and stop calls made from other windows.
            get { lock (servers) return servers.Count > 0; }
        }

        /// <summary>
        /// 停止所有计划
        /// </summary>
        public static void StopPlans()
        {
            lock (servers)
            {
                foreach (DictionaryEntry de in servers)
                    ((ServerManager)de.Value).StopServer(de.Key.ToString());
                servers.Clear();
            }
        }

        private void DbAutoRun_Load(object sender, EventArgs e)
        {
            bindList("");
        }

        private void bindList(string where)
        {
            try
            {
                dataGridView1.DataSource = SqlHelper.getAutoRunTaskInfo(strsort, where);
                // These named columns must come back from `getAutoRunTaskInfo`; if one is missing,
                // the exception is reported by the catch below.
                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["操作命令"].Visible = false;
                dataGridView1.Columns["详细信息"].Width = 360;
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取作业失败：" + ex.Message);
            }
            // Runs even when loading fails, so the status label always shows whether this sort has
            // a registered server.
            lock (servers)
                lblStatus.Text = servers.Contains(strsort) ? "计划状态：运行中" : "计划状态：已停止";
        }

        /// <summary>
        /// 作业有改动时，让运行中的计划重新读取任务文件
        /// </summary>
        private void reloadPlans()
        {
            lock (servers)
            {
                // Nothing is restarted if this sort isn't running; the saved changes then take
                // effect at the next start.
                if (servers.Contains(strsort))
                    ((ServerManager)servers[strsort]).RunPlans(strsort);
            }
            bindList("");
        }

        private string selectedValue(string col)
        {
            if (dataGridView1.CurrentRow == null) return null;
            // Returns null only when no row is current; a current row with a null cell value would
            // throw here.
            return dataGridView1.CurrentRow.Cells[col].Value.ToString();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            CreateTaskStepOne frm = new CreateTaskStepOne(strsort);
            if (frm.ShowDialog() == DialogResult.OK) reloadPlans();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string name = selectedValue("作业名称");
            if (name == null)
            {
                MessageBox.Show("请选择作业！");
                return;
            }
            string runfunc = selectedValue("操作命令");
            CreateTaskStepOne frm;
            try
            {
                if (strsort == "file")
                {
                    // Adding 9 skips the 8 letters of "filename" plus one more character. The file
                    // name is then the text from there up to the next "-".
                    int x = runfunc.IndexOf("filename") + 9;
                    frm = new CreateTaskStepOne(strsort, name, runfunc.Substring(x, runfunc.IndexOf("-", x) - x));
                }
                else
                {
                    Hashtable ht = SqlHelper.getObjNameByRunFunc(runfunc);
                    frm = new CreateTaskStepOne(strsort, name, ht["dbname"].ToString(), ht["filepath"].ToString());
                }
                frm.myhashinfo = SqlHelper.getPlanInfoByNodeName(name, strsort);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            if (frm.ShowDialog() == DialogResult.OK) reloadPlans();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            string name = selectedValue("作业名称");
            if (name == null)
            {
                MessageBox.Show("请选择作业！");
                return;
            }
            if (MessageBox.Show("确实要删除作业" + name + "吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // "file" uses `autoFileTaskFile`, "mysql" uses `autoMysqlBackupTaskFile`, and
                // every other sort uses `autoDbBackupTaskFile`. The file path is the config folder
                // plus that setting.
                string key = strsort == "file" ? "autoFileTaskFile" : (strsort == "mysql" ? "autoMysqlBackupTaskFile" : "autoDbBackupTaskFile");
                string file = SqlHelper.cfgPath + SqlHelper.getAppSetting(key);
                XmlDocument dc = new XmlDocument();
                dc.Load(file);
                foreach (XmlNode xn in dc.DocumentElement.ChildNodes)
                {
                    if (xn.SelectSingleNode("name").InnerText == name)
                    {
                        dc.DocumentElement.RemoveChild(xn);
                        // The loop stops at the first match, because changing `ChildNodes` during
                        // a `foreach` would make the enumeration fail. Only one element with that
                        // name is removed.
                        break;
                    }
                }
                dc.Save(file);
                reloadPlans();
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除作业失败：" + ex.Message);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                lock (servers)
                {
                    ServerManager server = (ServerManager)servers[strsort];
                    // A server already registered for this sort is reused and `RunPlans` is called
                    // on it again. A new one is created only after a stop or on first start.
                    if (server == null) server = new ServerManager();
                    server.RunPlans(strsort);
                    servers[strsort] = server;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("启动计划失败：" + ex.Message);
            }
            // The current search text is passed in, so the grid stays filtered after a start.
            bindList(txtSoSo.Text.Trim());
        }

        /// <summary>
        /// 停止：StopServer 释放了计时器，下次启动时另建 ServerManager
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            lock (servers)
            {
                if (servers.Contains(strsort))
                {
                    ((ServerManager)servers[strsort]).StopServer(strsort);
                    // Removed after stopping, so the next start builds a fresh `ServerManager`.
                    servers.Remove(strsort);
                }
            }
            bindList(txtSoSo.Text.Trim());
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindList(txtSoSo.Text.Trim());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// 文件自动备份：同数据库自动备份，作业保存在 autoFileTaskFile
    /// </summary>
    public class FileAutoRun : DbAutoRun
    {
        /// <summary>
        /// Only the sort key differs from the base window: "file" selects the file task file and
        /// the file title.
        /// </summary>
        public FileAutoRun() : base("file")
        {
        }
    }
}
