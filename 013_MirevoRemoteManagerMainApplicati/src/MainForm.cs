/*
 * Runs the main borderless window. On load, a BackgroundWorker reads Plugins.xml, loads each
 * enabled plugin assembly by reflection and builds one toolbar button per plugin. Buttons, version
 * text and a rounded window region go back to the UI thread as numbered progress reports. Each
 * plugin button, like the fixed home page button, docks its plugin's UserControl into pnlUI and
 * brings it to the front. Button positions come from a shared layout cursor that
 * CreatePluginButton advances and ResetPluginParameter rewinds. The form also serves as
 * IApplication for plugins.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Mirevo.RemoteManager.Controls;
using Mirevo.RemoteManager.PluginInterface;

using System.Drawing.Drawing2D;
using System.Net;

namespace Mirevo.RemoteManager.MainApplication
{
    public partial class MainForm : Form, IApplication
    {
        /// <summary>
        /// Layout cursor for plugin buttons: slot n sits at ButtonLeft + n * ButtonWidth. The home
        /// page button takes the ButtonLeft spot, so plugins start at index 1, e.g. 24 + 1 * 76 =
        /// 100, then 176.
        /// </summary>
        private int ButtonLeft = 24;
        private int ButtonTop = 28;
        private int ButtonIndex = 1;
        private int ButtonWidth = 76;

        /// <summary>
        /// Cached home page UI, created on the first home button click and reused after that.
        /// </summary>
        private UserControl _homePage;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainForm()
        {

            InitializeComponent();
        }

        #region IApplication 成员

        /// <summary>
        /// Plugins get this form as their Application, so their log lines are routed through SysLog
        /// here.
        /// </summary>
        public void WriteLog(string message)
        {       
            SysLog.WriteLog(message);
        }

        //按下左键时拖动窗体
        protected override void WndProc(ref Message m)
        {
            // Only messages the form itself receives are rewritten; presses on child controls go
            // to those controls. The rewrite must happen before base.WndProc so the default
            // handling sees the replaced message.
            if (m.Msg == 0x0201)
            {
                m.Msg = 0x00A1;
                m.LParam = IntPtr.Zero;
                m.WParam = new IntPtr(2);
            }

            base.WndProc(ref m);
        }
        #endregion


        private void MainForm_Load(object sender, EventArgs e)
        {
            this.wcLoading.Visible = false;
            // The worker is started before the home button is placed; its first report (100)
            // clicks that button on the UI thread.
            this.bwLoad.RunWorkerAsync();
            this.tbHomePage.Location = new Point(ButtonLeft, ButtonTop);
            // 67x62 matches the plugin button size, so the 76-pixel ButtonWidth leaves a 9-pixel
            // gap between buttons.
            this.tbHomePage.Size = new Size(67, 62);
        }

        private void tbHomePage_Click(object sender, EventArgs e)
        {
            // A new HomePage plugin is built on every click, but only the first one's GetUI result
            // is kept in _homePage.
            IPlugin p = new HomePage.HomePage();
            p.Application = this;
            if (_homePage == null)
                _homePage = p.GetUI();
            // The Contains check keeps the cached page from being added twice; a second click only
            // brings it to the front.
            if (!this.pnlUI.Controls.Contains(_homePage))
            {
                this.pnlUI.Controls.Add(_homePage);
                this._homePage.Dock = DockStyle.Fill;
            }
            this._homePage.BringToFront();
            this.textBox1.Focus();
        }

        #region 程序加载
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Raises the process-wide cap on concurrent connections per host before any plugin is
            // loaded.
            ServicePointManager.DefaultConnectionLimit = 512;
            try
            {
                //插入触发事件来唤醒窗体
                bwLoad.ReportProgress(100);
                //配置文件
                string configPath = Application.StartupPath
                    + "\\"
                    + "Plugins.xml";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(configPath);
                // Selects only Plugin elements whose Enable attribute is exactly the string true;
                // any other value or a missing attribute skips the entry.
                XmlNodeList nl = doc.SelectNodes("//Plugins/PluginList/Plugin[@Enable='true']");
                foreach (XmlNode node in nl)
                {
                    string pluginPath = Application.StartupPath + "\\"
                        + node.Attributes["FileName"].Value;
                    string pluginText = node.Attributes["Text"].Value;
                    IPlugin plugin = GetPlugin(pluginPath);
                    if (plugin == null)
                    {
                        WriteLog("未能加载模块：" + pluginText);
                        // Code 1 carries the plugin's Text so the UI thread can show the failure.
                        bwLoad.ReportProgress(1, pluginText);
                        continue;
                    }
                    ToolButton btn = CreatePluginButton(plugin);
                    // The button is built on the worker thread and only added to Controls when
                    // case 2 runs on the UI thread.
                    bwLoad.ReportProgress(2, btn);
                }

                string version = "版本："+Assembly.GetExecutingAssembly().GetName().Version.ToString();
                bwLoad.ReportProgress(3, version);

                // GetRound reads Width and Height here, so the region matches the form size at
                // this moment.
                Region rgn = GetRound();
                bwLoad.ReportProgress(4, rgn);
                bwLoad.ReportProgress(5);
                bwLoad.ReportProgress(6);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged; the message and type of the exception are not
                // written.
                WriteLog(ex.StackTrace);
            }
            finally
            {
                // Runs whether loading succeeded or threw. If this start throws, the exception
                // leaves DoWork and reaches RunWorkerCompleted, which does not inspect it.
                Process.Start(Application.StartupPath + "\\KnightTray.exe");
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Each code is one step of the load sequence reported by DoWork: 100 shows the home
            // page first, 1 reports a failed plugin, 2 adds a button, 3 sets the version, 4
            // applies the region, 5 shows the chrome and 6 hides the spinner.
            switch (e.ProgressPercentage)
            {
                case 0:
                    ExceptionReportForm frm = new ExceptionReportForm(e.UserState as Exception);
                    frm.ShowDialog(this);
                    break;
                case 1:
                    MessageBox.Show("未能加载模块：" + e.UserState,
                            "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 2:
                    this.Controls.Add((ToolButton)e.UserState);
                    break;
                case 3:
                    versionlab.Text = (string)e.UserState;
                    break;
                case 4:
                    Region = (Region)e.UserState;
                    break;
                case 5:
                    SetControlVisible();
                    break;
                case 6:
                    this.wcLoading.Visible = false;
                    break;
                case 100:
                    this.tbHomePage.PerformClick();
                    break;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Shows the chrome again even if DoWork threw before reporting 5, so the window
            // controls always appear once loading ends.
            SetControlVisible();
            wcLoading.Stop();
        }

        private void SetControlVisible()
        {
            this.btnMenu.Visible =
            this.linkLabHelp.Visible =
            this.linkLabFeedback.Visible =
            this.labQQ.Visible =
            this.versionlab.Visible =
            this.llInfo.Visible =
            this.closebtn.Visible =
            this.minisizebtn.Visible = true;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Every type implementing an interface named IPlugin is instantiated, and the last one
        /// found is returned. Any failure, such as a missing file, a bad assembly, a throwing
        /// constructor or a failed cast, yields null.
        /// </summary>
        private IPlugin GetPlugin(string pluginFile)
        {
            IPlugin plugin = null;
            try
            {
                Assembly assembly = Assembly.LoadFile(pluginFile);
                Type[] types = assembly.GetTypes();
                foreach (Type type in types)
                {
                    // The interface is looked up by its name string; the cast below still requires
                    // the real IPlugin type, otherwise the catch returns null.
                    if (type.GetInterface("IPlugin") != null)
                    {
                        plugin = (IPlugin)Activator.CreateInstance(type);
                    }
                }
            }
            catch
            {
                plugin = null;
            }
            return plugin;
        }

        private ToolButton CreatePluginButton(IPlugin plugin)
        {
            // Buttons are keyed by plugin Name. Control keys match case-insensitively, so two
            // plugins whose names differ only in case share one button.
            string key = "btnModule" + plugin.Name;
            ToolButton btn;
            if (Controls.ContainsKey(key))
            {
                // A reused button keeps its original Tag and plugin; the new plugin instance is
                // dropped without getting Application set.
                btn = (ToolButton)Controls[key];
            }
            else
            {
                plugin.Application = this;
                btn = new ToolButton();
                btn.Name = key;
                #region UI

                this.toolTip1.SetToolTip(btn, plugin.Description);

                //按钮平时显示的图片
                btn.NormalImage = plugin.GetButtonImage();
                //鼠标按下时，按钮显示的图片
                btn.PressedImage = plugin.GetButtonSelectedImage();
                //控件位置大小
                btn.Size = new Size(67, 62);
                //鼠标样式
                btn.Cursor = Cursors.Hand;
                //按钮点击事件
                btn.Click += new EventHandler(btnPlugin_Click);
                btn.CausesValidation = false;
                btn.Tag = plugin;
                #endregion
            }
            //设置按钮位置
            btn.Location = new Point(ButtonLeft + ButtonIndex * ButtonWidth, ButtonTop);
            // Both new and reused buttons take the next slot, so reloading after
            // ResetPluginParameter lays buttons out in config order.
            ButtonIndex += 1;
            //返回
            return btn;
        }

        private void btnPlugin_Click(object sender, EventArgs e)
        {
            ToolButton btn = sender as ToolButton;
            // GetUI is called on every click, so the Contains check below only prevents duplicates
            // when it returns the same control each time.
            UserControl ctrl = (btn.Tag as IPlugin).GetUI();
            if (!pnlUI.Controls.Contains(ctrl))
            {
                pnlUI.Controls.Add(ctrl);
                ctrl.Dock = DockStyle.Fill;
            }
            ctrl.BringToFront();
            this.textBox1.Focus();
        }

        private void ResetPluginParameter()
        {
            // Same values as the field initializers, so the next plugin button lands at x = 100
            // again.
            ButtonLeft = 24;
            ButtonTop = 28;
            ButtonIndex = 1;
            ButtonWidth = 76;
        }

        #endregion


        private void closebtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void minisizebtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            this.textBox1.Focus();
        }

        private void llInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The URL is cut from the label text using its LinkArea, so editing Text in the
                // designer requires adjusting LinkArea too, or Substring throws.
                Help.ShowHelp(this, this.llInfo.Text.Substring(this.llInfo.LinkArea.Start, this.llInfo.LinkArea.Length));
            }
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {

            // Opens the menu at the button's bottom-left corner, just below it.
            this.cmsMain.Show(btnMenu, new Point(0, btnMenu.Height));

        }

        private void tSMItemUpdate_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + "\\AutoUpdate.exe");
        }

        private void tSMItemAbout_Click(object sender, EventArgs e)
        {
            About frm = new About();
            frm.ShowDialog();
        }

        private void linkLabFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FeedbackForm frm = new FeedbackForm();
            frm.ShowDialog();
        }

        private void linkLabHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, "http://www.tlk.example/helper/");
        }

        private void tSMItemCysafenWebpage_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "http://www.tlk.example/");
        }

        /// <summary>
        /// Sets the region directly with a 14-pixel corner box; GetRound builds a region the same
        /// way with an 8-pixel box and returns it instead.
        /// </summary>
        private void Round()
        {
            //圆角化主窗体
            GraphicsPath gp = new GraphicsPath();
            int x= 0;
            int y=0;
            int width=this.Width;
            int height=this.Height;
            
            int iRadius=14;
            if (iRadius > 0)
            {
                gp.AddArc(x, y, iRadius, iRadius, 180, 90);
                gp.AddArc(width - iRadius, y, iRadius, iRadius, 270, 90);
                gp.AddArc(width - iRadius, height - iRadius, iRadius, iRadius, 0, 90);
                gp.AddArc(x, height - iRadius, iRadius, iRadius, 90, 90);
                gp.CloseAllFigures();
                this.Region = new Region(gp);
            }
            else
            {
                gp.AddLine(x + iRadius, y, width - iRadius, y);
                gp.AddLine(width, y + iRadius, width, height - iRadius);
                gp.AddLine(width - iRadius, height, x + iRadius, height);
                gp.AddLine(x, y + iRadius, x, height - iRadius);
                gp.CloseAllFigures();
                this.Region = new Region(gp);
            }
        
        }


        //圆角化控件
        private Region GetRound()
        {
            Region rgn;
            GraphicsPath gp = new GraphicsPath();
            int x = 0;
            int y = 0;
            int width = this.Width;
            int height = this.Height;
            // 计算路径等等，并不绘制图像
            int iRadius = 8;
            // With iRadius 8 on a 797x567 form, the arcs sit in 8x8 boxes at (0,0), (789,0),
            // (789,559) and (0,559). The else branch, for a radius of zero or less, traces the
            // four straight edges.
            if (iRadius > 0)
            {
                gp.AddArc(x , y , iRadius, iRadius, 180, 90);
                gp.AddArc(width - iRadius , y , iRadius, iRadius, 270, 90);
                gp.AddArc(width - iRadius , height - iRadius , iRadius, iRadius, 0, 90);
                gp.AddArc(x , height - iRadius , iRadius, iRadius, 90, 90);
                gp.CloseAllFigures();
                rgn = new Region(gp);
            }
            else
            {
                gp.AddLine(x + iRadius     , y, width - iRadius, y);
                gp.AddLine(width , y + iRadius, width, height - iRadius);
                gp.AddLine(width - iRadius, height, x + iRadius, height);
                gp.AddLine(x, y + iRadius, x, height - iRadius);
                gp.CloseAllFigures();
                rgn = new Region(gp);
            }
            return rgn;
        }

 
        private void labQQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies only the LinkArea part of the label text, characters 10 to 19, to the
            // clipboard.
            string qq = labQQ.Text.Substring(labQQ.LinkArea.Start, labQQ.LinkArea.Length);
            System.Windows.Forms.Clipboard.SetText(qq,TextDataFormat.Text);
        }

        private void doSetting_Click(object sender, EventArgs e)
        {
            SettingFrm frm = new SettingFrm();
            if (DialogResult.OK == frm.ShowDialog())
            {
                // The layout cursor must be rewound before CreatePluginButton is called, or
                // reloaded buttons continue past the old last slot.
                ResetPluginParameter();
                List<ToolButton> btns = new List<ToolButton>();
                // The home button is added to the keep list so the cleanup below never removes it.
                btns.Add(tbHomePage);
                #region 初始加载以增加模块
                //配置文件
                string configPath = Application.StartupPath
                    + "\\"
                    + "Plugins.xml";
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Unlike the background load, nothing here catches errors, so a missing file or
                // attribute throws out of the click handler.
                doc.Load(configPath);
                XmlNodeList nl = doc.SelectNodes("//Plugins/PluginList/Plugin[@Enable='true']");
                foreach (XmlNode node in nl)
                {
                    string pluginPath = Application.StartupPath + "\\"
                        + node.Attributes["FileName"].Value;
                    string pluginText = node.Attributes["Text"].Value;
                    IPlugin plugin = GetPlugin(pluginPath);
                    if (plugin == null)
                    {
                        WriteLog("未能加载模块：" + pluginText);
                        MessageBox.Show("未能加载模块：" + pluginText,
                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    ToolButton btn = CreatePluginButton(plugin);
                    // Newly created buttons join the form here; reused ones already belong to it.
                    btn.Parent = this;
                    btns.Add(btn);
                }
                #endregion
                #region 增加新的小部分删除旧的小部分
                List<ToolButton> btnsOfForm = new List<ToolButton>();

                // Buttons are copied into a separate list first because removing from Controls
                // while enumerating it would break the loop.
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is ToolButton)
                    {
                        btnsOfForm.Add(ctrl as ToolButton);
                    }
                }

                foreach (ToolButton btn in btnsOfForm)
                {
                    if (!btns.Contains(btn))
                    {
                        // Relies on GetUI returning the instance already docked in pnlUI for the
                        // removal to find it.
                        UserControl ctrl = (btn.Tag as IPlugin).GetUI();
                        if (pnlUI.Controls.Contains(ctrl))
                        {
                            pnlUI.Controls.Remove(ctrl);
                        }
                        this.Controls.Remove(btn);
                    }
                }
                GC.Collect();
                #endregion
            }
        }
    }
}
