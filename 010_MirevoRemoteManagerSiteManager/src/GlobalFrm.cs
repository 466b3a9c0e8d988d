/*
 * Shows and edits the site manager's global settings, which are kept as "value" attributes of
 * nodes in Site.xml in the application startup folder. The constructor detects installed database
 * servers and an FTP service. The Load handler reads the file into the public fields and the
 * controls. Checkbox availability comes from what was detected, and the checked state comes from
 * the file. The two browse buttons re-check that both folders exist and turn Save on or off, and
 * Save validates the input before writing the same nodes back and closing with an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mirevo.RemoteManager.Controls;
using System.Xml;
using Mirevo.RemoteManager.Common.DbHelper;
using Cysafen.Knight.Core.WebComponent;

namespace Mirevo.RemoteManager.SiteManager
{
    public class GlobalFrm : Form
    {
        #region 界面字段
        private ButtonEx btnBrowserLogDir;
        private TextBoxEx tbLogDir;
        private Label labLogDir;
        private CheckBox edtFtpSupport;
        private CheckBox edtDbSupport;
        private ButtonEx btnBrowserDocroot;
        private TextBoxEx tbDocumentRoot;
        private Label labDocRootDir;
        private ButtonEx btnSave;
        private ComboBox cbDbType;
        private Label lblErrors;
        private ToolTip tips;
        #endregion
        /// <summary>
        /// Set once in the constructor from service detection; they decide whether the checkboxes
        /// can be used and whether Save reads their state.
        /// </summary>
        private bool _isDbExist = false;
        private bool _isFtpExist = false;
        /// <summary>
        /// Hold the values loaded from Site.xml and are overwritten with the saved values on a
        /// successful save, so after an OK result they reflect the file.
        /// </summary>
        public string _webSiteRoot = String.Empty;
        public string _webSiteLog = String.Empty;
        public bool _isSupportDb = false;
        public bool _isSupportFtp = false;
        /// <summary>
        /// Startup folder with a guaranteed trailing backslash, filled in Load and reused by Save
        /// to build the Site.xml path.
        /// </summary>
        private string AppRoot = String.Empty;
        private IContainer components = null;

        #region 构造函数
        public GlobalFrm()
        {
            InitializeComponent();
            //判断环境是安装有数据库
            _isDbExist = DataBaseUtits.ChkMSSvrExists() | DataBaseUtits.ChkMYSQLSvrExists();
            //判断环境是否安装有FTP服务
            _isFtpExist = FtpManager.ExistUsefulFTP();
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 界面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GlobalFrm_Load(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            AppRoot = Application.StartupPath;
            // Ensures a trailing separator so that, for example, C:\App becomes C:\App\ and the
            // file path is C:\App\Site.xml.
            AppRoot = AppRoot.EndsWith("\\") ? AppRoot : AppRoot + "\\";
            doc.Load(AppRoot + "Site.xml");
            // A missing node or value attribute makes this throw, and Load has no exception
            // handling.
            _webSiteRoot = doc.SelectSingleNode("//Global.SiteRoot").Attributes["value"].Value;
            _webSiteLog = doc.SelectSingleNode("//Global.SiteLog").Attributes["value"].Value;
            // Boolean.Parse accepts True or false in any case and throws on anything else; Save
            // writes bool.ToString, which reads back correctly.
            _isSupportDb = Boolean.Parse(doc.SelectSingleNode("//Global.SupportDatabase").Attributes["value"].Value);
            _isSupportFtp = Boolean.Parse(doc.SelectSingleNode("//Global.SupportFtp").Attributes["value"].Value);

            tbDocumentRoot.Text = _webSiteRoot;
            tbLogDir.Text = _webSiteLog;

            // Checkboxes are usable only when the service was detected, but they still show the
            // state stored in the file.
            edtDbSupport.Enabled = _isDbExist;
            edtFtpSupport.Enabled = _isFtpExist;

            // Changing Checked here raises edtDbSupport_CheckedChanged, which also syncs the
            // combo's enabled state.
            edtDbSupport.Checked = _isSupportDb;
            edtFtpSupport.Checked = _isSupportFtp;
            cbDbType.Enabled = _isSupportDb;

            //初始化数据库DbType
            if(DataBaseUtits.ChkMSSvrExists())
            {
                cbDbType.Items.Add("MSSQL");
            }
            if(DataBaseUtits.ChkMYSQLSvrExists())
            {
                cbDbType.Items.Add("MYSQL");
            }
            //根据文件夹是否存在做出错误提示
            bool enabledSave = Directory.Exists(tbDocumentRoot.Text.Trim()) && Directory.Exists(tbLogDir.Text.Trim());
            // The three branches pick the message: root exists means only the log folder is
            // missing; otherwise both are missing unless the log folder exists. For example, if
            // the root is missing and the log folder exists, the third branch runs.
            if(!enabledSave)
            {
                btnSave.Enabled = false;
                if(Directory.Exists(tbDocumentRoot.Text.Trim()))
                {
                    lblErrors.Text = "当前【日志目录】不可用选择请重新指定";
                    tips.Show("日志目录不可用",tbLogDir,tbLogDir.Location.X,tbLogDir.Location.Y,5000);
                } else if(!Directory.Exists(tbLogDir.Text.Trim()))
                {
                    lblErrors.Text = "当前【网站目录】，【日志目录】不可用选择请重新指定";      
                } else
                {
                    lblErrors.Text = "当前【网站目录】不可用选择请重新指定";
                    tips.Show("网站目录不可用", tbDocumentRoot, tbDocumentRoot.Location.X, tbDocumentRoot.Location.Y, 5000);
                }
                
            } else
            {
                btnSave.Enabled = true;
                lblErrors.Text = String.Empty;
            }
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if(String.IsNullOrEmpty(tbDocumentRoot.Text.Trim()))
            {
                MessageBox.Show("网站目录不可为空！", "提示",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);
                tbDocumentRoot.Focus();
                return;
            }
            if(String.IsNullOrEmpty(tbLogDir.Text.Trim()))
            {
                MessageBox.Show("网站日志目录不可为空！", "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                tbLogDir.Focus();
                return;
            }
            // When no database server was detected, the disabled checkbox is ignored and the value
            // loaded from the file is kept; FTP works the same way.
            if(_isDbExist)
            {
                _isSupportDb = edtDbSupport.Checked;
            }
            if(_isFtpExist)
            {
                _isSupportFtp = edtFtpSupport.Checked;
            }
            String dbType = String.Empty;
            //当支持数据库的时候 选择数据库类型
            if(edtDbSupport.Checked)
            {
                // The combo starts with the placeholder text set in InitializeComponent, so
                // leaving it untouched aborts the save.
                if(!cbDbType.Text.Equals("选择数据库"))
                {
                    dbType = cbDbType.Text;
                } else
                {
                    MessageBox.Show("请为数据库支持选择一个可用的数据库！", "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                    return;
                }
            }
            //执行保存
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(AppRoot + "Site.xml");
                // Each field is updated along with its node, but the fields keep their new values
                // even if a later step or the file save throws.
                doc.SelectSingleNode("//Global.SiteRoot").Attributes["value"].Value = tbDocumentRoot.Text.Trim();
                _webSiteRoot = tbDocumentRoot.Text.Trim();
                doc.SelectSingleNode("//Global.SiteLog").Attributes["value"].Value = tbLogDir.Text.Trim();
                _webSiteLog = tbLogDir.Text.Trim();
                doc.SelectSingleNode("//Global.SupportDatabase").Attributes["value"].Value = _isSupportDb.ToString();
                // Only the exact text MSSQL maps to the first name; any other value, including an
                // empty one when database support is off, writes MySqlDatabase.
                doc.SelectSingleNode("//Global.SupportDatabase").Attributes["DbType"].Value = String.Format("{0}", dbType.Equals("MSSQL") ? "MsSqlDababase" : "MySqlDatabase");
                doc.SelectSingleNode("//Global.SupportFtp").Attributes["value"].Value = _isSupportFtp.ToString();
                doc.Save(AppRoot + "Site.xml");
                MessageBox.Show("设置成功！", "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                // Marks the dialog as accepted so the caller knows the public fields now match the
                // saved file.
                this.DialogResult = DialogResult.OK;
                this.Close();
            } catch(Exception ex)
            {
                // Errors from loading, node lookup or saving are logged with their message, and
                // the form closes without an OK result.
                SiteManager.WriteLog(String.Format("站点全局设置时，发生错误：{0}",ex.Message));
                MessageBox.Show("设置失败，失败原因已记录到日志中！", "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                this.Close();
            }
        }
        /// <summary>
        /// 选择指定文件夹
        /// 设置网站站点文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowserDocroot_Click(object sender, EventArgs e)
        {
            FolderDialog(tbDocumentRoot);
            //根据文件夹是否存在做出错误提示
            bool enabledSave = Directory.Exists(tbDocumentRoot.Text.Trim()) && Directory.Exists(tbLogDir.Text.Trim());
            if(!enabledSave)
            {
                btnSave.Enabled = false;
                if(Directory.Exists(tbDocumentRoot.Text.Trim()))
                {
                    lblErrors.Text = "当前【日志目录】不可用选择请重新指定";
                    tips.Show("日志目录不可用",tbLogDir,tbLogDir.Location.X,tbLogDir.Location.Y,5000);
                } else if(!Directory.Exists(tbLogDir.Text.Trim()))
                {
                    lblErrors.Text = "当前【网站目录】，【日志目录】不可用选择请重新指定";      
                } else
                {
                    lblErrors.Text = "当前【网站目录】不可用选择请重新指定";
                    tips.Show("网站目录不可用", tbDocumentRoot, tbDocumentRoot.Location.X, tbDocumentRoot.Location.Y, 5000);
                }

            } else
            {
                btnSave.Enabled = true;
                lblErrors.Text = String.Empty;
            }
        }

        /// <summary>
        /// 选择指定文件夹
        /// 设置网站日志文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowserLogDir_Click(object sender, EventArgs e)
        {
            FolderDialog(tbLogDir);
            //根据文件夹是否存在做出错误提示
            bool enabledSave = Directory.Exists(tbDocumentRoot.Text.Trim()) && Directory.Exists(tbLogDir.Text.Trim());
            if(!enabledSave)
            {
                btnSave.Enabled = false;
                if(Directory.Exists(tbDocumentRoot.Text.Trim()))
                {
                    lblErrors.Text = "当前【日志目录】不可用选择请重新指定";
                    tips.Show("日志目录不可用", tbLogDir, tbLogDir.Location.X, tbLogDir.Location.Y, 5000);
                } else if(!Directory.Exists(tbLogDir.Text.Trim()))
                {
                    lblErrors.Text = "当前【网站目录】，【日志目录】不可用选择请重新指定";
                } else
                {
                    lblErrors.Text = "当前【网站目录】不可用选择请重新指定";
                    tips.Show("网站目录不可用", tbDocumentRoot, tbDocumentRoot.Location.X, tbDocumentRoot.Location.Y, 5000);
                }

            } else
            {
                btnSave.Enabled = true;
                lblErrors.Text = String.Empty;
            }
        }

        /// <summary>
        /// Writes the chosen path into the given textbox; a cancelled dialog leaves it unchanged.
        /// </summary>
        private void FolderDialog(TextBox t)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "选择站点的路径！如果不是自定义的站点路径，请保持默认的信息，创建站点会自动创建该路径！";
            if(DialogResult.OK == dlg.ShowDialog())
            {
                String folderpath = dlg.SelectedPath;
                // Any path containing the desktop path, such as a subfolder on the desktop, is
                // rejected with a message and not applied.
                if(folderpath.Contains(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)))
                    MessageBox.Show("请不要把目录的位置放置在您的桌面上！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else t.Text = folderpath;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the database type combo usable only while database support is checked.
        /// </summary>
        private void edtDbSupport_CheckedChanged(object sender,EventArgs e)
        {
            bool isChecked = edtDbSupport.Checked;
            if(isChecked)
            {
                cbDbType.Enabled = true;
            } else
            {
                cbDbType.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both path textboxes are read-only, so paths change only through the browse buttons. The
        /// ToolTip is created with the components container so that Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlobalFrm));
            this.tbLogDir = new TextBoxEx();
            this.labLogDir = new Label();
            this.edtFtpSupport = new CheckBox();
            this.edtDbSupport = new CheckBox();
            this.tbDocumentRoot = new TextBoxEx();
            this.labDocRootDir = new Label();
            this.btnSave = new ButtonEx();
            this.btnBrowserDocroot = new ButtonEx();
            this.btnBrowserLogDir = new ButtonEx();
            this.cbDbType = new ComboBox();
            this.lblErrors = new Label();
            this.tips = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tbLogDir
            // 
            this.tbLogDir.BackColor = Color.FromArgb(246, 251, 254);
            this.tbLogDir.BorderStyle = BorderStyle.None;
            this.tbLogDir.Location = new Point(71, 38);
            this.tbLogDir.Name = "tbLogDir";
            this.tbLogDir.ReadOnly = true;
            this.tbLogDir.ShowLine = true;
            this.tbLogDir.Size = new Size(239, 14);
            this.tbLogDir.TabIndex = 52;
            // 
            // labLogDir
            // 
            this.labLogDir.AutoSize = true;
            this.labLogDir.Location = new Point(10, 43);
            this.labLogDir.Name = "labLogDir";
            this.labLogDir.Size = new Size(65, 12);
            this.labLogDir.TabIndex = 54;
            this.labLogDir.Text = "日志目录：";
            // 
            // edtFtpSupport
            // 
            this.edtFtpSupport.AutoSize = true;
            this.edtFtpSupport.Location = new Point(187, 74);
            this.edtFtpSupport.Name = "edtFtpSupport";
            this.edtFtpSupport.Size = new Size(66, 16);
            this.edtFtpSupport.TabIndex = 55;
            this.edtFtpSupport.Text = "FTP支持";
            this.edtFtpSupport.UseVisualStyleBackColor = true;
            // 
            // edtDbSupport
            // 
            this.edtDbSupport.AutoSize = true;
            this.edtDbSupport.Location = new Point(12, 74);
            this.edtDbSupport.Name = "edtDbSupport";
            this.edtDbSupport.Size = new Size(84, 16);
            this.edtDbSupport.TabIndex = 56;
            this.edtDbSupport.Text = "数据库支持";
            this.edtDbSupport.UseVisualStyleBackColor = true;
            this.edtDbSupport.CheckedChanged += new EventHandler(this.edtDbSupport_CheckedChanged);
            // 
            // tbDocumentRoot
            // 
            this.tbDocumentRoot.BackColor = Color.FromArgb(246, 251, 254);
            this.tbDocumentRoot.BorderStyle = BorderStyle.None;
            this.tbDocumentRoot.Location = new Point(71, 10);
            this.tbDocumentRoot.Name = "tbDocumentRoot";
            this.tbDocumentRoot.ReadOnly = true;
            this.tbDocumentRoot.ShowLine = true;
            this.tbDocumentRoot.Size = new Size(239, 14);
            this.tbDocumentRoot.TabIndex = 57;
            // 
            // labDocRootDir
            // 
            this.labDocRootDir.AutoSize = true;
            this.labDocRootDir.Location = new Point(10, 15);
            this.labDocRootDir.Name = "labDocRootDir";
            this.labDocRootDir.Size = new Size(65, 12);
            this.labDocRootDir.TabIndex = 59;
            this.labDocRootDir.Text = "网站目录：";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(238, 247, 253);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.Transparent;
            this.btnSave.Location = new Point(265, 68);
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = (Image)resources.GetObject("btnSave.NormalImage");
            this.btnSave.PressedImage = null;
            this.btnSave.Size = new Size(75, 30);
            this.btnSave.TabIndex = 60;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnBrowserDocroot
            // 
            this.btnBrowserDocroot.BackColor = Color.Transparent;
            this.btnBrowserDocroot.FlatStyle = FlatStyle.Flat;
            this.btnBrowserDocroot.ForeColor = Color.Transparent;
            this.btnBrowserDocroot.Location = new Point(316, 6);
            this.btnBrowserDocroot.Name = "btnBrowserDocroot";
            this.btnBrowserDocroot.NormalImage = (Image)resources.GetObject("btnBrowserDocroot.NormalImage");
            this.btnBrowserDocroot.PressedImage = null;
            this.btnBrowserDocroot.Size = new Size(24, 24);
            this.btnBrowserDocroot.TabIndex = 58;
            this.btnBrowserDocroot.UseVisualStyleBackColor = false;
            this.btnBrowserDocroot.Click += new EventHandler(this.btnBrowserDocroot_Click);
            // 
            // btnBrowserLogDir
            // 
            this.btnBrowserLogDir.FlatStyle = FlatStyle.Flat;
            this.btnBrowserLogDir.ForeColor = Color.Transparent;
            this.btnBrowserLogDir.Location = new Point(316, 37);
            this.btnBrowserLogDir.Name = "btnBrowserLogDir";
            this.btnBrowserLogDir.NormalImage = (Image)resources.GetObject("btnBrowserLogDir.NormalImage");
            this.btnBrowserLogDir.PressedImage = null;
            this.btnBrowserLogDir.Size = new Size(24, 24);
            this.btnBrowserLogDir.TabIndex = 53;
            this.btnBrowserLogDir.UseVisualStyleBackColor = true;
            this.btnBrowserLogDir.Click += new EventHandler(this.btnBrowserLogDir_Click);
            // 
            // cbDbType
            // 
            this.cbDbType.FormattingEnabled = true;
            this.cbDbType.Location = new Point(98, 72);
            this.cbDbType.Name = "cbDbType";
            this.cbDbType.Size = new Size(87, 20);
            this.cbDbType.TabIndex = 61;
            this.cbDbType.Text = "选择数据库";
            // 
            // lblErrors
            // 
            this.lblErrors.AutoSize = true;
            this.lblErrors.ForeColor = Color.Red;
            this.lblErrors.Location = new Point(10, 98);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new Size(0, 12);
            this.lblErrors.TabIndex = 62;
            // 
            // tips
            // 
            this.tips.IsBalloon = true;
            // 
            // GlobalFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(246, 251, 254);
            this.ClientSize = new Size(357, 119);
            this.Controls.Add(this.lblErrors);
            this.Controls.Add(this.cbDbType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBrowserDocroot);
            this.Controls.Add(this.tbDocumentRoot);
            this.Controls.Add(this.labDocRootDir);
            this.Controls.Add(this.edtDbSupport);
            this.Controls.Add(this.edtFtpSupport);
            this.Controls.Add(this.btnBrowserLogDir);
            this.Controls.Add(this.tbLogDir);
            this.Controls.Add(this.labLogDir);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "站点全局配置选项";
            this.Load += new EventHandler(this.GlobalFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
