/*
 * A Windows Forms user control that shows local SQL Server and MySQL servers in a tree, with their
 * databases beneath them. It runs create, attach, backup, restore, compress, delete and SQL-script
 * operations against the selected server. On load, servers named in configuration are added as
 * unconnected nodes. If there are none, a background thread probes the two services, builds access
 * objects and repaints the tree through Invoke. Most operations fetch their access object from
 * DbObj using the current connection text, so a server's node text, its DbObj key and its
 * configuration section name must be the same string. initPath holds the data directory that
 * prefills paths and dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.DbHelper;
using Cysafen.Knight.Core.Database;
using Cysafen.Knight.Core.WebComponent;
using Mirevo.RemoteManager.Common.Utility;
using Mirevo.RemoteManager.Controls;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Mirevo.RemoteManager.DbManager
{
    /// <summary>
    /// Keeps one access object per connected server in DbObj and mirrors each as a top-level tree
    /// node named dbPrefix plus the key. Database child nodes are keyed and titled by the database
    /// name alone. Operation groups stay disabled until PaintTreeNode draws a connected server.
    /// </summary>
    public class ucDbManager : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 非托管资源资源
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 用于存储数据库访问对象
        /// </summary>
        private Dictionary<String, Database> DbObj = new Dictionary<string, Database>();

        /// <summary>
        /// 数据库以及服务节点的前缀
        /// </summary>
        private readonly string dbPrefix = "DbSvr";

        /// <summary>
        /// 数据库创建页面的默认路径
        /// </summary>
        private string initPath = string.Empty;

        public ucDbManager()
        {
            // Creates the child controls and wires every event handler, including Load, so nothing
            // below runs before this call.
            InitializeComponent();
        }

        /// <summary>
        /// 加载函数
        /// </summary>
        private void ucDbManager_Load(object sender, EventArgs e)
        {
            // Both connect items start disabled. MySQL is turned back on below if its service
            // exists; MSSQL only when the drop-down opens or InitAsny finds the service.
            MySQL.Enabled = false;
            MsSQL.Enabled = false;

            // msKey is set only when a SQL Server instance is running and is used to pick that
            // instance's configuration section in the loop below.
            string msKey = string.Empty;
            string msConn;
            string[] luckeySections;
            bool hasconn = false;

            // The Express instance wins when it runs; the default instance is used only when
            // Express is not running.
            if (DataBaseUtits.ChkMSSvrExists())
            {
                if (DataBaseUtits.ChkMSSvrExpIsRun())
                {
                    msKey = DataBaseUtits.GetMSSQLSVREXPInstanceName();
                }
                else if (DataBaseUtits.ChkMSSvrIsRun())
                {
                    msKey = DataBaseUtits.GetMSSQLSVRInstanceName();
                }
                else
                {
                    // The Yes/No answer is ignored and loading continues without a SQL Server key.
                    this.ShowMsg("系统检测到您安装的MSSQL服务已停止,请您手动启动该服务!");
                }
            }
            else
            {
                MessageBox.Show("MSSQL服务不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MsSQL.Enabled = false;
            }

            if (DataBaseUtits.ChkMYSQLSvrExists())
            {
                MySQL.Enabled = true;
            }

            // A section becomes a grey unconnected server node, and gets an access object if it
            // has none yet, when its name equals the running SQL Server instance name, or when it
            // starts with MySql while the MySQL service exists.
            luckeySections = Configuration.GetConfigurationSections();
            foreach (string val in luckeySections)
            {
                if (val.Equals(msKey))
                {
                    msConn = Configuration.GetConfiguration(msKey);
                    // loadConnectedList adds the node with image 2, the unconnected-server icon.
                    // It changes to the connected icon only when PaintTreeNode repaints it.
                    this.loadConnectedList(val);
                    //创建访问对象将访问对象添加到ms访问对象集合中 

                    if (!DbObj.ContainsKey(val))
                    {
                        Database msDb = new MsSql(msConn);
                        DbObj.Add(val, msDb);
                    }
                    hasconn = true;
                    // continue only skips the MySQL test for this section; the loop goes on with
                    // the next one.
                    continue;
                }
                else if (val.StartsWith("MySql") && DataBaseUtits.ChkMYSQLSvrExists())
                {
                    msConn = Configuration.GetConfiguration(val);
                    this.loadConnectedList(val);
                    //创建访问对象将访问对象添加到ms访问对象集合中 

                    if (!DbObj.ContainsKey(val))
                    {
                        Database msDb = new MySql(msConn);
                        DbObj.Add(val, msDb);
                    }
                    hasconn = true;
                }
            }

            // Background probing starts only when configuration produced no server node; otherwise
            // the user connects from the toolbar.
            if (!hasconn) this.doAddConn();
            // The operation groups stay disabled until a server is painted as connected.
            initState(false);

            this.toolTip.SetToolTip(this.btnExecSQL, "执行SQL文件");
            this.toolTip.SetToolTip(this.btnChgDbPath, "选择数据库文件路径");
            this.toolTip.SetToolTip(this.btnChgSQLPath, "选择SQL脚本文件路径");
        }

        /// <summary>
        /// Adds a top-level node named dbPrefix plus the key, with the key as its text and image
        /// index 2. For example, key MySql1 gives node name DbSvrMySql1 with text MySql1. The
        /// string indexer returns the first node with a given name, so the image lines act on that
        /// one.
        /// </summary>
        private void loadConnectedList(string msConn)
        {
            DbList.Nodes.Add(dbPrefix + msConn, msConn);
            DbList.Nodes[dbPrefix + msConn].SelectedImageIndex = 2;
            DbList.Nodes[dbPrefix + msConn].ImageIndex = 2;
        }

        /// <summary>
        /// Starts InitAsny on a background thread stored in the static th field, then shows and
        /// starts the parent form's wcLoading clock, which LoadStop later hides. The control must
        /// sit on a form that holds a WaitingClock named wcLoading.
        /// </summary>
        private void doAddConn()
        {
            th = new Thread(InitAsny);
            // A background thread does not keep the process alive when the main window closes.
            th.IsBackground = true;
            th.Start();
            Form form = this.ParentForm;
            WaitingClock wc = form.Controls["wcLoading"] as WaitingClock;
            wc.Visible = true;
            wc.Start();
        }

        /// <summary>
        /// Shows a Yes/No box and returns the choice. InitAsny calls it through Invoke, so the box
        /// appears on the UI thread and the choice comes back as the Invoke return value.
        /// </summary>
        private DialogResult ShowMsg(string msg)
        {
            return MessageBox.Show(msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Hides the wcLoading clock through SetVisible, which marshals to the UI thread when
        /// needed, then stops it. Every exit path of InitAsny ends up here.
        /// </summary>
        private void LoadStop()
        {
            Form form = this.ParentForm;
            WaitingClock wc = form.Controls["wcLoading"] as WaitingClock;
            this.SetVisible(wc, false);
            wc.Stop();
        }

        /// <summary>
        /// Opens DbConfigFrm modally. Callers take DialogResult.OK as the cue to reread
        /// configuration sections for new MySql entries.
        /// </summary>
        private DialogResult ShowFrm()
        {
            DbConfigFrm configFrm = new DbConfigFrm();
            return configFrm.ShowDialog();
        }

        /// <summary>
        /// Exists so InitAsny can set a menu item's Enabled through a delegate on the UI thread.
        /// </summary>
        private void Enable(ToolStripMenuItem item, bool val)
        {
            item.Enabled = val;
        }

        /// <summary>
        /// 后台检测本机的数据库服务并加载连接
        /// </summary>
        private void InitAsny()
        {
            // These flags record that a server kind is missing or the user declined it. When both
            // are set, the thread stops the clock and ends without touching the tree.
            bool noMsSql = false;
            bool noMySql = false;
            string msKey;
            string connStr;

            // Any exception not handled further in ends in this method's outer catch, which shows
            // a message and stops the clock.
            try
            {
                if (DataBaseUtits.ChkMSSvrExists())
                {
                    // This method runs on the worker thread from doAddConn, so controls and
                    // message boxes it wants on the UI thread go through Invoke.
                    this.Invoke(new DelegateEnable(Enable), MsSQL, true);

                    if (DataBaseUtits.ChkMSSvrIsRun())
                    {
                        // The running instance is used, Express first, as in loading and MsSQL_Click.
                        msKey = DataBaseUtits.ChkMSSvrExpIsRun() ? DataBaseUtits.GetMSSQLSVREXPInstanceName() : DataBaseUtits.GetMSSQLSVRInstanceName();
                        // An instance already in DbObj keeps its object; only a new one reads its
                        // stored connection string.
                        if (!DbObj.ContainsKey(msKey))
                        {
                            connStr = Configuration.GetConfiguration(msKey);
                            if (string.IsNullOrEmpty(connStr))
                            {
                                // Invoke returns the delegate's result as object, hence the cast
                                // back to DialogResult.
                                DialogResult answer = (DialogResult)this.Invoke(new DelegateShowMsg(ShowMsg), "系统已检测到您已安装了MSSQL，是否现在连接数据库？");
                                if (answer == DialogResult.Yes)
                                {
                                    // For an instance name X the string becomes Data
                                    // Source=X;Integrated Security=True. It is saved under X, so
                                    // later loads find it and do not ask again.
                                    connStr = String.Format("Data Source={0};Integrated Security=True", msKey);
                                    Database msDb = new MsSql(connStr);
                                    DbObj.Add(msKey, msDb);
                                    Configuration.SetValutToConfig(msKey, connStr);
                                }
                                else
                                {
                                    // Declining leaves DbObj without a SQL Server entry; the MySQL
                                    // check below still runs.
                                    noMsSql = true;
                                }
                            }
                            else
                            {
                                Database msDb = new MsSql(connStr);
                                DbObj.Add(msKey, msDb);
                            }
                        }
                    }
                    else
                    {
                        // A stopped SQL Server service ends the whole probe here, so MySQL is not
                        // looked at in this pass.
                        this.Invoke(new DelegateShowMsg(ShowMsg), "系统检测到您安装的MSSQL服务已停止,请您手动启动该服务!");
                        this.Invoke(new DelegateLoadStop(LoadStop));
                        return;
                    }
                }
                else
                {
                    noMsSql = true;
                }

                if (DataBaseUtits.ChkMYSQLSvrExists())
                {
                    this.Invoke(new DelegateEnable(Enable), MySQL, true);

                    if (DataBaseUtits.ChkMYSvrIsRun())
                    {
                        // connStr serves as a marker. It stays null only when no section starts
                        // with MySql. A section already in DbObj sets it to the section name, and
                        // a new one sets it to whatever its configuration holds.
                        string[] sections = Configuration.GetConfigurationSections();
                        connStr = null;
                        foreach (string key in sections)
                        {
                            if (key.StartsWith("MySql"))
                            {
                                if (!DbObj.ContainsKey(key))
                                {
                                    connStr = Configuration.GetConfiguration(key);
                                    if (!string.IsNullOrEmpty(connStr))
                                    {
                                        Database myDb = new MySql(connStr);
                                        DbObj.Add(key, myDb);
                                    }
                                }
                                else
                                {
                                    connStr = key;
                                }
                            }
                        }

                        // When no MySql section exists, the user may create one through
                        // DbConfigFrm, after which the sections are read again.
                        if (connStr == null)
                        {
                            DialogResult answer = (DialogResult)this.Invoke(new DelegateShowMsg(ShowMsg), "系统已检测到您已安装了MYSQL，是否现在连接数据库？");
                            if (answer == DialogResult.Yes)
                            {
                                if (DialogResult.OK == (DialogResult)this.Invoke(new DelegateShowFrm(ShowFrm)))
                                {
                                    sections = Configuration.GetConfigurationSections();
                                    foreach (string key in sections)
                                    {
                                        // Each section is tried on its own, so one connection
                                        // string that fails to build does not keep the others out
                                        // of DbObj.
                                        try
                                        {
                                            if (key.StartsWith("MySql") && !DbObj.ContainsKey(key) && !string.IsNullOrEmpty(Configuration.GetConfiguration(key)))
                                            {
                                                Database myDb = new MySql(Configuration.GetConfiguration(key));
                                                DbObj.Add(key, myDb);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    noMySql = true;
                                }
                            }
                            else
                            {
                                noMySql = true;
                            }
                        }
                    }
                    else
                    {
                        // A stopped MySQL service ends the thread here. Any SQL Server object
                        // added above stays in DbObj, but no node is painted.
                        this.Invoke(new DelegateShowMsg(ShowMsg), "系统检测到您安装的MYSQL服务已停止,请您手动启动该服务!");
                        this.Invoke(new DelegateLoadStop(LoadStop));
                        return;
                    }
                }
                else
                {
                    noMySql = true;
                }

                if (noMsSql && noMySql)
                {
                    this.Invoke(new DelegateLoadStop(LoadStop));
                    return;
                }

                // Each access object is asked for its database list and painted. A failure for one
                // server shows a message and the loop moves on to the next.
                if (DbObj.Count > 0)
                {
                    foreach (KeyValuePair<string, Database> item in DbObj)
                    {
                        try
                        {
                            if (item.Key.StartsWith("MySql"))
                            {
                                // MySQL entries are painted under their section name, which is
                                // also their DbObj key.
                                DataSet ds = GetAllDatabase(item.Value, false);
                                this.Invoke(new onPaintTreeNode(PaintTreeNode), ds, item.Key, item.Value);
                            }
                            else
                            {
                                DataSet ds = GetAllDatabase(item.Value, true);
                                // SQL Server entries are painted under the name returned by
                                // GetMSSQLSVREXPInstanceName rather than under their DbObj key.
                                this.Invoke(new onPaintTreeNode(PaintTreeNode), ds, DataBaseUtits.GetMSSQLSVREXPInstanceName(), item.Value);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("无法连接到当前的数据库服务，请检查当前的连接设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    // InitData with null selects the first top-level node and fills the path boxes
                    // from it. Wrapping null in object[] passes it as the single argument instead
                    // of as the argument array.
                    this.Invoke(new DelegateInitData(InitData), new object[] { null });
                }
                else
                {
                    MessageBox.Show("在您的操作系统中未发现可用的SQL服务器!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Invoke(new DelegateLoadStop(LoadStop));
                }
            }
            catch
            {
                this.Invoke(new DelegateShowMsg(ShowMsg), "发生未知异常!");
                this.Invoke(new DelegateLoadStop(LoadStop));
            }

            // th is the static field set by doAddConn, so this aborts the worker thread that is
            // running this method.
            th.Abort();
        }

        /// <summary>
        /// Replaces the server node for DbSvrName with a fresh connected node (image 0) and adds
        /// one child per row of the first table. Each child is keyed and titled by column 0, with
        /// image 1 and the RightKey menu. It then expands the node, enables the operation groups
        /// and stops the clock, so it has to run on the UI thread.
        /// </summary>
        private void PaintTreeNode(DataSet ds, string DbSvrName, Database database)
        {
            // DbList.Nodes[key] gives null when no node has that name. ishas is false only when a
            // node with that name is in the collection, and only then is the old node removed
            // before the new one is added.
            bool ishas = !DbList.Nodes.Contains(DbList.Nodes[dbPrefix + DbSvrName]);
            if (!ishas)
            {
                DbList.Nodes.Remove(DbList.Nodes[dbPrefix + DbSvrName]);
            }
            DbList.Nodes.Add(dbPrefix + DbSvrName, DbSvrName);

            DbList.Nodes[dbPrefix + DbSvrName].SelectedImageIndex = 0;
            DbList.Nodes[dbPrefix + DbSvrName].ImageIndex = 0;
            // Only MySQL servers get the server context menu, whose one item resets the MySQL
            // password.
            if (DbSvrName.StartsWith("MySql")) DbList.Nodes[dbPrefix + DbSvrName].ContextMenuStrip = RightKeyForSvr;

            // An empty result still leaves a connected server node, just with no children.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // If two rows share a name, two children share that key, and the indexer lines
                    // below update the first of them.
                    DbList.Nodes[dbPrefix + DbSvrName].Nodes.Add(dr[0].ToString(), dr[0].ToString());
                    DbList.Nodes[dbPrefix + DbSvrName].Nodes[dr[0].ToString()].SelectedImageIndex = 1;
                    DbList.Nodes[dbPrefix + DbSvrName].Nodes[dr[0].ToString()].ImageIndex = 1;
                    DbList.Nodes[dbPrefix + DbSvrName].Nodes[dr[0].ToString()].ContextMenuStrip = RightKey;
                }
            }
            DbList.Nodes[dbPrefix + DbSvrName].ExpandAll();

            initState(true);
            LoadStop();
        }

        /// <summary>
        /// Delegate types used with Control.Invoke so the worker thread and the marshalling helpers
        /// can call these members on the UI thread.
        /// </summary>
        private delegate void onPaintTreeNode(DataSet ds, string DbSvrName, Database database);
        private delegate void DelegateEnable(ToolStripMenuItem item, bool val);
        private delegate void DelegateInitData(TreeNode node);
        private delegate void DelegateLoadStop();
        private delegate DialogResult DelegateShowFrm();
        private delegate DialogResult DelegateShowMsg(string msg);
        /// <summary>
        /// Static, so every instance of this control shares it; each doAddConn call overwrites it.
        /// </summary>
        public static Thread th;
        /// <summary>
        /// Disposing the designer container also disposes the image list, both context menus and
        /// the tool tip, which were created with it as their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDbManager));
            this.DbList = new System.Windows.Forms.TreeView();
            this.Ico = new System.Windows.Forms.ImageList(this.components);
            this.OperaItem = new System.Windows.Forms.GroupBox();
            this.gbBackup = new System.Windows.Forms.GroupBox();
            this.btnBakRecover = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnBakUp = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.tbBakPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gbExec = new System.Windows.Forms.GroupBox();
            this.btnExecSQL = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.tbSQLPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnChgSQLPath = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.btnDbZip = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.gbDatabase = new System.Windows.Forms.GroupBox();
            this.btnAttachDb = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.btnDbCrt = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.tbDbLogPath = new System.Windows.Forms.TextBox();
            this.btnChgDbPath = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.label5 = new System.Windows.Forms.Label();
            this.tbDbPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nUpLogSize = new System.Windows.Forms.NumericUpDown();
            this.nUpDbSize = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDbName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCurrentDb = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbCurrentConn = new System.Windows.Forms.TextBox();
            this.RightKey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DbDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbConnect = new System.Windows.Forms.ToolStripDropDownButton();
            this.MsSQL = new System.Windows.Forms.ToolStripMenuItem();
            this.MySQL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEdtInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDisconnect = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.RightKeyForSvr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.edtMdyPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.OperaItem.SuspendLayout();
            this.gbBackup.SuspendLayout();
            this.gbExec.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.gbDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpLogSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDbSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.RightKey.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.RightKeyForSvr.SuspendLayout();
            this.SuspendLayout();
            // 
            // DbList
            // 
            this.DbList.ImageIndex = 0;
            this.DbList.ImageList = this.Ico;
            this.DbList.Location = new System.Drawing.Point(8, 32);
            this.DbList.Name = "DbList";
            this.DbList.SelectedImageIndex = 0;
            this.DbList.Size = new System.Drawing.Size(229, 411);
            this.DbList.TabIndex = 0;
            this.DbList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.DbList_NodeMouseClick);
            // 
            // Ico
            // 
            this.Ico.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Ico.ImageStream")));
            this.Ico.TransparentColor = System.Drawing.Color.Transparent;
            this.Ico.Images.SetKeyName(0, "LocalServer.png");
            this.Ico.Images.SetKeyName(1, "db.ico");
            this.Ico.Images.SetKeyName(2, "unConnectedSvr.png");
            // 
            // OperaItem
            // 
            this.OperaItem.Controls.Add(this.gbBackup);
            this.OperaItem.Controls.Add(this.gbExec);
            this.OperaItem.Controls.Add(this.gbOther);
            this.OperaItem.Controls.Add(this.gbDatabase);
            this.OperaItem.Controls.Add(this.groupBox1);
            this.OperaItem.Location = new System.Drawing.Point(243, 3);
            this.OperaItem.Name = "OperaItem";
            this.OperaItem.Size = new System.Drawing.Size(530, 440);
            this.OperaItem.TabIndex = 1;
            this.OperaItem.TabStop = false;
            this.OperaItem.Text = "操作选项";
            // 
            // gbBackup
            // 
            this.gbBackup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbBackup.Controls.Add(this.btnBakRecover);
            this.gbBackup.Controls.Add(this.btnBakUp);
            this.gbBackup.Controls.Add(this.tbBakPath);
            this.gbBackup.Controls.Add(this.label7);
            this.gbBackup.Location = new System.Drawing.Point(19, 288);
            this.gbBackup.Name = "gbBackup";
            this.gbBackup.Size = new System.Drawing.Size(498, 78);
            this.gbBackup.TabIndex = 3;
            this.gbBackup.TabStop = false;
            this.gbBackup.Text = "备份/还原";
            // 
            // btnBakRecover
            // 
            this.btnBakRecover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBakRecover.Location = new System.Drawing.Point(354, 18);
            this.btnBakRecover.Name = "btnBakRecover";
            this.btnBakRecover.NormalImage = null;
            this.btnBakRecover.PressedImage = null;
            this.btnBakRecover.Size = new System.Drawing.Size(75, 23);
            this.btnBakRecover.TabIndex = 6;
            this.btnBakRecover.Text = "还原(&R)";
            this.btnBakRecover.UseVisualStyleBackColor = true;
            this.btnBakRecover.Click += new System.EventHandler(this.btnBakRecover_Click);
            // 
            // btnBakUp
            // 
            this.btnBakUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBakUp.Location = new System.Drawing.Point(109, 18);
            this.btnBakUp.Name = "btnBakUp";
            this.btnBakUp.NormalImage = null;
            this.btnBakUp.PressedImage = null;
            this.btnBakUp.Size = new System.Drawing.Size(75, 23);
            this.btnBakUp.TabIndex = 5;
            this.btnBakUp.Text = "备份(&B)";
            this.btnBakUp.UseVisualStyleBackColor = true;
            this.btnBakUp.Click += new System.EventHandler(this.btnBakUp_Click);
            // 
            // tbBakPath
            // 
            this.tbBakPath.BackColor = System.Drawing.Color.White;
            this.tbBakPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBakPath.Location = new System.Drawing.Point(111, 49);
            this.tbBakPath.Name = "tbBakPath";
            this.tbBakPath.ReadOnly = true;
            this.tbBakPath.Size = new System.Drawing.Size(322, 14);
            this.tbBakPath.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "备份文件位置：";
            // 
            // gbExec
            // 
            this.gbExec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbExec.Controls.Add(this.btnExecSQL);
            this.gbExec.Controls.Add(this.tbSQLPath);
            this.gbExec.Controls.Add(this.label6);
            this.gbExec.Controls.Add(this.btnChgSQLPath);
            this.gbExec.Location = new System.Drawing.Point(19, 226);
            this.gbExec.Name = "gbExec";
            this.gbExec.Size = new System.Drawing.Size(498, 61);
            this.gbExec.TabIndex = 2;
            this.gbExec.TabStop = false;
            this.gbExec.Text = "执行SQL文件";
            // 
            // btnExecSQL
            // 
            this.btnExecSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecSQL.Location = new System.Drawing.Point(463, 18);
            this.btnExecSQL.Name = "btnExecSQL";
            this.btnExecSQL.NormalImage = global::Mirevo.RemoteManager.DbManager.Properties.Resources.run;
            this.btnExecSQL.PressedImage = null;
            this.btnExecSQL.Size = new System.Drawing.Size(24, 22);
            this.btnExecSQL.TabIndex = 4;
            this.btnExecSQL.UseVisualStyleBackColor = true;
            this.btnExecSQL.Click += new System.EventHandler(this.btnExecSQL_Click);
            // 
            // tbSQLPath
            // 
            this.tbSQLPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSQLPath.Location = new System.Drawing.Point(106, 19);
            this.tbSQLPath.Name = "tbSQLPath";
            this.tbSQLPath.Size = new System.Drawing.Size(322, 21);
            this.tbSQLPath.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "SQL文件路径：";
            // 
            // btnChgSQLPath
            // 
            this.btnChgSQLPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChgSQLPath.ForeColor = System.Drawing.Color.White;
            this.btnChgSQLPath.Location = new System.Drawing.Point(433, 18);
            this.btnChgSQLPath.Name = "btnChgSQLPath";
            this.btnChgSQLPath.NormalImage = global::Mirevo.RemoteManager.DbManager.Properties.Resources.Open;
            this.btnChgSQLPath.PressedImage = null;
            this.btnChgSQLPath.Size = new System.Drawing.Size(24, 22);
            this.btnChgSQLPath.TabIndex = 2;
            this.btnChgSQLPath.Text = "buttonEx2";
            this.btnChgSQLPath.UseVisualStyleBackColor = true;
            this.btnChgSQLPath.Click += new System.EventHandler(this.btnChgSQLPath_Click);
            // 
            // gbOther
            // 
            this.gbOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbOther.Controls.Add(this.btnDbZip);
            this.gbOther.Location = new System.Drawing.Point(19, 367);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(498, 56);
            this.gbOther.TabIndex = 4;
            this.gbOther.TabStop = false;
            this.gbOther.Text = "高级功能";
            // 
            // btnDbZip
            // 
            this.btnDbZip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDbZip.Location = new System.Drawing.Point(109, 20);
            this.btnDbZip.Name = "btnDbZip";
            this.btnDbZip.NormalImage = null;
            this.btnDbZip.PressedImage = null;
            this.btnDbZip.Size = new System.Drawing.Size(75, 23);
            this.btnDbZip.TabIndex = 1;
            this.btnDbZip.Text = "压缩数据库";
            this.btnDbZip.UseVisualStyleBackColor = true;
            this.btnDbZip.Click += new System.EventHandler(this.btnDbZip_Click);
            // 
            // gbDatabase
            // 
            this.gbDatabase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.gbDatabase.Controls.Add(this.btnAttachDb);
            this.gbDatabase.Controls.Add(this.btnDbCrt);
            this.gbDatabase.Controls.Add(this.tbDbLogPath);
            this.gbDatabase.Controls.Add(this.btnChgDbPath);
            this.gbDatabase.Controls.Add(this.label5);
            this.gbDatabase.Controls.Add(this.tbDbPath);
            this.gbDatabase.Controls.Add(this.label4);
            this.gbDatabase.Controls.Add(this.nUpLogSize);
            this.gbDatabase.Controls.Add(this.nUpDbSize);
            this.gbDatabase.Controls.Add(this.label11);
            this.gbDatabase.Controls.Add(this.label10);
            this.gbDatabase.Controls.Add(this.label3);
            this.gbDatabase.Controls.Add(this.label2);
            this.gbDatabase.Controls.Add(this.label1);
            this.gbDatabase.Controls.Add(this.tbDbName);
            this.gbDatabase.Location = new System.Drawing.Point(19, 73);
            this.gbDatabase.Name = "gbDatabase";
            this.gbDatabase.Size = new System.Drawing.Size(498, 150);
            this.gbDatabase.TabIndex = 1;
            this.gbDatabase.TabStop = false;
            this.gbDatabase.Text = "创建数据库";
            // 
            // btnAttachDb
            // 
            this.btnAttachDb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttachDb.Location = new System.Drawing.Point(416, 82);
            this.btnAttachDb.Name = "btnAttachDb";
            this.btnAttachDb.NormalImage = null;
            this.btnAttachDb.PressedImage = null;
            this.btnAttachDb.Size = new System.Drawing.Size(75, 23);
            this.btnAttachDb.TabIndex = 12;
            this.btnAttachDb.Text = "附加数据库";
            this.btnAttachDb.UseVisualStyleBackColor = true;
            this.btnAttachDb.Click += new System.EventHandler(this.btnAttachDb_Click);
            // 
            // btnDbCrt
            // 
            this.btnDbCrt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDbCrt.ForeColor = System.Drawing.Color.Black;
            this.btnDbCrt.Location = new System.Drawing.Point(415, 16);
            this.btnDbCrt.Name = "btnDbCrt";
            this.btnDbCrt.NormalImage = null;
            this.btnDbCrt.PressedImage = null;
            this.btnDbCrt.Size = new System.Drawing.Size(75, 55);
            this.btnDbCrt.TabIndex = 11;
            this.btnDbCrt.Text = "创建数据库";
            this.btnDbCrt.UseVisualStyleBackColor = true;
            this.btnDbCrt.Click += new System.EventHandler(this.btnDbCrt_Click);
            // 
            // tbDbLogPath
            // 
            this.tbDbLogPath.BackColor = System.Drawing.Color.White;
            this.tbDbLogPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDbLogPath.Location = new System.Drawing.Point(88, 114);
            this.tbDbLogPath.Name = "tbDbLogPath";
            this.tbDbLogPath.ReadOnly = true;
            this.tbDbLogPath.Size = new System.Drawing.Size(297, 21);
            this.tbDbLogPath.TabIndex = 10;
            // 
            // btnChgDbPath
            // 
            this.btnChgDbPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChgDbPath.ForeColor = System.Drawing.Color.White;
            this.btnChgDbPath.Location = new System.Drawing.Point(389, 82);
            this.btnChgDbPath.Name = "btnChgDbPath";
            this.btnChgDbPath.NormalImage = global::Mirevo.RemoteManager.DbManager.Properties.Resources.Open;
            this.btnChgDbPath.PressedImage = null;
            this.btnChgDbPath.Size = new System.Drawing.Size(24, 22);
            this.btnChgDbPath.TabIndex = 8;
            this.btnChgDbPath.Text = "buttonEx2";
            this.btnChgDbPath.UseVisualStyleBackColor = true;
            this.btnChgDbPath.Click += new System.EventHandler(this.btnChgDbPath_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "日志路径：";
            // 
            // tbDbPath
            // 
            this.tbDbPath.BackColor = System.Drawing.Color.White;
            this.tbDbPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDbPath.Location = new System.Drawing.Point(88, 82);
            this.tbDbPath.Name = "tbDbPath";
            this.tbDbPath.ReadOnly = true;
            this.tbDbPath.Size = new System.Drawing.Size(297, 21);
            this.tbDbPath.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "数据库路径：";
            // 
            // nUpLogSize
            // 
            this.nUpLogSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nUpLogSize.Location = new System.Drawing.Point(268, 51);
            this.nUpLogSize.Maximum = new decimal(new int[] {
            10240,
            0,
            0,
            0});
            this.nUpLogSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nUpLogSize.Name = "nUpLogSize";
            this.nUpLogSize.Size = new System.Drawing.Size(57, 21);
            this.nUpLogSize.TabIndex = 4;
            this.nUpLogSize.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nUpDbSize
            // 
            this.nUpDbSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nUpDbSize.Location = new System.Drawing.Point(88, 51);
            this.nUpDbSize.Maximum = new decimal(new int[] {
            10240,
            0,
            0,
            0});
            this.nUpDbSize.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nUpDbSize.Name = "nUpDbSize";
            this.nUpDbSize.Size = new System.Drawing.Size(57, 21);
            this.nUpDbSize.TabIndex = 4;
            this.nUpDbSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(327, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "(单位：M)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(208, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "日志容量：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(144, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "(单位：M)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "数据库容量：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据库名：";
            // 
            // tbDbName
            // 
            this.tbDbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDbName.Location = new System.Drawing.Point(88, 18);
            this.tbDbName.MaxLength = 30;
            this.tbDbName.Name = "tbDbName";
            this.tbDbName.Size = new System.Drawing.Size(297, 21);
            this.tbDbName.TabIndex = 1;
            this.tbDbName.Validated += new System.EventHandler(this.tbDbName_Validated);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.tbCurrentDb);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbCurrentConn);
            this.groupBox1.Location = new System.Drawing.Point(19, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 54);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "当前选择";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(206, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "当前数据库：";
            // 
            // tbCurrentDb
            // 
            this.tbCurrentDb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCurrentDb.Location = new System.Drawing.Point(286, 25);
            this.tbCurrentDb.Name = "tbCurrentDb";
            this.tbCurrentDb.Size = new System.Drawing.Size(100, 14);
            this.tbCurrentDb.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "当前连接：";
            // 
            // tbCurrentConn
            // 
            this.tbCurrentConn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCurrentConn.Location = new System.Drawing.Point(86, 25);
            this.tbCurrentConn.Name = "tbCurrentConn";
            this.tbCurrentConn.Size = new System.Drawing.Size(117, 14);
            this.tbCurrentConn.TabIndex = 1;
            // 
            // RightKey
            // 
            this.RightKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DbDel});
            this.RightKey.Name = "RightKey";
            this.RightKey.Size = new System.Drawing.Size(95, 26);
            this.RightKey.Opening += new System.ComponentModel.CancelEventHandler(this.RightKey_Opening);
            // 
            // DbDel
            // 
            this.DbDel.Name = "DbDel";
            this.DbDel.Size = new System.Drawing.Size(94, 22);
            this.DbDel.Text = "删除";
            this.DbDel.Click += new System.EventHandler(this.DbDel_Click);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowMerge = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbConnect,
            this.toolStripSeparator1,
            this.tsbEdtInfo,
            this.toolStripSeparator2,
            this.tsbDisconnect,
            this.tsbRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(8, 6);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(198, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbConnect
            // 
            this.tsbConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConnect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MsSQL,
            this.MySQL});
            this.tsbConnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbConnect.Image")));
            this.tsbConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConnect.Name = "tsbConnect";
            this.tsbConnect.Size = new System.Drawing.Size(60, 22);
            this.tsbConnect.Text = "连接(&C)";
            this.tsbConnect.DropDownOpening += new System.EventHandler(this.tsbConnect_DropDownOpening);
            // 
            // MsSQL
            // 
            this.MsSQL.Name = "MsSQL";
            this.MsSQL.Size = new System.Drawing.Size(100, 22);
            this.MsSQL.Text = "MSSQL";
            this.MsSQL.Click += new System.EventHandler(this.MsSQL_Click);
            // 
            // MySQL
            // 
            this.MySQL.Name = "MySQL";
            this.MySQL.Size = new System.Drawing.Size(100, 22);
            this.MySQL.Text = "MYSQL";
            this.MySQL.Click += new System.EventHandler(this.MySQL_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbEdtInfo
            // 
            this.tsbEdtInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEdtInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdtInfo.Name = "tsbEdtInfo";
            this.tsbEdtInfo.Size = new System.Drawing.Size(57, 22);
            this.tsbEdtInfo.Text = "修改连接";
            this.tsbEdtInfo.Click += new System.EventHandler(this.tsbEdtInfo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDisconnect
            // 
            this.tsbDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbDisconnect.Image")));
            this.tsbDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisconnect.Name = "tsbDisconnect";
            this.tsbDisconnect.Size = new System.Drawing.Size(33, 22);
            this.tsbDisconnect.Text = "断开";
            this.tsbDisconnect.Click += new System.EventHandler(this.tsbDisconnect_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsbRefresh.Image")));
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(33, 22);
            this.tsbRefresh.Text = "刷新";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // RightKeyForSvr
            // 
            this.RightKeyForSvr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.edtMdyPwd});
            this.RightKeyForSvr.Name = "RightKeyForSvr";
            this.RightKeyForSvr.Size = new System.Drawing.Size(119, 26);
            this.RightKeyForSvr.Opening += new System.ComponentModel.CancelEventHandler(this.RightKeyForSvr_Opening);
            // 
            // edtMdyPwd
            // 
            this.edtMdyPwd.Name = "edtMdyPwd";
            this.edtMdyPwd.Size = new System.Drawing.Size(118, 22);
            this.edtMdyPwd.Text = "修改密码";
            this.edtMdyPwd.Click += new System.EventHandler(this.edtMdyPwd_Click);
            // 
            // ucDbManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.Controls.Add(this.OperaItem);
            this.Controls.Add(this.DbList);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ucDbManager";
            this.Size = new System.Drawing.Size(776, 446);
            this.Load += new System.EventHandler(this.ucDbManager_Load);
            this.OperaItem.ResumeLayout(false);
            this.gbBackup.ResumeLayout(false);
            this.gbBackup.PerformLayout();
            this.gbExec.ResumeLayout(false);
            this.gbExec.PerformLayout();
            this.gbOther.ResumeLayout(false);
            this.gbDatabase.ResumeLayout(false);
            this.gbDatabase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpLogSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDbSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.RightKey.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.RightKeyForSvr.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The top level holds servers, named dbPrefix plus key, and the second level holds
        /// databases. The click handler and DeleteNode rely on there being only these two levels.
        /// </summary>
        private TreeView DbList;
        /// <summary>
        /// Image index 0 is the connected server, 1 a database and 2 an unconnected server, as
        /// keyed in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList Ico;
        private GroupBox OperaItem;
        private GroupBox gbOther;
        private GroupBox gbDatabase;
        private Label label1;
        /// <summary>
        /// MaxLength is 30. Its Validated handler rebuilds both path boxes from initPath whenever a
        /// name is entered.
        /// </summary>
        private TextBox tbDbName;
        /// <summary>
        /// Accepts 3 to 10240 with a default of 10; the label beside it gives the unit as M.
        /// Disabled for MySQL servers.
        /// </summary>
        private NumericUpDown nUpDbSize;
        private Label label2;
        /// <summary>
        /// Read-only. Filled by InitData, tbDbName_Validated and btnChgDbPath_Click, always with
        /// the same base as tbDbPath.
        /// </summary>
        private TextBox tbDbLogPath;
        private Label label5;
        /// <summary>
        /// Read-only. btnDbCrt_Click cuts it at the last backslash to get the folder passed to
        /// DataBaseCrt.
        /// </summary>
        private TextBox tbDbPath;
        private Label label4;
        private GroupBox gbBackup;
        /// <summary>
        /// Read-only. Shows the last backup target and is reused by the restore dialog flow.
        /// </summary>
        private TextBox tbBakPath;
        private Label label7;
        private GroupBox gbExec;
        private TextBox tbSQLPath;
        private Label label6;
        private ButtonEx btnChgSQLPath;
        private ButtonEx btnChgDbPath;
        private GroupBox groupBox1;
        private Label label9;
        /// <summary>
        /// Name of the selected database, or empty when a server node is selected. Backup, SQL
        /// Server restore and compress refuse to run while it is empty.
        /// </summary>
        private TextBox tbCurrentDb;
        private Label label8;
        /// <summary>
        /// Holds the DbObj key of the selected server. Handlers index DbObj with it inside try
        /// blocks, so an unknown key ends in their failure message.
        /// </summary>
        private TextBox tbCurrentConn;
        private Label label3;
        private ButtonEx btnDbCrt;
        private ButtonEx btnBakRecover;
        private ButtonEx btnBakUp;
        private ButtonEx btnExecSQL;
        private ButtonEx btnDbZip;
        private ButtonEx btnAttachDb;
        /// <summary>
        /// Accepts 3 to 10240 with a default of 3. Disabled for MySQL servers.
        /// </summary>
        private NumericUpDown nUpLogSize;
        private Label label11;
        private Label label10;
        /// <summary>
        /// Attached to every database node; its Opening handler records the mouse point that
        /// DbDel_Click uses.
        /// </summary>
        private ContextMenuStrip RightKey;
        private ToolStripMenuItem DbDel;
        private ToolTip toolTip;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbDisconnect;
        private ToolStripButton tsbRefresh;
        private ToolStripDropDownButton tsbConnect;
        private ToolStripMenuItem MsSQL;
        private ToolStripMenuItem MySQL;
        private ToolStripButton tsbEdtInfo;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Attached only to MySQL server nodes by PaintTreeNode.
        /// </summary>
        private ContextMenuStrip RightKeyForSvr;
        private ToolStripMenuItem edtMdyPwd;

        #region 事件响应

        /// <summary>
        /// NodeMouseClick fires for any mouse button, so a right-click also updates the current
        /// selection. A server node sets the connection box and clears the database box. A database
        /// node fills both from itself and its parent. Either way InitData runs for the server
        /// node.
        /// </summary>
        private void DbList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Name.StartsWith(dbPrefix))
            {
                tbCurrentConn.Text = e.Node.Text;
                tbCurrentDb.Text = "";

                InitData(e.Node);
            }
            else
            {
                tbCurrentConn.Text = e.Node.Parent.Text;
                tbCurrentDb.Text = e.Node.Text;

                InitData(e.Node.Parent);
            }
        }


        /// <summary>
        /// 用于初始化指定节点的路径信息
        /// </summary>
        /// <param name="node"></param>
        private void InitData(TreeNode node)
        {
            // A null node, which comes from InitAsny, means the first top-level node.
            // HideSelection false keeps that selection visible when the tree loses focus.
            if (node == null)
            {
                node = DbList.Nodes[0];
                DbList.SelectedNode = node;
                DbList.HideSelection = false;
            }

            // MySQL servers get fixed paths: the size boxes, the folder button and the advanced
            // group are disabled, and both path boxes show the server's data directory with
            // forward slashes turned into backslashes.
            if (node.Text.StartsWith("MySql"))
            {
                this.nUpDbSize.Enabled = false;
                this.nUpLogSize.Enabled = false;
                this.btnChgDbPath.Enabled = false;

                this.gbOther.Enabled = false;//MYSQL数据库压缩功能暂时屏蔽

                if (DataBaseUtits.ChkMYSQLSvrExists())
                {
                    string mysqlPath = MySqlManager.Instance.GetDbDirectory().Replace("/", "\\");
                    this.initPath = mysqlPath;
                    this.tbDbPath.Text = mysqlPath;
                    this.tbDbLogPath.Text = mysqlPath;
                }
                else
                {
                    MessageBox.Show("MYSQL服务不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // When the service has gone, the node is dropped and the groups are disabled,
                    // so the tree no longer offers that server.
                    DbList.Nodes.Remove(node);
                    MySQL.Enabled = false;
                    this.initState(false);
                }
                
            }
            else
            {
                this.nUpDbSize.Enabled = true;
                this.nUpLogSize.Enabled = true;
                this.btnChgDbPath.Enabled = true;

                this.gbOther.Enabled = true;

                if (DataBaseUtits.ChkMSSvrExists())
                {
                    // The folder of the master database file becomes the default data directory.
                    // For example, a physical name of C:\Data\master.mdf gives initPath C:\Data.
                    // An exception from this lookup or query is not caught inside this method.
                    DataSet ds =
                    DbObj[node.Text].DoExecSql("select physical_name from sys.master_files where name=N'master'");

                    initPath = ds.Tables[0].Rows[0][0].ToString();
                    initPath = initPath.Substring(0, initPath.LastIndexOf("\\"));
                    tbDbPath.Text = initPath;
                    tbDbLogPath.Text = initPath;
                }
                else
                {
                    MessageBox.Show("MSSQL服务不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DbList.Nodes.Remove(node);
                    MsSQL.Enabled = false;
                    this.initState(false);
                }
            }

            // Set last, so the connection box names this node even when InitData was reached with
            // null.
            tbCurrentConn.Text = node.Text;
        }


        /// <summary>
        /// 根据访问对象获取数据库列表
        /// </summary>
        /// <param name="database"></param>
        /// <param name="isMsSql"></param>
        /// <returns></returns>
        private DataSet GetAllDatabase(Database database, bool isMsSql)
        {
            // Both branches return one column of names in Tables[0]. SQL Server reads sysdatabases
            // and leaves out master, model, msdb and tempdb; MySQL's SHOW DATABASES list is not
            // filtered.
            if (isMsSql)
                return database.DoExecSql(
                        "select name from sysdatabases where name not in ('master','model','msdb','tempdb')");
            else
                return database.DoExecSql("show databases;");

        }


        /// <summary>
        /// Walks a path one segment at a time. The first character is dropped and a / appended,
        /// then each part up to the next / is opened. For the path btnDbCrt_Click passes there is
        /// no / inside, so software\...\shell folders is opened as one nested subkey name, which
        /// OpenSubKey accepts.
        /// </summary>
        private Microsoft.Win32.RegistryKey OpenRegistryPath(Microsoft.Win32.RegistryKey root, string s)
        {
            s = s.Remove(0, 1) + "/";
            for (; !(s.IndexOf("/") == -1); s = s.Remove(0, s.IndexOf("/") + 1))
            {
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("/")));
            }
            return root;

        }


        /// <summary>
        /// 创建数据库
        /// </summary>
        private void btnDbCrt_Click(object sender, EventArgs e)
        {
            // Reads the current user's Desktop folder from the Shell Folders key, so the desktop
            // check further down can refuse paths there.
            Microsoft.Win32.RegistryKey localResult = OpenRegistryPath(Microsoft.Win32.Registry.CurrentUser, "\\software\\microsoft\\windows\\currentversion\\explorer\\shell folders");
            string strDesktop = localResult.GetValue("Desktop").ToString();

            bool ischeck = !string.IsNullOrEmpty(tbDbName.Text.Trim());

            if (!ischeck)
            {
                MessageBox.Show("请填写要创建的数据库名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbDbName.Focus();
            }
            else
            {
                string dbName = tbDbName.Text;
                // The value is a whole number between 3 and 10240, so its text parses as int.
                int dbSize = int.Parse(nUpDbSize.Value.ToString());
                // After tbDbName_Validated, tbDbPath holds a file path such as D:\Data\shop.mdf.
                // Cutting at the last backslash gives D:\Data, the folder handed to DataBaseCrt.
                string dbPath = tbDbPath.Text.Substring(0, tbDbPath.Text.LastIndexOf("\\"));
                int logSize = int.Parse(nUpLogSize.Value.ToString());

                // A name made only of digits, such as 123, is refused before any server call.
                var reg = new Regex(@"^\d+$");
                ischeck = reg.IsMatch(dbName);
                if (ischeck)
                {
                    MessageBox.Show("请不要使用纯数字来命名数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbDbName.Text = "";
                }
                else
                {
                    try
                    {
                        // The duplicate-name check, the folder check and the desktop check all run
                        // before DataBaseCrt, and each failure shows its own message.
                        ischeck = DbObj[tbCurrentConn.Text].DataBaseExists(dbName);
                        if (ischeck)
                        {
                            MessageBox.Show("你输入的数据库名已存在!", "提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                            tbDbName.Text = "";
                            // This return skips the form reset at the end; only the name box has
                            // been cleared.
                            return;
                        }

                        ischeck = Directory.Exists(dbPath.Trim());
                        if (ischeck)
                        {
                            // Contains is a case-sensitive substring test of tbDbPath against the
                            // registry Desktop path.
                            ischeck = !tbDbPath.Text.Trim().Contains(strDesktop);
                            if (ischeck)
                            {
                                ischeck = DbObj[tbCurrentConn.Text].DataBaseCrt(dbName, dbSize, dbPath, logSize);

                                if (ischeck)
                                {
                                    MessageBox.Show("创建数据库成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // On success the database is added under the current server
                                    // node with the database icon and RightKey menu, the same way
                                    // PaintTreeNode draws its children.
                                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes.Add(dbName, dbName);
                                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes[dbName].ImageIndex = 1;
                                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes[dbName].SelectedImageIndex = 1;
                                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes[dbName].ContextMenuStrip = RightKey;
                                }
                                else
                                {
                                    MessageBox.Show("创建数据库失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("数据创建在桌面上很危险！请重新选择路径");
                            }                          
                        }
                        else
                        {
                            MessageBox.Show("路径不存在！请重新选择路径");
                        }
                        
                    }
                    catch
                    {
                        MessageBox.Show("创建数据库失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // After every attempt except a duplicate name, the name box is cleared and
                    // both path boxes go back to initPath.
                    tbDbName.Text = "";
                    tbDbPath.Text = initPath;
                    tbDbLogPath.Text = initPath;
                }
            }
        }



        /// <summary>
        /// 当更改数据库名框失去焦点时，自动更改数据库路径
        /// </summary>
        private void tbDbName_Validated(object sender, EventArgs e)
        {
            // An empty name leaves the boxes as they are. Otherwise initPath is passed through
            // StringEndWith with a backslash and stored back. The result is then joined with the
            // name and .mdf or .ldf; for example, C:\Data\ and shop give C:\Data\shop.mdf and
            // C:\Data\shop.ldf.
            if (!string.IsNullOrEmpty(tbDbName.Text.Trim()))
            {
                initPath = StringUtils.StringEndWith(initPath, "\\");
                tbDbPath.Text = string.Format("{0}{1}{2}", initPath, tbDbName.Text, ".mdf");
                tbDbLogPath.Text = string.Format("{0}{1}{2}", initPath, tbDbName.Text, ".ldf");
            }
        }


        /// <summary>
        /// 附加数据库事件
        /// </summary>
        private void btnAttachDb_Click(object sender, EventArgs e)
        {
            string fileDir = string.Empty;
            string dbPath = string.Empty;
            string dbName = string.Empty;
            // MySQL attaches a folder. The chosen directory is the path and its last segment is
            // the name, so C:\mysql\data\shop gives name shop.
            if (tbCurrentConn.Text.StartsWith("MySql"))
            {
                fileDir = OpenDialog();
                if (string.IsNullOrEmpty(fileDir)) return;

                dbPath = fileDir;
                dbName = fileDir.Substring(fileDir.LastIndexOf("\\") + 1);
            }
            else
            {
                // SQL Server takes an .mdf file. C:\Data\shop.mdf gives folder C:\Data and name
                // shop, the text between the last backslash and the last dot.
                fileDir = OpenDialog("mdf files (*.mdf)|*.mdf", "请选择要附加的数据库文件！");
                if (string.IsNullOrEmpty(fileDir)) return;
                // The All files filter lets other extensions through the dialog, so the extension
                // is checked here. EndsWith is case-sensitive.
                if (!fileDir.EndsWith(".mdf"))
                {
                    MessageBox.Show("附加数据库文件必须是.mdf的文件格式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnAttachDb.Focus();
                    return;
                }

                dbPath = fileDir.Substring(0, fileDir.LastIndexOf("\\"));
                dbName = fileDir.Substring(fileDir.LastIndexOf("\\") + 1, fileDir.LastIndexOf(".") - (fileDir.LastIndexOf("\\") + 1));
            }
            

            try
            {
                if (DbObj[tbCurrentConn.Text].AttachDatabase(dbPath, dbName))
                {
                    MessageBox.Show("成功附加数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A successful attach adds a child node in the same form PaintTreeNode uses,
                    // without reloading the server's list.
                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes.Add(dbName, dbName);
                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes[dbName].ImageIndex = 1;
                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes[dbName].SelectedImageIndex = 1;
                    DbList.Nodes[dbPrefix + tbCurrentConn.Text].Nodes[dbName].ContextMenuStrip = RightKey;
                }
                else
                {
                    MessageBox.Show("附加数据库失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                MessageBox.Show("附加数据库失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }


        /// <summary>
        /// 备份数据库
        /// </summary>
        private void btnBakUp_Click(object sender, EventArgs e)
        {
            string sPath = string.Empty;
            string sDbName = tbCurrentDb.Text;
            // isSql ends true only when the chosen name ends with the expected extension, .sql for
            // MySQL or .bak for SQL Server, compared case-insensitively. The flag is passed on to
            // DataBaseBak.
            bool isSql = false;

            if (string.IsNullOrEmpty(sDbName))
            {
                MessageBox.Show("你忘记选择要备份的数据库了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (tbCurrentConn.Text.StartsWith("MySql"))
                {
                    sPath = SaveDialog("Sql files (*.sql)|*.sql", "请选择数据库备份的路径！你可以直接输入备份的文件名（以.sql结尾）！");

                    // A cancelled dialog returns an empty string. It fails this test and is
                    // stopped by the empty check below.
                    if (sPath.ToLower().EndsWith(".sql"))
                    {
                        isSql = true;
                    }
                }
                else
                {
                    sPath = SaveDialog("Bak files (*.bak)|*.bak", "请选择数据库备份的路径！你可以直接输入备份的文件名（以.bak结尾）！");

                    if (sPath.ToLower().EndsWith(".bak"))
                    {
                        isSql = true;
                    }
                }

                if (string.IsNullOrEmpty(sPath)) return;

                // This desktop test uses the DesktopDirectory special folder and a substring
                // search, while btnDbCrt_Click uses the registry value.
                if (sPath.IndexOf(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)) > -1)
                {
                    MessageBox.Show("备份文件不能存放在桌面上!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The chosen path stays in the box whatever the backup's outcome.
                    tbBakPath.Text = sPath;
                    try
                    {
                        if (DbObj[tbCurrentConn.Text].DataBaseBak(sDbName, sPath, isSql))
                        {
                            MessageBox.Show("数据库备份成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("数据库备份是失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("数据库备份是失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }


        /// <summary>
        /// 还原数据库
        /// </summary>
        private void btnBakRecover_Click(object sender, EventArgs e)
        {
            // The selected database name. Only the SQL Server branch requires it, so for MySQL it
            // may be empty.
            string sbkName = tbCurrentDb.Text;

            // Replaced by the dialog result below before it is ever used.
            string sbkPath = tbBakPath.Text;
            if (tbCurrentConn.Text.StartsWith("MySql"))
            {
                tbBakPath.Text = OpenDialog("sql files(*.sql)|*.sql", "请选择数据库备份文件!");
            }
            else
            {
                if (string.IsNullOrEmpty(sbkName))
                {
                    MessageBox.Show("你忘记选择要还原的数据库了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                tbBakPath.Text = OpenDialog("bak files(*.bak)|*.bak", "请选择数据库备份文件!");
            }

            // A cancelled dialog leaves tbBakPath empty and ends the restore here, before the
            // confirmation.
            if (string.IsNullOrEmpty(tbBakPath.Text.Trim())) return;
            sbkPath = tbBakPath.Text;

            if (DialogResult.Yes == MessageBox.Show("确定要还原数据库吗？此操作不可恢复！", "提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                try
                {
                    if (DbObj[tbCurrentConn.Text].DataBaseRecover(sbkName, sbkPath))
                    {
                        MessageBox.Show("数据库还原成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After a successful restore the server node is removed and repainted from
                        // a fresh list, so databases added or renamed by the restore appear.
                        DbList.Nodes.Remove(DbList.Nodes[dbPrefix + tbCurrentConn.Text]);
                        DataSet ds = GetAllDatabase(DbObj[tbCurrentConn.Text], !tbCurrentConn.Text.StartsWith("MySql"));
                        this.PaintTreeNode(ds, tbCurrentConn.Text, DbObj[tbCurrentConn.Text]);
                    }
                    else
                    {
                        MessageBox.Show("数据库还原失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch
                {
                    MessageBox.Show("数据库还原失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Cleared after every confirmed attempt; declining the confirmation leaves the
                // chosen file in the box.
                tbBakPath.Text = "";
            }
        }


        /// <summary>
        /// 压缩数据库
        /// </summary>
        private void btnDbZip_Click(object sender, EventArgs e)
        {
            // Despite its name, sPath holds the selected database name, and that name is what
            // DataBaseZip receives.
            string sPath = tbCurrentDb.Text;

            if (string.IsNullOrEmpty(sPath))
            {
                MessageBox.Show("你忘记选择要压缩的数据库了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    if (DbObj[tbCurrentConn.Text].DataBaseZip(sPath))
                    {
                        MessageBox.Show("数据库压缩成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("数据库压缩失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch
                {
                    MessageBox.Show("数据库压缩失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        /// <summary>
        /// 执行SQL文件
        /// </summary>
        private void btnExecSQL_Click(object sender, EventArgs e)
        {
            // Only the file path is handed over. ExecSqlStr returning -1 counts as failure, and
            // any other value as success.
            string sqlPath = tbSQLPath.Text;

            // The server is checked before the file, so with neither chosen only the server
            // message appears.
            if (string.IsNullOrEmpty(tbCurrentConn.Text.Trim()))
            {
                MessageBox.Show("请先选择一个数据服务器！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            else if (string.IsNullOrEmpty(sqlPath))
            {
                MessageBox.Show("请先选择sql脚本文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnChgSQLPath.Focus();
            }
            else
            {
                try
                {
                    if (DbObj[tbCurrentConn.Text].ExecSqlStr(sqlPath) != -1)
                    {
                        MessageBox.Show("SQL文件执行完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The server is repainted after a run, so databases the script creates or
                        // drops show in the tree.
                        DbList.Nodes.Remove(DbList.Nodes[dbPrefix + tbCurrentConn.Text]);
                        DataSet ds = GetAllDatabase(DbObj[tbCurrentConn.Text], !tbCurrentConn.Text.StartsWith("MySql"));
                        this.PaintTreeNode(ds, tbCurrentConn.Text, DbObj[tbCurrentConn.Text]);
                    }
                    else
                    {
                        MessageBox.Show("SQL文件执行失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch
                {
                    MessageBox.Show("SQL文件执行失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The path box is cleared after each attempt, so the same script has to be chosen
                // again to rerun it.
                tbSQLPath.Text = "";
            }
        }


        /// <summary>
        /// 更改数据库文件存储路径
        /// </summary>
        private void btnChgDbPath_Click(object sender, EventArgs e)
        {
            // An empty result from a cancelled dialog changes nothing. Otherwise StringEndWith
            // with a backslash is applied and any typed name is appended without an extension. The
            // result goes into both path boxes and into initPath.
            string path = OpenDialog();

            if (!string.IsNullOrEmpty(path))
            {
                path = StringUtils.StringEndWith(path, "\\");
                if (!string.IsNullOrEmpty(tbDbName.Text)) path += tbDbName.Text;

                tbDbPath.Text = path;
                tbDbLogPath.Text = path;

                initPath = path;
            }
        }


        /// <summary>
        /// 选择SQL脚本文件
        /// </summary>
        private void btnChgSQLPath_Click(object sender, EventArgs e)
        {
            // A cancelled dialog writes an empty string, which btnExecSQL_Click then rejects.
            string fileLoc = OpenDialog("sql files(*.sql)|*.sql", "请选择SQL脚本文件！");

            tbSQLPath.Text = fileLoc;
        }


        #endregion

        #region 功能函数

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        /// <param name="state"></param>
        private void initState(bool state)
        {
            // Switches the four operation groups together; the current-selection group, the
            // toolbar and the tree are not changed.
            this.SetEnable(gbDatabase, state);
            this.SetEnable(gbExec, state);
            this.SetEnable(gbBackup, state);
            this.SetEnable(gbOther, state);
        }


        /// <summary>
        /// When called off the UI thread it invokes itself through DelegateSetEnable, and the
        /// second call sets the property. val is an object and has to hold a bool, or the cast
        /// throws.
        /// </summary>
        private void SetEnable(Control c, object val)
        {
            if (c.InvokeRequired)
            {
                this.Invoke(new DelegateSetEnable(SetEnable), c, val);
            }
            else
            {
                c.Enabled = (bool)val;
            }
        }


        private delegate void DelegateSetEnable(Control c, object val);


        /// <summary>
        /// Same marshalling pattern as SetEnable, for Visible; LoadStop depends on it when InitAsny
        /// calls it through Invoke.
        /// </summary>
        private void SetVisible(Control c, object val)
        {
            if (c.InvokeRequired)
            {
                this.Invoke(new DelegateSetVisible(SetVisible), c, val);
            }
            else
            {
                c.Visible = (bool)val;
            }
        }

        private delegate void DelegateSetVisible(Control c, object val);



        /// <summary>
        /// 选择文件目录
        /// </summary>
        /// <returns></returns>
        private string OpenDialog()
        {
            // Returns the chosen folder, or an empty string on cancel. The dialog opens at
            // initPath.
            string col = string.Empty;
            FolderBrowserDialog dl = new FolderBrowserDialog();
            dl.SelectedPath = this.initPath;
            if (DialogResult.OK == dl.ShowDialog())
            {
                col = dl.SelectedPath;
            }

            return col;
        }


        /// <summary>
        /// 弹出保存文件对话框
        /// </summary>
        /// <param name="fileExtend"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        private String SaveDialog(String fileExtend, String title)
        {
            // The given filter comes first and is selected, with All files added second.
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // Returns an empty string on cancel.
            String fileName = string.Empty;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = title;
            saveFileDialog.InitialDirectory = this.initPath;
            saveFileDialog.Filter = fileExtend + "|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                fileName = saveFileDialog.FileName;
            }

            return fileName;
        }


        /// <summary>
        /// 弹出选择文件对话框
        /// </summary>
        /// <param name="fileExtend"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        private String OpenDialog(String fileExtend, String title)
        {
            // Same setup as SaveDialog, for picking an existing file; returns an empty string on
            // cancel.
            OpenFileDialog OpenFileDialog = new OpenFileDialog();
            OpenFileDialog.Title = title;
            OpenFileDialog.InitialDirectory = this.initPath;
            OpenFileDialog.Filter = fileExtend + "|All files (*.*)|*.*";
            OpenFileDialog.FilterIndex = 1;
            OpenFileDialog.RestoreDirectory = true;

            string fileLoc = string.Empty;
            if (DialogResult.OK == OpenFileDialog.ShowDialog())
            {
                fileLoc = OpenFileDialog.FileName;
            }
            return fileLoc;
        }

        #endregion
        /// <summary>
        /// Client-area point recorded when a context menu opens, so DbDel_Click and
        /// RightKeyForSvr_Opening can find the node under the mouse.
        /// </summary>
        private Point _point = new Point();

        /// <summary>
        /// Deletes the database under the recorded point, using the server in tbCurrentConn. The
        /// node's name is the database name because PaintTreeNode keys children by it.
        /// </summary>
        private void DbDel_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("确定要删除该数据库吗?此操作不可恢复!", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                try
                {
                    TreeNode tmpNode = DbList.GetNodeAt(_point);
                    // The node is removed from the tree only when DataBaseDel reports success.
                    if (DbObj[tbCurrentConn.Text].DataBaseDel(tmpNode.Name))
                    {
                        MessageBox.Show("数据库删除成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tmpNode.Remove();
                    }
                    else
                    {
                        MessageBox.Show("数据库删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch
                {
                    MessageBox.Show("数据库删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void RightKey_Opening(object sender, CancelEventArgs e)
        {
            // Mouse coordinates are turned into tree client coordinates, as GetNodeAt requires.
            _point = DbList.PointToClient(Control.MousePosition);
        }

        private void connections_Opening(object sender, CancelEventArgs e)
        {
            // Records the mouse point the same way RightKey_Opening does.
            _point = DbList.PointToClient(Control.MousePosition);
        }

        /// <summary>
        /// Disconnect removes the selected server's node through DeleteNode and disables the
        /// groups. Nothing is removed from configuration, so a later load lists the server again.
        /// </summary>
        private void tsbDisconnect_Click(object sender, EventArgs e)
        {
            if (DbList.Nodes.Count > 0)
            {
                try
                {

                    TreeNode tmp = null;
                    if (DeleteNode(true, out tmp))
                        this.initState(false);

                }
                catch
                {
                    MessageBox.Show("发生未知错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="isDisConn"></param>
        /// <param name="outNode"></param>
        /// <returns></returns>
        private bool DeleteNode(bool isDisConn, out TreeNode outNode)
        {
            // Accepts a server node or one of its databases, always removes the whole server node
            // and returns it in outNode. Any exception, such as a null Parent, is caught and
            // reported as false.
            TreeNode tmp = DbList.SelectedNode;
            try
            {
                // For a top-level node the prefix test is true, so the Parent test after || is not
                // evaluated.
                if (tmp != null && (tmp.Name.StartsWith(dbPrefix) || tmp.Parent.Name.StartsWith(dbPrefix)))
                {
                    if (isDisConn)
                    {
                        // On disconnect, the access object keyed by the selected node's text is
                        // removed and the connection box is cleared.
                        DbObj.Remove(tmp.Text);
                        this.tbCurrentConn.Text = "";
                    }

                    if (tmp.Name.StartsWith(dbPrefix))
                    {
                        outNode = tmp;
                        DbList.Nodes.Remove(tmp);
                    }
                    else
                    {
                        // A node keeps its Parent reference after that parent leaves the tree, so
                        // outNode still receives the server node.
                        DbList.Nodes.Remove(tmp.Parent);
                        outNode = tmp.Parent;
                    }
                    return true;
                }
                else
                {
                    if (isDisConn) MessageBox.Show("请选择要断开的数据库服务！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    outNode = null;
                    return false;
                }
            }
            catch
            {
                outNode = null;
                return false;
            }
        }

        /// <summary>
        /// Refresh removes the server node through DeleteNode without touching DbObj, repaints it
        /// from a fresh list and reselects it. If listing fails, the server is put back as an
        /// unconnected node and the error text is shown.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            if (DbList.Nodes.Count > 0)
            {
                TreeNode tmp = null;
                if (DeleteNode(false, out tmp))
                {
                    try
                    {
                        if (tmp != null)
                        {
                            DataSet ds = GetAllDatabase(DbObj[tmp.Text], !tmp.Text.StartsWith("MySql"));
                            this.PaintTreeNode(ds, tmp.Text, DbObj[tmp.Text]);
                            DbList.SelectedNode = DbList.Nodes[dbPrefix + tmp.Text];
                        }
                    }
                    catch (Exception ex)
                    {
                        loadConnectedList(tmp.Text);
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same instance choice as loading: Express first, then the default instance. A
        /// stopped or missing service ends here after its message. A missing stored connection
        /// string is replaced by an integrated-security one and saved.
        /// </summary>
        private void MsSQL_Click(object sender, EventArgs e)
        {
            string msKey = string.Empty;
            if (DataBaseUtits.ChkMSSvrExists())
            {
                if (DataBaseUtits.ChkMSSvrExpIsRun())
                {
                    msKey = DataBaseUtits.GetMSSQLSVREXPInstanceName();
                }
                else if (DataBaseUtits.ChkMSSvrIsRun())
                {
                    msKey = DataBaseUtits.GetMSSQLSVRInstanceName();
                }
                else
                {
                    this.ShowMsg("系统检测到您安装的MSSQL服务已停止,请您手动启动该服务!");
                    return;
                }
            }
            else
            {
                MessageBox.Show("MSSQL服务不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MsSQL.Enabled = false;
                return;
            }

            // Example: with no stored string for instance X, the saved string is Data
            // Source=X;Integrated Security=True.
            if (!DbObj.ContainsKey(msKey))
            {
                string msConn = Configuration.GetConfiguration(msKey);
                if (string.IsNullOrEmpty(msConn))
                {
                    msConn = String.Format("Data Source={0};Integrated Security=True", msKey);
                    Database msDb = new MsSql(msConn);
                    DbObj.Add(msKey, msDb);
                    Configuration.SetValutToConfig(msKey, msConn);
                }
                else
                {
                    Database msDb = new MsSql(msConn);
                    DbObj.Add(msKey, msDb);
                }
            }

            // A listing failure is reported but leaves the DbObj entry in place, so a later click
            // reuses it.
            try
            {
                DataSet ds = GetAllDatabase(DbObj[msKey], true);
                this.PaintTreeNode(ds, msKey, DbObj[msKey]);
            }
            catch
            {
                MessageBox.Show("无法获取数据库信息，请检查当前数据库服务的状态！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// Adds an access object and an unconnected node for each MySql section not yet in DbObj.
        /// When no MySql section exists it asks for one through DbConfigFrm, then paints the last
        /// MySql section as connected.
        /// </summary>
        private void MySQL_Click(object sender, EventArgs e)
        {
            if (DataBaseUtits.ChkMYSQLSvrExists())
            {
                if (DataBaseUtits.ChkMYSvrIsRun())
                {
                    string[] luckeySections = Configuration.GetConfigurationSections();
                    // msKey only tells whether any MySql section exists; mykey keeps the last
                    // MySql section name seen, and that one is painted below.
                    string msKey = null;
                    string mykey = null;
                    foreach (string key in luckeySections)
                    {
                        if (key.StartsWith("MySql"))
                        {
                            if (!DbObj.ContainsKey(key))
                            {
                                msKey = Configuration.GetConfiguration(key);
                                if (!string.IsNullOrEmpty(msKey))
                                {
                                    Database myDb = new MySql(msKey);
                                    DbObj.Add(key, myDb);
                                    loadConnectedList(key);
                                }
                            }
                            else
                            {
                                msKey = key;
                            }
                            mykey = key;
                        }
                    }

                    // Cancelling the configuration form ends the click without painting anything.
                    if (msKey == null)
                    {
                        if (DialogResult.OK == this.ShowFrm())
                        {
                            luckeySections = Configuration.GetConfigurationSections();
                            foreach (string key in luckeySections)
                            {
                                try
                                {
                                    if (key.StartsWith("MySql"))
                                    {
                                        if (!DbObj.ContainsKey(key) && !string.IsNullOrEmpty(Configuration.GetConfiguration(key)))
                                        {
                                            Database msDb = new MySql(Configuration.GetConfiguration(key));
                                            DbObj.Add(key, msDb);
                                            loadConnectedList(key);
                                        }
                                        mykey = key;
                                    }
                                }
                                catch
                                { 

                                }
                            }
                        }
                        else
                            return;
                    }

                    // If no MySql section exists even after the form, mykey is null and
                    // DbObj[null] throws ArgumentNullException, which this catch turns into the
                    // message.
                    try
                    {
                        DataSet ds = GetAllDatabase(DbObj[mykey], false);
                        this.PaintTreeNode(ds, mykey, DbObj[mykey]);
                    }
                    catch
                    {
                        MessageBox.Show("无法获取数据库信息，请检查当前数据库的连接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    this.ShowMsg("系统检测到您安装的MYSQL服务已停止,请您手动启动该服务!");
                }

            }
            else
            {
                MessageBox.Show("MYSQL服务不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MySQL.Enabled = false;
            }

        }

        /// <summary>
        /// Only a MySQL server node qualifies. Whatever the form's result, the access object is
        /// rebuilt from the stored string afterwards, so later calls use the saved settings.
        /// </summary>
        private void tsbEdtInfo_Click(object sender, EventArgs e)
        {
            if (DbList.Nodes.Count > 0)
            {
                TreeNode tmp = DbList.SelectedNode;

                if (tmp != null && tmp.Name.StartsWith(dbPrefix + "MySql"))
                {
                    DbConfigFrm dcf = new DbConfigFrm();
                    dcf.mySqlKey = tmp.Text;
                    dcf.ShowDialog();
                    // Indexer assignment replaces the existing entry, or adds one if the key is
                    // missing.
                    DbObj[tmp.Text] = new MySql(Configuration.GetConfiguration(tmp.Text));
                }
                else
                {
                    MessageBox.Show("请选择要修改配置信息的MySQL数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Builds a small modal dialog with a hint, a text box prefilled with Default and OK/Cancel
        /// buttons. Returns the text on OK and null otherwise, and the finally block disposes the
        /// form either way.
        /// </summary>
        private string InputBox(string Caption, string Hint, string Default)
        {
            Form frmDialog = new Form();
            frmDialog.MinimizeBox = false;
            frmDialog.MaximizeBox = false;
            frmDialog.StartPosition = FormStartPosition.CenterScreen;
            frmDialog.Width = 330;
            frmDialog.Height = 125;
            frmDialog.Text = Caption;
            frmDialog.FormBorderStyle = FormBorderStyle.FixedDialog;

            Label lbHint = new Label();
            lbHint.Text = Hint;
            lbHint.Left = 12;
            lbHint.Top = 9;
            lbHint.Parent = frmDialog;
            lbHint.AutoSize = true;

            TextBox tbAttrib = new TextBox();
            tbAttrib.Left = 14;
            tbAttrib.Top = 33;
            tbAttrib.Width = 297;
            tbAttrib.Parent = frmDialog;
            tbAttrib.Text = Default;
            tbAttrib.SelectAll();

            Button btnOK = new Button();
            btnOK.Left = 160;
            btnOK.Top = 63;
            btnOK.Parent = frmDialog;
            btnOK.Text = "确定";
            // AcceptButton makes Enter act as OK; the button's DialogResult closes the form with
            // OK.
            frmDialog.AcceptButton = btnOK;

            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            Button btnCancel = new Button();
            btnCancel.Left = 243;
            btnCancel.Top = 63;
            btnCancel.Parent = frmDialog;
            btnCancel.Text = "取消";
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            try
            {
                if (frmDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return tbAttrib.Text;
                }
                return null;
            }
            finally
            {
                frmDialog.Dispose();
            }
        }

        /// <summary>
        /// An empty or cancelled input changes nothing. Otherwise the MySQL password is reset
        /// first, and then the Password part of the current server's stored connection string is
        /// replaced and saved.
        /// </summary>
        private void edtMdyPwd_Click(object sender, EventArgs e)
        {
            string pwd = this.InputBox("MySQL数据库密码修改", "请输入密码！", "");
            if (!string.IsNullOrEmpty(pwd))
            {
                MySqlManager.Instance.ResetPassword(pwd);
                MessageBox.Show("密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                string connStr = Configuration.GetConfiguration(tbCurrentConn.Text);

                //替换配置文件中指定的密码
                string pattern = "Password=[^;]*";
                // The pattern matches Password= and everything up to the next semicolon. For
                // example, Server=a;Password=old;Db=b becomes Server=a;Password=new;Db=b.
                Match m = new Regex(pattern).Match(connStr);
                connStr = connStr.Replace(m.Value, string.Format("Password={0}", pwd));

                Configuration.SetValutToConfig(tbCurrentConn.Text, connStr);
            }

        }

        /// <summary>
        /// Shows the password item only for nodes whose text starts with MySql; PaintTreeNode
        /// attaches this menu only to such nodes.
        /// </summary>
        private void RightKeyForSvr_Opening(object sender, CancelEventArgs e)
        {
            _point = DbList.PointToClient(Control.MousePosition);
            TreeNode tmp = DbList.GetNodeAt(_point);
            if (tmp.Text.StartsWith("MySql"))
            {
                edtMdyPwd.Visible = true;
            }
            else
            {
                edtMdyPwd.Visible = false;
            }
        }

        /// <summary>
        /// Turns each connect item on when its service exists; nothing here turns an item off,
        /// which only the load and click handlers do.
        /// </summary>
        private void tsbConnect_DropDownOpening(object sender, EventArgs e)
        {
            if (DataBaseUtits.ChkMSSvrExists())
            {
                MsSQL.Enabled = true;
            }

            if (DataBaseUtits.ChkMYSQLSvrExists())
            {
                MySQL.Enabled = true;
            }
        }

    }
}
