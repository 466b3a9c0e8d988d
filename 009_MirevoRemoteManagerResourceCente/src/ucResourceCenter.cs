/*
 * Builds a resource-center control whose tabs are web pages served by the download server, and
 * lets page script drive downloads and installs through the control's public methods. On load, a
 * BackgroundWorker fetches the page list and reads saved download state from download.ini off the
 * UI thread. ProgressChanged then builds one tab and WebBrowser per page on the UI thread. When
 * each page finishes loading, the saved state is pushed into its buttons. Downloads are kept per
 * softid in downList and report back to their page through InvokeScript, which marshals onto the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mirevo.RemoteManager.Common;
using System.ComponentModel;
using Mirevo.RemoteManager.Controls;
namespace Mirevo.RemoteManager.ResourceCenter
{
    [ComVisible(true)]
    public partial class ucResourceCenter : UserControl 
    {
       
        /// <summary>
        /// Both URLs are fixed when the control is constructed from
        /// ResourceCenter.DownloadServerUrl; a tab for page 3 loads
        /// "&lt;server&gt;/softlist.aspx?page=3".
        /// </summary>
        private string _softListUrl = ResourceCenter.DownloadServerUrl + "/softlist.aspx";
        private string _downloadUrl = ResourceCenter.DownloadServerUrl + "/download.aspx";


        /// <summary>
        /// Maps softid to the number after '|' in download.ini, holding only entries whose file
        /// still exists in the save path; assigned by DoWork and read by wb_DocumentCompleted.
        /// </summary>
        private Dictionary<string, int> _existsState;
        /// <summary>
        /// Holds one Download per softid; StartDownload replaces an existing entry rather than
        /// adding a second.
        /// </summary>
        private Dictionary<string, Download> downList = new Dictionary<string, Download>();
        public ucResourceCenter()
        {
            InitializeComponent();
            // Exposing this control to page script lets the local page and every server tab call
            // its public methods; this is why the class carries ComVisible(true).
            installsoftwarewebB.ObjectForScripting = this;
            installsoftwarewebB.Url = new Uri(Environment.CurrentDirectory + "\\html\\Onload.htm");
        }
        private void ucResourceCenter_Load(object sender, EventArgs e)
        {
            AsyncWorking();
        }
        public void AsyncWorking()
        {
            backgroundWorker1.RunWorkerAsync();
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Tab building runs before the ini is read, so the rows are reported before
            // _existsState is assigned.
            this.InitTabcontrol();          
            //判断下载设置的xml文件是否存在
            if (string.IsNullOrEmpty(DownloadSet.ReadXML("savepath")))
            {
                //初始化XML
                DownloadSet.InitXML();
            }
            //读取下载ini文件中的文件信息
            this._existsState = this.GetDownloadStateFromIni();
        }
        bool webLoaded = false;
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 0:
                    //出现异常的情况
                    if (webLoaded || this.installsoftwarewebB.ReadyState == WebBrowserReadyState.Complete)
                    {
                        this.installsoftwarewebB.Document.InvokeScript("SetState", new object[] { "连接服务器失败！", 0 });
                    }
                    else
                    {
                        this.installsoftwarewebB.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(installsoftwarewebB_DocumentCompleted);

                    }
                    break;
                case 1://清空tabcontrol控件
                    // Removes the designer's placeholder tab before the server's pages are added.
                    this.tabControl1.TabPages.Clear();
                    break;
                case 2:
                    DataRow row = e.UserState as DataRow;
                    string pageid = Convert.ToString(row["PageID"]);
                    string pagename = Convert.ToString(row["PageName"]);
                    TabPage newTabPage = new TabPage();
                    newTabPage.Text = pagename;
                    newTabPage.Tag = pageid;
                    newTabPage.BackColor = Color.FromArgb(248, 248, 248);
                    this.tabControl1.TabPages.Add(newTabPage);
                    WebBrowser wb = new WebBrowser();
                    wb.Dock = DockStyle.Fill;
                    wb.Name = "wb_" + pageid;
                    wb.IsWebBrowserContextMenuEnabled = false;
                    wb.ScriptErrorsSuppressed = true;
                    wb.WebBrowserShortcutsEnabled = false;
                    wb.AllowWebBrowserDrop = false;
                    wb.Url = new Uri(String.Format("{0}?page={1}", this._softListUrl, pageid), UriKind.Absolute);
                    wb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wb_DocumentCompleted);
                    newTabPage.Controls.Add(wb);
                    // Each tab's script gets the same object, so a button on any page reaches
                    // StartDownload and the other public methods.
                    wb.ObjectForScripting = this;

                    break;
            }
        }
        private void InitTabcontrol()
        {
            WebServer webser = WebServer.Instance;
            webser.ServerUrl = (ResourceCenter.DownloadServerUrl);
            DataSet ds = webser.GetDownPages();
            // An empty or missing result reports code 0, which ends in the connection-failure
            // message on the local page.
            bool canCreate = ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
            if (!canCreate)
            {
                //网页没有正确的打开，退出
                this.backgroundWorker1.ReportProgress(0);
            }
            else
            {
                //清空tabcontrol控件
                this.backgroundWorker1.ReportProgress(1);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Each row is passed to the UI thread, where tab pages and browsers must be
                    // created.
                    this.backgroundWorker1.ReportProgress(2, row);
                }
            }
        }
        void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                WebBrowser _currwb = sender as WebBrowser;
                // Skips the blank document a WebBrowser can raise before its real URL loads.
                if (_currwb.Url.AbsoluteUri == "about:blank") return;
                foreach (string key in this._existsState.Keys)
                {
                    // State is pushed only for softids that have a btn_{id} element on this page,
                    // since each page lists only some of the software.
                    if (_currwb.Document.GetElementById(String.Format("btn_{0}", key)) != null)
                    {
                        _currwb.Document.InvokeScript("InitSetState", new object[] { key, this._existsState[key] });
                    }
                }
            }
            catch (Exception ex)
            {

                // Any error while pushing state, including _existsState not yet assigned by
                // DoWork, is shown as a message box rather than thrown.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 读取下载的文件的状态
        /// </summary>
        /// <returns>softid,下载状态</returns>
        private Dictionary<string, int> GetDownloadStateFromIni()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            string iniFile = Environment.CurrentDirectory + "\\download.ini";
            if (!File.Exists(iniFile))
            {
                //没有临时文件返回一个空
                return dic;
            }
            string savepath = DownloadSet.ReadXML("savepath").ToString();
            if (!savepath.EndsWith("\\")) savepath += "\\";
            StreamReader sr = new StreamReader(iniFile, Encoding.Default);
            String line = sr.ReadToEnd();
            sr.Close();
            // Matches whole lines shaped id=fileName|size. For "7=setup.exe|1024", '=' is at 1 and
            // '|' at 11, so fileId is "7", fileName has length 11-1-1=9 ("setup.exe"), and the
            // value is 1024.
            Regex reg = new Regex(@"^[^=\r\n]+=[^|\r\n]+\|[^\r\n]+\r?$", RegexOptions.Multiline);
            MatchCollection mc = reg.Matches(line);
            foreach (Match match in mc)
            {
                string fileId = match.Value.Substring(0, match.Value.IndexOf("="));
                string fileName = match.Value.Substring(match.Value.IndexOf("=") + 1, match.Value.IndexOf("|") - 1 - match.Value.IndexOf("="));
                //判断文件是否存在       
                bool _fileExist = File.Exists(savepath + fileName);
                if (!_fileExist)//重置该项状态
                {
                    // A saved file that is gone is reset in the ini to fileName|0 and left out of
                    // the result, so its page shows no saved state.
                    IniFiles _ini = new IniFiles(iniFile);
                    _ini.WriteValue("Download", fileId, fileName + "|0");
                }
                else
                {
                    string size = match.Value.Substring(match.Value.IndexOf("|") + 1).Trim();
                    // Trim drops the '\r' the multiline pattern allows at line end; Dictionary.Add
                    // throws if the same id matches on two lines.
                    dic.Add(fileId, int.Parse(size));
                }
            }
            return dic;
        }
        public void StartDownload(string softid)
        {
            // The focused control is taken to be the browser whose script called in, so progress
            // is reported to that page.
            WebBrowser wb = this.ActiveControl as WebBrowser;
            Download dload = new Download(softid, wb, new WebScriptInvoker(InvokeScript));
            if (downList.ContainsKey(softid))
            {
                downList[softid] = dload;
            }
            else
            {
                downList.Add(softid, dload);
            }
            dload.Start();
        }
        /// <summary>
        /// 取消该软件的下载
        /// </summary>
        /// <param name="softid"></param>
        public void CancelDownload(string softid)
        {
            downList[softid].Stop();
        }

        public void PauseDownload(string softid)
        {
            downList[softid].Pause();

        }
        public void ResumeDownload(string softid)
        {
            // An entry is created when none exists, so a download recorded before this session can
            // still be resumed.
            if (!downList.ContainsKey(softid))
            {
                WebBrowser wb = this.ActiveControl as WebBrowser;
                Download dload = new Download(softid, wb, new WebScriptInvoker(InvokeScript));
                downList.Add(softid, dload);
            }
            downList[softid].Resume();
        }

        public void Setting()
        {
            DownloadSettings settings = new DownloadSettings();
            settings.ShowDialog();
        }

        /// <summary>
        /// 从线下打开资源中下载的软件
        /// </summary>
        /// <param name="ID"></param>
        public void DoInstall(string ID, string Obj)
        {
            INIFile _INIFile = new INIFile(string.Format("{0}\\download.ini", Environment.CurrentDirectory));
            // Falls back to C:\Download only when ReadXML returns null.
            string savePath = DownloadSet.ReadXML("savepath") != null ? DownloadSet.ReadXML("savepath") : "C:\\Download";
            string strTempDownt = _INIFile.IniReadValue("Download", ID);
            string fileName = string.Empty;
            string path = string.Empty;
            // An id missing from the ini does nothing; no message is sent to the page.
            if (!string.IsNullOrEmpty(strTempDownt))
            {
                fileName = strTempDownt.Split('|')[0];
                if (!savePath.EndsWith("\\")) savePath += "\\";
                path = savePath + fileName;
                if (File.Exists(path))
                {
                    // Process.Start on the file path lets the shell open or run it.
                    System.Diagnostics.Process.Start(path);
                }
                else
                {
                    // Tells the calling page the file is gone, passing back its id and Obj so
                    // script can offer to download again.
                    this.InvokeScript(this.ActiveControl as WebBrowser, "WarnMsg", new object[] { ID, Obj, "文件不存在,请重新下载?" });
                }
            }
        }
        /// <summary>
        /// 可跨线程操作显示
        /// </summary>
        /// <param name="wb"></param>
        /// <param name="scriptName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private object InvokeScript(WebBrowser wb, string scriptName, object[] args)
        {
            if (wb.InvokeRequired)
            {
                WebScriptInvoker web = new WebScriptInvoker(InvokeScript);
                // Re-enters this method on the UI thread, where InvokeRequired is false and the
                // script call runs directly; download threads reach the page this way.
                return this.Invoke(web, new object[] { wb, scriptName, args });
            }
            else
            {
                return wb.Document.InvokeScript(scriptName, args);
            }
        }

        public bool CheckTheadRunning(ref string errMsg, out bool canExit)
        {
            errMsg = string.Empty;
            // canExit is set to true on every path; only the return value and errMsg report a
            // running download.
            canExit = true;
            //检查下载的线程是不是还在运行，如果有就要求先结束下载
            foreach (string key in this.downList.Keys)
            {
                Download _download = this.downList[key];
                // Stops at the first download whose thread is still alive.
                if (_download.IsAlive)
                {
                    errMsg = "有软件正在下载";
                    return true;
                }
            }
            return false;
        }
        public void Close()
        {
            foreach (string key in this.downList.Keys)
            {
                Download _download = this.downList[key];
                if (_download.IsAlive)
                {
                    // Only downloads that are still alive are stopped; finished entries are left
                    // as they are.
                    _download.Stop();
                }
            }
        }

        private void installsoftwarewebB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.installsoftwarewebB.Document.InvokeScript("SetState", new object[] { "连接服务器失败！", 0 });
            // Marks the local page as loaded so a later code-0 report sets the text at once
            // instead of waiting for this event.
            webLoaded = true;
        }
    }
}
