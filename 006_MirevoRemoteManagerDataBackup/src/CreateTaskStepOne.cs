/*
 * Runs the first page of a backup-job wizard in a borderless window. It loads the objects that can
 * be backed up for a job kind, checks the job name, path and chosen object, and packs them into
 * one argument string for CreatBackupForm. The kind is fixed at construction and kept in strsort,
 * and it decides which panel and list appear, how the string is built and which task file is used.
 * The longer constructors put the form in edit mode, which locks the name and skips the
 * duplicate-name check.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.DataBackup
{
    public partial class CreateTaskStepOne : Form
    {
        /// <summary>
        /// Set by the two editing constructors; true keeps txtName disabled and lets an existing
        /// job name pass the duplicate check in button1_Click.
        /// </summary>
        private bool ismodify = false;
        /// <summary>
        /// Job kind compared against "file", "mssql" and "mysql"; any other value takes the
        /// non-file branches, using MysqlHelper for the list and the file task setting at the end.
        /// </summary>
        private string strsort;
        private bool isDown = false;
        private int currL, currT;
        public Hashtable myhashinfo;

        public CreateTaskStepOne(string str)
        {
            InitializeComponent();

            strsort = str;
            getObjList(str, "");
        }
        protected override void WndProc(ref Message m)
        {
            // 513 is the Win32 left-button-down message; rewriting it as a non-client button-down
            // on the caption area (hit-test value 2) lets Windows drag the borderless form when
            // its surface is pressed.
            if (m.Msg == 513)
            {
                m.Msg = 161; //网上说是0x00a1,原来就是161
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(2);
            }
            base.WndProc(ref m);
        }
        public CreateTaskStepOne(string sort, string strname, string listitem)
        {
            InitializeComponent();

            txtName.Text = strname;
            strsort = sort;
            getObjList(sort, listitem);
            ismodify = true;
            txtName.Enabled = !ismodify;
        }
        /// <summary>
        /// Edit constructor that also restores the saved path; the object list is filled by the
        /// kind in SqlHelper.strdbsort, while strsort keeps the passed kind for button1_Click.
        /// </summary>
        public CreateTaskStepOne(string sort, string strname, string listitem, string topath)
        {
            InitializeComponent();

            txtName.Text = strname;
            strsort = sort;
            getObjList(SqlHelper.strdbsort, listitem);
            ismodify = true;
            txtName.Enabled = !ismodify;
            txtPath.Text = topath;
        }
        /// <summary>
        /// On "file" the file-object names come from SqlHelper; otherwise database names come from
        /// SqlHelper for "mssql" and from MysqlHelper for anything else.
        /// </summary>
        private void getObjList(string strsort, string obj)
        {
            try
            {
                if (strsort != "file")
                {
                    dbpanel.Visible = true;
                    // Moves the database panel into the slot of the hidden file panel so either
                    // kind appears in the same place.
                    dbpanel.Location = filepanel.Location;

                    if (strsort == "mssql")
                        cbDblist.DataSource = SqlHelper.GetDbList();
                    else
                        cbDblist.DataSource = MysqlHelper.getDbList();

                    if (obj != "")
                    {
                        // IndexOf gives -1 when obj is not in the list, which leaves nothing
                        // selected, so button1_Click later asks the user to choose an object.
                        cbDblist.SelectedIndex = cbDblist.Items.IndexOf(obj);
                    }
                }
                else
                {
                    filepanel.Visible = true;
                    cbFileList.DataSource = SqlHelper.getFileBackupObjList().ToArray();
                    if (obj != "")
                    {
                        cbFileList.SelectedIndex = cbFileList.Items.IndexOf(obj);
                    }

                }
            }
            catch (Exception ex)
            {
                // A load failure is only reported; the form stays open with whatever the list
                // holds.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Validates the inputs, builds sqlstr for the job kind, then closes with OK and opens
        /// CreatBackupForm modally with that string, the configured task file, the job name and the
        /// edit flag.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string strdbname = "";
            string tpath = txtPath.Text.Trim();
            string mysqlfilename = "";
            string sqlstr = "";
            CreatBackupForm frm;
            //检查文件是否存在路径是否存在
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("输入作业名称！");
                return;
            }
            if (strsort != "file")
            {
                if (tpath.Trim() == "")
                {
                    MessageBox.Show("请选择路径！");
                    return;
                }
                if (!SqlHelper.isExistPath(tpath))
                {
                    MessageBox.Show("不存在该目录！");
                }
                if (!ismodify && SqlHelper.isExistNodeName(strsort, txtName.Text.Trim()))
                {
                    MessageBox.Show("此作业名称已经存在，请重新填写！");
                    return;
                }
                if (cbDblist.SelectedItem != null)
                    strdbname = cbDblist.SelectedItem.ToString();
                else
                {
                    MessageBox.Show("选择作业对象！");
                    return;
                }
                // For SQL Server the string is dash-separated key-value pairs, and the path always
                // gains a trailing backslash: C:\bak gives "...-filepath-C:\bak\-uid-...".
                if (strsort == "mssql")
                {
                    if (tpath.EndsWith(@"\"))
                        sqlstr = "dbname-" + strdbname + "-filepath-" + tpath + "-uid-" + SqlHelper.uid
                            + "-upsw-" + SqlHelper.psw + "-dsn-" + SqlHelper.DSN + "-isWinVa-" + SqlHelper.isWinValidate + "-";
                    else
                        sqlstr = "dbname-" + strdbname + "-filepath-" + tpath + "\\-uid-" + SqlHelper.uid
                            + "-upsw-" + SqlHelper.psw + "-dsn-" + SqlHelper.DSN + "-isWinVa-" + SqlHelper.isWinValidate + "-";

                }
                else
                {
                    StringBuilder backSql = new StringBuilder();
                    // The dump file is named after the database and today's date string with a
                    // .BAK ending.
                    mysqlfilename = strdbname + "_" + SqlHelper.GetTodayDateStr() + ".BAK";

                    string file = "";
                    if (!tpath.EndsWith(@"\"))
                        file = tpath + @"\";
                    else
                        file = tpath;
                    // The folder is appended directly, so braces in any part are kept as written.
                    backSql.Append(@"mysqldump --quick --host=" + MysqlHelper.DSN + @" --default-character-set=gbk --lock-tables --verbose  --force --user="
                            + MysqlHelper.uid + " --password=" + MysqlHelper.psw + " " + strdbname + @" -r """ + file + mysqlfilename + @"""");
                    // For MySQL the argument is a complete mysqldump command line with host, user
                    // and password from MysqlHelper, writing to the quoted target file.
                    sqlstr = backSql.ToString();
                }

            }
            else
            {
                //判断是否有重名的
                if (!ismodify && SqlHelper.isExistNodeName("file", txtName.Text.Trim()))
                {
                    MessageBox.Show("此作业名称已经存在，请重新填写！");
                    return;
                }
                // Checked first because with an empty list SelectedItem below would be null.
                if (cbFileList.Items.Count == 0)
                {
                    MessageBox.Show("没有可选择的对象，请在添加要操作的对象！");
                    return;
                }
                if (cbFileList.SelectedItem.ToString() != "")
                {
                    // Single quotes in the chosen name are doubled before it goes into the Access
                    // query; the first matching row supplies the source and target folders.
                    DataTable talbe = SqlHelper.executeAccessSqlReTable("select frompath,topath from filebackupobj where name='" + cbFileList.SelectedItem.ToString().Replace("'", "''") + "'");
                    sqlstr = "frompath-" + talbe.Rows[0]["frompath"].ToString() + "-topath-" + talbe.Rows[0]["topath"].ToString() + "-filename-" + cbFileList.SelectedItem.ToString() + "-";
                }
            }

            // The kind picks which configured task file under SqlHelper.cfgPath receives the job.
            if (strsort == "mysql")
            {
                frm = new CreatBackupForm(sqlstr, SqlHelper.cfgPath + SqlHelper.getAppSetting("autoMysqlBackupTaskFile"), txtName.Text.Trim(), ismodify);
                frm.myhashinfo = myhashinfo;
            }
            else if (strsort == "mssql")
            {
                frm = new CreatBackupForm(sqlstr, SqlHelper.cfgPath + SqlHelper.getAppSetting("autoDbBackupTaskFile"), txtName.Text.Trim(), ismodify);
                frm.myhashinfo = myhashinfo;
            }
            else
            {
                frm = new CreatBackupForm(sqlstr, SqlHelper.cfgPath + SqlHelper.getAppSetting("autoFileTaskFile"), txtName.Text.Trim(), ismodify);
                frm.myhashinfo = myhashinfo;
            }
            // DialogResult is set before Close so the caller sees OK; the next form is shown once
            // Close returns.
            DialogResult = DialogResult.OK;
            this.Close();
            frm.ShowDialog();
        }
        /// <summary>
        /// 选路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {

            // Only an OK result copies the folder; txtPath itself is disabled, so the path is set
            // here or by the constructor.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonEx1_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void CreateTaskStepOne_MouseDown(object sender, MouseEventArgs e)
        {
            isDown = true;
            currL = Cursor.Position.X - e.X;
            currT = Cursor.Position.Y - e.Y;
        }

        private void CreateTaskStepOne_MouseMove(object sender, MouseEventArgs e)
        {
            if ((isDown == true))
            {
                this.Left = Cursor.Position.X - currL;
                this.Top = Cursor.Position.Y - currT;
            }
        }

        private void CreateTaskStepOne_MouseUp(object sender, MouseEventArgs e)
        {
            isDown = false;
        }
    }
}
