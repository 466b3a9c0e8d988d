/*
 * Collects a backup job's run schedule and writes it as a `myplan` element into the XML task file.
 * The constructor stores the job name, task file path and run command, and sets default dates and
 * times. If the caller sets `myhashinfo` before the form loads, the load handler fills the
 * controls from it. On OK, the input is checked and the task file is loaded or created. A new plan
 * element is then built and either appended or swapped in for the element with the same name. The
 * file is saved and `myhashinfo` is reset from the new element so the caller can read it after
 * `DialogResult.OK`.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Mirevo.RemoteManager.DataBackup
{
    /// <summary>
    /// 创建作业第二步：设置执行计划，写入任务 XML 文件（结构见 SqlHelper.myPlanInfo）
    /// </summary>
    public partial class CreatBackupForm : Form
    {
        private string runfunc;
        private string taskfile;
        private string jobname;
        private bool ismodify;
        /// <summary>
        /// 修改时传入原计划信息；保存后为新计划信息
        /// </summary>
        public Hashtable myhashinfo;
        /// <summary>
        /// Index i here matches index i in `weekboxes` (both start at Monday), so the load loop and
        /// the save loop can map between checkboxes and stored day names by position alone.
        /// </summary>
        private static readonly string[] weeknames = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

        public CreatBackupForm(string strrunfunc, string strtaskfile, string strjobname, bool bmodify)
        {
            InitializeComponent();
            runfunc = strrunfunc;
            taskfile = strtaskfile;
            jobname = strjobname;
            ismodify = bmodify;
            weekboxes = new CheckBox[] { cbMon, cbTue, cbWed, cbThu, cbFri, cbSat, cbSun };
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today.AddMonths(1);
            dtpOneTime.Value = DateTime.Today.AddHours(2);
            dtpStartTime.Value = DateTime.Today;
            // The default repeat window ends at the last second of the day, so a new "more"
            // schedule covers the whole day.
            dtpEndTime.Value = DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59);
        }

        /// <summary>
        /// Filled in the constructor after `InitializeComponent`, because the checkboxes don't
        /// exist before that call.
        /// </summary>
        private CheckBox[] weekboxes;

        /// <summary>
        /// 修改作业时把原计划显示出来
        /// </summary>
        private void CreatBackupForm_Load(object sender, EventArgs e)
        {
            lblName.Text = "作业名称：" + jobname;
            if (myhashinfo != null && myhashinfo.Count > 0)
            {
                // Any `cycsort` other than "day" or "week" falls to the month branch. Each branch
                // reads only the hashtable keys that its own frequency uses.
                string cycsort = myhashinfo["cycsort"].ToString();
                if (cycsort == "day")
                {
                    rbDay.Checked = true;
                    numDayCycle.Value = Convert.ToDecimal(myhashinfo["cycle"]);
                }
                else if (cycsort == "week")
                {
                    rbWeek.Checked = true;
                    numWeekCycle.Value = Convert.ToDecimal(myhashinfo["cycle"]);
                    for (int i = 0; i < 7; i++)
                        weekboxes[i].Checked = myhashinfo["detail"].ToString().IndexOf(weeknames[i]) > -1;
                }
                else
                {
                    rbMonth.Checked = true;
                    txtListMonth.Text = myhashinfo["listmonth"].ToString();
                    txtMonthDays.Text = myhashinfo["detail"].ToString();
                }
                if (myhashinfo["d_cycsort"].ToString() == "one")
                {
                    rbOne.Checked = true;
                    // The stored value is a bare time. It is added to today's date because the
                    // picker needs a full `DateTime`, and only its time part is written back on
                    // save.
                    dtpOneTime.Value = DateTime.Today + Convert.ToDateTime(myhashinfo["d_detail"]).TimeOfDay;
                }
                else
                {
                    rbMore.Checked = true;
                    numHours.Value = Convert.ToDecimal(myhashinfo["d_detail"]);
                    dtpStartTime.Value = DateTime.Today + Convert.ToDateTime(myhashinfo["d_starttime"]).TimeOfDay;
                    dtpEndTime.Value = DateTime.Today + Convert.ToDateTime(myhashinfo["d_endtime"]).TimeOfDay;
                }
                dtpStart.Value = Convert.ToDateTime(myhashinfo["datestart"]).Date;
                // Any `dateend` other than this fixed string counts as a real end date and turns
                // on `cbEnd`; otherwise the box keeps its unchecked default.
                if (myhashinfo["dateend"].ToString() != "5555-01-01")
                {
                    cbEnd.Checked = true;
                    dtpEnd.Value = Convert.ToDateTime(myhashinfo["dateend"]).Date;
                }
                txtMark.Text = myhashinfo["mark"].ToString();
            }
            // Called directly so that panel visibility and enabled states match the values just
            // loaded, even if no radio button event fired.
            rb_CheckedChanged(null, null);
        }

        /// <summary>
        /// 按选中的频率显示对应的设置
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            paDay.Visible = rbDay.Checked;
            paWeek.Visible = rbWeek.Checked;
            paMonth.Visible = rbMonth.Checked;
            dtpOneTime.Enabled = rbOne.Checked;
            numHours.Enabled = dtpStartTime.Enabled = dtpEndTime.Enabled = rbMore.Checked;
            // The end-date picker stays editable only while `cbEnd` is ticked; when it is
            // unticked, the save step writes no `end` node.
            dtpEnd.Enabled = cbEnd.Checked;
        }

        /// <summary>
        /// Creates the child through the parent's owning document and returns it, so calls can be
        /// nested to build sub-elements. Null or empty text leaves the element empty.
        /// </summary>
        private static XmlElement addNode(XmlNode parent, string name, string text)
        {
            XmlElement node = parent.OwnerDocument.CreateElement(name);
            if (!String.IsNullOrEmpty(text)) node.InnerText = text;
            parent.AppendChild(node);
            return node;
        }

        /// <summary>
        /// 确定：检查输入，把计划写入任务文件（修改时替换同名计划）
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string weekdetail = "";
            for (int i = 0; i < 7; i++)
                if (weekboxes[i].Checked) weekdetail += (weekdetail == "" ? "" : ",") + weeknames[i];
            if (rbWeek.Checked && weekdetail == "")
            {
                MessageBox.Show("请选择每周的执行日！");
                return;
            }
            // All checks run before the file is touched, so rejected input leaves the task file as
            // it was.
            if (rbMonth.Checked && (txtListMonth.Text.Trim() == "" || txtMonthDays.Text.Trim() == ""))
            {
                MessageBox.Show("请填写执行的月份和日期！");
                return;
            }
            if (rbMore.Checked && dtpEndTime.Value.TimeOfDay < dtpStartTime.Value.TimeOfDay)
            {
                MessageBox.Show("结束时间不能早于开始时间！");
                return;
            }
            if (cbEnd.Checked && dtpEnd.Value.Date < dtpStart.Value.Date)
            {
                MessageBox.Show("结束日期不能早于开始日期！");
                return;
            }
            try
            {
                XmlDocument dc = new XmlDocument();
                if (File.Exists(taskfile)) dc.Load(taskfile);
                else dc.LoadXml("<root></root>");
                XmlNode root = dc.DocumentElement;
                XmlNode oldnode = null;
                int id = 1;
                // One pass finds the element whose `name` equals this job and computes the next id
                // as the largest numeric ISBN plus one. ISBNs 1 and 3 give 4, and non-numeric
                // ISBNs are skipped. An element missing `name` or `ISBN` throws, and the catch
                // below reports it.
                foreach (XmlNode xn in root.ChildNodes)
                {
                    int n;
                    if (xn.SelectSingleNode("name").InnerText == jobname) oldnode = xn;
                    if (int.TryParse(xn.Attributes["ISBN"].Value, out n) && n >= id) id = n + 1;
                }
                // A matching name is accepted only in modify mode; in create mode it would
                // otherwise overwrite another job.
                if (oldnode != null && !ismodify)
                {
                    MessageBox.Show("此作业名称已经存在，请重新填写！");
                    return;
                }

                XmlElement plan = dc.CreateElement("myplan");
                // A modified plan keeps its old ISBN, so its id stays the same; only a new plan
                // gets the computed one.
                plan.SetAttribute("ISBN", oldnode != null ? oldnode.Attributes["ISBN"].Value : id.ToString());
                plan.SetAttribute("genre", jobname);
                addNode(plan, "name", jobname);
                XmlElement freq = addNode(plan, "frequency", null);
                if (rbDay.Checked)
                {
                    addNode(freq, "cycsort", "day");
                    addNode(addNode(freq, "day", null), "cycle", numDayCycle.Value.ToString());
                }
                else if (rbWeek.Checked)
                {
                    addNode(freq, "cycsort", "week");
                    XmlElement week = addNode(freq, "week", null);
                    addNode(week, "cycle", numWeekCycle.Value.ToString());
                    addNode(week, "detail", weekdetail);
                }
                else
                {
                    addNode(freq, "cycsort", "month");
                    XmlElement month = addNode(freq, "month", null);
                    addNode(month, "listmonth", txtListMonth.Text.Trim());
                    addNode(month, "detail", txtMonthDays.Text.Trim());
                }
                XmlElement daytime = addNode(plan, "daytime", null);
                if (rbOne.Checked)
                {
                    addNode(daytime, "cycsort", "one");
                    // Times are stored as 24-hour "HH:mm:ss" text; the load handler reads them
                    // back with `Convert.ToDateTime` and keeps only `TimeOfDay`.
                    addNode(daytime, "detail", dtpOneTime.Value.ToString("HH:mm:ss"));
                }
                else
                {
                    addNode(daytime, "cycsort", "more");
                    addNode(daytime, "detail", numHours.Value.ToString());
                    addNode(daytime, "starttime", dtpStartTime.Value.ToString("HH:mm:ss"));
                    addNode(daytime, "endtime", dtpEndTime.Value.ToString("HH:mm:ss"));
                }
                addNode(plan, "start", dtpStart.Value.ToString("yyyy-MM-dd"));
                // With no end date ticked, no `end` node is written at all. Otherwise it is stored
                // as the last second of the chosen day.
                if (cbEnd.Checked) addNode(plan, "end", dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59");
                addNode(plan, "runfunc", runfunc);
                addNode(plan, "mark", txtMark.Text.Trim());

                // Replacing in place keeps the edited plan at its original position in the file.
                if (oldnode != null) root.ReplaceChild(plan, oldnode);
                else root.AppendChild(plan);
                dc.Save(taskfile);
                // `myhashinfo` is overwritten only after a successful save, so the caller sees the
                // new plan only when the result is OK.
                myhashinfo = SqlHelper.myPlanInfo(plan);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Covers file load and parse failures, malformed existing entries, and save
                // errors. The form stays open so the user can retry.
                MessageBox.Show("保存作业失败：" + ex.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
