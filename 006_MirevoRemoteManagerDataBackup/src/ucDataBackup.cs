/*
 * A WinForms user control with two tabs that back up and restore files and databases, recording
 * what it does through SqlHelper's executeAccessSql helpers. The file tab keeps named objects
 * (source path, target folder) in filebackupobj, zips them into name_date.llk archives, and
 * restores them by unzipping. The database tab backs up the checked databases with SqlHelper or
 * MysqlHelper, as chosen by SqlHelper.strdbsort, and lists, restores and deletes the rows of
 * dbbackupinfo. Long jobs run on a pool or background thread while the form in f is shown modally.
 * The completion path closes f through SetFormClose and reports through showMessageBox, both
 * marshalled back to the UI thread.
 */
namespace Mirevo.RemoteManager.DataBackup
{
    using Mirevo.RemoteManager.Controls;
    using Mirevo.RemoteManager.DataBackup.Properties;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Hosts both tabs. Grid handlers find cells by column names and indexes, so those names and
    /// indexes must match the columns built in bind and ShowRestoreInfo.
    /// </summary>
    public class ucDataBackup : UserControl
    {
        private ButtonEx button1;
        private Label label2;
        private ButtonEx button8;
        private ButtonEx button9;
        private ButtonEx button10;
        private ButtonEx button11;
        private TextBox txtFromPath;
        private TextBox txtToPath;
        private TextBox txtName;
        private Label label3;
        private Label label4;
        private Label label6;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private TabPage tabPage5;
        private DataGridView dataGridView2;
        private Label label12;
        private Label label11;
        private ButtonEx button3;
        private ButtonEx button2;
        private TextBox txtPathReFile;
        private TextBox txtTheDb;
        private TextBox txtPath;
        private Label label9;
        private Label label1;
        private ButtonEx button5;
        private ButtonEx button18;
        private ButtonEx button19;
        private CheckedListBox chListBox;
        private TabPage tabPage4;
        private DataGridView dataGridView1;
        private ButtonEx button6;
        private ButtonEx button15;
        private ButtonEx button16;
        private ButtonEx button20;
        private Label label10;
        private TextBox txtFileTo;
        private TextBox txtFileFrom;
        private TextBox txtFileName;
        private Label label8;
        private ButtonEx button14;
        private ButtonEx button13;
        private Label label7;
        private ButtonEx button12;
        private TabControlEx tabControlEx1;
        private Label label5;
        private Label label13;
        private ButtonEx button4;
        private ButtonEx button7;
        private Label label14;
        private ButtonEx button17;
        private Label label15;
        private TextBox txtSoSo;
        private TextBox txtFileSoSo;
        private Label label16;
        private ButtonEx button21;
    
        /// <summary>
        /// Runs on the UI thread, reached directly or through showMessageBox. The tab control stays
        /// disabled while the box is open and is enabled again only when the box returns OK.
        /// </summary>
        private void myshowbox(string msg)
        {
            this.tabControlEx1.Enabled = false;
             if(DialogResult.OK == MessageBox.Show(msg,"",MessageBoxButtons.OK) )
             {
                 this.tabControlEx1.Enabled = true;
             }
        }

        /// <summary>
        /// Shown modally by the backup buttons so the UI waits while a worker runs. SetFormClose
        /// closes it from the completion path, which lets ShowDialog return.
        /// </summary>
        private FormTimer f = new FormTimer();
        /// <summary>
        /// Only disposed when non-null. The designer code never assigns it.
        /// </summary>
        private IContainer components = null;

        public ucDataBackup()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null is returned as null, and string concatenation then renders it as
        /// nothing. LIKE wildcards such as % and _ are not touched.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void ucDataBackup_Load(object sender, EventArgs e)
        {
            this.tabControlEx1.SelectedTab.Name = "tabPage4";
            this.bind();
        }

        /// <summary>
        /// Only the file tab reloads on selection. The database list is filled only by
        /// getDbListObj.
        /// </summary>
        private void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControlEx1.SelectedTab.Name == "tabPage5")
            {
            }
            else if (this.tabControlEx1.SelectedTab.Name == "tabPage4")
            {
                this.bind();
            }
        }

        /// <summary>
        /// Clears the list first, so after a failure it stays empty. "mssql" reads databases from
        /// SqlHelper and any other value from MysqlHelper. Any exception, including one from
        /// ShowRestoreInfo, turns label5 red with a reconfigure prompt. Clicking label5 opens
        /// sysSetForm.
        /// </summary>
        public void getDbListObj()
        {
            string str = SqlHelper.strdbsort;
            this.chListBox.Items.Clear();
            try
            {
                if (str == "mssql")
                {
                    this.chListBox.Items.AddRange(SqlHelper.GetDbList().ToArray());
                }
                else
                {
                    this.chListBox.Items.AddRange(MysqlHelper.getDbList().ToArray());
                }
                this.ShowRestoreInfo();
                this.label5.Text = "系统配置";
                this.label5.BackColor = Color.Transparent;
            }
            catch
            {
                this.label5.Text = "配置信息有误，点此重新配置";
                this.label5.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Rebuilds dataGridView1 from scratch. Columns are cleared so repeated calls don't pile up
        /// button columns. The data columns come from the SQL aliases, and the three button columns
        /// are appended after them. Column 0 (id) is hidden but still read by
        /// dataGridView1_CellContentClick. Every failure, whatever its cause, shows the same driver
        /// message.
        /// </summary>
        private void bind()
        {
            try
            {
                this.dataGridView1.Columns.Clear();
                string sql = "select id,name as 对象名称,frompath as 源文件,topath as 备份路径,createtime as 创建时间 from filebackupobj";
                this.dataGridView1.DataSource = SqlHelper.executeAccessSqlReTable(sql);
                this.dataGridView1.Columns["备份路径"].Width = 130;
                this.addBtCol("点击备份", "备份", 0x3c, this.dataGridView1);
                this.addBtCol("点击还原", "还原", 0x3c, this.dataGridView1);
                this.addBtCol("点击删除", "删除", 0x3c, this.dataGridView1);
                this.dataGridView1.Columns[0].Visible = false;
            }
            catch
            {
                MessageBox.Show("系统发生异常,可能你的系统没有安装OLEDB驱动!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same as bind(), but for a caller-built query. The query must return the same aliases, or
        /// the width lookup throws and the driver message is shown instead.
        /// </summary>
        private void bind(string strsql)
        {
            try
            {
                this.dataGridView1.Columns.Clear();
                this.dataGridView1.DataSource = SqlHelper.executeAccessSqlReTable(strsql);
                this.dataGridView1.Columns["备份路径"].Width = 130;
                this.addBtCol("点击备份", "备份", 0x3c, this.dataGridView1);
                this.addBtCol("点击还原", "还原", 0x3c, this.dataGridView1);
                this.addBtCol("点击删除", "删除", 0x3c, this.dataGridView1);
                this.dataGridView1.Columns[0].Visible = false;
            }
            catch
            {
                MessageBox.Show("系统发生异常,可能你的系统没有安装OLEDB驱动!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Picks the DSN of the active engine, or an empty string if strdbsort is neither. With
        /// AutoGenerateColumns off, only these six columns show, at fixed indexes: 0 dbname, 1
        /// restore button, 2 filepath, 3 createtime, 4 delete button, 5 hidden id.
        /// dataGridView2_CellContentClick depends on indexes 1 and 4. The row filter uses the
        /// dbsort app setting rather than strdbsort.
        /// </summary>
        private void ShowRestoreInfo()
        {
            string str = "";
            if (SqlHelper.strdbsort == "mysql")
            {
                str = MysqlHelper.DSN;
            }
            else if (SqlHelper.strdbsort == "mssql")
            {
                str = SqlHelper.DSN;
            }
            this.dataGridView2.Columns.Clear();
            this.DisplayCol("dbname", "数据库", 70, this.dataGridView2);
            this.addBtCol("点击还原", "还原", 60, this.dataGridView2);
            this.DisplayCol("filepath", "备份文件路径", 190, this.dataGridView2);
            this.DisplayCol("createtime", "备份时间", 100, this.dataGridView2);
            this.addBtCol("点击删除", "删除", 60, this.dataGridView2);
            this.DisplayCol("id", "Id", 5, this.dataGridView2);
            this.dataGridView2.Columns["id"].Visible = false;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.DataSource = SqlHelper.executeAccessSqlReTable("select dbname,filepath,createtime,id from dbbackupinfo where basesort='" + EscapeSql(SqlHelper.getAppSetting("dbsort")) + "' and dsn='" + EscapeSql(str) + "'");
        }

        /// <summary>
        /// Same fixed column layout as ShowRestoreInfo(), bound to a caller-built query that must
        /// return dbname, filepath, createtime and id.
        /// </summary>
        private void ShowRestoreInfo(string strsql)
        {
            this.dataGridView2.Columns.Clear();
            this.DisplayCol("dbname", "数据库", 70, this.dataGridView2);
            this.addBtCol("点击还原", "还原", 60, this.dataGridView2);
            this.DisplayCol("filepath", "备份文件路径", 190, this.dataGridView2);
            this.DisplayCol("createtime", "备份时间", 100, this.dataGridView2);
            this.addBtCol("点击删除", "删除", 60, this.dataGridView2);
            this.DisplayCol("id", "Id", 5, this.dataGridView2);
            this.dataGridView2.Columns["id"].Visible = false;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.DataSource = SqlHelper.executeAccessSqlReTable(strsql);
        }

        /// <summary>
        /// Returns true only when the file existed and was deleted. A missing file returns false,
        /// and errors from Delete propagate to the caller.
        /// </summary>
        private static bool DeleteFile(string filePath)
        {
            bool flag = false;
            FileInfo info = new FileInfo(filePath);
            if (info.Exists)
            {
                info.Delete();
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Name is set to the header text so handlers can look the column up by it, e.g.
        /// Columns["点击删除"]. UseColumnTextForButtonValue puts btText on every row's button instead
        /// of a cell value.
        /// </summary>
        private void addBtCol(string headerText, string btText, int width, DataGridView myview)
        {
            DataGridViewButtonColumn dataGridViewColumn = new DataGridViewButtonColumn();
            dataGridViewColumn.Name = headerText;
            dataGridViewColumn.HeaderText = headerText;
            dataGridViewColumn.Text = btText;
            dataGridViewColumn.UseColumnTextForButtonValue = true;
            dataGridViewColumn.Width = width;
            myview.Columns.Add(dataGridViewColumn);
        }

        /// <summary>
        /// Name equals the data property, so rows can be read as Cells["dbname"] or
        /// Cells["filepath"].
        /// </summary>
        private void DisplayCol(string dataPropertyName, string headerText, int width, DataGridView myview)
        {
            DataGridViewTextBoxColumn dataGridViewColumn = new DataGridViewTextBoxColumn();
            dataGridViewColumn.DataPropertyName = dataPropertyName;
            dataGridViewColumn.HeaderText = headerText;
            dataGridViewColumn.Name = dataPropertyName;
            dataGridViewColumn.Width = width;
            dataGridViewColumn.Resizable = DataGridViewTriState.True;
            myview.Columns.AddRange(new DataGridViewColumn[] { dataGridViewColumn });
        }

        /// <summary>
        /// Adds an editable check-box column with no name and no data binding.
        /// </summary>
        private void addChCol(string headerText, int width, DataGridView myview)
        {
            DataGridViewCheckBoxColumn dataGridViewColumn = new DataGridViewCheckBoxColumn();
            dataGridViewColumn.HeaderText = headerText;
            dataGridViewColumn.Width = width;
            dataGridViewColumn.ReadOnly = false;
            myview.Columns.AddRange(new DataGridViewColumn[] { dataGridViewColumn });
        }

        /// <summary>
        /// Refreshes the restore grid only when the dialog returns OK.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            DbAutoRun run = new DbAutoRun();
            if (run.ShowDialog() == DialogResult.OK)
            {
                this.ShowRestoreInfo();
            }
        }

        /// <summary>
        /// Reloads the file object list only when the dialog returns OK.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            FileAutoRun run = new FileAutoRun();
            if (run.ShowDialog() == DialogResult.OK)
            {
                this.bind();
            }
        }

        /// <summary>
        /// Passes this control to the settings form and waits modally for it to close.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            sysSetForm form = new sysSetForm(this);
            form.ShowDialog();
        }

        /// <summary>
        /// All three folder pickers share folderBrowserDialog1, so each opens at the folder picked
        /// last.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtFileFrom.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtFileTo.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void button19_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtPath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Strips the leading character, appends "/", and opens one subkey per "/"-separated
        /// segment. With the backslash path used by button18, s becomes "software\...\shell
        /// folders/", which has one "/", so the whole backslash path is opened in a single
        /// OpenSubKey call. Returns null when that key is missing.
        /// </summary>
        private RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {
            for (s = s.Remove(0, 1) + @"/"; s.IndexOf("/") != -1; s = s.Remove(0, s.IndexOf(@"/") + 1))
            {
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("/")));
            }
            return root;
        }

        /// <summary>
        /// Rejects any path that contains the Desktop folder path read from the registry, so
        /// subfolders of the Desktop are refused too. Drive roots ending in ":\" are also refused,
        /// which includes txtPath's default C:\. On success the worker runs, and ShowDialog blocks
        /// here until the callback closes f; the restore grid is then refreshed. txtPath is cleared
        /// afterwards, so the next backup needs a new pick. The root case returns early and keeps
        /// the text.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            RegistryKey key = this.OpenRegistryPath(Registry.CurrentUser, @"\software\microsoft\windows\currentversion\explorer\shell folders");
            string str = key.GetValue("Desktop").ToString();
            string newPath = "";
            if (this.chListBox.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.txtPath.Text == "")
            {
                MessageBox.Show("请选择备份文件存放的路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (!this.txtPath.Text.Trim().Contains(str))
                {
                    if (this.txtPath.Text.EndsWith(@":\"))
                    {
                        MessageBox.Show("请更换一个非根的目录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    this.button18.Enabled = false;
                    newPath = this.txtPath.Text;
                    myDelegateDbBack back = new myDelegateDbBack(this.backupdbclick);
                    // Runs backupdbclick on a thread pool thread. The delegate is passed as the
                    // state so CallBackMothd1 can call EndInvoke on it.
                    back.BeginInvoke(this.chListBox, newPath, new AsyncCallback(this.CallBackMothd1), back);
                    this.f.ShowDialog();
                    this.f.Activate();
                    this.ShowRestoreInfo();
                }
                else
                {
                    MessageBox.Show("数据库备份在桌面上很危险！请重新选择路径");
                }
                this.button18.Enabled = true;
                this.txtPath.Text = "";
            }
        }

        /// <summary>
        /// Adds a trailing backslash, so "D:\bak" becomes "D:\bak\". Each checked database is
        /// backed up in turn. A failure asks Yes/No: No ends the loop and skips the rest, Yes moves
        /// on to the next one. num counts only the calls that did not throw. For example, with
        /// three checked, the second failing and the user answering Yes, the report says 2. The
        /// final message goes through showMessageBox, which blocks this thread until it is
        /// dismissed.
        /// </summary>
        private void backupdbclick(CheckedListBox chListBox, string strpath)
        {
            int num = 0;
            string strdbsort = SqlHelper.strdbsort;
            string item = "";
            if (!strpath.EndsWith(@"\"))
            {
                strpath = strpath + @"\";
            }
            for (int i = 0; i < chListBox.CheckedItems.Count; i++)
            {
                item = chListBox.CheckedItems[i].ToString();
                try
                {
                    if (strdbsort == "mssql")
                    {
                        SqlHelper.backupDB(item, strpath, "");
                    }
                    else if (strdbsort == "mysql")
                    {
                        MysqlHelper.doDataBackUp(item, strpath, "");
                    }
                    num++;
                }
                catch (Exception exception)
                {
                    // DialogResult.Yes.ToString() is "Yes", so any other answer breaks out of the
                    // loop.
                    if (MessageBox.Show("备份数据库：" + item + "出错！错误提示：" + exception.Message + ",是否继续？", "提示！", MessageBoxButtons.YesNo).ToString() != "Yes")
                    {
                        break;
                    }
                }
            }
            if (num == 0)
            {
                this.showMessageBox("备份失败！");
            }
            else
            {
                this.showMessageBox("备份完成，成功对" + num.ToString() + "个数据库进行备份。");
            }
        }

        /// <summary>
        /// Runs on the pool thread after backupdbclick returns, which is after its result message
        /// is dismissed. It closes f first, so the UI's ShowDialog returns, then calls EndInvoke to
        /// complete the call. EndInvoke rethrows any exception the worker left uncaught.
        /// </summary>
        private void CallBackMothd1(IAsyncResult ar)
        {
            this.SetFormClose(this.f);
            myDelegateDbBack asyncState = (myDelegateDbBack) ar.AsyncState;
            asyncState.EndInvoke(ar);
        }

        /// <summary>
        /// Checks in this order: name, source, target existence, then that the source is not a
        /// whole drive (GetDirectoryRoot("D:\") equals "D:\"). The archive name is target + name +
        /// "_" + GetTodayDateStr() + ".llk". The catch only covers starting the job and showing f.
        /// Zip errors come back as FileZip's false and are reported by CallBackMothd.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            string fileToZip = "";
            string zipedFile = "";
            string str3 = "";
            fileToZip = this.txtFileFrom.Text.Trim();
            zipedFile = this.txtFileTo.Text.Trim();
            if (zipedFile.LastIndexOf(@"\") != 0)
            {
                zipedFile = zipedFile + @"\";
            }
            str3 = this.txtFileName.Text.Trim();
            if (str3 == "")
            {
                MessageBox.Show("请填写文件名称！");
            }
            else if (fileToZip == "")
            {
                MessageBox.Show("请选择备份文件！");
            }
            else if (zipedFile == "")
            {
                MessageBox.Show("请填写备份文件目录！");
            }
            else if (!Directory.Exists(zipedFile))
            {
                MessageBox.Show("该备份路径不存在！");
            }
            else if (Directory.GetDirectoryRoot(fileToZip) == fileToZip)
            {
                MessageBox.Show("系统不允许备份整个磁盘！");
            }
            else
            {
                try
                {
                    this.button14.Enabled = false;
                    myDelegateZip zip = new myDelegateZip(this.FileZip);
                    zip.BeginInvoke(fileToZip, zipedFile + str3 + "_" + SqlHelper.GetTodayDateStr() + ".llk", "", new AsyncCallback(this.CallBackMothd), zip);
                    this.f.ShowDialog();
                    this.f.Activate();
                    this.bind();
                }
                catch (Exception exception)
                {
                    MessageBox.Show("备份文件出错，错误信息：" + exception.Message);
                }
                this.button14.Enabled = true;
            }
        }

        /// <summary>
        /// Turns any zip exception into false, so EndInvoke in CallBackMothd yields a result
        /// instead of throwing.
        /// </summary>
        private bool FileZip(string FileToZip, string ZipedFile, string Password)
        {
            try
            {
                ZipApp.Zip(FileToZip, ZipedFile, Password);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the close of f with BeginInvoke, so this pool thread does not wait for it. It then
        /// takes FileZip's bool from EndInvoke and reports success or failure.
        /// </summary>
        private void CallBackMothd(IAsyncResult ar)
        {
            base.BeginInvoke(new setFormClose_delegate(this.SetFormClose), new object[] { this.f });
            myDelegateZip asyncState = (myDelegateZip) ar.AsyncState;
            bool ok = asyncState.EndInvoke(ar);
            this.showMessageBox(ok ? "备份成功！" : "备份失败！");
        }

        /// <summary>
        /// Control.Invoke is synchronous, so a worker that calls this waits until the user
        /// dismisses the box.
        /// </summary>
        private void showMessageBox(string msg)
        {
            dShowBox t = new dShowBox(this.myshowbox);
            base.Invoke(t, new object[] { msg });
        }

        /// <summary>
        /// The duplicate check compares the count as a string with "0" and runs before the
        /// empty-name check. Only the target folder is checked for existence; the source path is
        /// stored as typed. The list is reloaded only after a successful insert.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            string str;
            string str2;
            string sql = this.txtFileName.Text;
            string str3 = SqlHelper.executeAccessSqlReValue("select count(id) from filebackupobj where name='" + EscapeSql(sql) + "'");
            if (str3 != "0")
            {
                MessageBox.Show("标记名称重复，请重新填写！");
            }
            else
            {
                str = this.txtFileFrom.Text;
                str2 = this.txtFileTo.Text;
                if (sql.Trim() == "")
                {
                    MessageBox.Show("请填写对象名！");
                }
                else if (!Directory.Exists(str2))
                {
                    MessageBox.Show("该目录不存在！");
                }
                else
                {
                    string sql_Info = "insert into filebackupobj(name,frompath,topath) values('" + EscapeSql(sql) + "','" + EscapeSql(str) + "','" + EscapeSql(str2) + "')";
                    try
                    {
                        SqlHelper.executeAccessSql(sql_Info);
                        MessageBox.Show("添加成功！");
                        this.bind();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                    }
                }
            }
        }

        private void button17_Click(object sender, EventArgs e)
        {
            FileBackupLogForm form = new FileBackupLogForm();
            form.ShowDialog();
        }

        /// <summary>
        /// IsBackground keeps this thread from holding the process open. ShowDialog blocks until
        /// backupallobj closes f.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(this.backupallobj))
            {
                IsBackground = true
            };
            thread.Start();
            this.f.ShowDialog();
            this.f.Activate();
        }

        /// <summary>
        /// Zips every stored object to topath\name_date.llk. One try wraps the whole loop, so the
        /// first failure stops the rest, and archives already written stay. An empty table is
        /// reported as a prompt to add objects. Because showMessageBox blocks, f closes only after
        /// the result box is dismissed.
        /// </summary>
        private void backupallobj()
        {
            string sql = "select name,frompath,topath from filebackupobj";
            string str2 = "";
            string fileToZip = "";
            string str4 = "";
            try
            {
                DataTable table = SqlHelper.executeAccessSqlReTable(sql);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    str2 = table.Rows[i]["name"].ToString();
                    fileToZip = table.Rows[i]["frompath"].ToString();
                    str4 = table.Rows[i]["topath"].ToString();
                    ZipApp.Zip(fileToZip, str4 + @"\" + str2 + "_" + SqlHelper.GetTodayDateStr() + ".llk", "");
                }
                if (table.Rows.Count == 0)
                {
                    this.showMessageBox("对象为空，请添加对象！");
                }
                else
                {
                    this.showMessageBox("备份成功！");
                }
            }
            catch
            {
                this.showMessageBox("备份失败！");
            }
            this.SetFormClose(this.f);
            Thread.CurrentThread.Abort();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // FilterIndex is 1-based, so 1 preselects the .bak entry. The filter stays on the
            // shared openFileDialog1 for later callers.
            this.openFileDialog1.Filter = "数据库备份文件(.bak)|*.BAK|所有文件(*.*)|*.*";
            this.openFileDialog1.FilterIndex = 1;
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtPathReFile.Text = this.openFileDialog1.FileName;
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            FileBackupLogForm form = new FileBackupLogForm();
            form.ShowDialog();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.getDbListObj();
        }

        /// <summary>
        /// RowIndex -1 is the header row and is ignored. Values are read by the alias names from
        /// bind, including the hidden id. Button columns are found by name because they come after
        /// the data columns. Backup runs on the UI thread, unlike button14's async path.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            if (rowIndex > -1)
            {
                str = this.dataGridView1.Rows[rowIndex].Cells["id"].Value.ToString();
                str4 = this.dataGridView1.Rows[rowIndex].Cells["对象名称"].Value.ToString();
                str2 = this.dataGridView1.Rows[rowIndex].Cells["源文件"].Value.ToString();
                str3 = this.dataGridView1.Rows[rowIndex].Cells["备份路径"].Value.ToString();
                str5 = this.dataGridView1.Rows[rowIndex].Cells["创建时间"].Value.ToString();
                try
                {
                    if (columnIndex == this.dataGridView1.Columns["点击还原"].Index)
                    {
                        this.openFileDialog1.Filter = "示例备份包|*.llk";
                        this.openFileDialog1.InitialDirectory = str3;
                        if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            // Extracts into the folder that holds the stored source.
                            // "D:\data\report.doc" becomes "D:\data\". A folder source
                            // "D:\data\docs" also becomes "D:\data\", so the archive unpacks
                            // beside it.
                            str2 = str2.Substring(0, str2.LastIndexOf(@"\") + 1);
                            UnZipClass.UnZip(this.openFileDialog1.FileName, str2, "");
                            MessageBox.Show("还原成功！");
                        }
                    }
                    else if (columnIndex == this.dataGridView1.Columns["点击删除"].Index)
                    {
                        if (MessageBox.Show("确实要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // id comes from the hidden id column of the bound table.
                            SqlHelper.executeAccessSql("delete from filebackupobj where id=" + str);
                            MessageBox.Show("删除成功！");
                            this.bind();
                        }
                    }
                    else if (columnIndex == this.dataGridView1.Columns["点击备份"].Index)
                    {
                        ZipApp.Zip(str2, str3 + @"\" + str4 + "_" + SqlHelper.GetTodayDateStr() + ".llk", "");
                        MessageBox.Show("备份成功！");
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Both fields are required, and the database must already exist for the active engine. The
        /// restore runs on the UI thread. button3 is disabled during the restore and enabled again
        /// at the end on every path. The fields are cleared only on success. If strdbsort is
        /// neither engine, nothing happens.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (this.txtPathReFile.Text.Trim() == "")
            {
                MessageBox.Show("请选择数据库的备份文件！");
            }
            else if (this.txtTheDb.Text.Trim() == "")
            {
                MessageBox.Show("请选指定要恢复的数据库！");
            }
            else if (SqlHelper.strdbsort == "mssql")
            {
                if (SqlHelper.isValidDb(this.txtTheDb.Text.Trim()))
                {
                    try
                    {
                        this.button3.Enabled = false;
                        SqlHelper.restoreDB(this.txtTheDb.Text.Trim(), this.txtPathReFile.Text.Trim(), "");
                        MessageBox.Show("恢复成功！");
                        this.txtTheDb.Text = "";
                        this.txtPathReFile.Text = "";
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("恢复数据库异常，异常信息：" + exception.Message);
                    }
                }
                else
                {
                    MessageBox.Show("不存在" + this.txtTheDb.Text.Trim() + "数据库,请重新指定要恢复的数据库！");
                }
            }
            else if (SqlHelper.strdbsort == "mysql")
            {
                if (MysqlHelper.isExistsDb(this.txtTheDb.Text.Trim()))
                {
                    try
                    {
                        this.button3.Enabled = false;
                        MysqlHelper.doReStore(this.txtTheDb.Text.Trim(), this.txtPathReFile.Text.Trim(), "");
                        MessageBox.Show("恢复成功！");
                        this.txtTheDb.Text = "";
                        this.txtPathReFile.Text = "";
                    }
                    catch (Exception exception2)
                    {
                        MessageBox.Show("恢复数据库异常，异常信息：" + exception2.Message);
                    }
                }
                else
                {
                    MessageBox.Show("不存在" + this.txtTheDb.Text.Trim() + "数据库,请重新指定要恢复的数据库！");
                }
            }
            this.button3.Enabled = true;
        }

        /// <summary>
        /// Indexes 1 and 4 are the restore and delete button columns from ShowRestoreInfo's fixed
        /// layout. Restore reloads the full record by id, which throws into the catch if the row is
        /// gone. SQL Server takes every value from the record. MySQL takes dbname and filepath from
        /// the grid and the credentials, dsn and port from the record.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            if ((rowIndex > -1) && (columnIndex == 1))
            {
                try
                {
                    DataTable table = SqlHelper.executeAccessSqlReTable("select * from dbbackupinfo where id=" + this.dataGridView2.Rows[rowIndex].Cells["Id"].Value);
                    if (SqlHelper.strdbsort == "mssql")
                    {
                        SqlHelper.restoreDB(table.Rows[0]["dbname"].ToString(), table.Rows[0]["filepath"].ToString(), "", table.Rows[0]["uid"].ToString(), table.Rows[0]["upsw"].ToString(), table.Rows[0]["isWinVa"].ToString(), table.Rows[0]["dsn"].ToString());
                    }
                    if (SqlHelper.strdbsort == "mysql")
                    {
                        MysqlHelper.doReStore(this.dataGridView2.Rows[rowIndex].Cells["dbname"].Value.ToString(), this.dataGridView2.Rows[rowIndex].Cells["filepath"].Value.ToString(), "", table.Rows[0]["uid"].ToString(), table.Rows[0]["upsw"].ToString(), table.Rows[0]["dsn"].ToString(), table.Rows[0]["port"].ToString());
                    }
                    MessageBox.Show("还原数据库" + this.dataGridView2.Rows[rowIndex].Cells["dbname"].Value.ToString() + "成功！");
                }
                catch (Exception exception)
                {
                    MessageBox.Show("还原数据库" + this.dataGridView2.Rows[rowIndex].Cells["dbname"].Value.ToString() + "失败！错误信息：" + exception.Message);
                }
            }
            if ((rowIndex > -1) && (columnIndex == 4))
            {
                try
                {
                    // The id is converted before the confirmation, so a bad value fails before
                    // anything is asked.
                    string sql = "delete from dbbackupinfo where id=" + Convert.ToInt32(this.dataGridView2.Rows[e.RowIndex].Cells["Id"].Value);
                    if (MessageBox.Show("确实要删除吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The record is deleted first and the file second. A missing file still
                        // leaves the record deleted, and only the message changes. The refresh
                        // uses the unfiltered ShowRestoreInfo, which drops any checkbox or search
                        // filter.
                        SqlHelper.executeAccessSql(sql);
                        bool flag = DeleteFile(this.dataGridView2.Rows[e.RowIndex].Cells["filepath"].Value.ToString());
                        if (flag)
                        {
                            MessageBox.Show("本地备份文件删除成功，此条备份记录删除成功！");
                        }
                        else
                        {
                            MessageBox.Show("未找到本地备份文件，此条备份记录删除成功！");
                        }
                        this.ShowRestoreInfo();
                    }
                }
                catch (Exception exception2)
                {
                    MessageBox.Show(exception2.Message);
                }
            }
        }

        /// <summary>
        /// Uses whatever Filter was last set on the shared openFileDialog1: .bak after button2,
        /// .llk after a grid restore, or none. The source can then be a single file instead of a
        /// folder.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtFileFrom.Text = this.openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Builds a quoted IN list and drops the trailing comma. Checked a and b give 'a','b'. With
        /// nothing checked, all records for the engine and DSN are shown. The engine is read from
        /// the dbsort app setting.
        /// </summary>
        private void chListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            for (int i = 0; i < this.chListBox.CheckedItems.Count; i++)
            {
                str = str + "'" + EscapeSql(this.chListBox.CheckedItems[i].ToString()) + "',";
            }
            if (SqlHelper.getAppSetting("dbsort") == "mysql")
            {
                str3 = MysqlHelper.DSN;
            }
            else if (SqlHelper.getAppSetting("dbsort") == "mssql")
            {
                str3 = SqlHelper.DSN;
            }
            if (str.Trim() != "")
            {
                str = str.Substring(0, str.Length - 1);
                str2 = "select dbname,filepath,createtime,id from dbbackupinfo where basesort='" + EscapeSql(SqlHelper.getAppSetting("dbsort")) + "' and dbname in(" + str + ") and dsn='" + EscapeSql(str3) + "'";
            }
            else
            {
                str2 = "select dbname,filepath,createtime,id from dbbackupinfo where basesort='" + EscapeSql(SqlHelper.getAppSetting("dbsort")) + "' and dsn='" + EscapeSql(str3) + "'";
            }
            this.ShowRestoreInfo(str2);
        }

        /// <summary>
        /// Matches the escaped keyword against dbname or createtime. Unlike ShowRestoreInfo(),
        /// there is no dsn filter, so records from every DSN of the engine can appear.
        /// </summary>
        private void button17_Click_1(object sender, EventArgs e)
        {
            string str = this.txtSoSo.Text.Trim();
            if (str == "")
            {
                MessageBox.Show("请输入要查询的关键字");
            }
            else
            {
                str = EscapeSql(str);
                str = "select dbname,filepath,createtime,id from dbbackupinfo where basesort='" + EscapeSql(SqlHelper.getAppSetting("dbsort")) + "' and (dbname like '%" + str + "%' or createtime like '%" + str + "%')";
                this.ShowRestoreInfo(str);
            }
        }

        /// <summary>
        /// The query keeps bind's aliases, which bind(string) and the grid click handler read.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            string str = this.txtFileSoSo.Text.Trim();
            if (str == "")
            {
                MessageBox.Show("输入关键字！");
            }
            else
            {
                str = EscapeSql(str);
                str = "select id,name as 对象名称,frompath as 源文件,topath as 备份路径,createtime as 创建时间 from filebackupobj where name like '%" + str + "%' or createtime like '%" + str + "%'";
                this.bind(str);
            }
        }

        /// <summary>
        /// When called off the UI thread, it re-enters itself through this control's Invoke, which
        /// blocks the caller. Close then runs on the UI thread.
        /// </summary>
        private void SetFormClose(Form f)
        {
            if (f.InvokeRequired)
            {
                setFormClose_delegate method = new setFormClose_delegate(this.SetFormClose);
                base.Invoke(method, new object[] { f });
            }
            else
            {
                f.Close();
            }
        }

        /// <summary>
        /// Standard designer dispose. components is only disposed when it is non-null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both tab pages and wires the Click, CellContentClick, SelectedIndexChanged and
        /// Load handlers above. txtFileTo, txtFileFrom, txtPath and txtPathReFile are disabled, so
        /// they change only through the dialogs. txtPath and txtFileTo start as C:\.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new ButtonEx();
            this.label2 = new Label();
            this.button8 = new ButtonEx();
            this.button9 = new ButtonEx();
            this.button10 = new ButtonEx();
            this.button11 = new ButtonEx();
            this.txtFromPath = new TextBox();
            this.txtToPath = new TextBox();
            this.txtName = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.tabControlEx1 = new TabControlEx();
            this.tabPage4 = new TabPage();
            this.button21 = new ButtonEx();
            this.txtFileSoSo = new TextBox();
            this.label16 = new Label();
            this.button7 = new ButtonEx();
            this.label13 = new Label();
            this.dataGridView1 = new DataGridView();
            this.button6 = new ButtonEx();
            this.button15 = new ButtonEx();
            this.button16 = new ButtonEx();
            this.button20 = new ButtonEx();
            this.label10 = new Label();
            this.txtFileTo = new TextBox();
            this.txtFileFrom = new TextBox();
            this.txtFileName = new TextBox();
            this.label8 = new Label();
            this.button14 = new ButtonEx();
            this.button13 = new ButtonEx();
            this.label7 = new Label();
            this.button12 = new ButtonEx();
            this.tabPage5 = new TabPage();
            this.button17 = new ButtonEx();
            this.label15 = new Label();
            this.txtSoSo = new TextBox();
            this.label14 = new Label();
            this.button4 = new ButtonEx();
            this.label5 = new Label();
            this.dataGridView2 = new DataGridView();
            this.label12 = new Label();
            this.label11 = new Label();
            this.button3 = new ButtonEx();
            this.button2 = new ButtonEx();
            this.txtPathReFile = new TextBox();
            this.txtTheDb = new TextBox();
            this.txtPath = new TextBox();
            this.label9 = new Label();
            this.label1 = new Label();
            this.button5 = new ButtonEx();
            this.button18 = new ButtonEx();
            this.button19 = new ButtonEx();
            this.chListBox = new CheckedListBox();
            this.tabControlEx1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            this.tabPage5.SuspendLayout();
            ((ISupportInitialize) this.dataGridView2).BeginInit();
            this.SuspendLayout();
            this.button1.Location = new Point(0x143, 0x7d);
            this.button1.Name = "button1";
            this.button1.NormalImage = null;
            this.button1.PressedImage = null;
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 12;
            this.button1.Text = "返回主界面";
            this.button1.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(0xe3, 30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(11, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "*";
            this.button8.Location = new Point(130, 0x7e);
            this.button8.Name = "button8";
            this.button8.NormalImage = null;
            this.button8.PressedImage = null;
            this.button8.Size = new Size(0x4b, 0x17);
            this.button8.TabIndex = 10;
            this.button8.Text = "添加";
            this.button8.UseVisualStyleBackColor = true;
            this.button9.Location = new Point(0x196, 80);
            this.button9.Name = "button9";
            this.button9.NormalImage = null;
            this.button9.PressedImage = null;
            this.button9.Size = new Size(0x4b, 0x17);
            this.button9.TabIndex = 9;
            this.button9.Text = "浏览……";
            this.button9.UseVisualStyleBackColor = true;
            this.button10.Location = new Point(0xe3, 0x7e);
            this.button10.Name = "button10";
            this.button10.NormalImage = null;
            this.button10.PressedImage = null;
            this.button10.Size = new Size(0x4b, 0x17);
            this.button10.TabIndex = 1;
            this.button10.Text = "显示列表";
            this.button10.UseVisualStyleBackColor = true;
            this.button11.Location = new Point(0x196, 0x35);
            this.button11.Name = "button11";
            this.button11.NormalImage = null;
            this.button11.PressedImage = null;
            this.button11.Size = new Size(0x4b, 0x17);
            this.button11.TabIndex = 8;
            this.button11.Text = "浏览……";
            this.button11.UseVisualStyleBackColor = true;
            this.txtFromPath.Location = new Point(0x59, 0x37);
            this.txtFromPath.Name = "txtFromPath";
            this.txtFromPath.Size = new Size(0x135, 0x15);
            this.txtFromPath.TabIndex = 7;
            this.txtToPath.Location = new Point(0x59, 0x52);
            this.txtToPath.Name = "txtToPath";
            this.txtToPath.Size = new Size(0x135, 0x15);
            this.txtToPath.TabIndex = 6;
            this.txtName.Location = new Point(0x59, 0x19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0x80, 0x15);
            this.txtName.TabIndex = 5;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x11, 0x3a);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "对象路径：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x11, 0x57);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "备份路径：";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x11, 0x1d);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "对象名称：";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.tabControlEx1.ArrowColor = Color.FromArgb(0, 0x4f, 0x7d);
            this.tabControlEx1.BackColor = Color.FromArgb(0, 0x51, 0xa7);
            this.tabControlEx1.BaseColor = Color.FromArgb(0xd7, 0xed, 0xf7);
            this.tabControlEx1.BorderColor = Color.DodgerBlue;
            this.tabControlEx1.Controls.Add(this.tabPage4);
            this.tabControlEx1.Controls.Add(this.tabPage5);
            this.tabControlEx1.Dock = DockStyle.Fill;
            this.tabControlEx1.Location = new Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new Size(0x308, 446);
            this.tabControlEx1.TabIndex = 0;
            this.tabControlEx1.SelectedIndexChanged += new EventHandler(this.tabControlEx1_SelectedIndexChanged);
            this.tabPage4.BackColor = Color.FromArgb(0xf8, 0xf8, 0xf8);
            this.tabPage4.Controls.Add(this.button21);
            this.tabPage4.Controls.Add(this.txtFileSoSo);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.button7);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.dataGridView1);
            this.tabPage4.Controls.Add(this.button6);
            this.tabPage4.Controls.Add(this.button15);
            this.tabPage4.Controls.Add(this.button16);
            this.tabPage4.Controls.Add(this.button20);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.txtFileTo);
            this.tabPage4.Controls.Add(this.txtFileFrom);
            this.tabPage4.Controls.Add(this.txtFileName);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.button14);
            this.tabPage4.Controls.Add(this.button13);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.button12);
            this.tabPage4.Location = new Point(4, 0x19);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(0x300, 0x1a1);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "文件备份";
            this.button21.Cursor = Cursors.Hand;
            this.button21.Location = new Point(0x28c, 0x88);
            this.button21.Name = "button21";
            this.button21.NormalImage = Resources.搜索;
            this.button21.PressedImage = null;
            this.button21.Size = new Size(60, 0x19);
            this.button21.TabIndex = 0x12;
            this.button21.Text = "搜索";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new EventHandler(this.button21_Click);
            this.txtFileSoSo.Location = new Point(0x1d8, 0x8b);
            this.txtFileSoSo.Name = "txtFileSoSo";
            this.txtFileSoSo.Size = new Size(0x9e, 0x15);
            this.txtFileSoSo.TabIndex = 0x11;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(349, 0x92);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x65, 12);
            this.label16.TabIndex = 0x10;
            this.label16.Text = "--对象名或时间：";
            this.button7.BackgroundImageLayout = ImageLayout.Stretch;
            this.button7.Cursor = Cursors.Hand;
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.FlatStyle = FlatStyle.Flat;
            this.button7.Location = new Point(0x1ad, 0x2e);
            this.button7.Name = "button7";
            this.button7.NormalImage = Resources.浏览文件;
            this.button7.PressedImage = null;
            this.button7.Size = new Size(60, 0x19);
            this.button7.TabIndex = 5;
            this.button7.Text = "浏览文件";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new EventHandler(this.button7_Click);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(6, 0x92);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x65, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "--所有对象列表--";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = Color.WhiteSmoke;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(6, 0xa4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(0x2f4, 0xec);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.button6.BackgroundImageLayout = ImageLayout.Stretch;
            this.button6.Cursor = Cursors.Hand;
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = FlatStyle.Flat;
            this.button6.Location = new Point(0x28c, 14);
            this.button6.Name = "button6";
            this.button6.NormalImage = Resources.文件自动备份;
            this.button6.PressedImage = null;
            this.button6.Size = new Size(100, 0x19);
            this.button6.TabIndex = 11;
            this.button6.Text = "文件自动备份";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            this.button15.BackgroundImageLayout = ImageLayout.Stretch;
            this.button15.Cursor = Cursors.Hand;
            this.button15.FlatAppearance.BorderSize = 0;
            this.button15.FlatStyle = FlatStyle.Flat;
            this.button15.Location = new Point(0x28c, 0x54);
            this.button15.Name = "button15";
            this.button15.NormalImage = Resources.备份所有对象;
            this.button15.PressedImage = null;
            this.button15.Size = new Size(100, 0x19);
            this.button15.TabIndex = 13;
            this.button15.Text = "备份所有对象";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new EventHandler(this.button15_Click);
            this.button16.BackgroundImageLayout = ImageLayout.Stretch;
            this.button16.Cursor = Cursors.Hand;
            this.button16.FlatAppearance.BorderSize = 0;
            this.button16.FlatStyle = FlatStyle.Flat;
            this.button16.Location = new Point(0x28c, 0x33);
            this.button16.Name = "button16";
            this.button16.NormalImage = Resources.所有备份文件;
            this.button16.PressedImage = null;
            this.button16.Size = new Size(100, 0x19);
            this.button16.TabIndex = 12;
            this.button16.Text = "所有备份文件";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new EventHandler(this.button16_Click);
            this.button20.BackgroundImageLayout = ImageLayout.Stretch;
            this.button20.Cursor = Cursors.Hand;
            this.button20.FlatAppearance.BorderSize = 0;
            this.button20.FlatStyle = FlatStyle.Flat;
            this.button20.Location = new Point(0xc6, 0x75);
            this.button20.Name = "button20";
            this.button20.NormalImage = Resources.添加为对象;
            this.button20.PressedImage = null;
            this.button20.Size = new Size(100, 0x19);
            this.button20.TabIndex = 10;
            this.button20.Text = "添加为对象";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new EventHandler(this.button20_Click);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x17, 0x15);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x41, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "标记名称：";
            this.txtFileTo.Enabled = false;
            this.txtFileTo.Location = new Point(0x5f, 0x4f);
            this.txtFileTo.Name = "txtFileTo";
            this.txtFileTo.Size = new Size(0xea, 0x15);
            this.txtFileTo.TabIndex = 7;
            this.txtFileTo.Text = @"C:\";
            this.txtFileFrom.Enabled = false;
            this.txtFileFrom.Location = new Point(0x5f, 0x30);
            this.txtFileFrom.Name = "txtFileFrom";
            this.txtFileFrom.Size = new Size(0xea, 0x15);
            this.txtFileFrom.TabIndex = 3;
            this.txtFileName.Location = new Point(0x5f, 0x11);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(0xbc, 0x15);
            this.txtFileName.TabIndex = 1;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x17, 0x54);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x41, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "备份路径：";
            this.button14.BackgroundImageLayout = ImageLayout.Stretch;
            this.button14.Cursor = Cursors.Hand;
            this.button14.FlatAppearance.BorderSize = 0;
            this.button14.FlatStyle = FlatStyle.Flat;
            this.button14.Location = new Point(110, 0x75);
            this.button14.Name = "button14";
            this.button14.NormalImage = Resources.备份;
            this.button14.PressedImage = null;
            this.button14.Size = new Size(60, 0x19);
            this.button14.TabIndex = 9;
            this.button14.Text = "备份";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new EventHandler(this.button14_Click);
            this.button13.BackgroundImageLayout = ImageLayout.Stretch;
            this.button13.Cursor = Cursors.Hand;
            this.button13.FlatAppearance.BorderSize = 0;
            this.button13.FlatStyle = FlatStyle.Flat;
            this.button13.Location = new Point(0x15f, 0x2e);
            this.button13.Name = "button13";
            this.button13.NormalImage = Resources.浏览;
            this.button13.PressedImage = null;
            this.button13.Size = new Size(60, 0x19);
            this.button13.TabIndex = 4;
            this.button13.Text = "浏览文件夹";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new EventHandler(this.button13_Click);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x17, 0x33);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x41, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "文件路径：";
            this.button12.BackgroundImageLayout = ImageLayout.Stretch;
            this.button12.Cursor = Cursors.Hand;
            this.button12.FlatAppearance.BorderSize = 0;
            this.button12.FlatStyle = FlatStyle.Flat;
            this.button12.Location = new Point(0x15f, 0x4d);
            this.button12.Name = "button12";
            this.button12.NormalImage = Resources.浏览;
            this.button12.PressedImage = null;
            this.button12.Size = new Size(60, 0x19);
            this.button12.TabIndex = 8;
            this.button12.Text = "浏览……";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new EventHandler(this.button12_Click);
            this.tabPage5.BackColor = Color.FromArgb(0xf8, 0xf8, 0xf8);
            this.tabPage5.Controls.Add(this.button17);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.txtSoSo);
            this.tabPage5.Controls.Add(this.label14);
            this.tabPage5.Controls.Add(this.button4);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.dataGridView2);
            this.tabPage5.Controls.Add(this.label12);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.button3);
            this.tabPage5.Controls.Add(this.button2);
            this.tabPage5.Controls.Add(this.txtPathReFile);
            this.tabPage5.Controls.Add(this.txtTheDb);
            this.tabPage5.Controls.Add(this.txtPath);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Controls.Add(this.button5);
            this.tabPage5.Controls.Add(this.button18);
            this.tabPage5.Controls.Add(this.button19);
            this.tabPage5.Controls.Add(this.chListBox);
            this.tabPage5.Location = new Point(4, 0x19);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(0x300, 0x1a1);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "数据库备份";
            this.button17.Cursor = Cursors.Hand;
            this.button17.Location = new Point(0x18b, 0xb0);
            this.button17.Name = "button17";
            this.button17.NormalImage = Resources.搜索;
            this.button17.PressedImage = null;
            this.button17.Size = new Size(60, 0x19);
            this.button17.TabIndex = 0x13;
            this.button17.Text = "搜索";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new EventHandler(this.button17_Click_1);
            this.label15.AutoSize = true;
            this.label15.Location = new Point(0x9e, 0xb7);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x65, 12);
            this.label15.TabIndex = 0x12;
            this.label15.Text = "数据库名或时间：";
            this.txtSoSo.Location = new Point(0x105, 0xb3);
            this.txtSoSo.Name = "txtSoSo";
            this.txtSoSo.Size = new Size(0x79, 0x15);
            this.txtSoSo.TabIndex = 0x11;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x9b, 0xa1);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x20f, 12);
            this.label14.TabIndex = 0x10;
            this.label14.Text = "---------------------------------------------------------------------------------------";
            this.button4.BackgroundImageLayout = ImageLayout.Stretch;
            this.button4.Cursor = Cursors.Hand;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Location = new Point(0x10, 0x15b);
            this.button4.Name = "button4";
            this.button4.NormalImage = Resources.刷新数据库列表;
            this.button4.PressedImage = null;
            this.button4.Size = new Size(100, 0x19);
            this.button4.TabIndex = 2;
            this.button4.Text = "刷新数据库列表";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.label5.AutoSize = true;
            this.label5.Cursor = Cursors.Hand;
            this.label5.Location = new Point(9, 6);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x35, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "系统配置";
            this.label5.Click += new EventHandler(this.label5_Click);
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.BackgroundColor = Color.WhiteSmoke;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new Point(0x9d, 210);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 0x17;
            this.dataGridView2.Size = new Size(0x25e, 200);
            this.dataGridView2.TabIndex = 15;
            this.dataGridView2.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x9c, 0x84);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x41, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "备份文件：";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x9d, 0x5c);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x35, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "数据库：";
            this.button3.BackgroundImageLayout = ImageLayout.Stretch;
            this.button3.Cursor = Cursors.Hand;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Location = new Point(0x26e, 0x7a);
            this.button3.Name = "button3";
            this.button3.NormalImage = Resources.还原;
            this.button3.PressedImage = null;
            this.button3.Size = new Size(60, 0x19);
            this.button3.TabIndex = 14;
            this.button3.Text = "还原";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click_1);
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.Cursor = Cursors.Hand;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Location = new Point(530, 0x7a);
            this.button2.Name = "button2";
            this.button2.NormalImage = Resources.浏览;
            this.button2.PressedImage = null;
            this.button2.Size = new Size(60, 0x19);
            this.button2.TabIndex = 13;
            this.button2.Text = "浏览……";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.txtPathReFile.Enabled = false;
            this.txtPathReFile.Location = new Point(0xe2, 0x7e);
            this.txtPathReFile.Name = "txtPathReFile";
            this.txtPathReFile.Size = new Size(0x11c, 0x15);
            this.txtPathReFile.TabIndex = 12;
            this.txtTheDb.Location = new Point(0xe2, 0x57);
            this.txtTheDb.Name = "txtTheDb";
            this.txtTheDb.Size = new Size(0x61, 0x15);
            this.txtTheDb.TabIndex = 10;
            this.txtPath.Enabled = false;
            this.txtPath.Location = new Point(0xe3, 0x18);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(0x11b, 0x15);
            this.txtPath.TabIndex = 5;
            this.txtPath.Text = @"C:\";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x9b, 0x1d);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x41, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "备份路径：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x9c, 0x3e);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x20f, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "---------------------------------------------------------------------------------------";
            this.button5.BackgroundImageLayout = ImageLayout.Stretch;
            this.button5.Cursor = Cursors.Hand;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Location = new Point(0x10, 385);
            this.button5.Name = "button5";
            this.button5.NormalImage = Resources.数据库自动备份;
            this.button5.PressedImage = null;
            this.button5.Size = new Size(100, 0x19);
            this.button5.TabIndex = 3;
            this.button5.Text = "数据库自动备份";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            this.button18.BackgroundImageLayout = ImageLayout.Stretch;
            this.button18.Cursor = Cursors.Hand;
            this.button18.FlatAppearance.BorderSize = 0;
            this.button18.FlatStyle = FlatStyle.Flat;
            this.button18.Location = new Point(0x26e, 0x15);
            this.button18.Name = "button18";
            this.button18.NormalImage = Resources.备份;
            this.button18.PressedImage = null;
            this.button18.Size = new Size(60, 0x19);
            this.button18.TabIndex = 7;
            this.button18.Text = "备份";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new EventHandler(this.button18_Click);
            this.button19.BackgroundImageLayout = ImageLayout.Stretch;
            this.button19.Cursor = Cursors.Hand;
            this.button19.FlatAppearance.BorderSize = 0;
            this.button19.FlatStyle = FlatStyle.Flat;
            this.button19.Location = new Point(530, 0x15);
            this.button19.Name = "button19";
            this.button19.NormalImage = Resources.浏览;
            this.button19.PressedImage = null;
            this.button19.Size = new Size(60, 0x19);
            this.button19.TabIndex = 6;
            this.button19.Text = "浏览……";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new EventHandler(this.button19_Click);
            this.chListBox.CheckOnClick = true;
            this.chListBox.FormattingEnabled = true;
            this.chListBox.Location = new Point(9, 0x1c);
            this.chListBox.Name = "chListBox";
            this.chListBox.Size = new Size(0x78, 308);
            this.chListBox.TabIndex = 1;
            this.chListBox.SelectedIndexChanged += new EventHandler(this.chListBox_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.Controls.Add(this.tabControlEx1);
            base.DoubleBuffered = true;
            base.Name = "ucDataBackup";
            base.Size = new Size(0x308, 446);
            base.Load += new EventHandler(this.ucDataBackup_Load);
            this.tabControlEx1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((ISupportInitialize) this.dataGridView1).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((ISupportInitialize) this.dataGridView2).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Signature used to marshal myshowbox onto the UI thread.
        /// </summary>
        private delegate void dShowBox(string msg);
    
        /// <summary>
        /// BeginInvoke on this delegate runs backupdbclick asynchronously, and the delegate itself
        /// rides in AsyncState for EndInvoke.
        /// </summary>
        private delegate void myDelegateDbBack(CheckedListBox mycheck, string strpath);

        /// <summary>
        /// Its bool return carries FileZip's result through EndInvoke to CallBackMothd.
        /// </summary>
        private delegate bool myDelegateZip(string FileToZip, string ZipedFile, string Password);
    
        /// <summary>
        /// Lets SetFormClose be posted or invoked onto the UI thread.
        /// </summary>
        private delegate void setFormClose_delegate(Form f);
    }
}
