/*
 * Collects a MySQL port, server name, user and password, and saves them as one connection string
 * in the application settings. The confirm handler checks the server, user and password fields in
 * that order and stops at the first empty one. It then writes the string under the key "MySql"
 * plus the trimmed server name, asking first if that key already exists. The dialog closes with OK
 * only after a value was written; the close button returns Cancel.
 */
using System;
using System.Windows.Forms;
using Mirevo.RemoteManager.Common;

namespace Mirevo.RemoteManager.DbManager
{
    public partial class DbConfigFrm : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DbConfigFrm()
        {
            InitializeComponent();
        }

        #region 属性
        private string _mySqlKey = string.Empty;
        /// <summary>
        /// MySql服务器Key
        /// </summary>
        public string mySqlKey
        {
            get { return _mySqlKey; }
            set { _mySqlKey = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that nothing was saved.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbServerName.Text.Trim()))
            {
                // The error mark goes on the blank label to the right of the text box, and
                // returning here leaves the later fields unchecked until this one is filled.
                errMsg.SetError(svrName, "*");
                return;
            }
            else 
            {
                // An empty message clears a mark left by an earlier failed click.
                errMsg.SetError(svrName, "");
            }

            if (string.IsNullOrEmpty(tbUserName.Text.Trim()))
            {
                errMsg.SetError(svrUser, "*");
                return;
            }
            else
            {
                errMsg.SetError(svrUser, "");
            }

            // Because the text is trimmed, a password of only spaces counts as empty and cannot be
            // saved.
            if (string.IsNullOrEmpty(tbPassword.Text.Trim()))
            {
                errMsg.SetError(svrPwd, "*");
                return;
            }
            else
            {
                errMsg.SetError(svrPwd, "");
            }

            //MySql连接字符串
            string serverVal = string.Format("Location={0};User ID={1};Password={2};Port={3};Data Source={4};Extended Properties=\"\""
                ,tbServerName.Text.Trim(), tbUserName.Text.Trim(), tbPassword.Text.Trim(),numUDMySQLPort.Value,"");

            // For server " db1 " with defaults, the key is "MySqldb1" and the value begins
            // "Location=db1;User ID=root;", with "Port=3306;Data Source=;".
            if (Configuration.AppSettingKeyExists(string.Format("MySql{0}", tbServerName.Text.Trim())))
            {
                if (DialogResult.OK == MessageBox.Show("该配置已经存在，是否覆盖现有配置？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                {
                    Configuration.SetValutToConfig("MySql" + tbServerName.Text.Trim(), serverVal);
                }
                else 
                {
                    // Declining the overwrite keeps the dialog open so another server name can be
                    // entered.
                    tbServerName.Focus();
                    return;
                }
            }
            else
            {
                Configuration.SetValutToConfig("MySql" + tbServerName.Text.Trim(), serverVal);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DbConfigFrm_Load(object sender, EventArgs e)
        {
            //设置默认端口为3306
            numUDMySQLPort.Value = 3306;
        }
        #endregion
    }
}
