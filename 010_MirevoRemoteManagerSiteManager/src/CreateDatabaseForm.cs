/*
 * Lets the user create a new MSSQL or MySQL database from a borderless dialog. On load, the form
 * disables its inputs and starts a background thread that looks for the MSSQL and MySQL Windows
 * services and records what it finds in four flags. That thread then uses Invoke to marshal every
 * control change back to the UI thread: it picks and enables the radio buttons, hides the busy
 * indicator and re-enables the inputs. The radio buttons' CheckedChanged handlers show only the
 * fields that belong to the chosen engine. The create button validates the input, then calls
 * DatabaseHelper in the order connect, check name, create.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;

using Mirevo.RemoteManager.Common.Utility;

namespace Mirevo.RemoteManager.SiteManager
{
    /// <summary>
    /// 创建数据库窗体
    /// </summary>
    public partial class CreateDatabaseForm : Form
    {

        //委托
        private delegate void setControlVisable_delegate(Control c, bool visable);
        /// <summary>
        /// Each delegate matches one of the setter methods below, so the worker thread can pass it
        /// to Invoke and have the setter run on the UI thread.
        /// </summary>
        private delegate void setControlEnable_delegate(Control c, bool enable);
        private delegate void setRadioBtnCheck_delegate(RadioButton rBtn, bool ischecked);
        private delegate void setLabelValue_delegate(Control c, String value);
        private delegate void setFormControlEnable_delegate(bool enable);

        #region Global Variable

        /// <summary>
        /// 线程
        /// </summary>
        private Thread checkthread = null;

        /// <summary>
        /// 服务器是否存在MSSQL
        /// </summary>
        private Boolean existMSSQL = false;

        /// <summary>
        /// 服务器是否存在可用的MSSQL
        /// </summary>
        private Boolean existCanUseMSSQL = false;

        /// <summary>
        /// 服务器是否存在MySQL
        /// </summary>
        private Boolean existMySQL = false;

        /// <summary>
        /// 服务器是否存在可用的MySQL
        /// </summary>
        private Boolean existCanUseMySQL = false;

        #endregion Global Variable


        /// <summary>
        /// 创建数据库窗体
        /// </summary>
        public CreateDatabaseForm()
        {
            // The designer sets MSSQL as checked before it attaches the CheckedChanged handlers,
            // so no handler runs during this call.
            InitializeComponent();
        }

        

        #region Event Handler

        /// <summary>
        /// 创建数据库窗体Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateDatabaseForm_Load(object sender, EventArgs e)
        {
            //初始化各个控件的状态
            rBtnMSSQL.Enabled = false;
            // Both database choices stay locked until the background detection decides which
            // engines are usable.
            rBtnMySQL.Enabled = false;
            rBtnMySQL.Checked = false;
            // Shows the "checking" text and the animated picture while the worker thread runs;
            // doJob_FormLoad hides them again.
            labCheck.Visible = true;
            pictureBoxCheck.Visible = true;
            // Input fields stay disabled until detection finishes; doJob_FormLoad calls
            // SetFormControlEnable(true) at its end.
            SetFormControlEnable(false);
            btnCreateDatabase.Enabled = false;

            // The service checks run on a background thread so they don't block the UI thread;
            // IsBackground lets the process exit even if this thread is still running.
            checkthread = new Thread(doJob_FormLoad);
            checkthread.IsBackground = true;
            checkthread.Start();

        }

        /// <summary>
        /// MSSQL RadioButton选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtnMSSQL_CheckedChanged(object sender, EventArgs e)
        {
            // Every field that only applies to MSSQL is shown only while the MSSQL button is both
            // visible and checked, so switching to MySQL hides all of them.
            checkBoxWinValidation.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            labDatabaseSize.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            labLogSize.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            labDatabaseDirPath.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            labDatabaseSizeUnit.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            labLogSizeUnit.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            numUDDatabaseSize.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            numUDLogSize.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            tbDatabaseDirPath.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            this.btnSelectDatabaseDir.Visible = rBtnMSSQL.Visible && rBtnMSSQL.Checked;
            // When MSSQL is chosen and no save path has been entered yet, the path defaults to the
            // root of the system drive.
            if (rBtnMSSQL.Checked)
            {
                if (string.IsNullOrEmpty(tbDatabaseDirPath.Text.Trim()))
                {
                    // SYSTEMDRIVE normally holds just a drive letter and colon, for example "C:",
                    // which becomes "C:\" after the backslash is appended.
                    string systemRoot = System.Environment.GetEnvironmentVariable("SYSTEMDRIVE");
                    if (!systemRoot.EndsWith("\\"))
                    {
                        systemRoot = systemRoot + @"\";
                    }
                    tbDatabaseDirPath.Text = systemRoot;
                }
            }
        }

        /// <summary>
        /// MySql RadioButton选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rBtnMySQL_CheckedChanged(object sender, EventArgs e)
        {
            // The port label and field appear only while MySQL is checked.
            labMySQLPort.Visible = rBtnMySQL.Visible && rBtnMySQL.Checked;
            numUDMySQLPort.Visible = rBtnMySQL.Visible && rBtnMySQL.Checked;
            if (rBtnMySQL.Checked)
            {
                // The Windows authentication box may have disabled these fields, and the MySQL
                // branch of the create handler requires a user name, so they are turned back on.
                tbUserName.Enabled = true;
                tbPassword.Enabled = true;
                // Each selection of MySQL resets the port to 3306, replacing the designer's
                // initial value of 1 and any port typed earlier.
                numUDMySQLPort.Value = 3306;
            }
        }
  
        /// <summary>
        /// Windows身份验证CheckBox的CheckedChange事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxWinValidation_CheckedChanged(object sender, EventArgs e)
        {
            // With Windows authentication the MSSQL login uses no user name or password, so both
            // boxes are greyed out; the create handler also skips the user-name check in that
            // case.
            tbUserName.Enabled = !checkBoxWinValidation.Checked;
            tbPassword.Enabled = !checkBoxWinValidation.Checked;
        }
      

        /// <summary>
        /// 创建数据库按钮Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            // All text inputs are trimmed, so leading and trailing spaces in the password are
            // dropped as well.
            string serverName = tbServerName.Text.Trim();
            string userName = tbUserName.Text.Trim();
            string password = tbPassword.Text.Trim();
            string databaseName = tbDatabaseName.Text.Trim();
            // The designer limits both sizes to 3..1024 (labelled MB), so these strings hold whole
            // numbers such as "3".
            string databaseSize = numUDDatabaseSize.Value.ToString();
            string logSize = numUDLogSize.Value.ToString();
            string databaseDirPath = tbDatabaseDirPath.Text.Trim();

            //input check....
            
            if (!rBtnMSSQL.Checked && !rBtnMySQL.Checked)
            {
                // Checks run in this order: database type, server name, database name, name
                // format, then the engine-specific checks below; the first failure shows a warning
                // and stops.
                MessageBox.Show("请选择要创建的数据库类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (String.IsNullOrEmpty(serverName))
            {
                MessageBox.Show("服务器名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (String.IsNullOrEmpty(databaseName))
            {
                MessageBox.Show("数据库名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // CheckDatabaseName shows its own explanation, so this only needs to return.
                if (!CheckDatabaseName(databaseName))
                {
                    return;
                }

                // The two radio buttons share one parent and exclude each other, so at most one of
                // the two engine branches runs.
                if (rBtnMSSQL.Checked)
                {
                    if (!checkBoxWinValidation.Checked)
                    {
                        if (String.IsNullOrEmpty(userName))
                        {
                            MessageBox.Show("登陆用户不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    if (String.IsNullOrEmpty(databaseDirPath))
                    {
                        MessageBox.Show("保存路径不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Share.IsDesktopPath and Share.IsCDRomPath reject save paths on the desktop,
                    // in My Documents or on an optical drive before any connection is tried.
                    if (Share.IsDesktopPath(databaseDirPath))
                    {
                        MessageBox.Show("保存路径不能存放到桌面或我的文档，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (Share.IsCDRomPath(databaseDirPath))
                    {
                        MessageBox.Show("保存路径不能存放到光驱上，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    //检查数据库服务器连接
                    try
                    {
                        // CheckMSSQLDatabaseName and CreateMSSQLDatabase take no server or
                        // credentials, so they depend on the connection state this call leaves in
                        // DatabaseHelper; the calls must keep this order.
                        if (DatabaseHelper.ConnectMSSQLDatabase(serverName, checkBoxWinValidation.Checked, userName, password))
                        {
                            //检查同名数据库
                            object objDatabaseFileName = DatabaseHelper.CheckMSSQLDatabaseName(databaseName);

                            // A non-null result means a database with this name already exists.
                            if (objDatabaseFileName != null)
                            {
                                DatabaseHelper.CloseMSSQLDbConnection();
                                MessageBox.Show("数据库名称已存在，请更换！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else
                            {
                                //创建数据库保存路径
                                if (!Directory.Exists(databaseDirPath))
                                {
                                    // Directory.CreateDirectory also creates any missing parent
                                    // folders of the chosen path.
                                    Directory.CreateDirectory(databaseDirPath);
                                }

                                //创建数据库
                                if (DatabaseHelper.CreateMSSQLDatabase(databaseName, databaseSize, logSize, databaseDirPath))
                                {
                                    MessageBox.Show(String.Format("MSSQL数据库{0}创建成功！", databaseName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(String.Format("MSSQL数据库{0}创建失败！", databaseName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            
                        }
                        else
                        {
                            MessageBox.Show("无法连接上MSSQL数据库，请确认您是否已经安装了可用的MSSQL且填写了正确的MSSQL信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from connecting, checking, creating the folder or creating
                        // the database ends up here and is reported only as a generic creation
                        // failure.
                        string msg = String.Format("MSSQL数据库{0}创建失败！", databaseName);
                        MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                if (rBtnMySQL.Checked)
                {
                    // MySQL has no Windows authentication option here, so a user name is always
                    // required.
                    if (String.IsNullOrEmpty(userName))
                    {
                        MessageBox.Show("登陆用户不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //检查数据库服务器连接
                    try
                    {
                        // The port field is bounded to 1..65535, so the conversion to UInt16
                        // cannot overflow.
                        if (DatabaseHelper.ConnectMySQLDatabase(serverName, userName, password, System.Convert.ToUInt16(numUDMySQLPort.Value)))
                        {
                            //检查同名数据库
                            object objDatabaseFileName = DatabaseHelper.CheckMySQLDatabaseName(databaseName);

                            // As with MSSQL, a non-null lookup result means the name is taken.
                            if (objDatabaseFileName != null)
                            {
                                DatabaseHelper.CloseMySQLDbConnection();
                                MessageBox.Show("数据库名称已存在，请更换！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else
                            {
                                //创建数据库
                                if (DatabaseHelper.CreateMySQLDatabase(databaseName))
                                {
                                    MessageBox.Show(String.Format("MySQL数据库{0}创建成功！", databaseName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(String.Format("MySQL数据库{0}创建失败！", databaseName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("无法连接上MySQL数据库，请确认您是否已经安装了可用的MySQL且填写了正确的MySQL信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        string msg = String.Format("MySQL数据库{0}创建失败！", databaseName);
                        MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// 选择数据库文件保存路径按钮Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectDatabaseDir_Click(object sender, EventArgs e)
        {
            // The dialog's return value is not checked; the text box changes whenever SelectedPath
            // is non-empty afterwards.
            fBDialogDatabaseDirPath.ShowDialog();
            if (!String.IsNullOrEmpty(fBDialogDatabaseDirPath.SelectedPath))
            {
                tbDatabaseDirPath.Text = fBDialogDatabaseDirPath.SelectedPath;
            }
        }

        /// <summary>
        /// 关闭窗体按钮Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion Event Handler

        #region Private Custom Method

        /// <summary>
        /// 判断指定的数据库名称是否合法
        /// </summary>
        /// <param name="databaseName"></param>
        /// <returns>布尔类型</returns>
        private Boolean CheckDatabaseName(string databaseName)
        {
            Boolean flag = true;
            // The pattern needs a letter first, a letter or digit last, and only word characters
            // or $ in between, so at least two characters: "db_1" matches, while "a", "1db" and
            // "db_" do not.
            Regex checkDatabaseName = new Regex(@"^[a-zA-Z]([\w\$]*)[a-zA-Z0-9]$");
            string msg = "数据库名称不合法，请修改！\r\n\r\n数据库名称应符合以下规则：\r\n" +
                         "1、名称由字母、数字、下划线、$字符组成\r\n" +
                         "2、名称中不能包含中文字符及空格\r\n" +
                         "3、名称以字母开头，以字母或数字结尾\r\n" +
                         "4、名称不能与数据库关键字同名\r\n" +
                         "5、名称长度不能超过64个字符";

            // The pattern has no upper bound on length, so the 64-character limit is checked
            // separately.
            if (!checkDatabaseName.IsMatch(databaseName) || databaseName.Length > 64)
            {
                flag = false;
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Returns true when the name is valid; on false the user has already seen the rules.
            return flag;
        }

        /// <summary>
        /// 检查服务器上是否存在MSSQL和MySQL及对应服务器的运行状态
        /// </summary>
        private void CheckMSSQLAndMySQL()
        {
            //MSSQLSERVER的系统服务名称为MSSQLSERVER,如果是独立的sql express版,系统服务名称应该是 MSSQL$SQLEXPRESS
            if (ServiceHelper.ExistService("MSSQLSERVER"))
            {
                // existMSSQL records that the service exists; existCanUseMSSQL additionally needs
                // ServiceHelper.CanStartService to return true.
                existMSSQL = true;
                if (ServiceHelper.CanStartService("MSSQLSERVER"))
                {
                    existCanUseMSSQL = true;
                }
            }
            else
            {
                // The Express instance is checked only when no default instance service is found.
                if (ServiceHelper.ExistService("MSSQL$SQLEXPRESS"))
                {
                    existMSSQL = true;
                    if (ServiceHelper.CanStartService("MSSQL$SQLEXPRESS"))
                    {
                        existCanUseMSSQL = true;
                    }
                }
            }

            // MySQL is checked on its own, whatever was found for MSSQL.
            if (ServiceHelper.ExistService("MySQL"))
            {
                existMySQL = true;
                if (ServiceHelper.CanStartService("MySQL"))
                {
                    existCanUseMySQL = true;
                }
            }
        }

        /// <summary>
        /// 设置窗体上数据库相关的控件是否能使用
        /// </summary>
        /// <param name="enable"></param>
        private void SetFormControlEnable(bool enable)
        {
            // Covers every input except the radio buttons and the create button, which
            // doJob_FormLoad sets on their own.
            checkBoxWinValidation.Enabled = enable;
            numUDMySQLPort.Enabled = enable;
            tbServerName.Enabled = enable;
            tbUserName.Enabled = enable;
            tbPassword.Enabled = enable;
            tbDatabaseName.Enabled = enable;
            numUDDatabaseSize.Enabled = enable;
            numUDLogSize.Enabled = enable;
            tbDatabaseDirPath.Enabled = enable;
            this.btnSelectDatabaseDir.Enabled = enable;
        }
      
        /// <summary>
        /// 窗体加载时执行的操作
        /// </summary>
        private void doJob_FormLoad()
        {
            // Runs on the worker thread; each UI change goes through this.Invoke, which waits for
            // the UI thread to run the setter before continuing.
            try
            {
                // Collects the message shown in red in labCheckResult; it stays empty when both
                // engines are usable.
                string sMySQLLablel = String.Empty;
                //检查服务器上是否存在MSSQL和MySQL及对应服务器的运行状态
                CheckMSSQLAndMySQL();

                //服务器上存在可用的MSSQL
                if (existCanUseMSSQL)
                {
                    // Checking MSSQL here raises rBtnMSSQL_CheckedChanged on the UI thread, which
                    // shows the MSSQL fields and fills in the default path.
                    this.Invoke(new setControlEnable_delegate(this.SetControlEnable), rBtnMSSQL, true);
                    this.Invoke(new setRadioBtnCheck_delegate(this.SetRadioBtnCheck), rBtnMSSQL, true);

                    // With both engines usable, MySQL is enabled but left unchecked, so MSSQL
                    // stays the default choice.
                    if (existCanUseMySQL)
                    {
                        this.Invoke(new setControlEnable_delegate(this.SetControlEnable), rBtnMySQL, true);
                    }
                    else
                    {
                        // In this branch the MySQL option stays disabled and the label reports
                        // that no usable MySQL was found.
                        rBtnMySQL.Enabled = false;
                        sMySQLLablel = "您没有安装可用的MySQL!";
                    }
                    //启动创建数据库按钮
                    this.Invoke(new setControlEnable_delegate(this.SetControlEnable), btnCreateDatabase, true);
                }
                else//服务器上不存在可用的MSSQL
                {
                    // Without a usable MSSQL the MSSQL option is disabled and unchecked before
                    // MySQL is considered.
                    this.Invoke(new setControlEnable_delegate(this.SetControlEnable), rBtnMSSQL, false);
                    this.Invoke(new setRadioBtnCheck_delegate(this.SetRadioBtnCheck), rBtnMSSQL, false);

                    if (existCanUseMySQL)
                    {
                        this.Invoke(new setControlEnable_delegate(this.SetControlEnable), rBtnMySQL, true);
                        this.Invoke(new setRadioBtnCheck_delegate(this.SetRadioBtnCheck), rBtnMySQL, true);
                        //启动创建数据库按钮
                        this.Invoke(new setControlEnable_delegate(this.SetControlEnable), btnCreateDatabase, true);
                        // MySQL becomes the only selectable engine, and the label explains why
                        // MSSQL is unavailable.
                        sMySQLLablel = "您没有安装可用的MSSQL!";
                    }
                    else
                    {
                        this.Invoke(new setControlEnable_delegate(this.SetControlEnable), rBtnMySQL, false);
                        // With neither engine usable, MSSQL is checked again although disabled, so
                        // its fields are shown, while the create button stays disabled.
                        this.Invoke(new setRadioBtnCheck_delegate(this.SetRadioBtnCheck), rBtnMSSQL,true);
                        //禁用创建数据库按钮
                        this.Invoke(new setControlEnable_delegate(this.SetControlEnable), btnCreateDatabase, false); 
                        sMySQLLablel = "没有检测到可用的MSSQL和MySQL！";
                    }
                }
                // Detection is finished: the busy picture and text are hidden, the result message
                // appears, and the input fields are enabled again.
                this.Invoke(new setControlVisable_delegate(this.SetControlVisable), pictureBoxCheck, false);
                this.Invoke(new setControlVisable_delegate(this.SetControlVisable), labCheck, false);
                this.Invoke(new setLabelValue_delegate(this.SetLabelValue), labCheckResult, sMySQLLablel);
                this.Invoke(new setFormControlEnable_delegate(this.SetFormControlEnable), true);
                checkthread.Abort();
            }
            catch (Exception ex)
            {
                // Exceptions from the service checks or from the Invoke calls are not shown to the
                // user; only their message is written to the log.
                SiteManager.WriteLog(ex.Message);       
            }
        }
        //委托设置控件的可见属性
        private void SetControlVisable(Control c, bool visable)
        {
            // Runs on the UI thread when called through setControlVisable_delegate.
            c.Visible = visable;
        }
        //委托设置控件的可用属性
        private void SetControlEnable(Control c, bool enable)
        {
            // Runs on the UI thread when called through setControlEnable_delegate.
            c.Enabled = enable; 
        }
        //委托设置radioButton是否被选中
        private void SetRadioBtnCheck(RadioButton rBtn, bool ischecked)
        {
            // Setting Checked raises the button's CheckedChanged handler, which changes which
            // fields are visible.
            rBtn.Checked = ischecked;
        }
        //委托设置label的文本属性值
        private void SetLabelValue(Control c, String value)
        {
            // Used only for labCheckResult, the red result label under the radio buttons.
            c.Text = value;
        }

        #endregion Private Custom Method

        /// <summary>
        /// 获取窗体消息,拖动窗体
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 0x201 is the Win32 left-button-down message for the client area; the form has no
            // border (FormBorderStyle.None), so it has no title bar to drag.
            if (m.Msg == 0x201)
            {
                // The press is rewritten as a non-client button-down with hit-test value 2 (the
                // caption), so Windows starts moving the window as if its title bar were dragged.
                m.Msg = 0x00A1; //拖动窗体
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(2);

            }

            // Every message, rewritten or not, still goes to the base handler.
            base.WndProc(ref m);
        }

    }
}
