/*
 * Manages the web sites of local IIS, Apache and Nginx servers through a tree of server nodes,
 * whose Names are WebSvrType enum names, and their site nodes, plus a detail panel that switches
 * between browsing and editing. Context-menu handlers call WebSiteManager, then refresh node icons
 * and menu states. eventType ("新建" or "编辑") tells btnSave_Click whether to create or edit a site.
 * Saving and importing run on background threads while the modal progress form f is shown. Those
 * workers read controls through GetControlValue, which marshals with Invoke, and finish by closing
 * f through SetAfterSave, SetAfterImport or WarnState. Site lists are exported and imported as
 * binary .wsc files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.Common.Apache;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Core.WebComponent;
using Mirevo.RemoteManager.Common.IIS;

namespace Mirevo.RemoteManager.SiteManager
{
    /// <summary>
    /// 站点管理用户控件类
    /// </summary>
    public partial class ucSiteManager : UserControl
    {
        #region 变量

        // 是否在IIS7中管理站点标识
        private bool isIIS7 = false;

        // 编辑站点文档的事件类型
        private string eventType = string.Empty;

        // 用于存储编辑模式下以前的 tbWebsiteName.text值
        private string webSiteNameCopy = string.Empty;

        // 获取系统盘符
        private string sysroot = Environment.GetEnvironmentVariable("SystemRoot");

        // 状态框
        private ProgramForm  f=new ProgramForm();

        // 覆盖的站点列表
        bool isCover = false;

        // 要导入的站点配置(待导入)
        List<WebSiteInfo> importSiteList = null;

        // 要导入的站点所属服务器类型
        WebSvrType importServerType;

        // 导入时，检查导入站点中的域名是否与服务器上的域名冲突
        string importCheck = string.Empty;

        // 导入时，检查导入站点中的域名是否与服务器上的域名冲突
        string importCheckPort = string.Empty;

        // 是否导入站点配置
        bool isImport = false;

        // 导入时，检查导入站点中的中文站点
        string importCheckChineseDomain = string.Empty;

        // 导入包含中文域名的站点
        bool isImportChineseDomainSite = false;

        // 选择路径的控件
        FolderBrowserDialog SelectPathfolderBD = new FolderBrowserDialog();

        #endregion

        /// <summary>
        /// Only builds the designer layout; servers and sites are loaded later, when
        /// ucSiteManager_Load starts InitList on a background thread.
        /// </summary>
        public ucSiteManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports that no worker is running and that the host may close: errMsg is cleared,
        /// canExit is set to true and false is returned, whatever the state of serverthread.
        /// </summary>
        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            errMsg = string.Empty;
            canExit = true;
            return false;
        }

        /// <summary>
        /// Has an empty body, so closing releases nothing here; the designer's Dispose handles the
        /// components container.
        /// </summary>
        public void Close()
        {

        }

        #region web服务节点右键菜单

        /// <summary>
        /// 刷新web服务节点下站点列表
        /// </summary>
        private void tSMItemRefresh_Click(object sender, EventArgs e)
        {
            // The selected node must be a server node. Its Name (IISWebSvr, ApacheWebSvr or
            // NginxWebSvr) is both its key under WebServerRootNode and the text given to
            // Enum.Parse for WebSvrType. Its Text (IIS, Apache, Nginx) is the label used in
            // messages and in the IIS and Apache checks below.
            TreeNode tn = treeViewSiteList.SelectedNode;
            string siteType = tn.Name.Trim();
            string nodeName = tn.Text.Trim();
            // An empty label or name hides the detail panel and stops before any server call, so
            // the site list is left untouched.
            if (string.IsNullOrEmpty(nodeName) || string.IsNullOrEmpty(siteType))
            {
                SetControlVisable(groupBoxSite, false);
                return;
            }

            // 清除服务对应的树节点下的站点节点
            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].Nodes.Clear();

            // 重新初始化service的节点和点击下的站点树
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), siteType);
            // The outer catch logs any failure of the existence or status query with the full
            // exception and shows a short message. The panel is still hidden afterwards, because
            // the last line of the method sits outside the try.
            try
            {
                if (WebSiteManager.IsExistWebServer(websrvTp))
                {
                    // isRun records whether the service runs. A site node later gets the running
                    // icon (index 10, webRunning.gif in the designer's image list) only when both
                    // the service and the site report running; otherwise it gets index 11.
                    bool isRun = false;
                    if (WebSiteManager.GetWebServerStatus(websrvTp))
                    {
                        // 设置服务节点的图片为启动状态的
                        SetWebServerStartIMG(websrvTp, siteType);
                        isRun = true;
                    }
                    else
                    {
                        // 设置服务节点的图片为停止状态的
                        SetWebServerStopIMG(websrvTp, siteType);
                    }
                    // For IIS 7 run by a non-administrator the site list is not loaded at all. The
                    // node icon comes from WebServerController.GetIISStatues (1 running, 2
                    // stopped), every server menu item except the two refresh items is disabled,
                    // and the method returns before the panel is hidden at the end.
                    if (nodeName.ToLower() == "iis" && WebSiteManager.IsIIS7() && !WebSiteManager.IsAdminUser())
                    {
                        #region 与IIS7操作有关
                        isIIS7 = true;

                        // 设置服务节点的图片为启动状态的
                        if (WebServerController.GetIISStatues())
                        {
                            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].ImageIndex = 1;
                            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].SelectedImageIndex = 1;
                        }
                        else
                        {
                            // 设置服务节点的图片为停止状态的
                            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].ImageIndex = 2;
                            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].SelectedImageIndex = 2;
                        }

                        // 设置右键菜单为nodisenable
                        tSMItemNewSite.Enabled = false;
                        tSMItemStartWebServer.Enabled = false;
                        tSMItemStopWebServer.Enabled = false;
                        tSMItemRestartWebServer.Enabled = false;
                        tSItemImportSiteConfig.Enabled = false;
                        tSMItemExportSiteConfig.Enabled = false;

                        MessageBox.Show(string.Format("由于您登陆的当前用户不属于超级用户组，小骑士无法为您管理IIS7上的站点！", nodeName));
                        #endregion
                        return;
                    }
                    else
                    {
                        // isIIS7 is recomputed on every refresh and stays true only for the IIS
                        // node on IIS 7. SetControlState and tSMItemNewSite_Click read it to
                        // decide whether the app-pool checkbox drives the .NET version combo.
                        isIIS7 = false;
                        if (nodeName.ToLower() == "iis")
                        {
                            if (WebSiteManager.IsIIS7())
                            {
                                isIIS7 = true;
                            }
                        }
                    }

                    #region 处理Apache支持多站点模式
                    // Apache needs DealApacheSupposetSites to succeed before its sites can be
                    // listed. On failure the method returns with the Apache node already emptied
                    // by the Clear above and the panel left as it was.
                    if (nodeName.ToLower() == "apache")
                    {
                        if (!WebSiteManager.DealApacheSupposetSites())
                        {
                            MessageBox.Show(string.Format("开启Apache多站点失败，无法载入Apache站点列表！", nodeName));
                            return;
                        }
                    }
                    #endregion

                    try
                    {
                        // A null list leaves the node empty and shows the no-sites message.
                        // Otherwise each non-null site becomes a node whose Text and Name are both
                        // WebSiteName, which lets later code find it with Nodes[siteName].
                        List<WebSiteInfo> lst = WebSiteManager.GetSiteList(websrvTp);
                        if (lst != null)
                        {
                            foreach (WebSiteInfo site in lst)
                            {
                                if (site != null)
                                {
                                    TreeNode t = new TreeNode();
                                    t.Text = site.WebSiteName;
                                    t.Name = site.WebSiteName;
                                    t.ContextMenuStrip = this.cMenuStripSiteNode;
                                    treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].Nodes.Add(t);

                                    // tSMItemStart and tSMItemStop belong to the one menu shared
                                    // by every site node, so each pass overwrites them and after
                                    // the loop they match only the last site. ReSetSiteMessage
                                    // sets them again for whichever site is selected.
                                    if (isRun && site.WebSiteStatus)
                                    {
                                        // 设置站点节点的图片为启动状态的
                                        t.ImageIndex = 10;
                                        t.SelectedImageIndex = 10;
                                        tSMItemStart.Enabled = false;
                                        tSMItemStop.Enabled = true;
                                    }
                                    else
                                    {
                                        // 设置站点节点的图片为停止状态的
                                        t.ImageIndex = 11;
                                        t.SelectedImageIndex = 11;
                                        tSMItemStart.Enabled = true;
                                        tSMItemStop.Enabled = false;
                                    }
                                }
                            }
                            // The root and the server node are expanded so the reloaded sites are
                            // visible.
                            treeViewSiteList.Nodes["WebServerRootNode"].Expand();
                            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].Expand();
                            // SetSiteState(true) returns the panel to browse mode and re-reads the
                            // FTP fields before the server node is reselected.
                            SetSiteState(true, websrvTp);
                            treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType];

                            MessageBox.Show(nodeName + "站点列表已刷新！");
                        }
                        else
                        {
                            MessageBox.Show(string.Format("该Web服务器上没有站点！"));
                        }
                    }
                    catch (Exception ee)
                    {
                        // Only the inner list query is caught here. The log keeps the server label
                        // and the exception text, and the user gets a generic message.
                        SiteManager.WriteLog(string.Format("获取{0}站点列表信息失败！错误信息：{1}",nodeName,  ee.ToString()));
                        MessageBox.Show("获取站点列表信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // 服务不存在，设置服务的图标为不存在的
                    SetWebServerNotExistIMG(websrvTp, siteType);

                    // 设置右键菜单为nodisenable
                    tSMItemNewSite.Enabled = false;
                    tSMItemStartWebServer.Enabled = false;
                    tSMItemStopWebServer.Enabled = false;
                    tSMItemRestartWebServer.Enabled = false;
                    tSMItemExportSiteConfig.Enabled = false;
                    tSItemImportSiteConfig.Enabled = false;

                    MessageBox.Show(string.Format("没有检测到可用的{0}！", nodeName));
                }
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("获取{0}服务器状态失败！错误信息：{1}", nodeName, ex.ToString()));                
                MessageBox.Show("获取web服务器状态失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Reached after success and after either catch, but not after the IIS 7 and Apache
            // early returns; in those cases the panel keeps its previous visibility.
            SetControlVisable(groupBoxSite, false);
        }
        /// <summary>
        /// 新建Web站点
        /// </summary>
        private void tSMItemNewSite_Click(object sender, EventArgs e)
        {
            // Runs from the server-node menu, so the selected node is a server node and its Name
            // parses to the WebSvrType the new site belongs to.
            TreeNode tn = treeViewSiteList.SelectedNode;
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Name.Trim());
            try
            {
                #region 是否存在目标服务
                // Stops before the panel is shown when the server is missing, so no edit state is
                // entered.
                if (!WebSiteManager.IsExistWebServer(websrvTp))
                {
                    MessageBox.Show(string.Format("您的服务器上不存在可用的{0}，无法为其创建站点！", treeViewSiteList.SelectedNode.Text),
                                                  "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                #endregion

                #region 设置显示控件
                SetControlVisable(groupBoxSite, true);
                #endregion

                // Setting eventType to 新建 makes btnSave_Click take the server label from the
                // selected node itself, compare the new name with that node's children and start
                // doJob_NewWebSite.
                eventType = "新建";
                #region 右键菜单为nodisableOrVisable
                // The three calls put the whole control into edit mode. The tree and both context
                // menus are disabled, the name, port, domain and default-document inputs are
                // enabled, and the save/cancel group is shown.
                WebSvrType WebiisType = (WebSvrType)Enum.Parse(typeof(WebSvrType), "IISWebSvr");
                WebSvrType WebapacheType = (WebSvrType)Enum.Parse(typeof(WebSvrType), "ApacheWebSvr");
                WebSvrType WebnginxType = (WebSvrType)Enum.Parse(typeof(WebSvrType), "NginxWebSvr");
                SetSiteState(false, WebiisType);
                SetSiteState(false, WebapacheType);
                SetSiteState(false, WebnginxType);
                #endregion

                #region 设置默认的站点信息
                tbWebsiteName.Text = string.Empty;
                tbWebsiteNameCopy.Text = string.Empty;
                // The browse-site link is hidden because the site does not exist yet.
                llabScanWebsite.Visible = false;
                // Port starts at 80. For Apache and Nginx it is replaced by GetServerPort when
                // that is positive, so a server listening on 8080 preloads 8080, while 0 or a
                // negative result keeps 80. Any failure is logged and reported, and the method
                // goes on preparing the form.
                int port = 80;
                numUDSitePort.Value = port;
                if (tn.Name.Trim() != "IISWebSvr")
                {
                    // 初始化端口
                    try
                    {
                        port = WebSiteManager.GetServerPort(websrvTp);
                        if (port > 0)
                        {
                            numUDSitePort.Value = port;
                        }
                    }
                    catch (Exception ee)
                    {
                        SiteManager.WriteLog(string.Format("新建站点时，获取{0}服务器端口信息失败！错误信息：{1}", tn.Text.Trim(), ee.ToString()));
                        MessageBox.Show("获取web服务端口信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // Only non-IIS servers reach this check. It fills the rewrite label and
                    // enables btnSetFakeStatic when the server has URL rewriting; IIS uses
                    // btnSetIISFakeStatic in the IIS group instead.
                    if (WebSiteManager.ExistUrlRewrite(websrvTp))
                    {
                        labFakeStaticMessage.Text = string.Format("检测到{0}已开启伪静态，可为此站点设置伪静态规则！", tn.Text.Trim());
                        btnSetFakeStatic.Enabled = true;
                    }
                    else
                    {
                        labFakeStaticMessage.Text = string.Format("检测到{0}未开启伪静态，不可为此站点设置伪静态规则！", tn.Text.Trim());
                        btnSetFakeStatic.Enabled = false;
                    }
                }
                // Clears values left from a previously viewed site so the new site starts empty.
                tbDocumentRoot.Text = string.Empty;
                tbAddDomain.Text = string.Empty;
                listBoxDomainList.Items.Clear();
                listBoxDefaultDoc.Items.Clear();
                try
                {
                    // The server's own default-document list seeds the new site. A null result
                    // adds nothing, and a thrown error is logged and reported while the rest of
                    // the form is still prepared.
                    string[] strDefDoc = WebSiteManager.GetServerDefaultDoc(websrvTp);
                    if (strDefDoc != null)
                    {
                        listBoxDefaultDoc.Items.AddRange(strDefDoc);
                    }
                }
                catch (Exception ee)
                {
                    SiteManager.WriteLog(string.Format("新建站点时，获取{0}服务器默认文档失败！错误信息：{1}", tn.Text.Trim(), ee.ToString()));
                    MessageBox.Show("获取web服务默认文档失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Selecting the first document gives the up, down and delete buttons a selection
                // to act on.
                if (listBoxDefaultDoc.Items.Count > 0)
                {
                    listBoxDefaultDoc.SelectedIndex = 0;
                }

                // FTP user and password are cleared only when an FTP service was detected
                // (labFtpTip hidden); otherwise those fields are hidden anyway.
                if (!labFtpTip.Visible)
                {
                    tbFtpUser.Text = string.Empty;
                    tbFtpPwd.Text = string.Empty;
                }
                webSiteNameCopy = string.Empty;

                // IIS sites get a log folder under the system root and a .NET version preset from
                // the server. For example, SystemRoot C:\Windows gives
                // C:\Windows\system32\LogFiles.
                if (tn.Name.Trim() == "IISWebSvr")
                {
                    #region 设置IIS下的参数
                    try
                    {
                        // 初始化日志目录
                        tbLogDir.Text = sysroot + "\\system32\\LogFiles";

                        // 初始化.net托管版本
                        string defNETVer = WebSiteManager.GetIISNETVersion();
                        // The combo is refilled from the installed ASP.NET versions before its
                        // Text is set to the IIS default, so the preset refers to the current
                        // entries.
                        InitcbSiteDotVer();
                        cbSiteDotVer.Text = defNETVer;

                        //设置独立应用程序池的checkbox值
                        if (!isIIS7)
                        {
                            // Outside IIS 7 the designer-attached handler is detached, so the pool
                            // checkbox no longer toggles the version combo. On IIS 7 it is
                            // attached, so changing the pool checkbox enables or disables the
                            // combo.
                            checkBoxAppPool.CheckedChanged -= new EventHandler(checkBoxAppPool_CheckedChanged);
                        }
                        else
                        {
                            #region 新增站点时改变独立应用程序池选中状态后改变dotNET版本选择
                            checkBoxAppPool.CheckedChanged += new EventHandler(checkBoxAppPool_CheckedChanged);
                            #endregion
                        }
                    }
                    catch (Exception ee)
                    {
                        SiteManager.WriteLog(string.Format("新建站点时，获取IIS服务.NET版本号失败！错误信息：{0}", ee.ToString()));
                        MessageBox.Show("获取IIS服务.NET版本号失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #endregion
                }
                else
                {
                    #region 设置apache下的参数
                    try
                    {
                        // Apache and Nginx sites get a logs folder inside the server directory,
                        // with a backslash added when missing. For example, C:\nginx gives
                        // C:\nginx\logs.
                        string serverpath = WebSiteManager.GetServerPath(websrvTp);
                        if (!serverpath.EndsWith("\\"))
                        {
                            serverpath += "\\";
                        }
                        tbLogDir.Text = serverpath + "logs";
                    }
                    catch (Exception ee)
                    {
                        SiteManager.WriteLog(string.Format("新建站点时，获取{0}服务器路径信息失败！错误信息：{1}", tn.Text.Trim(), ee.ToString()));
                        MessageBox.Show("获取web服务路径信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #endregion
                }

                // Shows the group boxes that fit this server type and moves the FTP and button
                // groups to the matching marker positions.
                SetControlsDisplay(tn.Name.Trim());
                #endregion
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("新建站点时，获取{0}服务状态信息失败！错误信息：{1}", tn.Text.Trim(), ex.ToString()));
                MessageBox.Show("获取web服务状态信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 启动web服务
        /// </summary>
        private void tSMItemStartWebServer_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewSiteList.SelectedNode;
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Name.Trim());
            try
            {
                #region 启动服务器
                // Success needs both the start call and a follow-up status query; only then are
                // the menu items flipped and the site nodes rebuilt by InitTreeView. Any other
                // outcome shows the stopped icon, marks every site node with index 11 and reports
                // failure.
                if (WebSiteManager.StartWebServer(websrvTp))
                {
                    if (WebSiteManager.GetWebServerStatus(websrvTp))
                    {
                        SetWebServerStartIMG(websrvTp, tn.Name.Trim());
                        tSMItemStopWebServer.Enabled = true;
                        tSMItemStartWebServer.Enabled = false;
                        tSMItemRestartWebServer.Enabled = true;

                        // 重新初始化站点的树节点
                        InitTreeView(websrvTp);
                    }
                    else
                    {
                        // 设置服务的节点图片为停止状态的
                        SetWebServerStopIMG(websrvTp, tn.Name.Trim());
                        // A start call that returns true while the status still reports not
                        // running is treated like a failed start.
                        SetTreeNodesIMG(websrvTp.ToString(), 11);

                        MessageBox.Show(tn.Text + "启动失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // 设置服务的节点图片为停止状态的
                    SetWebServerStopIMG(websrvTp, tn.Name.Trim());
                    SetTreeNodesIMG(websrvTp.ToString(), 11);

                    MessageBox.Show(tn.Text + "启动失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                #endregion
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("启动服务器时，获取{0}服务状态信息失败！错误信息：{1}", tn.Text.Trim(), ex.ToString()));
                MessageBox.Show("获取web服务状态信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 停止web服务
        /// </summary>
        private void tSMItemStopWebServer_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewSiteList.SelectedNode;
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Name.Trim());
            try
            {
                #region 停止服务器
                // A stop counts only when StopWebServer succeeds and the status query then reports
                // not running. In that case every site node gets the stopped icon; otherwise the
                // running icon is restored and the failure reported.
                if (WebSiteManager.StopWebServer(websrvTp))
                {
                    if (!WebSiteManager.GetWebServerStatus(websrvTp))
                    {
                        SetWebServerStopIMG(websrvTp, tn.Name.Trim());
                        tSMItemStopWebServer.Enabled = false;
                        tSMItemStartWebServer.Enabled = true;
                        tSMItemRestartWebServer.Enabled = false;
                        // 设置服务对应的树节点和点击下的子节点的图片
                        SetTreeNodesIMG(websrvTp.ToString(), 11);
                    }
                    else
                    {
                        SetWebServerStartIMG(websrvTp, tn.Name.Trim());
                        MessageBox.Show(tn.Text + "停止失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    SetWebServerStartIMG(websrvTp, tn.Name.Trim());
                    MessageBox.Show(tn.Text + "停止失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                #endregion
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("停止服务器时，获取{0}服务状态信息失败！错误信息：{1}", tn.Text.Trim(), ex.ToString()));
                MessageBox.Show("获取web服务状态信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 重启web服务
        /// </summary>
        private void tSMItemRestartWebServer_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewSiteList.SelectedNode;
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Name.Trim());
            try
            {
                #region 重启服务器
                // Restart leaves the menu items as they were. The status query after the call
                // decides between the running icon with a confirmation, and the stopped icon for
                // the server and all of its sites.
                if (WebSiteManager.RestartWebServer(websrvTp))
                {
                    if (WebSiteManager.GetWebServerStatus(websrvTp))
                    {
                        SetWebServerStartIMG(websrvTp, tn.Name.Trim());
                        MessageBox.Show(tn.Text + "已重启！");
                    }
                    else
                    {
                        SetWebServerStopIMG(websrvTp, tn.Name.Trim());
                        SetTreeNodesIMG(websrvTp.ToString(), 11);

                        MessageBox.Show(tn.Text + "重启失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    SetWebServerStopIMG(websrvTp, tn.Name.Trim());
                    SetTreeNodesIMG(websrvTp.ToString(), 11);

                    MessageBox.Show(tn.Text + "重启失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                #endregion
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("重启服务器时，获取{0}服务状态信息失败！错误信息：{1}", tn.Text.Trim(), ex.ToString()));
                MessageBox.Show("获取web服务状态信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 刷新web服务
        /// </summary>
        private void tSMItemRefreshWebServer_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewSiteList.SelectedNode;
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Name.Trim());
            try
            {
                // Refreshes only the server's icon and its start, stop and restart items. The site
                // nodes are not reloaded; tSMItemRefresh_Click does that.
                if (WebSiteManager.IsExistWebServer(websrvTp))
                {
                    if (WebSiteManager.GetWebServerStatus(websrvTp))
                    {
                        SetWebServerStartIMG(websrvTp, tn.Name.Trim());
                        tSMItemStartWebServer.Enabled = false;
                        tSMItemStopWebServer.Enabled = true;
                        tSMItemRestartWebServer.Enabled = true;

                    }
                    else
                    {
                        SetWebServerStopIMG(websrvTp, tn.Name.Trim());
                        tSMItemStartWebServer.Enabled = true;
                        tSMItemStopWebServer.Enabled = false;
                        tSMItemRestartWebServer.Enabled = false;

                    }
                    MessageBox.Show(tn.Text.Trim() + "状态已刷新！");
                }
                else
                {
                    SetWebServerNotExistIMG(websrvTp, tn.Name.Trim());
                    tSMItemStartWebServer.Enabled = false;
                    tSMItemStopWebServer.Enabled = false;
                    tSMItemRestartWebServer.Enabled = false;

                    MessageBox.Show("没有检测到可用的" + tn.Text.Trim() + "！");
                }
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("刷新Web服务状态，获取{0}服务状态信息失败！错误信息：{1}", tn.Text.Trim(), ex.ToString()));
                MessageBox.Show("获取web服务状态失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 导出站点配置
        /// </summary>
        private void tSMItemExportWebSiteConf_Click(object sender, EventArgs e)
        {
            // 获取选中节点的服务器类型
            TreeNode tn = treeViewSiteList.SelectedNode;
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Name.Trim());
            try
            {
                // Exports what the server reports now, not the tree's contents. A null or empty
                // list ends with a message and no file dialog.
                List<WebSiteInfo> lst = WebSiteManager.GetSiteList(websrvTp);
                if (lst == null || lst.Count == 0)
                {
                    MessageBox.Show(string.Format("{0}服务器上没有站点，不需要导出站点配置！", tn.Text.Trim()));
                    return;
                }

                // saveFileDialogSiteConfig_FileOk runs before ShowDialog returns OK, so FileName
                // here already ends in .wsc and any overwrite has been confirmed.
                if (DialogResult.OK == saveFileDialogSiteConfig.ShowDialog())
                {
                    string filePath = saveFileDialogSiteConfig.FileName;

                    // ToSerialize logs its own errors and returns false, in which case no success
                    // message is shown.
                    if (ToSerialize(lst, filePath))
                    {
                        MessageBox.Show(string.Format("已成功导出{0}服务器上的站点配置！", tn.Text.Trim()));
                    }
                }
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("导出站点配置时，获取{0}站点列表信息失败！错误信息：{1}",tn.Text.Trim(), ex.ToString()));
                MessageBox.Show("获取站点列表信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 检查输入文件名是否含有指定的后辍名
        /// </summary>
        private void saveFileDialogSiteConfig_FileOk(object sender, CancelEventArgs e)
        {
            // OverwritePrompt is false in the designer, so this handler adds the extension and
            // asks about overwriting itself. The suffix test is case-sensitive: site becomes
            // site.wsc, and site. becomes site.wsc.
            if (!saveFileDialogSiteConfig.FileName.EndsWith(".wsc"))
            {
                if (saveFileDialogSiteConfig.FileName.EndsWith("."))
                {
                    saveFileDialogSiteConfig.FileName += "wsc";
                }
                else
                {
                    saveFileDialogSiteConfig.FileName += ".wsc";
                }
            }
            string filePath = saveFileDialogSiteConfig.FileName;
            // Setting e.Cancel keeps the dialog open so the user can pick another name. Answering
            // Yes lets ShowDialog return OK, and the file is later replaced.
            if (File.Exists(filePath))
            {
                if (DialogResult.No == MessageBox.Show(filePath + "  已存在，要覆盖它吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// 导入站点配置
        /// </summary>
        private void tSItemImportSiteConfig_Click(object sender, EventArgs e)
        {
            // 获取选中节点的服务器类型
            TreeNode tn = treeViewSiteList.SelectedNode;
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Name.Trim());

            // 获取所有服务器类型
            string[] serverTypes = Enum.GetNames(typeof(WebSvrType));

            #region 检查要导入的服务器是否已存在
            // Looks at every other server type. The first one found installed triggers a single
            // warning, and anything but OK ends the import before a file is chosen. After OK the
            // loop breaks, so no further warning appears.
            foreach (string st in serverTypes)
            {
                if (st != tn.Name)
                {
                    if (WebServerController.ChkWebSvrExists((WebSvrType)Enum.Parse(typeof(WebSvrType), st)))
                    {
                        if (DialogResult.OK != MessageBox.Show("检测到你的系统上已经存在其他的web服务，" +
                                     "进行此操作可能会对当前的web服务造成不可预知的影响！"
                                     + "\r\n如：端口冲突将导致当前服务无法正常运行！"
                                     + "\r\n\r\n确定要进行此操作吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                        {
                            return;
                        }
                        break;
                    }
                }
            }
            #endregion

            DialogResult dr = openFileDialogSiteConfig.ShowDialog();
            if (DialogResult.OK == dr)
            {
                string filePath = openFileDialogSiteConfig.FileName;
                // ToDeSerialize returns null on any read or type failure. A null result, a null
                // list or an empty list ends here with no message.
                WebSitesSettings wss = ToDeSerialize(filePath);
                if (wss != null)
                {
                    List<WebSiteInfo> lstSites = wss.Sites;
                    if (lstSites != null)
                    {
                        if (lstSites.Count > 0)
                        {
                            // The worker reads these two fields, so they are set before the thread
                            // starts.
                            importServerType = websrvTp;
                            importSiteList = lstSites;
                            // The import runs on a background thread, which does not keep the
                            // process alive, while f.ShowDialog blocks this handler. The worker
                            // closes f through SetAfterImport or WarnState once it finishes or
                            // aborts.
                            serverthread = new Thread(doJob_ImportWebSiteConfig);
                            serverthread.IsBackground = true;
                            serverthread.Start();
                            f.labProgressMessage.Text = "正在导入站点配置，请稍后......";

                            f.ShowDialog();
                        }
                    }
                }
            }
        }

        #endregion 

        #region treeView的事件

        /// <summary>
        /// 选择站点时的相关操作
        /// </summary>
        private void treeViewSiteList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The script-support list is usable only for the IIS node and IIS sites. It is cleared
            // here so ReSetSiteMessage can check the boxes stored for the newly selected site.
            if (e.Node.Name.Trim() == "IISWebSvr" || (e.Node.Parent != null && e.Node.Parent.Name.Trim() == "IISWebSvr"))
            {
                scriptMap.Enabled = true;
                for (int i = 0; i < scriptMap.Items.Count; i++)
                {
                    scriptMap.SetItemChecked(i, false);
                }
            }
            else
                scriptMap.Enabled = false;

            #region 不在WebServerRootNode,WebiisNode,webapacheNode,TomcatNode
            try
            {
                // Any node other than the root and the three server nodes is a site node. Its
                // parent's Name gives the WebSvrType, and its parent's Text (IIS, Apache or Nginx)
                // becomes the label that ReSetSiteMessage compares with iis and uses as the
                // FTP-user prefix.
                if (e.Node.Name.Trim() != "WebServerRootNode" && e.Node.Name.Trim() != "IISWebSvr" && e.Node.Name.Trim() != "ApacheWebSvr" && e.Node.Name.Trim() != "NginxWebSvr")
                {
                    #region 重新初始化站点信息
                    string nodeName = e.Node.Parent.Text.Trim();
                    WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), e.Node.Parent.Name.Trim());
                    try
                    {
                        if (WebSiteManager.IsExistWebServer(websrvTp))
                        {
                            string siteName = e.Node.Text.Trim();
                            bool isnull;
                            // On failure, inum is the server node's index under the root. isnull
                            // true means the server no longer knows the site, so its node is
                            // removed. Either way the server node is selected, which re-enters
                            // this handler and hides the panel.
                            if (!ReSetSiteMessage(nodeName, websrvTp, siteName, e.Node, out isnull))
                            {
                                // 重置失败后，转到websrvTp节点
                                int inum = e.Node.Parent.Index;
                                if (isnull)
                                {
                                    treeViewSiteList.Nodes["WebServerRootNode"].Nodes[websrvTp.ToString()].Nodes[siteName].Remove();
                                    treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[inum];
                                    MessageBox.Show(string.Format("站点{0}已被删除！", siteName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[inum];
                                    MessageBox.Show(nodeName + "站点信息已发生变化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        else
                        {
                            // When the server has been uninstalled, all of its site nodes are
                            // dropped.
                            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[websrvTp.ToString()].Nodes.Clear();
                            MessageBox.Show(string.Format("服务{0}已被卸载！", nodeName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    catch (Exception ex)
                    {
                        SiteManager.WriteLog(string.Format("treeview的AfterSelect事件，获取{0}站点信息失败！错误信息：{1}", nodeName, ex.ToString()));
                        MessageBox.Show("获取站点信息失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #endregion
                }
                else
                {
                    // 设置右键菜单操作为不可操作
                    SetControlVisable(groupBoxSite, false);
                    // Root and server nodes hide the panel. For a server node, its icon and server
                    // menu items are refreshed from the current status, and a missing server also
                    // loses its site nodes.
                    if (e.Node.Name.Trim() == "IISWebSvr" || e.Node.Name.Trim() == "ApacheWebSvr" || e.Node.Name.Trim() == "NginxWebSvr")
                    {
                        WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), e.Node.Name.Trim());

                        #region 选择web服务节点
                        try
                        {
                            if (WebSiteManager.IsExistWebServer(websrvTp))
                            {
                                if (WebSiteManager.GetWebServerStatus(websrvTp))
                                {
                                    tSMItemStartWebServer.Enabled = false;
                                    tSMItemStopWebServer.Enabled = true;
                                    tSMItemRestartWebServer.Enabled = true;
                                    SetWebServerStartIMG(websrvTp, e.Node.Name.Trim());
                                }
                                else
                                {
                                    tSMItemStartWebServer.Enabled = true;
                                    tSMItemStopWebServer.Enabled = false;
                                    tSMItemRestartWebServer.Enabled = false;
                                    SetWebServerStopIMG(websrvTp, e.Node.Name.Trim());
                                }
                                // New site, export and import become available once the server
                                // exists, whether it runs or not.
                                tSMItemNewSite.Enabled = true;
                                tSMItemExportSiteConfig.Enabled = true;
                                tSItemImportSiteConfig.Enabled = true;
                            }
                            else
                            {
                                SetWebServerNotExistIMG(websrvTp, e.Node.Name.Trim());
                                tSMItemNewSite.Enabled = false;
                                tSMItemStartWebServer.Enabled = false;
                                tSMItemStopWebServer.Enabled = false;
                                tSMItemRestartWebServer.Enabled = false;
                                tSMItemExportSiteConfig.Enabled = false;
                                tSItemImportSiteConfig.Enabled = false;
                                treeViewSiteList.Nodes["WebServerRootNode"].Nodes[websrvTp.ToString()].Nodes.Clear();
                            }
                        }
                        catch (Exception ex)
                        {
                            SiteManager.WriteLog(string.Format("treeview的AfterSelect事件，获取{0}站点信息失败!错误信息：{1}", e.Node.Text.Trim(), ex.ToString()));
                            MessageBox.Show("获取站点信息失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("treeview的AfterSelect事件，获取{0}服务信息失败!错误信息：{1}", e.Node.Text.Trim(), ex.ToString()));
                MessageBox.Show(string.Format("获取{0}服务信息失败!", e.Node.Text.Trim()), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
        }
        /// <summary>
        /// Makes a right click select the node too, since a TreeView does not change selection on
        /// right click by itself. The context-menu handlers read SelectedNode and expect it to be
        /// the clicked node.
        /// </summary>
        private void treeViewSiteList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                treeViewSiteList.SelectedNode = e.Node;
            }
        }

        #endregion

        #region 站点右键菜单

        /// <summary>
        /// 刷新站点信息
        /// </summary>
        private void tSMItemRefreshSite_Click(object sender, EventArgs e)
        {
            if (treeViewSiteList.SelectedNode != null)
            {
                TreeNode tn = treeViewSiteList.SelectedNode;
                // num is the site's position under its server, so the same node can be reselected
                // after refreshing.
                int num = tn.Index;
                string sitename = tn.Text.Trim();
                string siteType = tn.Parent.Name;
                WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Parent.Name.Trim());
                bool isnull;
                // ReSetSiteMessage reloads the panel from the server. On false, isnull tells a
                // deleted site (node removed) from a read error, and both cases move the selection
                // to the server node.
                if (ReSetSiteMessage(tn.Parent.Text.Trim(), websrvTp, tn.Text.Trim(), tn, out isnull))
                {
                    treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType].Nodes[num];
                    MessageBox.Show("站点：" + sitename + " 的信息已刷新！");
                }
                else
                {
                    int i = tn.Parent.Index;
                    if (isnull)
                    {
                        treeViewSiteList.Nodes["WebServerRootNode"].Nodes[websrvTp.ToString()].Nodes[sitename].Remove();
                        treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[i];
                        MessageBox.Show(string.Format("站点{0}已被删除！", sitename), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[i];
                        MessageBox.Show("站点：" + sitename + " 的信息刷新时发生了错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                }
            }
            else
            {
                MessageBox.Show("请选择要刷新的站点！");
            }
        }
        /// <summary>
        /// 编辑站点
        /// </summary>
        private void tSMItemEdit_Click(object sender, EventArgs e)
        {
            if (treeViewSiteList.SelectedNode != null)
            {
                #region 设置显示控件
                // The panel already holds the site's values, loaded by ReSetSiteMessage when the
                // node was selected; editing only shows all of it and unlocks the inputs.
                SetControlVisable(groupBoxSite, true);
                #endregion
                // Setting eventType to 编辑 makes btnSave_Click take the server label from the
                // parent node, compare the name with sibling sites only and start
                // doJob_EditWebSite.
                eventType = "编辑";
                TreeNode tn = treeViewSiteList.SelectedNode;
                WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Parent.Name.Trim());

                #region 右键菜单为nodisable
                SetSiteState(false, websrvTp);
                llabScanWebsite.Visible = false;
                #endregion

                #region 设置文本框和复选框的enable状态
                SetControlsDisplay(tn.Parent.Name.Trim());
                if (!labFtpTip.Visible)
                {
                    // With FTP available, the user name is shown as server label, underscore and
                    // site name. For example, IIS and example.com give IIS_example.com.
                    tbFtpUser.Text = tn.Parent.Text.Trim() + "_" + tbWebsiteName.Text.Trim();
                }
                // Same rewrite check as for a new site, using the parent server node's label.
                if (WebSiteManager.ExistUrlRewrite(websrvTp))
                {
                    labFakeStaticMessage.Text = string.Format("检测到{0}已开启伪静态，可为此站点设置伪静态规则！", tn.Parent.Text.Trim());
                    btnSetFakeStatic.Enabled = true;
                }
                else
                {
                    labFakeStaticMessage.Text = string.Format("检测到{0}未开启伪静态，不可为此站点设置伪静态规则！", tn.Parent.Text.Trim());
                    btnSetFakeStatic.Enabled = false;
                }
                #endregion
            }
            else
            {
                MessageBox.Show("请选择要编辑的站点！");
            }
        }
        /// <summary>
        /// 启动站点
        /// </summary>
        private void tSMItemStart_Click(object sender, EventArgs e)
        {
            if (treeViewSiteList.SelectedNode != null)
            {
                TreeNode tn = treeViewSiteList.SelectedNode;
                WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Parent.Name.Trim());
                try
                {
                    // The server is restarted after the start call whatever it returned. A true
                    // result changes the icon only when a fresh site query reports running; if it
                    // does not, nothing is updated and no message appears.
                    bool start = WebSiteManager.StartWebSite(tn.Text.Trim(), websrvTp);
                    WebSiteManager.RestartWebServer(websrvTp);
                    if (start)
                    {
                        WebSiteInfo wsInfo = WebSiteManager.GetWebSiteInformation(tn.Text.Trim(), websrvTp);
                        if (wsInfo.WebSiteStatus)
                        {
                            tn.ImageIndex = 10;
                            tn.SelectedImageIndex = 10;
                            tSMItemStart.Enabled = false;
                            tSMItemStop.Enabled = true;
                            MessageBox.Show("站点已启动！");
                        }
                    }
                    else
                    {
                        tn.ImageIndex = 11;
                        tn.SelectedImageIndex = 11;
                        tSMItemStart.Enabled = true;
                        tSMItemStop.Enabled = false;

                        MessageBox.Show("无法启动此站点，其他网站可能正在使用同一端口！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception ex)
                {
                    SiteManager.WriteLog(string.Format("启动站点时，启动{0}站点{1}操作失败！错误信息：{2}", tn.Parent.Text.Trim(), tn.Text.Trim(), ex.ToString()));
                    MessageBox.Show("启动站点操作失败！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择要启动的站点！");
            }
        }
        /// <summary>
        /// 停止站点
        /// </summary>
        private void tSMItemStop_Click(object sender, EventArgs e)
        {
            if (treeViewSiteList.SelectedNode != null)
            {
                TreeNode tn = treeViewSiteList.SelectedNode;
                WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Parent.Name.Trim());
                try
                {
                    // Mirrors the start handler: the server is restarted in every case, and the
                    // stopped icon needs a fresh query confirming the site is not running.
                    bool stop = WebSiteManager.StopWebSite(tn.Text.Trim(), websrvTp);
                    WebSiteManager.RestartWebServer(websrvTp);
                    if (stop)
                    {
                        WebSiteInfo wsInfo = WebSiteManager.GetWebSiteInformation(tn.Text.Trim(), websrvTp);
                        if (!wsInfo.WebSiteStatus)
                        {
                            tn.ImageIndex = 11;
                            tn.SelectedImageIndex = 11;
                            tSMItemStart.Enabled = true;
                            tSMItemStop.Enabled = false;
                            MessageBox.Show("站点已停止！");
                        }
                    }
                    else
                    {
                        tn.ImageIndex = 10;
                        tn.SelectedImageIndex = 10;
                        tSMItemStart.Enabled = false;
                        tSMItemStop.Enabled = true;
                        MessageBox.Show("站点停止失败！");
                    }
                }
                catch (Exception ex)
                {
                    SiteManager.WriteLog(string.Format("停止{0}站点{1}失败！错误信息：{2}",tn.Parent.Text.Trim(), tn.Text.Trim(), ex.ToString()));
                    MessageBox.Show("停止站点操作失败！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择要停止的站点！");
            }
        }
        /// <summary>
        /// 删除站点
        /// </summary>
        private void tSMItemDel_Click(object sender, EventArgs e)
        {
            if (treeViewSiteList.SelectedNode != null)
            {
                TreeNode tn = treeViewSiteList.SelectedNode;
                // pnum keeps the server node's index so it can be reselected after this node is
                // gone.
                int pnum = tn.Parent.Index;
                WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), tn.Parent.Name.Trim());
                try
                {
                    WebSiteInfo site = WebSiteManager.GetWebSiteInformation(tn.Text.Trim(), websrvTp);
                    // GetAffectSiteList takes the site's name and document root. Its result is
                    // shown in the confirmation form, and it is logged if the folder is later
                    // deleted.
                    string affectSiteList = WebSiteManager.GetAffectSiteList(site.WebSiteName, site.Documentroot);

                    string s = string.Format("确认要删除站点：{0} 吗？", site.WebSiteName);

                    DelWebSiteForm f = new DelWebSiteForm(s, affectSiteList);
                    DialogResult result = f.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        bool unbindFTPUserSucceed;
                        // The flag passed to DelWebSite is true only when an FTP service was
                        // detected (labFtpTip hidden). The out value reports whether the site's
                        // FTP user was unbound.
                        bool fileDel = !labFtpTip.Visible;
                        try
                        {

                            bool del = WebSiteManager.DelWebSite(tn.Text.Trim(), websrvTp, fileDel, out unbindFTPUserSucceed);
                            if (del)
                            {
                                if (!unbindFTPUserSucceed)
                                {
                                    MessageBox.Show(string.Format("未成功删除站点目录绑定的FTP用户！"), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                                // Deleting the document root is a separate choice made in
                                // DelWebSiteForm. It runs only after the site itself was removed,
                                // deletes recursively, and a failure is only logged, without
                                // telling the user.
                                if (f.DelWebSiteData)
                                {
                                    try
                                    {
                                        Directory.Delete(site.Documentroot, true);
                                        if (!string.IsNullOrEmpty(affectSiteList))
                                            SiteManager.WriteLog("删除站点：" + site.WebSiteName + "时，删除了站点数据，受影响的站点为：" + affectSiteList);
                                    }
                                    catch (Exception ee)
                                    {
                                        SiteManager.WriteLog(string.Format("删除{0}站点{1}的站点数据时出错！错误信息：{2}", tn.Parent.Text.Trim(), site.WebSiteName, ee.ToString()));
                                    }
                                }
                                // Selecting the server node first moves the selection off the
                                // deleted site's node before InitTreeView clears and refills the
                                // server's children.
                                treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[pnum];
                                InitTreeView(websrvTp);
                            }
                            else
                            {
                                MessageBox.Show("删除站点失败！");
                            }
                        }
                        catch (Exception ex)
                        {
                            SiteManager.WriteLog(string.Format("删除{0}站点{1}失败！错误信息：{2}",tn.Parent.Text.Trim(), tn.Text.Trim(), ex.ToString()));
                            MessageBox.Show("删除站点操作失败！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (Exception ex)
                {
                    SiteManager.WriteLog(string.Format("删除站点时，获取{0}站点{1}的信息失败！错误信息：{2}",tn.Parent.Text.Trim(), tn.Text.Trim(), ex.ToString()));
                    MessageBox.Show("获取站点信息失败！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请选择要停止的站点！");
            }
        }

        private void tSMItemCreateDatebase_Click(object sender, EventArgs e)
        {
            CreateDatabaseForm f = new CreateDatabaseForm();
            f.ShowDialog();
        }

        #endregion

        #region button的事件
        /// <summary>
        /// 保存和编辑web站点
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string serverType = string.Empty;
            // For a new site the selected node is the server node and its label is used. For an
            // edit it is the site node, so its parent's label is used. Lower-casing gives apache
            // or nginx for the port checks below.
            if (eventType == "新建") serverType = treeViewSiteList.SelectedNode.Text.ToLower();
            else serverType = treeViewSiteList.SelectedNode.Parent.Text.ToLower();
            #region 检查输入的有效性
            #region 网站名称检查
            // Checks run in order, and the first failure returns with a message, so nothing is
            // created on disk until all of them pass.
            if (string.IsNullOrEmpty(tbWebsiteName.Text.Trim()))
            {
                MessageBox.Show("请输入站点域名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion
            #region 网站目录检查
            if (string.IsNullOrEmpty(tbDocumentRoot.Text))
            {
                MessageBox.Show("请选择站点目录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion
            #region 检查网站信息是否为空
            // A password is required only when an FTP service exists.
            if (!labFtpTip.Visible && string.IsNullOrEmpty(tbFtpPwd.Text.Trim()))
            {
                MessageBox.Show("请输入FTP密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion
            #region 检查端口是否被占用
            // The spinner is limited to 1..65535 in the designer, so the value fits UInt16.
            UInt16 port = Convert.ToUInt16(numUDSitePort.Value);
            if (serverType == "apache")
            {
                if (Share.ChkChinese(tbWebsiteName.Text.Trim()))
                {
                    MessageBox.Show("Apache站点名称中不能包含中文，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // A busy port is accepted for Apache only if Apache itself listens on it, as read
                // from its configuration at the controller's path; any other owner blocks the
                // save.
                if (CommonCommand.IsPortUsed(port))
                {
                    string pathString = WebServerController.GetApacheController().GetPath();
                    if (!ApacheSvrOper.IsApacheListenPort(pathString, port.ToString()))
                    {
                        MessageBox.Show("你选择的端口已被其他服务占用，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            if (serverType == "nginx")
            {
                // For Nginx, a busy port passes when it is the server's main port or one of its
                // listen ports.
                if (CommonCommand.IsPortUsed(port))
                {
                    if (WebSiteManager.GetServerPort(WebSvrType.NginxWebSvr) != port)
                    {
                        if (!WebSiteManager.IsPortInNginxListenPort(port))
                        {
                            MessageBox.Show("你选择的端口已被其他服务占用，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
            }
            #endregion
            #region 检查站点名称是否存在
            // Names are compared ignoring case. A new site is checked against all sites of the
            // selected server; an edited site is checked against its siblings but not itself, so
            // keeping the same name passes.
            if (eventType == "新建")
            {
                foreach (TreeNode node in treeViewSiteList.SelectedNode.Nodes)
                {
                    if (node.Text.Equals(tbWebsiteName.Text.Trim(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        MessageBox.Show(string.Format("已存在站点名称：{0}，请修改！", tbWebsiteName.Text.Trim()), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tbWebsiteName.Focus();
                        return;
                    }
                }
            }
            else
            {
                foreach (TreeNode node in treeViewSiteList.SelectedNode.Parent.Nodes)
                {
                    if (node != treeViewSiteList.SelectedNode)
                    {
                        if (node.Text.Equals(tbWebsiteName.Text.Trim(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            MessageBox.Show(string.Format("已存在站点名称：{0}，请修改！", tbWebsiteName.Text.Trim()), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            tbWebsiteName.Focus();
                            return;
                        }
                    }
                }
            }
            #endregion
            #region 检查域名是否存在
            // At least one bound domain is required; tbWebsiteName_Validating usually fills the
            // list from a domain-like name.
            if (listBoxDomainList.Items.Count < 1)
            {
                MessageBox.Show("请输入绑定域名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion
            #region 桌面和我的文档路径检查
            // Both folders are checked against desktop and My Documents paths, then against a
            // failing Share.checkpath test, then against CD-ROM drives, with the document root
            // checked first each time.
            if (Share.IsDesktopPath(tbDocumentRoot.Text.Trim()))
            {
                MessageBox.Show("网站目录不能存放到桌面或我的文档，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Share.IsDesktopPath(tbLogDir.Text.Trim()))
            {
                MessageBox.Show("日志目录不能存放到桌面或我的文档，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion
            #region 网站目录和日志目录路径检查
            if (!Share.checkpath(tbDocumentRoot.Text.Trim()))
            {
                MessageBox.Show("网站目录存放的路径中不能包含中文，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Share.checkpath(tbLogDir.Text.Trim()))
            {
                MessageBox.Show("日志目录存放的路径中不能包含中文，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion
            #region 光驱路径检查
            if (Share.IsCDRomPath(tbDocumentRoot.Text.Trim()))
            {
                MessageBox.Show("网站目录不能存放到光驱上，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Share.IsCDRomPath(tbLogDir.Text.Trim()))
            {
                MessageBox.Show("日志目录不能存放到光驱上，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion
            #endregion
            // Missing folders are created here on the UI thread before the worker runs, so they
            // remain even if creating or editing the site fails later.
            if (!Directory.Exists(tbDocumentRoot.Text.Trim()))
            {
                Directory.CreateDirectory(tbDocumentRoot.Text.Trim());
            }
            if (!Directory.Exists(tbLogDir.Text.Trim()))
            {
                Directory.CreateDirectory(tbLogDir.Text.Trim());
            }
            if (eventType == "新建")
            {
                #region 新建Web站点
                // The worker thread is started before the modal progress form is shown. ShowDialog
                // returns once the worker's SetAfterSave or WarnState call closes f.
                serverthread = new Thread(doJob_NewWebSite);
                serverthread.IsBackground = true;
                serverthread.Start();
                f.labProgressMessage.Text = "正在新建站点，请稍后......";
                f.ShowDialog();
                #endregion
            }
            // After the new-site branch, eventType has either been cleared by SetAfterSave or is
            // still 新建, so this edit branch never follows it.
            if (eventType == "编辑")
            {
                #region 编辑Web站点
                serverthread = new Thread(doJob_EditWebSite);
                serverthread.IsBackground = true;
                serverthread.Start();
                f.labProgressMessage.Text = "正在保存站点信息，请稍后......";
                f.ShowDialog();
                #endregion
            }
        }

        /// <summary>
        /// 取消web站点
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeViewSiteList.SelectedNode;
            int num = tn.Index;
            // pname ends as the server node's name. It is the selected node's own name when that
            // is a server node, or its parent's name for a site node; for example, an Apache site
            // gives ApacheWebSvr.
            string pname = tn.Name.Trim();
            if (tn.Parent.Name.Trim() != "WebServerRootNode")
            {
                pname = tn.Parent.Name.Trim();
            }
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), pname);

            // Rebuilding the server's nodes and returning to browse mode discards any unsaved
            // input. Clearing eventType means a later save has no mode until new or edit is chosen
            // again.
            InitTreeView(websrvTp);
            SetSiteState(true, websrvTp);
            treeViewSiteList.Enabled = true;
            eventType = string.Empty;
            SetControlVisable(groupBoxSite, false);
            treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[pname];
        }

        #endregion

        #region linkLabel的事件
        /// <summary>
        /// 浏览站点
        /// </summary>
        private void llabScanWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (treeViewSiteList.SelectedNode.Parent != null)
            {
                string pname = treeViewSiteList.SelectedNode.Parent.Name.Trim();
                if (pname != "WebServerRootNode")
                {
                    WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), pname);
                    try
                    {
                        //获取发布的web站点端口信息
                        WebSiteInfo s = WebSiteManager.GetWebSiteInformation(tbWebsiteName.Text.Trim(), websrvTp);
                        //IIS
                        string url = string.Empty;
                        if (pname == "IISWebSvr")
                        {
                            if (!string.IsNullOrEmpty(tbWebsiteName.Text.Trim()))
                            {
                                if (tbWebsiteName.Text.Trim().IndexOf('.') > 0)
                                {
                                    url = "http://" + s.WebSiteName + ":" + s.Port;
                                }
                                else
                                {
                                    //获取第一个域名来浏览
                                    if (s != null && !string.IsNullOrEmpty(s.Domain.Trim()))
                                    {
                                        string domain = s.Domain.Trim();
                                        if (domain.IndexOf(" ") > 0)
                                        {
                                            domain = domain.Substring(0, domain.IndexOf(" "));
                                        }
                                        url = "http://" + (string.IsNullOrEmpty(domain) ? "localhost" : domain) + ":" + s.Port;
                                    }
                                    else
                                    {
                                        url = "http://localhost/";
                                    }
                                }
                            }
                        }
                        if (pname == "ApacheWebSvr" || pname == "NginxWebSvr")
                        {
                            if (!string.IsNullOrEmpty(tbWebsiteName.Text.Trim()))
                            {
                                if (s.WebSiteName.IndexOf(".") > 0)
                                {
                                    if (s.Port == 80)
                                    {
                                        url = "http://" + s.WebSiteName;
                                    }
                                    else
                                    {
                                        url = "http://" + s.WebSiteName + ":" + s.Port;
                                    }
                                }
                                else
                                {
                                    //获取第一个域名来浏览
                                    string[] domains = s.Domain.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                    if (!string.IsNullOrEmpty(domains[0]))
                                    {
                                        if (s.Port == 80)
                                        {
                                            url = "http://" + domains[0];
                                        }
                                        else
                                        {
                                            url = "http://" + domains[0] + ":" + s.Port;
                                        }
                                    }
                                }
                            }
                        }
                        // Nothing is opened when no URL was built; otherwise the URL is handed to
                        // Help.ShowHelp with this control as parent.
                        if (!string.IsNullOrEmpty(url))
                        {
                            Help.ShowHelp(this,url);
                        }
                    }
                    catch (Exception ex)
                    {
                        SiteManager.WriteLog(string.Format("浏览站点时，获取{0}站点{1}的信息失败！错误信息：{2}",treeViewSiteList.SelectedNode.Parent.Text.Trim(), treeViewSiteList.SelectedNode.Text.Trim(), ex.ToString()));
                        MessageBox.Show("获取站点信息失败！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        /// <summary>
        /// 浏览日志目录
        /// </summary>
        private void llabScanLogDir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the log folder in Explorer. An empty path and a missing folder each get their
            // own message.
            string path = tbLogDir.Text.Trim();
            if (!string.IsNullOrEmpty(path))
            {
                if (!Directory.Exists(path))
                {
                    MessageBox.Show("该路径不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    System.Diagnostics.Process.Start("explorer.exe", path);
            }
            else
            {
                MessageBox.Show("您没有设置此站点的日志目录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 浏览文档目录
        /// </summary>
        private void llabScanDocumentRoot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Like the log link, but an empty document root is ignored without a message.
            string path = tbDocumentRoot.Text.Trim();
            if (!string.IsNullOrEmpty(path))
            {
                if (!Directory.Exists(path))
                {
                    MessageBox.Show("该路径不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    System.Diagnostics.Process.Start("explorer.exe", path);
            }
        }
        /// <summary>
        /// 浏览站点目录
        /// </summary>
        private void btnBrowserDocroot_Click(object sender, EventArgs e)
        {
            // Both browse buttons share SelectPathfolderBD, so the dialog keeps the last chosen
            // folder as its SelectedPath between them.
            if (SelectPathfolderBD.ShowDialog() == DialogResult.OK)
            {
                tbDocumentRoot.Text = SelectPathfolderBD.SelectedPath;
            }
        }
        /// <summary>
        /// 浏览日志目录
        /// </summary>
        private void btnBrowserLogDir_Click(object sender, EventArgs e)
        {
            if (SelectPathfolderBD.ShowDialog() == DialogResult.OK)
            {
                string path = SelectPathfolderBD.SelectedPath;
                string webSiteName = tbWebsiteName.Text.Trim().Replace(".", "_"); 
                if (path.EndsWith("\\")) 
                {
                    tbLogDir.Text = path + webSiteName + "_Log"; 
                }
                else 
                {
                    tbLogDir.Text = path + "\\" + webSiteName + "_Log"; 
                }
            }
        }

        #endregion

        #region 绑定域名

        /// <summary>
        /// 绑定域名添加按钮
        /// </summary>
        private void btnAddDomain_Click(object sender, EventArgs e)
        {
            string domain = tbAddDomain.Text.Trim();
            if (!string.IsNullOrEmpty(domain))
            {
                #region 正则匹配域名
                // The domain pattern accepts a first label that may start with *, then one or more
                // dot-separated labels of 1 to 63 letters, digits or hyphens, plus an optional
                // final dot. *.example.com and a.b.c pass; example alone fails.
                Regex domainReg = new Regex(@"^[\*a-zA-Z0-9][-a-zA-Z0-9]{0,62}(\.[a-zA-Z0-9][-a-zA-Z0-9]{0,62})+\.?$"); //域名正则表达式
                Regex ipReg = new Regex(@"^(((25[0-5])|(2[0-4]\d)|(1\d\d)|([1-9]\d)|\d)(\.((25[0-5])|(2[0-4]\d)|(1\d\d)|([1-9]\d)|\d)){3})$");//IP地址正则表达式
                // localhost, in any letter case, is accepted besides names matching either
                // pattern.
                if (domain.ToLower() != "localhost" && !domainReg.IsMatch(domain) && !ipReg.IsMatch(domain))
                {
                    MessageBox.Show("输入的域名不符合命名规则，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                #endregion

                #region 检测添加的域名在列表中是否已存存在
                bool isExist = false;
                if (listBoxDomainList.Items.Count > 0)
                {
                    for (int i = 0; i < listBoxDomainList.Items.Count; i++)
                    {
                        if (listBoxDomainList.Items[i].ToString().ToLower().Equals(domain.ToLower()))
                        {
                            isExist = true;
                        }
                    }
                    if (isExist)
                    {
                        MessageBox.Show("此域名已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        listBoxDomainList.Items.Add(domain);
                        tbAddDomain.Text = string.Empty;
                    }
                }
                else
                {
                    listBoxDomainList.Items.Add(domain);
                    tbAddDomain.Text = string.Empty;
                }
                #endregion
            }
            else
            {
                MessageBox.Show("请输入要绑定的域名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// 绑定域名删除按钮
        /// </summary>
        private void btnDelDomain_Click(object sender, EventArgs e)
        {
            if (listBoxDomainList.SelectedIndex >= 0)
            {
                listBoxDomainList.Items.RemoveAt(listBoxDomainList.SelectedIndex);
            }
            else
            {
                MessageBox.Show("请选择要删除的域名！");
            }
        }

        #endregion

        #region 默认文档

        /// <summary>
        /// 上移默认文档
        /// </summary>
        private void btnUpDefaultDoc_Click(object sender, EventArgs e)
        {
            int itemCount = listBoxDefaultDoc.Items.Count;
            int selectIndex = listBoxDefaultDoc.SelectedIndex;
            // Moves the selected item one place up. With items a, b, c and c selected (index 2), c
            // is removed and reinserted at 1, giving a, c, b with c still selected. Index 0
            // reports the top, and -1 asks for a selection.
            if (itemCount > selectIndex && selectIndex > 0)
            {
                object strItemTemp = listBoxDefaultDoc.SelectedItem;
                listBoxDefaultDoc.Items.RemoveAt(selectIndex);
                listBoxDefaultDoc.Items.Insert(selectIndex - 1, strItemTemp);
                listBoxDefaultDoc.SelectedIndex = selectIndex - 1;
            }
            else if (selectIndex == 0)
            {
                MessageBox.Show("已经上移至第一项了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                MessageBox.Show("请选择要上移的默认文档！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 下移默认文档
        /// </summary>
        private void btnDownDefaultDoc_Click(object sender, EventArgs e)
        {
            int itemCount = listBoxDefaultDoc.Items.Count;
            int selectIndex = listBoxDefaultDoc.SelectedIndex;
            // Moves the selection one place down. With a, b, c and a selected, the result is b, a,
            // c with a selected at index 1.
            if (itemCount > selectIndex && selectIndex < (itemCount - 1) && selectIndex >= 0)
            {
                object strItemTemp = listBoxDefaultDoc.SelectedItem;
                listBoxDefaultDoc.Items.RemoveAt(selectIndex);
                listBoxDefaultDoc.Items.Insert(selectIndex + 1, strItemTemp);
                listBoxDefaultDoc.SelectedIndex = selectIndex + 1;
            }
            else if (selectIndex == (itemCount - 1))
            {
                MessageBox.Show("已经下移至最后一项了！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                MessageBox.Show("请选择要下移的默认文档！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 删除默认文档
        /// </summary>
        private void btnDelDefaultDoc_Click(object sender, EventArgs e)
        {
            if (listBoxDefaultDoc.SelectedIndex >= 0)
            {
                listBoxDefaultDoc.Items.RemoveAt(listBoxDefaultDoc.SelectedIndex);
            }
            else
            {
                MessageBox.Show("请选择要删除的文档！");
            }
        }
        /// <summary>
        /// 添加默认文档
        /// </summary>
        private void btnAddDefaultDoc_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbAddDefaultDoc.Text.Trim()))
            {
                // The name is first checked against the list by Share.CheckDefdocNameExist, then
                // its form is checked by Share.CheckDefdocName. The box holds at most 20
                // characters per the designer, and an empty entry is ignored without a message.
                if (Share.CheckDefdocNameExist(listBoxDefaultDoc, tbAddDefaultDoc.Text.Trim()))
                {
                    MessageBox.Show("输入文档名称已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Share.CheckDefdocName(tbAddDefaultDoc.Text.Trim()))
                {
                    listBoxDefaultDoc.Items.Add(tbAddDefaultDoc.Text.Trim());
                    tbAddDefaultDoc.Text = string.Empty;
                }
                else
                {
                    MessageBox.Show("请输入正确的文档名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        #endregion

        #region 设置带宽限制,连接数限制
        /// <summary>
        /// 带宽限制 
        /// </summary>
        private void checkBoxBandLimit_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox means no limit. When checked, the spinner is disabled and set to its
            // Maximum, 4294967295 from the designer's decimal. That is also the value
            // doJob_NewWebSite uses and the value ReSetSiteMessage treats as unlimited.
            numUDBandLimit.Enabled = !checkBoxBandLimit.Checked;
            if (checkBoxBandLimit.Checked)
            {
                numUDBandLimit.Value = numUDBandLimit.Maximum;
            }
        }
        /// <summary>
        /// 网站连接数限制
        /// </summary>
        private void checkBoxLimitConnectNum_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for connections: checked disables the spinner and sets it to its Maximum
            // of 4294967295.
            numUDConnectNumLimit.Enabled = !checkBoxLimitConnectNum.Checked;
            if (checkBoxLimitConnectNum.Checked)
            {
                numUDConnectNumLimit.Value = numUDConnectNumLimit.Maximum;
            }
        }
        #endregion

        #region 验证站点名称

        private void tbWebsiteName_Validating(object sender, CancelEventArgs e)
        {
            // Only validates an editable, non-empty name, so read-only browse mode and cleared
            // input pass without changes.
            if (!tbWebsiteName.Enabled || tbWebsiteName.ReadOnly || string.IsNullOrEmpty(tbWebsiteName.Text.Trim()))
                return;
            bool isSelectWebServerNode = false;
            // A selected node directly under the root is a server node, meaning a new site is
            // being created; then the domain list is rebuilt from scratch. When editing, the
            // selected node is a site and the list is kept.
            if (treeViewSiteList.SelectedNode.Parent.Name == "WebServerRootNode")
            {
                isSelectWebServerNode = true;
            }

            if (isSelectWebServerNode)
            {
                listBoxDomainList.Items.Clear();
            }

            string tbText = tbWebsiteName.Text.Trim();
            // Names must be 1 to 100 word characters, dots or hyphens; in .NET, \w also matches
            // letters beyond ASCII. A failing name such as my site (with a space) is reported and
            // cleared.
            string str = "^[\\w\\.-]{1,100}$";
            Match match = Regex.Match(tbText, str);

            Regex domainReg = new Regex(@"^[a-zA-Z0-9][-a-zA-Z0-9]{0,62}(\.[a-zA-Z0-9][-a-zA-Z0-9]{0,62})+\.?$"); //域名正则表达式
            Regex ipReg = new Regex(@"^(((25[0-5])|(2[0-4]\d)|(1\d\d)|([1-9]\d)|\d)(\.((25[0-5])|(2[0-4]\d)|(1\d\d)|([1-9]\d)|\d)){3})$");//IP地址正则表达式
            bool isDomain = false;
            if (domainReg.IsMatch(tbText) & !ipReg.IsMatch(tbText))
                isDomain = true;


            if (string.IsNullOrEmpty(match.Value))
            {
                MessageBox.Show("站点名称只能包含英文字母,数字,下滑线,点和横线!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbWebsiteName.Text = "";
            }
            else
            {
                // The Chinese-name check applies only when the selected node's own text is Apache,
                // which is the case while creating a site under the Apache node.
                if (treeViewSiteList.SelectedNode.Text.Trim().ToLower() == "apache")
                {
                    if (!Share.checkpath(tbText))
                    {
                        MessageBox.Show("Apache的站点名称不能包含中文，请修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                if (isDomain)
                {
                    #region isDomain
                    if (listBoxDomainList.Items.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(webSiteNameCopy))
                        {
                            if (tbWebsiteName.Text.Trim() != webSiteNameCopy)
                            {
                                if (listBoxDomainList.Items.Contains(webSiteNameCopy))
                                {
                                    listBoxDomainList.Items.Remove(webSiteNameCopy);

                                    if (!webSiteNameCopy.ToLower().StartsWith("www."))
                                    {
                                        listBoxDomainList.Items.Add("www." + tbText);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        listBoxDomainList.Items.Add(tbText);
                        if (!webSiteNameCopy.ToLower().StartsWith("www."))
                        {
                            listBoxDomainList.Items.Add("www." + tbText);
                        }
                    }

                    // webSiteNameCopy now holds the validated name, so the next validation
                    // compares against it.
                    webSiteNameCopy = tbText;
                    if (labFtpUser.Visible)
                    {
                        if (isSelectWebServerNode)
                        {
                            // The FTP user is the server label, an underscore, then the name with
                            // dots replaced. For example, Apache and example.com give
                            // Apache_example_com, the same form SetSiteState and ReSetSiteMessage
                            // use to read a stored password.
                            tbFtpUser.Text = treeViewSiteList.SelectedNode.Text.Trim() + "_" + webSiteNameCopy.Replace(".", "_");
                        }
                        else
                        {
                            tbFtpUser.Text = treeViewSiteList.SelectedNode.Parent.Text.Trim() + "_" + webSiteNameCopy.Replace(".", "_");
                        }
                    }
                    #endregion
                }
                else
                {
                    // Names that are not domain-shaped leave the domain list alone and are used
                    // unchanged in the FTP user name, for example IIS_mysite.
                    webSiteNameCopy = tbText;
                    if (labFtpUser.Visible)
                    {
                        if (isSelectWebServerNode)
                        {
                            tbFtpUser.Text = treeViewSiteList.SelectedNode.Text.Trim() + "_" + webSiteNameCopy;
                        }
                        else
                        {
                            tbFtpUser.Text = treeViewSiteList.SelectedNode.Parent.Text.Trim() + "_" + webSiteNameCopy;
                        }
                    }
                }
            }
        }
        #endregion

        #region 独立应用程序池
        /// <summary>
        /// 独立应用程序池选中状态改变处理
        /// </summary>
        private void checkBoxAppPool_CheckedChanged(object sender, EventArgs e)
        {
            // The .NET version can be chosen only while the site has its own application pool.
            cbSiteDotVer.Enabled = checkBoxAppPool.Checked;
        }

        #endregion

        #region 设置IIS伪静态规则
        /// <summary>
        /// 打开IIS伪静态规则文件
        /// </summary>
        private void btnSetIISFakeStatic_Click(object sender, EventArgs e)
        {
            // Applies only when IIS has the URL-rewrite component. A missing httpd.ini in the
            // document root is created with a starter header (for example, D:\site gives
            // D:\site\httpd.ini), and the file is then opened with its associated program.
            if (WebServerController.GetIISController().ExistUrlRewrite())
            {
                string tmpString = tbDocumentRoot.Text.Trim();
                if (!tmpString.EndsWith("\\"))
                {
                    tmpString += "\\";
                }

                tmpString += "httpd.ini";
                if (!File.Exists(tmpString))
                {
                    // File.CreateText writes UTF-8. An existing httpd.ini is never rewritten; it
                    // is opened as it is.
                    StreamWriter sw = File.CreateText(tmpString);
                    string tmpStr = "[ISAPI_Rewrite]\r\n\r\n# 3600 = 1 hour\r\nCacheClockRate 3600\r\n\r\nRepeatLimit 32\r\n\r\n# Protect httpd.ini and httpd.parse.errors files\r\n# from accessing through HTTP\r\n\r\n";
                    sw.Write(tmpStr);
                    sw.Close();
                }

                System.Diagnostics.Process.Start(tmpString);
            }
            else
            {
                MessageBox.Show("您的IIS没有开启伪静态！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        #endregion

        #region 设置Apache伪静态
        /// <summary>
        /// 试图打开Apache伪静态规则文件
        /// </summary>
        private void btnSetFakeStatic_Click(object sender, EventArgs e)
        {
            // The document root gets a trailing backslash before the file name is appended; for
            // example, D:\site becomes D:\site\.htaccess.
            string tmpString = tbDocumentRoot.Text.Trim();
            if (!tmpString.EndsWith("\\"))
            {
                tmpString += "\\";
            }

            // When a server node is selected (creating a site), its own name is the type; for a
            // site node, the parent's name is used.
            string nodeType = treeViewSiteList.SelectedNode.Parent.Name;
            if (nodeType == "WebServerRootNode")
            {
                nodeType = treeViewSiteList.SelectedNode.Name;
            }

            // Only Apache is handled. A missing .htaccess gets a rewrite template whose final
            // RewriteRule is left for the user to complete, and the file opens in Notepad from the
            // system directory. Other server types do nothing.
            if (nodeType == "ApacheWebSvr")
            {
                tmpString += ".htaccess";
                if (!File.Exists(tmpString))
                {
                    StreamWriter sw = File.CreateText(tmpString);
                    string tmpStr = "RewriteEngine On\r\nRewriteCond %{REQUEST_FILENAME} !-f\r\nRewriteCond %{REQUEST_FILENAME} !-d\r\nRewriteRule \r\n";
                    sw.Write(tmpStr);
                    sw.Close();

                }

                System.Diagnostics.Process.Start(Environment.SystemDirectory + "\\notepad.exe", tmpString);
            }



        }

        #endregion

        #region 控件初始化及状态处理函数
        private void ucSiteManager_Load(object sender, EventArgs e)
        {
            //初始化service的节点和点击下的网站树
            Thread th = new Thread(InitList);
            // Filling the tree runs on a background thread so the control appears at once;
            // IsBackground lets the process exit while it is still running.
            th.IsBackground = true; th.Start();

            // Meanwhile, the UI thread puts every server type in browse mode, which also probes
            // the FTP service and sets the FTP fields' visibility.
            SetSiteState(true, WebSvrType.IISWebSvr);
            SetSiteState(true, WebSvrType.ApacheWebSvr);
            SetSiteState(true, WebSvrType.NginxWebSvr);

            // 初始化树的节点状态
            treeViewSiteList.SelectedNode = treeViewSiteList.Nodes[0];

            // Fills the ASP.NET version list once at load; tSMItemNewSite_Click refills it for IIS
            // sites.
            InitcbSiteDotVer();
        }

        /// <summary>
        /// 站点列表初始化
        /// </summary>
        private void InitList()
        {
            //初始化service的节点和点击下的网站树
            InitTreeView(WebSvrType.IISWebSvr);
            // Servers are loaded one after another. InitTreeView catches and logs its own errors,
            // so a failure with IIS does not stop Apache or Nginx from loading.
            InitTreeView(WebSvrType.ApacheWebSvr);
            InitTreeView(WebSvrType.NginxWebSvr);
        }

        /// <summary>
        /// 设置右键菜单时其他控件的状态以及清空TextBox
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="serverType"></param>
        private void SetSiteState(bool enable, WebSvrType serverType)
        {
            // sType is the enum name without its WebSvr suffix: IISWebSvr gives IIS, ApacheWebSvr
            // gives Apache, and NginxWebSvr gives Nginx. It prefixes the FTP user name below.
            string sType = (serverType).ToString();
            sType = sType.Substring(0, sType.IndexOf("WebSvr"));
            // enable true is browse mode: the site link shows, FTP presence is re-probed on each
            // call and decides labFtpTip, and the inputs are locked. false is edit mode, which
            // also disables the tree.
            if (enable)
            {

                llabScanWebsite.Visible = true;
                if (FtpManager.ExistUsefulFTP())
                {
                    labFtpTip.Visible = false;
                }
                else
                {
                    labFtpTip.Visible = true;
                }
                SetControlState(true, sType);
                // With FTP present and a node selected, the stored password and quota are read for
                // FTP user sType_name, with dots replaced; example.com under IIS gives
                // IIS_example_com. An empty password clears user and password and sets the quota
                // to 0.
                if (!labFtpTip.Visible && treeViewSiteList.SelectedNode != null)
                {
                    TreeNode tn = treeViewSiteList.SelectedNode;
                    string siteName = tn.Text;
                    string ftpName = sType + "_" + siteName.Replace(".", "_");
                    int limitSize = 0;

                    #region  address Ftp Psword with FtpName
                    string pwd = Share.ReadSiteXMLFtpPwd(siteName, ftpName, out limitSize);
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        tbFtpUser.Text = ftpName;
                        tbFtpPwd.Text = pwd;
                        QuotaValue.Value = limitSize;
                    }
                    else
                    {
                        tbFtpUser.Text = string.Empty;
                        tbFtpPwd.Text = string.Empty;
                        QuotaValue.Value = 0;
                    }
                    #endregion
                }
            }
            else
            {
                SetControlState(false, sType);
                treeViewSiteList.Enabled = false;
            }
            // The FTP inputs are hidden whenever labFtpTip is visible, in either mode.
            SetFTPControlState(labFtpTip.Visible);
            tbAddDomain.Text = string.Empty;
            tbAddDefaultDoc.Text = string.Empty;

            // The hidden copy boxes only carry the original name and document root, and they stay
            // invisible.
            tbWebsiteNameCopy.Visible = false;
            tbDocumentRootCopy.Visible = false;
        }

        private void SetFTPControlState(bool state)
        {
            // state is labFtpTip's visibility, meaning no FTP service was found. It hides the
            // user, password and quota fields, while labFtpTip itself stays as the caller set it.
            labFtpUser.Visible = !state;
            labFtpPwd.Visible = !state;
            tbFtpUser.Visible = !state;
            tbFtpPwd.Visible = !state;
            lbQuota.Visible = !state;
            lbQuotaExt.Visible = !state;
            QuotaValue.Visible = !state;
        }

        /// <summary>
        /// 设置相关控件的状态
        /// </summary>
        private void SetControlState(bool state, string serverType)
        {
            // state true locks the panel for browsing and unlocks the tree and menus. false does
            // the reverse and shows the save/cancel group and browse buttons instead of the
            // open-folder links.
            treeViewSiteList.Enabled = state;
            cMenuStripSiteNode.Enabled = state;
            cMenuStripWebServerNode.Enabled = state;
            tbWebsiteName.Enabled = !state;
            numUDSitePort.Enabled = !state;
            llabScanDocumentRoot.Visible = state;
            btnBrowserDocroot.Visible = !state;
            groupBoxbtn.Visible = !state;
            btnBrowserLogDir.Visible = !state;
            llabScanLogDir.Visible = state;
            tbAddDomain.Enabled = !state;
            btnAddDomain.Enabled = !state;
            btnDelDomain.Enabled = !state;
            btnAddDefaultDoc.Enabled = !state;
            btnDelDefaultDoc.Enabled = !state;
            btnUpDefaultDoc.Enabled = !state;
            btnDownDefaultDoc.Enabled = !state;
            tbAddDefaultDoc.Enabled = !state;

            // Group-specific controls change only when their group is visible, as set by
            // SetControlsDisplay. In edit mode a limit spinner is enabled only while its no-limit
            // box is unchecked; in browse mode both stay disabled.
            if (groupBoxBandLimit.Visible)
            {
                checkBoxBandLimit.Enabled = !state;
                if (checkBoxBandLimit.Enabled)
                {
                    numUDBandLimit.Enabled = !checkBoxBandLimit.Checked;
                }
                else
                {
                    numUDBandLimit.Enabled = false;
                }

            }
            if (groupBoxConnectNum.Visible)
            {
                checkBoxLimitConnectNum.Enabled = !state;
                if (checkBoxLimitConnectNum.Enabled)
                {
                    numUDConnectNumLimit.Enabled = !checkBoxLimitConnectNum.Checked;
                }
                else
                {
                    numUDConnectNumLimit.Enabled = false;
                }
            }
            if (groupBoxIISSet.Visible)
            {
                cbSiteDotVer.Enabled = !state;
                checkBoxAppPool.Enabled = !state;
                // On IIS 7, the version combo follows the application-pool checkbox when that
                // checkbox is editable, matching checkBoxAppPool_CheckedChanged.
                if (isIIS7)
                {
                    if (checkBoxAppPool.Enabled)
                    {
                        cbSiteDotVer.Enabled = checkBoxAppPool.Checked;
                    }
                }
                btnSetIISFakeStatic.Enabled = !state;
            }
            // The FTP password box is toggled only when FTP is available.
            if (!labFtpTip.Visible)
            {
                tbFtpPwd.Enabled = !state;
            }
            if (groupBoxSetFakeStatic.Visible)
            {
                btnSetFakeStatic.Enabled = !state;
            }
        }

        /// <summary>
        /// 控件相对容器的visable状态
        /// </summary>
        private void SetControlVisable(Control container, bool canVisable)
        {
            // Only direct children of container are visited, and only those matching one of the
            // listed control types change visibility; nested controls follow their group box. A
            // LinkLabel also matches Label and is set twice to the same value.
            foreach (Control c in container.Controls)
            {
                if (c is Label)
                {
                    (c as Label).Visible = canVisable;
                }
                if (c is TextBox)
                {
                    (c as TextBox).Visible = canVisable;
                }
                if (c is LinkLabel)
                {
                    (c as LinkLabel).Visible = canVisable;
                }
                if (c is Button)
                {
                    (c as Button).Visible = canVisable;
                }
                if (c is NumericUpDown)
                {
                    (c as NumericUpDown).Visible = canVisable;
                }
                if (c is GroupBox)
                {
                    (c as GroupBox).Visible = canVisable;
                }
            }
            // Whatever canVisable is, these stay hidden afterwards. The browse buttons and
            // save/cancel group are shown again by SetControlState(false) in edit mode, the copy
            // boxes only hold values, and the marker labels only supply positions for
            // SetControlsDisplay.
            btnBrowserDocroot.Visible = false;
            btnBrowserLogDir.Visible = false;
            tbWebsiteNameCopy.Visible = false;
            tbDocumentRootCopy.Visible = false;
            groupBoxbtn.Visible = false;
            // The welcome text in the site panel is visible exactly when the panel's other
            // controls are hidden.
            if (container == groupBoxSite)
            {
                labInstruction.Visible = !canVisable;
            }
            labMarkBtn.Visible = false;
            labMarkFTP.Visible = false;
            labMarkLimited.Visible = false;
            labMarkIISSet.Visible = false;
        }

        /// <summary>
        /// 设置匹配服务器的的控件
        /// </summary>
        private void SetControlsDisplay(string siteType)
        {
            // Lays out the panel by server type, using the hidden marker labels as anchors at
            // designer y positions 227 (labMarkLimited), 297 (labMarkIISSet), 349 (labMarkFTP) and
            // 398 (labMarkBtn). IIS shows the bandwidth, connection and IIS groups, with FTP at
            // 349 and buttons at 398.
            if (siteType.Equals("IISWebSvr", StringComparison.CurrentCultureIgnoreCase))
            {
                numUDBandLimit.Visible = true;
                numUDConnectNumLimit.Visible = true;
                groupBoxBandLimit.Visible = true;
                groupBoxConnectNum.Visible = true;
                groupBoxIISSet.Visible = true;
                groupBoxSetFakeStatic.Visible = false;
                groupBoxFTP.Location = labMarkFTP.Location;
                groupBoxbtn.Location = labMarkBtn.Location;
                if (WebSiteManager.IsIIS7())
                {
                    // IIS 7 hides the ISAPI rewrite button; earlier IIS shows it.
                    btnSetIISFakeStatic.Visible = false;
                }
                else
                {
                    btnSetIISFakeStatic.Visible = true;
                }
            }
            else
            {
                groupBoxBandLimit.Visible = false;
                groupBoxConnectNum.Visible = false;
                groupBoxIISSet.Visible = false;
                // Apache shows the rewrite group at y 232 and moves FTP up to 297 and the buttons
                // to 349. Nginx shows neither extra group and moves FTP to 227 and the buttons to
                // 297.
                if (siteType.Equals("ApacheWebSvr", StringComparison.CurrentCultureIgnoreCase))
                {
                    groupBoxSetFakeStatic.Visible = true;
                    groupBoxFTP.Location = labMarkIISSet.Location;
                    groupBoxbtn.Location = labMarkFTP.Location;
                }
                else
                {
                    groupBoxSetFakeStatic.Visible = false;
                    groupBoxFTP.Location = labMarkLimited.Location;
                    groupBoxbtn.Location = labMarkIISSet.Location;
                }

            }
        }

        private void doJob_NewWebSite()
        {
            // Runs on the worker thread. Each control is read through GetControlValue, which
            // invokes onto the UI thread when needed.
            string webName = GetControlValueToStr(tbWebsiteName).Trim();
            string siteport = GetControlValueToStr(numUDSitePort);
            string siteDocumentroot = GetControlValueToStr(tbDocumentRoot).Trim();
            string siteLogdir = GetControlValueToStr(tbLogDir).Trim();
            string doMain = Convert.ToString(Invoke(new GetListBoxItems_delegate(GetListBoxItems), listBoxDomainList));
            string defaultdoc = Convert.ToString(Invoke(new GetListBoxItems_delegate(GetListBoxItems), listBoxDefaultDoc));
            // 4294967295 is the value used when the matching no-limit box is checked; otherwise
            // the spinner's value is used.
            long bdLimit = 4294967295;
            long connectNumLimit = 4294967295;
            // QuotaValue returns its Value as a string, so a whole number such as 100 parses with
            // int.Parse.
            int siteFtpQuota = int.Parse(GetControlValueToStr(QuotaValue));
            // The script-map string lists the checked items with 支持 removed, each followed by |.
            // For example, Asp.Net and PHP checked give Asp.Net|PHP|.
            string siteScriptMap = GetControlValueToStr(scriptMap);
            if (!GetControlValueToBool(checkBoxBandLimit))
            {
                bdLimit = GetControlValueToLong(numUDBandLimit);
            }
            if (!GetControlValueToBool(checkBoxLimitConnectNum))
            {
                connectNumLimit = GetControlValueToLong(numUDConnectNumLimit);
            }
            // For a new site the selected node is the server node, so this yields its enum name,
            // such as IISWebSvr.
            string serverType = GetControlValueToStr(treeViewSiteList);
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), serverType);
            WebSiteInfo webSiteInfo = new WebSiteInfo();
            webSiteInfo.Port = Convert.ToUInt16(siteport);
            webSiteInfo.Documentroot = siteDocumentroot;
            webSiteInfo.WebSiteName = webName;
            // A trailing backslash is appended to the log folder; ReSetSiteMessage strips it again
            // with DealPath when showing the site.
            webSiteInfo.LogDir = siteLogdir + "\\";
            webSiteInfo.Domain = doMain;
            webSiteInfo.DefaultDoc = defaultdoc;
            webSiteInfo.BandLimit = bdLimit;
            webSiteInfo.ConnectNumLimit = connectNumLimit;
            webSiteInfo.WebSiteStatus = true;//为了绕过调检查，临时设为true，
            webSiteInfo.IndependentApplicationPool = GetControlValueToBool(checkBoxAppPool);
            webSiteInfo.NETVersion = GetControlValueToStr(cbSiteDotVer);
            // When only the "纯脚本" item is checked the text is "纯脚本|", which is stored as an
            // empty script map.
            webSiteInfo.ScriptMap = (siteScriptMap == "纯脚本|") ? string.Empty : siteScriptMap;
            string pwd = string.Empty;
            // labFtpTip's Visible flag means no FTP service, so a password is sent only when FTP
            // exists.
            if (!GetControlValueToBool(labFtpTip))
            {
                pwd = GetControlValueToStr(tbFtpPwd);
            }
            try
            {
                // Server existence is queried again here, on the worker thread, right before
                // creation.
                if (WebSiteManager.IsExistWebServer(websrvTp))
                {
                    try
                    {
                        bool created, noError;
                        // created tells whether the site now exists; noError reports whether the
                        // FTP part also succeeded.
                        created = WebSiteManager.CreateWebSite(webSiteInfo, websrvTp, pwd, siteFtpQuota, out noError);
                        if (created)
                        {
                            // The server is restarted after both success and failure of the create
                            // call.
                            WebSiteManager.RestartWebServer(websrvTp);

                            // SetAfterSaveInvoker also closes the progress form; every branch
                            // calls it, or WarnState(false) in the catches, so the modal form is
                            // not left open.
                            SetAfterSaveInvoker(serverType);

                            if (noError)
                            {
                                Invoke(new displayMessageBox(DisplayMessageBox), "添加成功！");
                            }
                            else
                            {
                                Invoke(new displayMessageBox(DisplayMessageBox), "未成功添加FTP用户！");
                            }
                        }
                        else
                        {
                            WebSiteManager.RestartWebServer(websrvTp);
                            SetAfterSaveInvoker(serverType);
                            Invoke(new displayMessageBox(DisplayMessageBox), "添加失败！");
                        }
                    }
                    catch (Exception e)
                    {
                        SiteManager.WriteLog(string.Format("新建站点时，为{0}新建站点{1}失败！错误信息：{2}", serverType,webName,e.ToString()));
                        // WarnState(false) closes f on the UI thread via Invoke, which ends the
                        // modal wait in btnSave_Click. The error was logged with server type and
                        // site name first.
                        Invoke(new SetWarnState(WarnState), false);
                        Invoke(new displayMessageBox(DisplayMessageBox), "新建站点操作失败！");
                    }
                }
                else
                {
                    // The catches do not call SetAfterSaveInvoker; they close the progress form and
                    // keep the panel in edit mode.
                    SetAfterSaveInvoker(serverType);
                    Invoke(new displayMessageBox(DisplayMessageBox), string.Format("没有检测到可用的{0}，无法为其新建站点!", serverType));
                }
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("新建站点时，获取{0}服务状态信息失败！错误信息：{1}", serverType, ex.ToString()));
                Invoke(new SetWarnState(WarnState), false);
                Invoke(new displayMessageBox(DisplayMessageBox), "获取web服务状态信息失败！");
            }
        }

        private void doJob_EditWebSite()
        {
            // Reads the form the same way as doJob_NewWebSite; here the server type comes from the
            // site node's parent.
            string webName = GetControlValueToStr(tbWebsiteName).Trim();
            string siteport = GetControlValueToStr(numUDSitePort);
            string siteDocumentroot = GetControlValueToStr(tbDocumentRoot).Trim();
            string siteLogdir = GetControlValueToStr(tbLogDir).Trim();
            string doMain = Convert.ToString(Invoke(new GetListBoxItems_delegate(GetListBoxItems), listBoxDomainList));
            string defaultdoc = Convert.ToString(Invoke(new GetListBoxItems_delegate(GetListBoxItems), listBoxDefaultDoc));
            long bdLimit = 4294967295;
            long connectNumLimit = 4294967295;
            int siteFtpQuota = int.Parse(GetControlValueToStr(QuotaValue));
            string siteScriptMap = GetControlValueToStr(scriptMap);
            if (!GetControlValueToBool(checkBoxBandLimit))
            {
                bdLimit = GetControlValueToLong(numUDBandLimit);
            }
            if (!GetControlValueToBool(checkBoxLimitConnectNum))
            {
                connectNumLimit = GetControlValueToLong(numUDConnectNumLimit);
            }
            string serverType = GetControlValueToStr(treeViewSiteList);
            WebSvrType websrvTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), serverType);

            // The hidden copy box holds the site's name as loaded by ReSetSiteMessage, so a
            // renamed site is still looked up and edited by its old name.
            string wsName = GetControlValueToStr(tbWebsiteNameCopy).Trim();

            try
            {
                // The loaded site object is changed in place, so properties the form does not
                // show, such as WebSiteStatus, keep the server's current values.
                WebSiteInfo oldWebSite = WebSiteManager.GetWebSiteInformation(wsName, websrvTp);
                oldWebSite.Port = Convert.ToUInt16(siteport);
                oldWebSite.Documentroot = siteDocumentroot;
                oldWebSite.WebSiteName = webName;
                oldWebSite.LogDir = siteLogdir + "\\";
                oldWebSite.Domain = doMain;
                oldWebSite.DefaultDoc = defaultdoc;
                oldWebSite.BandLimit = bdLimit;
                oldWebSite.ConnectNumLimit = connectNumLimit;
                oldWebSite.IndependentApplicationPool = GetControlValueToBool(checkBoxAppPool);
                oldWebSite.NETVersion = GetControlValueToStr(cbSiteDotVer);
                oldWebSite.ScriptMap = (siteScriptMap == "纯脚本|") ? string.Empty : siteScriptMap;
                string pwd = string.Empty;
                if (!GetControlValueToBool(labFtpTip))
                {
                    pwd = GetControlValueToStr(tbFtpPwd);
                }
                try
                {
                    bool ftpEdited;
                    // EditWebSite receives the new data, the old name and the FTP password and
                    // quota; ftpEdited reports whether the FTP user was updated.
                    bool edited = WebSiteManager.EditWebSite(oldWebSite, websrvTp, wsName, pwd, siteFtpQuota, out ftpEdited);
                    if (edited)
                    {
                        WebSiteManager.RestartWebServer(websrvTp);
                        SetAfterSaveInvoker(serverType);
                        if (ftpEdited)
                        {
                            Invoke(new displayMessageBox(DisplayMessageBox), "编辑成功！");
                        }
                        else
                        {
                            Invoke(new displayMessageBox(DisplayMessageBox), "未成功编辑FTP用户！");
                        }
                    }
                    else
                    {
                        WebSiteManager.RestartWebServer(websrvTp);
                        SetAfterSaveInvoker(serverType);
                        Invoke(new displayMessageBox(DisplayMessageBox), "编辑失败！");
                    }
                }
                catch (Exception e)
                {
                    SiteManager.WriteLog(string.Format("编辑站点时，为{0}编辑站点{1}失败！错误信息：{2}", serverType, webName, e.ToString()));
                    Invoke(new SetWarnState(WarnState), false);
                    Invoke(new displayMessageBox(DisplayMessageBox), "站点编辑操作失败！");
                }
            }
            catch(Exception ex)
            {
                SiteManager.WriteLog(string.Format("编辑站点时，{0}获取站点{1}的原始信息失败！错误信息：{2}", serverType, webName, ex.ToString()));
                Invoke(new SetWarnState(WarnState), false);
                Invoke(new displayMessageBox(DisplayMessageBox), "获取原始站点信息失败！");
            }
        }

        /// <summary>
        /// 线程安全delegate，保存或编辑站点后再线程返回的操作（更改treeview的值）
        /// </summary>
        /// <param name="doevent"></param>
        private void SetAfterSaveInvoker(string doevent)
        {
            // Invoke blocks the worker until SetAfterSave has run on the UI thread, so f is closed
            // before the following message boxes appear.
            Invoke(new setLabelValue_delegate(SetAfterSave), doevent);
        }

        private void SetAfterSave(string siteType)
        {
            // siteType is a WebSvrType name. The server's nodes are rebuilt, browse mode is
            // restored, the server node is selected and the panel hidden. Clearing eventType ends
            // the new or edit mode, and closing f lets btnSave_Click return.
            WebSvrType websvrTp = (WebSvrType)Enum.Parse(typeof(WebSvrType), siteType);
            InitTreeView(websvrTp);
            SetSiteState(true, websvrTp);
            treeViewSiteList.SelectedNode = treeViewSiteList.Nodes["WebServerRootNode"].Nodes[siteType];
            SetControlVisable(groupBoxSite, false);
            eventType = string.Empty;
            
            //当保存或编辑完成后，关闭状态线程
            f.Close();
        }

        #region 线程安全方法的delegate
        /// <summary>
        /// 获取指定control的值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        internal delegate object getControlValue_delegate(Control c);
        internal delegate bool GetControlVisable_delegate(Control c);

        /// <summary>
        /// 获取指定ListBox控件中的所以项
        /// </summary>
        /// <returns></returns>
        private delegate string GetListBoxItems_delegate(ListBox l);

        // 显示消息
        private delegate void displayMessageBox(string msg);

        // 用于保存或编辑站点后启动线程返回操作
        internal delegate void setLabelValue_delegate(string value);
        private delegate void SetWarnState(bool display);

        private delegate void setAfterImport_delegate(WebSvrType serverType, bool isExistUsefulServer);

        /// <summary>
        /// Matches the two-argument DisplayMessageBox overload, so the import worker can ask
        /// Yes/No/Cancel on the UI thread; Invoke returns the result boxed as object.
        /// </summary>
        private delegate DialogResult DelegateMessageBox(string msg, MessageBoxButtons button);
        #endregion

        /// <summary>
        /// 获取控件值
        /// </summary>
        /// <param name="c">控件</param>
        /// <returns></returns>
        private object GetControlValue(Control c)
        {
            // When called from a worker thread, the method invokes itself on the UI thread and
            // returns that boxed result; otherwise it reads the control directly.
            if (c.InvokeRequired)
            {
                getControlValue_delegate d = new getControlValue_delegate(GetControlValue);
                return Invoke(d, c);
            }
            else
            {
                // The first matching type wins, so order matters: CheckedListBox is tested before
                // ListBox, from which it derives, and a LinkLabel would take the Label branch.
                if (c is NumericUpDown)
                {
                    // NumericUpDown gives its Value as a string, for example 80.
                    return (c as NumericUpDown).Value.ToString();
                }
                if (c is CheckBox)
                {
                    return (c as CheckBox).Checked;
                }
                if (c is CheckedListBox)
                {
                    // Each checked item loses the text 支持 and gets a trailing |; with nothing
                    // checked the result is an empty string.
                    var selectItems = (c as CheckedListBox).CheckedItems;
                    string itemString = string.Empty;
                    foreach (string s in selectItems)
                    {
                        itemString = itemString +s.Replace("支持","")  + "|";
                    }
                    return itemString;
                }
                // A Label gives its Visible flag; the workers use labFtpTip this way as the no-FTP
                // signal.
                if (c is Label)
                {
                    return (c as Label).Visible;
                }
                if (c is ListBox)
                {
                    // A plain ListBox gives its SelectedIndex, not its items; the workers call
                    // GetListBoxItems for item text.
                    return (c as ListBox).SelectedIndex;
                }
                if (c is TreeView)
                {
                    // The TreeView branch ignores c and returns the server type of
                    // treeViewSiteList's selected node: its own Name for a server node, or its
                    // parent's Name for a site node.
                    TreeNode node = treeViewSiteList.SelectedNode;
                    if (node.Parent.Name.Trim() == "WebServerRootNode")
                    {
                        return node.Name.Trim();
                    }
                    else
                    {
                        return node.Parent.Name.Trim();
                    }
                }
                if (c is ComboBox)
                {
                    return (c as ComboBox).Text.Trim();
                }
                if (c is GroupBox)
                {
                    return (c as GroupBox).Visible;
                }
                // Anything else, such as a TextBox, gives its Text.
                return c.Text;
            }
        }

        /// <summary>
        /// 获取控件值并转化为bool值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool GetControlValueToBool(Control c)
        {
            // Convert.ToBoolean unboxes the bool that GetControlValue returns for CheckBox, Label
            // and GroupBox.
            return Convert.ToBoolean(GetControlValue(c));
        }

        /// <summary>
        /// 获取控件值并转化为字符串
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private string GetControlValueToStr(Control c)
        {
            return Convert.ToString(GetControlValue(c));
        }

        /// <summary>
        /// 获取控件值并转化为int32
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private int GetControlValueToInt(Control c)
        {
            // Converts the value with Convert.ToInt32; for a NumericUpDown, the string 80 gives
            // 80.
            return Convert.ToInt32(GetControlValue(c));
        }

        /// <summary>
        /// 获取控件值并转化为long
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private long GetControlValueToLong(Control c)
        {
            // Parses the value's string form; for example, the spinner value 2048 gives 2048L.
            return long.Parse(GetControlValue(c).ToString());
        }

        /// <summary>
        /// Frm控件调检测
        /// </summary>
        /// <returns></returns>
        private bool GetLabVisable(Control c)
        {
            // Same marshalling pattern as GetControlValue, returning the control's Visible flag.
            if (c.InvokeRequired)
            {
                GetControlVisable_delegate d = new GetControlVisable_delegate(GetLabVisable);
                return Convert.ToBoolean(Invoke(d, c));
            }
            else
            {
                return c.Visible;
            }
        }

        /// <summary>
        /// 获取ListBox控件中的所有选项
        /// </summary>
        /// <param name="l">ListBox控件</param>
        /// <returns></returns>
        private string GetListBoxItems(ListBox l)
        {
            // Each item is followed by one space, so items a and b give a b plus a space, and an
            // empty list gives an empty string. ReSetSiteMessage splits such lists with
            // RemoveEmptyEntries.
            string s = string.Empty;
            foreach (object obj in l.Items)
            {
                s = s + obj.ToString() + " ";
            }
            return s;
        }

        /// <summary>
        /// 再此线程中更改treeview的相应节点的title，并且使相应节点下的子节点是treeview的所有子数和数；故使用参数中的isRun值判断是否需要修改子节点的imageindex
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="site"></param>
        /// <param name="isRun"></param>
        private delegate void DelegateSetNodeInfo(string nodeName, WebSiteInfo site, bool isRun);
        private void SetNodeInfo(string nodeName, WebSiteInfo site, bool isRun)
        {
            // Called from InitList's background thread, so it re-invokes itself on the tree's
            // thread before adding the site node. Nodes get the same icons and menu states as in
            // tSMItemRefresh_Click.
            if (treeViewSiteList.InvokeRequired)
            {
                Delegate d = new DelegateSetNodeInfo(SetNodeInfo);
                treeViewSiteList.Invoke(d, nodeName, site, isRun);
            }
            else
            {
                TreeNode t = new TreeNode();
                t.Text = site.WebSiteName;
                t.Name = site.WebSiteName;
                t.ContextMenuStrip = this.cMenuStripSiteNode;
                treeViewSiteList.Nodes["WebServerRootNode"].Nodes[nodeName].Nodes.Add(t);
                if (isRun && site.WebSiteStatus)
                {
                    //设置站点下的子节点的图片为启动状态的
                    t.ImageIndex = 10;
                    t.SelectedImageIndex = 10;
                    tSMItemStart.Enabled = false;
                    tSMItemStop.Enabled = true;
                }
                else
                {
                    //设置站点下的子节点的图片为停止状态的
                    t.ImageIndex = 11;
                    t.SelectedImageIndex = 11;
                    tSMItemStart.Enabled = true;
                    tSMItemStop.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 再此线程中更改指定web service根节点下(nodename)的子树为(nodesvalue)，清空则为0重载，打开则为1重载
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="nodeState"></param>
        private delegate void DelegateSetNodeExpand(string nodeNmae, int nodeState);
        private void SetNodeExpand(string nodeName, int nodeState)
        {
            if (treeViewSiteList.InvokeRequired)
            {
                Delegate d = new DelegateSetNodeExpand(SetNodeExpand);
                treeViewSiteList.Invoke(d, nodeName, nodeState);
            }
            else
            {
                // nodeState 0 clears the server's site nodes, 1 expands the server node and all
                // descendants, and any other value does nothing.
                switch (nodeState)
                {
                    case 0:
                        treeViewSiteList.Nodes["WebServerRootNode"].Nodes[nodeName].Nodes.Clear();
                        break;
                    case 1:
                        treeViewSiteList.Nodes["WebServerRootNode"].Nodes[nodeName].ExpandAll();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 重新初始化servicesrvTp根节点和其下子节点
        /// </summary>
        /// <param name="serverType"></param>
        /// <returns></returns>
        private bool InitTreeView(WebSvrType serverType)
        {
            try
            {
                // This overload may run on the InitList thread, so every tree change goes through
                // SetNodeImg, SetNodeExpand or SetNodeInfo, which marshal to the UI thread. It
                // returns false only when Apache's multi-site setup fails or an exception is
                // logged; a missing server still returns true.
                if (WebSiteManager.IsExistWebServer(serverType))
                {
                    bool isRun = false;

                    #region apache支持多站点
                    // Apache's multi-site setup is checked before anything else, so on failure the
                    // node keeps its previous icon and children.
                    if (serverType == WebSvrType.ApacheWebSvr)
                    {
                        if (!WebSiteManager.DealApacheSupposetSites())
                        {
                            return false;
                        }
                    }
                    #endregion

                    if (WebSiteManager.GetWebServerStatus(serverType))
                    {
                        //设置服务的节点图片为启动状态的
                        SetWebServerStartIMG(serverType, serverType.ToString());
                        isRun = true;
                    }
                    else
                    {
                        //设置服务的节点图片为停止状态的
                        SetWebServerStopIMG(serverType, serverType.ToString());
                    }
                    List<WebSiteInfo> list = WebSiteManager.GetSiteList(serverType);
                    // With a list, the server's children are cleared, one node is added per site
                    // and the node is expanded; a null list leaves the existing children as they
                    // were.
                    if (list != null)
                    {
                        string sType = serverType.ToString();
                        SetNodeExpand(sType, 0);
                        foreach (WebSiteInfo site in list)
                        {
                            SetNodeInfo(sType, site, isRun);
                        }
                        SetNodeExpand(sType, 1);
                    }
                    // isIIS7 is refreshed whenever the IIS tree is rebuilt.
                    if (serverType == WebSvrType.IISWebSvr)
                    {
                        isIIS7 = false;
                        if (WebSiteManager.IsIIS7())
                        {
                            isIIS7 = true;
                        }
                    }
                }
                else
                {
                    //设置服务的节点图片为不存在的
                    SetWebServerNotExistIMG(serverType, serverType.ToString());
                    // A missing server loses its site nodes through the marshalled clear.
                    SetNodeExpand(serverType.ToString(), 0);
                }
                return true;
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("初始化{0}的站点列表失败！错误信息：{1}",serverType.ToString(), ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 初始化指定类型(serverType)
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="isExistUsefulServer"></param>
        /// <returns></returns>
        private bool InitTreeView(WebSvrType serverType, bool isExistUsefulServer)
        {
            try
            {
                // Variant used by SetAfterImport on the UI thread. The caller decides whether the
                // server counts as usable, and the tree is changed directly rather than through
                // the marshalling helpers. It expands the root and the server node but no deeper
                // levels.
                if (isExistUsefulServer)
                {
                    bool isRun = false;
                    if ((serverType).ToString() == "ApacheWebSvr")
                    {
                        if (!WebSiteManager.DealApacheSupposetSites())
                        {
                            return false;
                        }
                    }
                    if (WebSiteManager.GetWebServerStatus(serverType))
                    {
                        //设置服务的节点图片为启动状态的
                        SetWebServerStartIMG(serverType, (serverType).ToString());
                        isRun = true;
                    }
                    else
                    {
                        //设置服务的节点图片为停止状态的
                        SetWebServerStopIMG(serverType, (serverType).ToString());
                    }
                    List<WebSiteInfo> list = WebSiteManager.GetSiteList(serverType);
                    if (list != null)
                    {
                        string sType = (serverType).ToString();
                        treeViewSiteList.Nodes["WebServerRootNode"].Nodes[sType].Nodes.Clear();
                        #region 根节点下生成树节点
                        foreach (WebSiteInfo site in list)
                        {
                            TreeNode t = new TreeNode();
                            t.Text = site.WebSiteName;
                            t.Name = site.WebSiteName;
                            t.ContextMenuStrip = this.cMenuStripSiteNode;
                            treeViewSiteList.Nodes["WebServerRootNode"].Nodes[sType].Nodes.Add(t);

                            if (isRun && site.WebSiteStatus)
                            {
                                //设置站点下的子节点的图片为启动状态的
                                t.ImageIndex = 10;
                                t.SelectedImageIndex = 10;
                                tSMItemStart.Enabled = false;
                                tSMItemStop.Enabled = true;
                            }
                            else
                            {
                                //设置站点下的子节点的图片为停止状态的
                                t.ImageIndex = 11;
                                t.SelectedImageIndex = 11;
                                tSMItemStart.Enabled = true;
                                tSMItemStop.Enabled = false;
                            }
                        }
                        #endregion
                        treeViewSiteList.Nodes["WebServerRootNode"].Expand();
                        treeViewSiteList.Nodes["WebServerRootNode"].Nodes[sType].Expand();
                    }
                    if ((serverType).ToString() == "IISWebSvr")
                    {
                        isIIS7 = false;
                        if (WebSiteManager.IsIIS7())
                        {
                            isIIS7 = true;
                        }
                    }
                }
                else
                {
                    //设置(serverType)的节点图片为不存在的
                    SetWebServerNotExistIMG(serverType, ((serverType).ToString()));
                    // A server reported as unusable gets the not-exist icon and loses all site
                    // nodes.
                    treeViewSiteList.Nodes["WebServerRootNode"].Nodes[(serverType).ToString()].Nodes.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("初始化{0}的站点列表失败！错误信息：{1}", (serverType).ToString(), ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 重置尺寸设置界面中的值
        /// </summary>
        private bool ReSetSiteMessage(string siteType, WebSvrType serverType, string siteName, TreeNode node, out bool isnull)
        {
            // Loads one site into the panel from the server. false with isnull true means the
            // server no longer knows the site; false with isnull false means an exception was
            // logged. Both success and the exception path end in browse mode via
            // SetSiteState(true); the null-site return leaves that to the caller.
            isnull = false;
            #region 清空设置界面的值
            SetControlVisable(groupBoxSite, true);
            // Both limit spinners are hidden first; SetControlsDisplay shows them again only for
            // IIS.
            numUDBandLimit.Visible = false;
            numUDConnectNumLimit.Visible = false;
            SetControlsDisplay((serverType).ToString());
            listBoxDefaultDoc.Items.Clear();
            listBoxDomainList.Items.Clear();
            #endregion

            #region 重新获取并设置该站点的信息
            try
            {
                WebSiteInfo wsInfo = WebSiteManager.GetWebSiteInformation(siteName, serverType);
                //判断站点为空则自动删除站点
                if (wsInfo == null)
                {
                    // Returns before any field is filled, with the domain and document lists
                    // already cleared.
                    isnull = true;
                    return false;
                }
                bool iSrun = false;
                if (WebSiteManager.GetWebServerStatus(serverType))
                {
                    iSrun = true;
                }
                // The running icon needs both the server and the site to be running; the site menu
                // items are set to match.
                if (iSrun && wsInfo.WebSiteStatus)
                {
                    node.ImageIndex = 10;
                    node.SelectedImageIndex = 10;
                    tSMItemStart.Enabled = false;
                    tSMItemStop.Enabled = true;
                }
                else
                {
                    node.ImageIndex = 11;
                    node.SelectedImageIndex = 11;
                    tSMItemStop.Enabled = false;
                    tSMItemStart.Enabled = true;
                }
                // The original name goes to the hidden copy box, which doJob_EditWebSite reads to
                // find the site. It also goes to webSiteNameCopy, which tbWebsiteName_Validating
                // uses to replace the old name in the domain list.
                tbWebsiteName.Text = wsInfo.WebSiteName;
                tbWebsiteNameCopy.Text = wsInfo.WebSiteName;
                webSiteNameCopy = wsInfo.WebSiteName;
                numUDSitePort.Value = wsInfo.Port;
                // The visible root has trailing backslashes removed by DealPath; the hidden copy
                // keeps the raw value.
                tbDocumentRoot.Text = DealPath(wsInfo.Documentroot);
                tbDocumentRootCopy.Text = wsInfo.Documentroot;


                string domains = wsInfo.Domain;
                string[] strDomain = domains.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                listBoxDomainList.Items.Clear();
                listBoxDomainList.Items.AddRange(strDomain);
                tbAddDomain.Text = string.Empty;

                string strDefaultDoc = wsInfo.DefaultDoc;
                string[] strDefDoc = strDefaultDoc.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                listBoxDefaultDoc.Items.Clear();
                listBoxDefaultDoc.Items.AddRange(strDefDoc);

                string strLogDir = wsInfo.LogDir;
                Regex r = new Regex(@":");
                // A log path without a colon is taken as relative to the server: a leading
                // backslash is removed and the server path is prefixed. For example, \logs\site1
                // with C:\Apache gives C:\Apache\logs\site1, and an empty value gives
                // C:\Apache\logs. With no server path, the value stays as it was.
                if (!r.IsMatch(strLogDir))
                {
                    if (strLogDir.StartsWith("\\"))
                    {
                        strLogDir = strLogDir.Substring(1);
                    }
                    string serverpath = WebSiteManager.GetServerPath(serverType);
                    if (!string.IsNullOrEmpty(serverpath))
                    {
                        if (!serverpath.EndsWith("\\"))
                        {
                            serverpath = serverpath + "\\";
                        }
                        //iis路径设为空
                        strLogDir = serverpath + (string.IsNullOrEmpty(strLogDir) ? "logs" : strLogDir);
                    }
                }
                tbLogDir.Text = DealPath(strLogDir);

                // siteType is the server label (IIS, Apache, Nginx); only IIS loads the bandwidth,
                // connection, pool, .NET version and script settings.
                if (siteType.ToLower() == "iis")
                {
                    checkBoxBandLimit.Checked = true;
                    // 4294967295 leaves the no-limit box checked, which also sets the spinner to
                    // its Maximum through the CheckedChanged handler. Any other value unchecks the
                    // box and is shown, with 0 displayed as 1024 because the designer's Minimum is
                    // 1024.
                    if (wsInfo.BandLimit != 4294967295)
                    {
                        checkBoxBandLimit.Checked = false;
                        numUDBandLimit.Value = (wsInfo.BandLimit == 0) ? 1024 : wsInfo.BandLimit;
                    }
                    checkBoxLimitConnectNum.Checked = true;
                    if (wsInfo.ConnectNumLimit != 4294967295)
                    {
                        checkBoxLimitConnectNum.Checked = false;
                        numUDConnectNumLimit.Value = wsInfo.ConnectNumLimit;
                    }
                    checkBoxAppPool.Checked = wsInfo.IndependentApplicationPool;


                    // A non-empty version gets a leading v when it has none; for example,
                    // 4.0.30319 becomes v4.0.30319. An empty one clears the selection.
                    string wsnetVersion = wsInfo.NETVersion;
                    if (!string.IsNullOrEmpty(wsnetVersion))
                    {
                        if (!wsnetVersion.StartsWith("v"))
                        {
                            wsnetVersion = "v" + wsnetVersion;
                        }
                    }
                    if (string.IsNullOrEmpty(wsnetVersion)) cbSiteDotVer.SelectedIndex = -1;
                    else cbSiteDotVer.Text = wsnetVersion;

                    if (!string.IsNullOrEmpty(wsInfo.ScriptMap))
                    {
                        // Pieces are split on |, and reading stops at the first empty piece, such
                        // as the trailing one in asp|php|. Exact lower-case names check items 1 to
                        // 4 in the designer's order (Asp.Net, Asp, PHP, shtml), so asp|php| checks
                        // items 2 and 3; other names are skipped. An empty map checks item 0, 纯脚本.
                        string[] maps = wsInfo.ScriptMap.Split('|');
                        foreach (string sc in maps)
                        {
                            if (string.IsNullOrEmpty(sc))
                            {
                                break;

                            }
                            switch (sc)
                            {
                                case "asp.net":
                                    scriptMap.SetItemChecked(1, true);
                                    break;
                                case "asp":
                                    scriptMap.SetItemChecked(2, true);
                                    break;
                                case "php":
                                    scriptMap.SetItemChecked(3, true);
                                    break;
                                case "shtml":
                                    scriptMap.SetItemChecked(4, true);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    else
                    {
                        scriptMap.SetItemChecked(0, true);
                    }
                }
                else
                {
                    // For Apache and Nginx only the rewrite message changes; the button's state is
                    // set when edit mode starts.
                    if (WebSiteManager.ExistUrlRewrite(serverType))
                    {
                        labFakeStaticMessage.Text = string.Format("检测到{0}已开启伪静态，可为此站点设置伪静态规则！", node.Parent.Text.Trim());
                    }
                    else
                    {
                        labFakeStaticMessage.Text = string.Format("检测到{0}未开启伪静态，不可为此站点设置伪静态规则！", node.Parent.Text.Trim());
                    }
                }

                if (!labFtpTip.Visible)
                {
                    // The FTP user name is the label, an underscore and the site name with dots
                    // replaced, for example Apache_www_example_com. An empty stored password
                    // leaves the FTP fields as they were.
                    string ftpName = siteType + "_" + siteName.Replace(".", "_");
                    int siteFtpQuota = 0;
                    string pwd = Share.ReadSiteXMLFtpPwd(siteName, ftpName, out siteFtpQuota);
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        tbFtpUser.Text = ftpName;
                        tbFtpPwd.Text = pwd;
                        QuotaValue.Value = siteFtpQuota;
                    }
                }

                SetSiteState(true, serverType);
                return true;
            }
            catch (Exception ee)
            {
                SiteManager.WriteLog(string.Format("ReSetSiteMessage方法调用时出错！错误信息：{0}", ee.ToString()));
                SetSiteState(true, serverType);
                return false;
            }
            #endregion
        }

        //初始化支持Asp.net版本下拉框值
        private void InitcbSiteDotVer()
        {
            // Rebuilds the list from DotNetAssist.GetAspNetVersions on each call, so repeated
            // calls do not duplicate entries.
            cbSiteDotVer.Items.Clear();
            string[] aspNetVers = DotNetAssist.GetAspNetVersions();
            for (int i = 0; i < aspNetVers.Length; i++)
            {
                cbSiteDotVer.Items.Add(aspNetVers[i]);
            }
        }

        #region 设置treeview的所有节点以及子节点的图片


        private void SetWebServerStartIMG(WebSvrType serverType, string nodeName)
        {
            // Maps each server type to its running icon in the designer's image list: 1 IIS.jpg, 4
            // apache.jpg, 7 nginx.jpg. Other types change nothing. The stopped icons are 2, 5 and
            // 8, and the not-exist icons 3, 6 and 9.
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    SetNodeImg(nodeName, 1);
                    break;
                case WebSvrType.ApacheWebSvr:
                    SetNodeImg(nodeName, 4);
                    break;
                case WebSvrType.NginxWebSvr:
                    SetNodeImg(nodeName, 7);
                    break;
                default:
                    break;
            }
        }
        private delegate void DelegateSetNodeImg(string nodeName, int index);
        private void SetNodeImg(string nodeName, int index)
        {
            // Marshals to the tree's thread when called from a worker; nodeName is the server
            // node's key under WebServerRootNode.
            if (treeViewSiteList.InvokeRequired)
            {
                Delegate d = new DelegateSetNodeImg(SetNodeImg);
                treeViewSiteList.Invoke(d, nodeName, index);
            }
            else
            {
                treeViewSiteList.Nodes["WebServerRootNode"].Nodes[nodeName].ImageIndex = index;
                treeViewSiteList.Nodes["WebServerRootNode"].Nodes[nodeName].SelectedImageIndex = index;
            }
        }

        private void SetWebServerStopIMG(WebSvrType serverType, string nodeName)
        {
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    SetNodeImg(nodeName, 2);
                    break;
                case WebSvrType.ApacheWebSvr:
                    SetNodeImg(nodeName, 5);
                    break;
                case WebSvrType.NginxWebSvr:
                    SetNodeImg(nodeName, 8);
                    break;
                default:
                    break;
            }
        }

        private void SetWebServerNotExistIMG(WebSvrType serverType, string nodeName)
        {
            switch (serverType)
            {
                case WebSvrType.IISWebSvr:
                    SetNodeImg(nodeName, 3);
                    break;
                case WebSvrType.ApacheWebSvr:
                    SetNodeImg(nodeName, 6);
                    break;
                case WebSvrType.NginxWebSvr:
                    SetNodeImg(nodeName, 9);
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 删除地址后的最后一个"\"，以保持地址的规范
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string DealPath(string path)
        {
            // Removes every trailing backslash; for example, D:\web\site\\ gives D:\web\site. Null
            // or empty gives an empty string.
            string dealpath = string.Empty;
            if (!string.IsNullOrEmpty(path))
            {
                while (path.EndsWith("\\"))
                {
                    path = path.Substring(0, path.Length - 1);
                }
                dealpath = path;
            }
            return dealpath;
        }

        /// <summary>
        /// 设置servicetype节点下子节点的图片
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="imgIndex"></param>
        private void SetTreeNodesIMG(string serverType, int imgIndex)
        {
            // Touches the tree directly, so it is called only from UI-thread handlers; each site
            // node under the given server key gets imgIndex.
            foreach (TreeNode myTreeNode in treeViewSiteList.Nodes["WebServerRootNode"].Nodes[serverType].Nodes)
            {
                myTreeNode.ImageIndex = imgIndex;
                myTreeNode.SelectedImageIndex = imgIndex;
            }
        }

        /// <summary>
        /// 线程安全的显示方法
        /// </summary>
        /// <param name="msg"></param>
        private void DisplayMessageBox(string msg)
        {
            // Used through Invoke from worker threads, so the box is shown on the UI thread, with
            // a fixed caption and icon.
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private DialogResult DisplayMessageBox(string msg, MessageBoxButtons button)
        {
            // Returns the user's choice; the import worker calls it through DelegateMessageBox.
            return MessageBox.Show(msg, "提示", button, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 站点配置序列化
        /// </summary>
        private bool ToSerialize(List<WebSiteInfo> siteList, string filePath)
        {
            //序列化生成二级制文件

            try
            {
                // Copies the sites into a WebSitesSettings object stamped with the current time
                // and writes it with BinaryFormatter. FileMode.Create replaces an existing file,
                // which FileOk has already confirmed. Errors are logged and give false.
                WebSitesSettings wss = new WebSitesSettings();
                foreach (WebSiteInfo wsinfo in siteList)
                {
                    wss.Sites.Add(wsinfo);
                }
                wss.CreateDate = DateTime.Now;
                FileStream fs = new FileStream(filePath, FileMode.Create);
                BinaryFormatter brm = new BinaryFormatter();
                brm.Serialize(fs, wss);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("{0} 序列化站点配置时出现错误：{1}",DateTime.Now.ToString(), ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 站点配置反序列化
        /// </summary>
        private WebSitesSettings ToDeSerialize(string filePath)
        {
            try
            {
                WebSitesSettings wss = new WebSitesSettings();
                // Opens the file read-only while allowing other readers. Any exception, including
                // one from the binder, is logged and yields null, and a root object of another
                // type also gives null through as.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    BinaryFormatter brm = new BinaryFormatter();
                    // 只允许站点配置相关的类型，防止反序列化任意类型
                    brm.Binder = new SiteConfigBinder();
                    //转换成list并返回
                    wss = brm.Deserialize(fs) as WebSitesSettings;
                }
                return wss;
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("{0} 反序列化站点配置时出现错误：{1}", DateTime.Now.ToString(), ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 站点配置文件反序列化时的类型白名单
        /// </summary>
        private sealed class SiteConfigBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Tries the full assembly-qualified name first, then the type name with only the
                // simple assembly name, so it can still bind by assembly name alone. An
                // unresolvable or disallowed type throws SerializationException.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null)
                {
                    type = Type.GetType(typeName + ", " + new AssemblyName(assemblyName).Name, false);
                }
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("站点配置文件中包含不允许的类型：" + typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays are judged by their element type, and generic types must be List<T> with
                // allowed arguments: List<string> passes, Dictionary<string,string> fails.
                // Otherwise only primitives, enums, string, DateTime, decimal and types from
                // WebSitesSettings' own assembly pass.
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    if (type.GetGenericTypeDefinition() != typeof(List<>))
                    {
                        return false;
                    }
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal)
                    || type.Assembly == typeof(WebSitesSettings).Assembly;
            }
        }

        /// <summary>
        /// 在导入配置的内容中获取与服务器上已存在的站点的域名相同的站点
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="newSiteList"></param>
        private string GetSameWebSiteName(WebSvrType serverType, List<WebSiteInfo> newSiteList)
        {
            // Lists the names of imported sites that already exist on the server, compared trimmed
            // and ignoring case, joined by a full-width comma. Matches a.com and b.com give a.com
            // ， b.com once the trailing separator is cut. Errors are logged and reported, and the
            // names collected so far are returned.
            string sameWebSites = string.Empty;
            try
            {
                List<WebSiteInfo> srvSiteList = WebSiteManager.GetSiteList(serverType);
                if (srvSiteList.Count > 0)
                {
                    foreach (WebSiteInfo srvSite in srvSiteList)
                    {
                        foreach (WebSiteInfo newSite in newSiteList)
                        {
                            if (newSite.WebSiteName.Trim().ToLower() == srvSite.WebSiteName.Trim().ToLower())
                            {
                                sameWebSites = sameWebSites + srvSite.WebSiteName + " ， ";
                            }
                        }
                    }
                }
                sameWebSites = sameWebSites.Trim();
                if (sameWebSites.EndsWith("，"))
                {
                    sameWebSites = sameWebSites.Substring(0, sameWebSites.Length - 1);
                    sameWebSites = sameWebSites.Trim();
                }
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("{0} 获取原服务器上与要导入的列表中站点域名相同的列表时出现错误：{1}",
                                                   DateTime.Now.ToString(),
                                                   ex.ToString()));
                MessageBox.Show("获取站点列表信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return sameWebSites;
        }

        /// <summary>
        /// 在导入配置的内容中获取端口已被其他服务占用的站点
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="newSiteList"></param>
        private string GetPortHasUsedSiteList(WebSvrType serverType, List<WebSiteInfo> newSiteList)
        {
            string portHasUsedSite = string.Empty;
            // Applies only to Apache and Nginx; other types give an empty string.
            if (serverType == WebSvrType.ApacheWebSvr || serverType == WebSvrType.NginxWebSvr)
            {
                string sPort = string.Empty;
                if (serverType == WebSvrType.ApacheWebSvr)
                {
                    string serverpath = WebServerController.GetApacheController().GetPath();
                    sPort = ApacheSvrOper.GetApacheListPorts(serverpath);
                }
                try
                {
                    foreach (WebSiteInfo newSite in newSiteList)
                    {
                        bool canAdd = false;
                        // An imported site is listed when its port is busy and the server itself
                        // does not listen there. Names found in importCheck are listed only if
                        // isCover is set, names in importCheckChineseDomain only if
                        // isImportChineseDomainSite is set, and all others always.
                        if (CommonCommand.IsPortUsed(newSite.Port))
                        {
                            if (serverType == WebSvrType.ApacheWebSvr)
                            {
                                if (!IsAimStrInSpecifiedStr(newSite.Port.ToString(), sPort))
                                {
                                    canAdd = true;
                                }
                            }
                            if (serverType == WebSvrType.NginxWebSvr)
                            {
                                if (!WebSiteManager.IsPortInNginxListenPort(newSite.Port))
                                {
                                    canAdd = true;
                                }
                            }

                            if (canAdd)
                            {
                                if (IsAimStrInSpecifiedStr(newSite.WebSiteName, importCheck))
                                {
                                    if (isCover)
                                    {
                                        portHasUsedSite = portHasUsedSite + newSite.WebSiteName + " ， ";
                                    }
                                }
                                else if (IsAimStrInSpecifiedStr(newSite.WebSiteName, importCheckChineseDomain))
                                {
                                    if (isImportChineseDomainSite)
                                    {
                                        portHasUsedSite = portHasUsedSite + newSite.WebSiteName + " ， ";
                                    }
                                }
                                else
                                {
                                    portHasUsedSite = portHasUsedSite + newSite.WebSiteName + " ， ";
                                }
                            }
                        }
                    }
                    // The trailing separator is removed as in GetSameWebSiteName; errors are
                    // logged and leave the partial list.
                    portHasUsedSite = portHasUsedSite.Trim();
                    if (portHasUsedSite.EndsWith("，"))
                    {
                        portHasUsedSite = portHasUsedSite.Substring(0, portHasUsedSite.Length - 1);
                        portHasUsedSite = portHasUsedSite.Trim();
                    }
                }
                catch (Exception ex)
                {
                    SiteManager.WriteLog(string.Format("{0} 获取端口已被占用的站点列表时出现错误：{1}",
                                                       DateTime.Now.ToString(),
                                                       ex.ToString()));
                }
            }
            return portHasUsedSite;
        }

        private string GetChineseDomainSiteList(WebSvrType serverType, List<WebSiteInfo> newSiteList)
        {
            string portHasUsedSite = string.Empty;
            // Apache only: collects the imported site names that fail Share.checkpath, in the same
            // full-width-comma format.
            if (serverType == WebSvrType.ApacheWebSvr)
            {   
                try
                {
                    foreach (WebSiteInfo newSite in newSiteList)
                    {   
                        if (!Share.checkpath(newSite.WebSiteName))
                        {
                            portHasUsedSite = portHasUsedSite + newSite.WebSiteName + " ， ";  
                        }
                    }
                    portHasUsedSite = portHasUsedSite.Trim();
                    if (portHasUsedSite.EndsWith("，"))
                    {
                        portHasUsedSite = portHasUsedSite.Substring(0, portHasUsedSite.Length - 1);
                        portHasUsedSite = portHasUsedSite.Trim();
                    }
                }
                catch (Exception ex)
                {
                    SiteManager.WriteLog(string.Format("{0} 获取中文站点名称的站点列表时出现错误：{1}",
                                                       DateTime.Now.ToString(),
                                                       ex.ToString()));
                }
            }
            
            return portHasUsedSite;
        }

        #region 导入站点配置操作
        private void WarnState(bool display)
        {
            // true shows f modally and false closes it; the workers call it through Invoke, so
            // both happen on the UI thread.
            if (display)
                f.ShowDialog();
            else
                f.Close();
        }
        /// <summary>
        /// 导入站点配置线程安全方法
        /// </summary>
        private void doJob_ImportWebSiteConfig()
        {
            // desc starts as the enum name, for example ApacheWebSvr, and is shortened to Apache
            // only after the import loop, so an exception before that reports the full enum name.
            string desc = ((object)importServerType).ToString();
            try
            {
                #region 逐个导入站点，同名站点按用户选择覆盖
                // 存在可用FTP标记
                bool existUseFtp = FtpManager.ExistUsefulFTP();

                // 获取选择的服务器上的所有站点
                List<WebSiteInfo> srvSiteList = WebSiteManager.GetSiteList(importServerType);

                // 创建站点时FTP用户是否添加成功的标记
                bool ftpCreated;
                // Prompts appear only when the server already has sites; with none (the else
                // branch), every imported site is created without the Chinese-name and overwrite
                // questions.
                if (srvSiteList.Count > 0)
                {
                    // 覆盖标记
                    DialogResult dr;

                    // 解绑定FTP用户标记
                    bool unbind;

                    // 创建站点标记
                    bool creat;

                    // 遍历要导入的站点配置中的所有站点
                    foreach (WebSiteInfo newSite in importSiteList)
                    {
                        // 站点信息

                        WebSiteInfo ws = newSite;
                        // skipSite carries a No answer to the overwrite question out of the inner
                        // loop.
                        bool skipSite = false;

                        #region 检查当前服务器类型是否为Apache,检查站点名称是否为中文，中文检查
                        if (WebSvrType.ApacheWebSvr == importServerType)
                        {
                            // For Apache, a site name with Chinese text asks Yes/No/Cancel on the
                            // UI thread. Cancel closes f and ends the import at once, without
                            // restart or tree refresh; No skips this site; Yes continues.
                            if (Share.ChkChinese(ws.WebSiteName))
                            {
                                dr = (DialogResult)Invoke(new DelegateMessageBox(DisplayMessageBox), string.Format("站点:【{0}】包含中文，导入该站点将导致当前服务无法启动！\r\n\r\n确定要导入该站点吗？", ws.WebSiteName), MessageBoxButtons.YesNoCancel);
                                if (DialogResult.Cancel == dr)
                                {
                                    Invoke(new SetWarnState(WarnState), false);
                                    //退出操作
                                    return;
                                }
                                if (DialogResult.No == dr)
                                {
                                    //不导入该站点
                                    continue;
                                }
                            }
                        }
                        #endregion

                        // 遍历现有站点列表
                        foreach (WebSiteInfo srvSite in srvSiteList)
                        {
                            // 新站点名称与服务器上的旧站点名称相同
                            if (ws.WebSiteName.Trim().ToLower() == srvSite.WebSiteName.Trim().ToLower())
                            {
                                dr = (DialogResult)Invoke(new DelegateMessageBox(DisplayMessageBox), string.Format("站点:【{0}】已经存在于当前服务器上，确定要覆盖该站点吗？", ws.WebSiteName), MessageBoxButtons.YesNoCancel);
                                // 检查覆盖标记值
                                if (DialogResult.Yes == dr)
                                {
                                    // 删除该同名站点
                                    WebSiteManager.DelWebSite(srvSite.WebSiteName, importServerType, existUseFtp, out unbind);
                                }
                                else
                                {
                                    // No skips this imported site, so it is not created below.
                                    if (DialogResult.No == dr)
                                    {
                                        skipSite = true;
                                        break;
                                    }
                                    else
                                    {
                                        Invoke(new SetWarnState(WarnState), false);
                                        return;
                                    }
                                }
                                // Only the first server site with the same name, compared trimmed
                                // and ignoring case, is considered. Yes deletes it, passing
                                // whether FTP exists, before the import creates its replacement;
                                // Cancel aborts as above.
                                break;
                            }
                        }
                        if (skipSite)
                        {
                            continue;
                        }
                        // 创建新站点
                        creat = WebSiteManager.CreateWebSite(ws, importServerType, string.Empty, 0, out ftpCreated);
                    }
                }
                else
                {
                    // 站点列表为空，说明服务器上未安装,遍历要导入的站点配置中的所有站点，依次新建站点
                    foreach (WebSiteInfo newSite in importSiteList)
                    {
                        // Imported sites are created here and in the loop above with an empty FTP
                        // password and quota 0.
                        WebSiteInfo ws = newSite;
                        // 创建新站点
                        WebSiteManager.CreateWebSite(ws, importServerType, string.Empty, 0, out ftpCreated);
                    }
                }
                #endregion

                #region 出来结果
                // After every site is handled, the server is restarted. A final existence check
                // then decides between a refreshed tree with a success message and the not-exist
                // icon with a broken-service message; SetAfterImportInvoker closes f in both
                // cases.
                desc = desc.Substring(0, desc.IndexOf("WebSvr"));
                // 重启服务
                WebSiteManager.RestartWebServer(importServerType);
                //判断服务是否已坏
                if (WebSiteManager.IsExistWebServer(importServerType))
                {
                    // 在线程线程中初始化站点列表树
                    SetAfterImportInvoker(importServerType, true);
                    // 在线程中显示解析完成消息
                    Invoke(new displayMessageBox(DisplayMessageBox), string.Format("成功导入{0}站点配置！", desc));
                }
                else
                {
                    SetAfterImportInvoker(importServerType, false);
                    Invoke(new displayMessageBox(DisplayMessageBox), string.Format("{0}服务已损坏！", desc));
                }
                #endregion
            }
            catch (Exception ex)
            {
                SiteManager.WriteLog(string.Format("{0} {1}导入站点配置时出现错误：{2}",
                                                   DateTime.Now.ToString(), desc,
                                                   ex.ToString()));
                // The catch closes f through WarnState, then shows the failure message on the UI
                // thread.
                Invoke(new SetWarnState(WarnState), false);
                // 在线程中显示异常消息
                Invoke(new displayMessageBox(DisplayMessageBox), string.Format("导入{0}站点配置失败！", desc));
            }
        }

        /// <summary>
        /// 线程安全的导入配置成功后的状态重置方法
        /// </summary>
        private void SetAfterImport(WebSvrType serverType, bool isExistUsefulServer)
        {
            // Runs on the UI thread through SetAfterImportInvoker, so the direct-access
            // InitTreeView overload is used; f is then closed to end
            // tSItemImportSiteConfig_Click's modal wait.
            InitTreeView(serverType, isExistUsefulServer);//重新初始化站点列表树
            f.Close();
        }

        /// <summary>
        /// 导入站点配置线程安全方法的触发器
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="isExistUsefulServer"></param>
        private void SetAfterImportInvoker(WebSvrType serverType, bool isExistUsefulServer)
        {
            Invoke(new setAfterImport_delegate(SetAfterImport), serverType, isExistUsefulServer);
        }

        /// <summary>
        /// 判断目标字符串是否在指定的字符串列表中
        /// </summary>
        /// <param name="aimStr"></param>
        /// <param name="specifiedStr"></param>
        /// <returns></returns>
        private bool IsAimStrInSpecifiedStr(string aimStr, string specifiedStr)
        {
            // specifiedStr is a list joined by full-width commas; the pieces are trimmed and
            // compared exactly, case-sensitive. b.com in a.com ， b.com gives true, and B.com gives
            // false. A list without a comma is compared whole after trimming, and null or empty
            // gives false.
            bool isIn = false;
            if (!string.IsNullOrEmpty(specifiedStr))
            {
                if (specifiedStr.Contains("，"))
                {
                    string[] arrSpecifiedStr = specifiedStr.Split(new string[]{"，"}, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < arrSpecifiedStr.Length; i++)
                    {
                        if (arrSpecifiedStr[i].Trim() == aimStr)
                        {
                            isIn = true;
                            return isIn;
                        }
                    }
                }
                else
                {
                    if (specifiedStr.Trim() == aimStr)
                    {
                        isIn = true;
                    }
                }
            }
            return isIn;
        }

        private void scriptMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a row other than 0 is selected and at least one item is checked, item 0 (纯脚本)
            // is unchecked. In every other case, including selecting row 0, item 0 is checked.
            if (scriptMap.SelectedIndex != 0 && scriptMap.CheckedItems.Count > 0)
            {
                scriptMap.SetItemChecked(0, false);
            }
            else
                scriptMap.SetItemChecked(0, true);
        }

        #endregion

        #endregion
    }
}
