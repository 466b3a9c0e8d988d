/*
 * A borderless dialog that stores connection settings for a local MySQL or SQL Server database
 * through SqlHelper.setAppSetting, makes sure that engine's Windows service is running, and then
 * initializes the database. Picking a type in comboBox1 reloads that type's stored values into the
 * shared text boxes and shows the panel that belongs to it. Saving runs from button1_Click, which
 * writes the settings and starts the service, to myConfigManage, which checks the required fields,
 * initializes, and asks the owning ucDataBackup to reload its list before closing. Left clicks on
 * the form surface are turned into caption clicks so the window can be dragged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Data.SqlClient;
using Mirevo.RemoteManager.DataBackup.Properties;

namespace Mirevo.RemoteManager.DataBackup
{
    public class sysSetForm : Form
    {
        private System.Windows.Forms.ComboBox comboBox1;
        private Mirevo.RemoteManager.Controls.ButtonEx button1;
        private System.Windows.Forms.TextBox txtPsw;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel paMySql;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.Panel paSqlVali;
        private System.Windows.Forms.CheckBox cbWS;
        private Mirevo.RemoteManager.Controls.ButtonEx buttonEx1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 获取或设置一个窗体句柄
        /// </summary>
        ucDataBackup mainform = null;
        /// <summary>
        /// The form keeps theform so that reSetListBox can call getDbListObj on it after a
        /// successful save.
        /// </summary>
        public sysSetForm( ucDataBackup theform)
        {
            InitializeComponent();
            mainform = theform;
        }
        /// <summary>
        /// 窗体移动响应事件
        /// </summary>
        /// <param name="m">窗口消息</param>
        protected override void WndProc(ref Message m)
        {
            // Child controls get their own mouse messages, so only presses on the form's own
            // surface are rewritten; Windows then treats them as a press on the title bar and
            // starts a drag.
            if (m.Msg == 0x201)  //WM_LBUTTONDOWN
            {
                m.Msg = 0xA1;  //WM_NCLBUTTONDOWN
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(2); //HT_CAPTION
            }
            base.WndProc(ref m);
        }

        #region 控件事件处理
        /// <summary>
        /// 保存按钮，保存配置信息
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件体</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The branches compare item text, so the placeholder at index 0 matches neither and
            // falls through to myConfigManage, which asks for a database type.
            if (comboBox1.Text == "mysql")
            {
                if (SqlHelper.checkServerExists("MySQL") == false)
                {
                    MessageBox.Show("本地计算机未安装MySQL服务！");
                    return;
                }
                // A blank user, server or port keeps the value stored earlier, but the password is
                // always written, so a blank password clears the stored one.
                if (txtUser.Text.Trim() != "")
                {
                    SqlHelper.setAppSetting("mysqluid", txtUser.Text.Trim());
                }
                SqlHelper.setAppSetting("mysqlpsw", txtPsw.Text.Trim());

                if (txtServer.Text.Trim() != "")
                {
                    SqlHelper.setAppSetting("mysqlDNS", txtServer.Text.Trim());
                }
                if (txtport.Text.Trim() != "")
                {
                    SqlHelper.setAppSetting("mysqlport", txtport.Text.Trim());
                }
                // Index 0 is the placeholder item, so dbsort is written only when a real engine is
                // selected.
                if (comboBox1.SelectedIndex != 0)
                {
                    SqlHelper.setAppSetting("dbsort", "mysql");
                }
                // Start blocks the dialog until the service leaves the start-pending state. A
                // service that cannot be started is reported and ends the save.
                try
                {
                    ServiceController serviceController = new ServiceController("MySQL");
                    if (serviceController.Status != ServiceControllerStatus.Running)
                    {
                        serviceController.Start();
                        // Waiting here lets myConfigManage reach a service that has finished
                        // starting rather than one still in StartPending.
                        waitWhileStarting(serviceController);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("MySQL服务启动失败！");
                    return;
                }
            }
            else if (comboBox1.Text == "mssql")
            {
                if (SqlHelper.checkServerExists("MSSQLSERVER") == false)
                {
                    MessageBox.Show("本地计算机未安装MSSQLSERVER服务！");
                    return;
                }
                if (txtUser.Text.Trim() != "")
                {
                    SqlHelper.setAppSetting("sqluid", txtUser.Text.Trim());
                }
                SqlHelper.setAppSetting("sqlpsw", txtPsw.Text.Trim());

                if (txtServer.Text.Trim() != "")
                {
                    SqlHelper.setAppSetting("sqlDNS", txtServer.Text.Trim());
                }
                if (comboBox1.SelectedIndex != 0)
                {
                    SqlHelper.setAppSetting("dbsort", comboBox1.SelectedItem.ToString());
                }
                // Stored as "true" or "false", which comboBox1_SelectedIndexChanged reads back
                // with Convert.ToBoolean.
                SqlHelper.setAppSetting("winValidate", cbWS.Checked.ToString().ToLower());
                // Any failure with the default instance, including its service not existing, falls
                // back to the SQLEXPRESS named instance. A failure there is reported and ends the
                // save.
                try
                {
                    ServiceController serviceController = new ServiceController("MSSQLSERVER");
                    if (serviceController.Status != ServiceControllerStatus.Running)
                    {
                        serviceController.Start();
                        waitWhileStarting(serviceController);
                    }
                }
                catch
                {
                    try
                    {
                        ServiceController serviceController = new ServiceController("MSSQL$SQLEXPRESS");
                        if (serviceController.Status != ServiceControllerStatus.Running)
                        {
                            serviceController.Start();
                            waitWhileStarting(serviceController);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("MSSQL服务启动失败！");
                        return;
                    }
                }
            }
            // Reached after the chosen engine's service is running, or directly when the
            // placeholder is selected. Settings are already written, so a validation failure below
            // leaves them stored.
            myConfigManage();
        }
        /// <summary>
        /// 环境配置
        /// </summary>
        private void myConfigManage()
        {
            if (comboBox1.SelectedItem.ToString() == "mssql")
            {
                try
                {
                    // With Windows authentication the server name is the only field required here;
                    // user and password are not checked.
                    if (cbWS.Checked)
                    {
                        if (txtServer.Text.Trim() == "")
                        {
                            MessageBox.Show("请输入服务器名！");
                            return;
                        }
                    }

                     // initialization, the list reload and Close all sit in this try, so an
                     // exception from any of them is reported by the catch below and leaves the
                     // dialog open.
                     SqlHelper.initDb();
                     MessageBox.Show("配置成功！");
                    reSetListBox();
                    Close();
                }
                catch
                {
                    MessageBox.Show("配置信息有误,MSSQL初始化失败，请重新配置！");
                }

            }
            else if (comboBox1.SelectedItem.ToString() == "mysql")
            {
                try
                {
                    // Fields are checked in the order port, server, user, password, and only the
                    // first empty one is reported. These checks do not trim, so a field of spaces
                    // passes here even though button1_Click did not save it.
                    if (txtport.Text == "")
                    {
                        MessageBox.Show("请输入端口号！");
                    }
                    else if (txtServer.Text == "")
                    {
                        MessageBox.Show("请输入服务器名！");
                    }
                    else if (txtUser.Text == "")
                    {
                        MessageBox.Show("请输入用户名！");
                    }
                    else if (txtPsw.Text == "")
                    {
                        MessageBox.Show("请输入密码！");
                    }
                    else
                    {
                        MysqlHelper.IniDb();
                        MessageBox.Show("配置成功！");
                        reSetListBox();
                        Close();
                    }
                }
                catch
                {
                    MessageBox.Show("配置信息有误,MySQL初始化失败，请重新配置！如果您确认信息填写无误，请检查认该账户是否有远程登陆权限！");
                }

            }
            else
            {
                MessageBox.Show("请选择数据库类型！");
                return;
            }
        }
        /// <summary>
        /// 重置数据库链接
        /// </summary>
        private void reSetListBox()
        {
            // Lets the owning control rebuild its database list from the settings just saved.
            mainform.getDbListObj();
        }

        /// <summary>
        /// Waits while the service is still starting, so a service that stops instead ends the wait.
        /// </summary>
        private static void waitWhileStarting(ServiceController serviceController)
        {
            // ServiceController caches the status until Refresh, so it is read fresh before the
            // first test and after each 250 ms sleep. There is no time limit: the loop ends only
            // when the status leaves StartPending, whether the service ends up running or stopped.
            serviceController.Refresh();
            while (serviceController.Status == ServiceControllerStatus.StartPending)
            {
                System.Threading.Thread.Sleep(250);
                serviceController.Refresh();
            }
        }

        private void sysSetForm_Load(object sender, EventArgs e)
        {
            // Selecting the placeholder raises SelectedIndexChanged, which hides both engine
            // panels when the form opens.
            comboBox1.SelectedIndex = 0;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem.ToString() == "mysql")
            {
                paMySql.Visible = true;
                paSqlVali.Visible = false;
                txtUser.Enabled = true;
                txtPsw.Enabled = true;
                // Moves the port panel from its designer position (13, 46) down to (13, 78), so it
                // no longer sits at the combo box row.
                paMySql.Location = new System.Drawing.Point(13, 78);
                txtUser.Text = SqlHelper.getAppSetting("mysqluid");
                txtport.Text = SqlHelper.getAppSetting("mysqlport");
                txtServer.Text = 
                    SqlHelper.getAppSetting("mysqlDNS");
                txtPsw.Text = 
                    SqlHelper.getAppSetting("mysqlpsw");
            }
            else if (comboBox1.SelectedItem.ToString() == "mssql")
            {
                paMySql.Visible = false;
                paSqlVali.Visible = true;
                txtUser.Text = SqlHelper.getAppSetting("sqluid");
                txtServer.Text =SqlHelper.getAppSetting("sqlDNS");
                txtPsw.Text = SqlHelper.getAppSetting("sqlpsw");
                txtport.Text = SqlHelper.getAppSetting("sqlport");
                // A stored true checks the box, and that raises checkBox1_CheckedChanged. This
                // code never unchecks it, so a box already checked stays checked even when the
                // stored value is false.
                if (Convert.ToBoolean(SqlHelper.getAppSetting("winValidate")))
                {
                    cbWS.Checked = true;
                }
                // This repeats the enabling rule because CheckedChanged does not fire when the box
                // already has the wanted state.
                if (cbWS.Checked)
                {
                    txtUser.Enabled = false;
                    txtPsw.Enabled = false;
                }
                else
                {
                    txtUser.Enabled = true;
                    txtPsw.Enabled = true;
                }
            }
            else
            {
                // The text boxes keep whatever values the previously selected engine loaded.
                paMySql.Visible = false;
                paSqlVali.Visible = false;
            }
        }

    

        /// <summary>
        /// Only the Enabled state changes. The user and password text stays in the boxes, and
        /// button1_Click still saves it.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbWS.Checked)
            {
                txtUser.Enabled = false;
                txtPsw.Enabled = false;
            }
            else
            {
                txtUser.Enabled = true;
                txtPsw.Enabled = true;
            }
        }

        /// <summary>
        /// Closes without saving. Settings written by an earlier save that failed later on stay
        /// stored.
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// 所有所用到的资源在此清理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// comboBox1 lists the placeholder first, then "mysql", then "mssql". The handlers depend
        /// on both that order and that exact text.
        /// </summary>
        private void InitializeComponent()
        {
            paSqlVali = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            cbWS = new System.Windows.Forms.CheckBox();
            paMySql = new System.Windows.Forms.Panel();
            txtport = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            comboBox1 = new System.Windows.Forms.ComboBox();
            button1 = new Mirevo.RemoteManager.Controls.ButtonEx();
            txtPsw = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtUser = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            txtServer = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            buttonEx1 = new Mirevo.RemoteManager.Controls.ButtonEx();
            paSqlVali.SuspendLayout();
            paMySql.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // paSqlVali
            // 
            paSqlVali.BackColor = System.Drawing.Color.Transparent;
            paSqlVali.Controls.Add(label6);
            paSqlVali.Controls.Add(label5);
            paSqlVali.Controls.Add(cbWS);
            paSqlVali.Location = new System.Drawing.Point(6, 82);
            paSqlVali.Name = "paSqlVali";
            paSqlVali.Size = new System.Drawing.Size(211, 27);
            paSqlVali.TabIndex = 6;
            paSqlVali.Visible = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(115, 7);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(83, 12);
            label6.TabIndex = 0;
            label6.Text = "(默认SQl验证)";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(5, 7);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(83, 12);
            label5.TabIndex = 1;
            label5.Text = "Windows验证：";
            // 
            // cbWS
            // 
            cbWS.AutoSize = true;
            cbWS.Location = new System.Drawing.Point(94, 7);
            cbWS.Name = "cbWS";
            cbWS.Size = new System.Drawing.Size(15, 14);
            cbWS.TabIndex = 0;
            cbWS.UseVisualStyleBackColor = true;
            cbWS.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // paMySql
            // 
            paMySql.BackColor = System.Drawing.Color.Transparent;
            paMySql.Controls.Add(txtport);
            paMySql.Controls.Add(label1);
            paMySql.Location = new System.Drawing.Point(13, 46);
            paMySql.Name = "paMySql";
            paMySql.Size = new System.Drawing.Size(177, 29);
            paMySql.TabIndex = 5;
            paMySql.Visible = false;
            // 
            // txtport
            // 
            txtport.Location = new System.Drawing.Point(73, 5);
            txtport.Name = "txtport";
            txtport.Size = new System.Drawing.Size(100, 21);
            txtport.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 1;
            label1.Text = "端口号：";
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {
            "请选择数据库类型",
            "mysql",
            "mssql"});
            comboBox1.Location = new System.Drawing.Point(53, 24);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(125, 20);
            comboBox1.TabIndex = 0;
            comboBox1.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            button1.Cursor = System.Windows.Forms.Cursors.Hand;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button1.Location = new System.Drawing.Point(77, 257);
            button1.Name = "button1";
            button1.NormalImage = Mirevo.RemoteManager.DataBackup.Properties.Resources.确定;
            button1.PressedImage = null;
            button1.Size = new System.Drawing.Size(60, 25);
            button1.TabIndex = 4;
            button1.Text = "确定";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // txtPsw
            // 
            txtPsw.Location = new System.Drawing.Point(91, 216);
            txtPsw.Name = "txtPsw";
            txtPsw.PasswordChar = '*';
            txtPsw.Size = new System.Drawing.Size(100, 21);
            txtPsw.TabIndex = 3;
            txtPsw.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(18, 180);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 8;
            label2.Text = "登录用户：";
            // 
            // txtUser
            // 
            txtUser.Location = new System.Drawing.Point(91, 174);
            txtUser.Name = "txtUser";
            txtUser.Size = new System.Drawing.Size(100, 21);
            txtUser.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Location = new System.Drawing.Point(18, 221);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 12);
            label3.TabIndex = 9;
            label3.Text = "登录密码：";
            // 
            // txtServer
            // 
            txtServer.Location = new System.Drawing.Point(90, 130);
            txtServer.Name = "txtServer";
            txtServer.Size = new System.Drawing.Size(100, 21);
            txtServer.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.ForeColor = System.Drawing.SystemColors.MenuText;
            label4.Location = new System.Drawing.Point(17, 136);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 7;
            label4.Text = "服务器名：";
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(comboBox1);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(paSqlVali);
            groupBox1.Controls.Add(txtUser);
            groupBox1.Controls.Add(paMySql);
            groupBox1.Controls.Add(txtServer);
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txtPsw);
            groupBox1.Location = new System.Drawing.Point(12, 43);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(223, 293);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "环境配置";
            // 
            // buttonEx1
            // 
            buttonEx1.Location = new System.Drawing.Point(191, -1);
            buttonEx1.Name = "buttonEx1";
            buttonEx1.NormalImage = Mirevo.RemoteManager.DataBackup.Properties.Resources.minclose;
            buttonEx1.PressedImage = null;
            buttonEx1.Size = new System.Drawing.Size(47, 23);
            buttonEx1.TabIndex = 0;
            buttonEx1.Text = "buttonEx1";
            buttonEx1.UseVisualStyleBackColor = true;
            buttonEx1.Click += new System.EventHandler(buttonEx1_Click);
            // 
            // sysSetForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = Mirevo.RemoteManager.DataBackup.Properties.Resources.downloadsetbg;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(247, 350);
            Controls.Add(groupBox1);
            Controls.Add(buttonEx1);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "sysSetForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "备份环境配置";
            Load += new System.EventHandler(sysSetForm_Load);
            paSqlVali.ResumeLayout(false);
            paSqlVali.PerformLayout();
            paMySql.ResumeLayout(false);
            paMySql.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);

        }

    }
}
