/*
 * A Windows Forms program that checks a remote service for an update and runs the downloaded
 * update program. Loading the form, or pressing the get-update button, starts GetUpdateInfo on a
 * worker thread. It finds the main program's folder, reads that assembly's version, requests
 * update XML for that version, fills the list with its info items and keeps the reply in _Doc.
 * Pressing Next starts another worker that downloads every listed file into a temp subfolder
 * through DownloadFile, then starts the downloaded update executable and exits. Cancel clears
 * _DownStatus to stop those loops, and worker threads reach controls only through the Invoke
 * helpers at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Xml;
using System.Net;
using System.Reflection;
using Microsoft.Win32;
using System.ServiceProcess;

namespace Mirevo.AutoUpdate
{
    public class AutoUpdate : Form
    {
        /// <summary>
        /// Win32 show command 1 restores and shows a window at its normal size and position,
        /// including from minimized.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        //检查是否需要更新
        private const string _ISUPDATE = "/updates/isupdate";
        //更新信息
        private const string _INFOITEM = "/updates/infos/item";
        //更新下载
        private const string _DOWNITEM = "/updates/downloads/item";
        //版本
        private const string _VER = "/updates/ver";

        /// <summary>
        /// ShowWindowAsync posts the request to the other window's thread, so this process does not
        /// wait on it.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts true and nothing sets it back. CloseWindow clears it, and Next and DownloadFile
        /// check it between files and between buffer reads, so a cancel stops the download and
        /// skips the rename and the launch.
        /// </summary>
        private bool _DownStatus = true;
        /// <summary>
        /// Assigned a new document before parsing, so after a parse failure it holds an empty
        /// document rather than null.
        /// </summary>
        private XmlDocument _Doc = null;//下载信息，获取了更新信息后才有效，否则为null
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lBoxShowInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusStripLabel;
        private System.Windows.Forms.ToolStripStatusLabel fullStripLabel;
        private System.Windows.Forms.ToolStripStatusLabel downStripLabel;
        private System.Windows.Forms.Button btnGetUpdate;
        private System.Windows.Forms.PictureBox pictureBox2;

        #region Windows Form Designer generated code

        /// <summary>
        /// btnNext starts disabled and is enabled only after update info loads. The size labels'
        /// texts are placeholders that the Load handler clears.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoUpdate));
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lBoxShowInfo = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.fullStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.downStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnGetUpdate = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "以下为更新内容:";
            // 
            // groupBox2
            // 
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(140, 224);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(256, 8);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(137, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(256, 8);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // lBoxShowInfo
            // 
            this.lBoxShowInfo.FormattingEnabled = true;
            this.lBoxShowInfo.ItemHeight = 12;
            this.lBoxShowInfo.Location = new System.Drawing.Point(138, 34);
            this.lBoxShowInfo.Name = "lBoxShowInfo";
            this.lBoxShowInfo.Size = new System.Drawing.Size(256, 184);
            this.lBoxShowInfo.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(143, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "以下为更新内容:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(319, 242);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(228, 242);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 13;
            this.btnNext.Text = "下一步";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AllowMerge = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripLabel,
            this.fullStripLabel,
            this.downStripLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 272);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(404, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusStripLabel
            // 
            this.statusStripLabel.Name = "statusStripLabel";
            this.statusStripLabel.Size = new System.Drawing.Size(113, 17);
            this.statusStripLabel.Text = "提示用户的更新状态";
            // 
            // fullStripLabel
            // 
            this.fullStripLabel.Name = "fullStripLabel";
            this.fullStripLabel.Size = new System.Drawing.Size(77, 17);
            this.fullStripLabel.Text = "总大小按KB算";
            // 
            // downStripLabel
            // 
            this.downStripLabel.Name = "downStripLabel";
            this.downStripLabel.Size = new System.Drawing.Size(101, 17);
            this.downStripLabel.Text = "以下载大小按KB算";
            // 
            // btnGetUpdate
            // 
            this.btnGetUpdate.Location = new System.Drawing.Point(138, 242);
            this.btnGetUpdate.Name = "btnGetUpdate";
            this.btnGetUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnGetUpdate.TabIndex = 18;
            this.btnGetUpdate.Text = "获取更新";
            this.btnGetUpdate.UseVisualStyleBackColor = true;
            this.btnGetUpdate.Click += new System.EventHandler(this.btnGetUpdate_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(21, 25);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(96, 240);
            this.pictureBox2.TabIndex = 20;
            this.pictureBox2.TabStop = false;
            // 
            // AutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(404, 294);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnGetUpdate);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lBoxShowInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小骑士更新程序";
            this.Load += new System.EventHandler(this.AutoUpdate_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Only builds the controls. Network, process and registry work starts from the Load
        /// handler.
        /// </summary>
        public AutoUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查找程序是否已经运行，返回当前实例
        /// </summary>
        /// <returns></returns>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            foreach (Process process in processes)
            {
                // Excluding our own Id and also requiring the same executable path means a
                // same-named program from another folder is not treated as a running copy. The
                // first match is returned, or null if there is none.
                if (process.Id != current.Id)
                    if (process.MainModule.FileName == current.MainModule.FileName)
                        return process;
            }
            return null;
        }

        /// <summary>
        /// 如果已经运行，则还原实例
        /// </summary>
        /// <param name="instance"></param>
        public static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);

            SetForegroundWindow(instance.MainWindowHandle);
        }

        [STAThread]
        static void Main()
        {
            // A second launch brings the first instance forward and ends without showing its own
            // form.
            Process instance = RunningInstance();
            if (instance == null)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new AutoUpdate());
            }
            else
            {
                HandleRunningInstance(instance);
            }
        }

        /*
         * 自动获取更新状态界面
         */
        #region INIT

        private void AutoUpdate_Load(object sender, EventArgs e)
        {
            downStripLabel.Text = "";
            fullStripLabel.Text = "";
            // Fetching runs off the UI thread because the process scan, service scan, registry
            // writes and web request can block.
            Thread tGetUpdateInfo = new Thread(new ThreadStart(GetUpdateInfo));
            tGetUpdateInfo.Start();
        }

        #endregion

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled before starting so a second click cannot start a parallel download of
                // the same files.
                btnNext.Enabled = false;
                // The worker catches its own exceptions, because the outer try only covers
                // creating and starting the thread. An unhandled exception on a worker thread ends
                // the process.
                Thread tNext = new Thread(new ThreadStart(delegate()
                {
                    try
                    {
                        Next();
                    }
                    catch (Exception)
                    {
                        // Only Get Update is re-enabled, so the user must fetch the info again
                        // before retrying Next.
                        SetToolStripStatusLabelText(statusStripLabel, "下载出错,请检查网络连接或者临时文件夹可读写。");
                        SetControlEnabled(btnGetUpdate, true);
                    }
                }));
                tNext.Start();
            }
            catch (Exception)
            {
                SetToolStripStatusLabelText(statusStripLabel, "下载出错,请检查网络连接或者临时文件夹可读写。");
                SetControlEnabled(btnGetUpdate, true);
            }
        }
        

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void btnGetUpdate_Click(object sender, EventArgs e)
        {
            downStripLabel.Text = "";
            fullStripLabel.Text = "";
            Thread tGetUpdateInfo = new Thread(new ThreadStart(GetUpdateInfo));
            tGetUpdateInfo.Start();
        }

        private void CloseWindow() 
        {
            // Cleared before exiting so any running worker loop stops at its next check.
            _DownStatus = false;
            Application.Exit();
        }

        private void Next()
        {
            // When no info was fetched, this skips to the failure message at the end.
            if (_Doc != null)
            {
                SetToolStripStatusLabelText(statusStripLabel, "正在下载服务器端更新程序,请稍等。");
                String tempDir = TempDirPath + "KnightUpdate";
                // CreateDirectory succeeds when the folder already exists, so repeated runs reuse
                // it and overwrite same-named files.
                Directory.CreateDirectory(tempDir);
                //得到需要下载的文件列表
                XmlNodeList downloadNodes = _Doc.SelectNodes(_DOWNITEM);
                if (downloadNodes != null)
                {
                    foreach (XmlNode node in downloadNodes)
                    {
                        //点了取消则_DownStatus==false，不再下载
                        if (!_DownStatus) break;
                        if (!string.IsNullOrEmpty(node.InnerText))
                        {
                            //得到单个节点下的文件（可能由多个文件构成）
                            XmlNode pathNode = node.SelectSingleNode("path");
                            XmlNode nameNode = node.SelectSingleNode("name");
                            // An item needs both a non-empty path child and a non-empty name
                            // child, otherwise it is skipped.
                            if (pathNode != null && nameNode != null
                                && !string.IsNullOrEmpty(pathNode.InnerText)
                                && !string.IsNullOrEmpty(nameNode.InnerText))
                            {
                                //若path节点没有以"/"结尾，则加上
                                if (!pathNode.InnerText.EndsWith("/"))
                                {
                                    // Joins the two parts with exactly one slash when neither has
                                    // one. For example, path "files/v2" and name "a.exe" become
                                    // "files/v2/a.exe". This edits the node text in _Doc, so a
                                    // later Next sees the slash already present.
                                    if (!nameNode.InnerText.StartsWith("/"))
                                    {
                                        pathNode.InnerText += "/";
                                    }
                                }
                                // The local file takes only the last segment of name. "sub/a.exe"
                                // saves as tempDir\a.exe, so two items with the same file name
                                // overwrite each other.
                                DownloadFile(pathNode.InnerText + nameNode.InnerText, tempDir + "\\" + Path.GetFileName(nameNode.InnerText));
                            }
                        }
                    }
                    // Launches only when nothing was cancelled. The fixed executable name must be
                    // among the downloaded files, otherwise the "not found" message is shown and
                    // Next is disabled.
                    if (_DownStatus)
                    {
                        string processPath = tempDir + "\\KnightServerUpdate.exe";
                        if (File.Exists(processPath))
                        {
                            ProcessStartInfo processInfo = new ProcessStartInfo();
                            processInfo.FileName = processPath;
                            Process.Start(processInfo);
                            // Exits once the update program has started. The return skips the
                            // generic failure message below.
                            Application.Exit();
                            return;
                        }
                        else
                        {
                            SetToolStripStatusLabelText(statusStripLabel, "下载出错,未找到更新程序");
                            SetControlEnabled(btnGetUpdate, true);
                            SetControlEnabled(btnNext, false);
                            return;
                        }
                    }
                }
            }
            // Reached when no info was loaded, or when cancel cleared _DownStatus during the loop.
            SetToolStripStatusLabelText(statusStripLabel, "下载更新程序失败，请点击重新获取更新信息");
            SetControlEnabled(btnGetUpdate, true);
        }

        /// <summary>
        /// 从网上下载文件
        /// 修改为和以往下载文件不同的方式： 在下载文件的时候文件的名称加上".tmp"的后缀，之所以这样做是因
        /// 为操作不当可能导致在下文件前就被更新程序（KnightServerUpdate）检测到文件存在 导致更新程序验出
        /// 文件不存在所而异常退出;为了解决这个问题决定在用更新下载程序（KnightAutoUpdate）下载文件时使用.tmp的后
        /// 缀，一旦文件下载完成则使该名称的.tmp后缀去掉
        /// </summary>
        /// <param name="url">网上文件地址</param>
        /// <param name="local">本地文件地址,若包含文件名，则使用该文件名命名本地下载文件</param>
        private void DownloadFile(string url, string local)
        {
            // An empty url or local path does nothing and reports no error.
            if (!string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(local))
            {
                // GetResponse throws on an HTTP error status. The exception propagates to the
                // worker in btnNext_Click, which reports the download failure.
                WebRequest req = WebRequest.Create(url);
                WebResponse rsp = req.GetResponse();
                if (rsp != null)
                {
                    //将文件写到本地
                    FileStream fs = new FileStream(local + ".tmp", FileMode.Create, FileAccess.Write);
                    Stream ps = rsp.GetResponseStream();
                    // Integer division truncates: 2,500,000 bytes shows as 2441KB. ContentLength
                    // is -1 when the server sends no length, which divides to 0KB.
                    SetToolStripStatusLabelText(fullStripLabel, "总大小:" + (rsp.ContentLength / 1024) + "KB");
                    long downSize = 0;
                    const int TEM_BUFFER_SIZE = 8092;
                    byte[] buff = new byte[TEM_BUFFER_SIZE];
                    int readsize = ps.Read(buff, 0, buff.Length);
                    // Read may return fewer bytes than the buffer holds. Only readsize bytes are
                    // written, and a return of 0 marks the end of the stream.
                    while (readsize > 0)
                    {
                        // A cancel leaves the partial .tmp file in place and skips the rename
                        // below.
                        if (!_DownStatus) break;
                        downSize += readsize;
                        fs.Write(buff, 0, readsize);
                        fs.Flush();
                        // Each chunk's label update goes through Invoke and waits for the UI
                        // thread before the next read.
                        SetToolStripStatusLabelText(downStripLabel, "已下载:" + (downSize / 1024) + "KB");
                        readsize = ps.Read(buff, 0, buff.Length);

                    }
                    fs.Close();
                    ps.Close();
                    rsp.Close();
                    if (_DownStatus)
                    {
                        // File.Move throws if the destination already exists, so an older copy is
                        // deleted first.
                        if (File.Exists(local))
                        {
                            File.Delete(local);
                        }

                        File.Move(local + ".tmp", local);
                    }
                }
            }
        }

        /// <summary>
        /// 获取网上更新信息
        /// </summary>
        private void GetUpdateInfo()
        {
            try
            {
                // Both buttons stay disabled while fetching. Every failure path re-enables Get
                // Update, while success enables only Next.
                SetControlEnabled(btnGetUpdate, false);
                SetControlEnabled(btnNext, false);
                SetToolStripStatusLabelText(statusStripLabel, "正在查找程序主目录...");
                //查询当前主程序是否正常运行
                string processPath = QueryKnight();
                if (string.IsNullOrEmpty(processPath))
                {
                    SetToolStripStatusLabelText(statusStripLabel, "未找到程序主目录路径，更新失败");
                    SetControlEnabled(btnNext, false);
                    SetControlEnabled(btnGetUpdate, true);//更新信息获取失败，允许重新获取
                    return;
                }

                String ver = null;
                processPath += "Knight.exe";
                if (File.Exists(processPath))
                {
                    // Reads the version from assembly metadata. A file that is not a .NET assembly
                    // throws and lands in the outer catch. If the file is absent, ver stays null
                    // and the query sends an empty version.
                    Assembly assem = Assembly.LoadFile(processPath);
                    AssemblyName assemName = assem.GetName();
                    Version version = assemName.Version;
                    ver = version.ToString();
                }
                SetToolStripStatusLabelText(statusStripLabel, "正在连接服务器获取更新内容...");
                string response = SendWebRequest("http://update.example/serverupdateinfo/Default.aspx?ver=" + ver);

                if (string.IsNullOrEmpty(response))
                {
                    SetToolStripStatusLabelText(statusStripLabel, "获取更新内容失败，请检查网络连接重新获取");
                    SetControlEnabled(btnNext, false);
                    SetControlEnabled(btnGetUpdate, true);//更新信息获取失败，允许重新获取
                    return;
                }
                _Doc = new XmlDocument();
                try
                {
                    // On a parse error the list is cleared, Next stays disabled and the method
                    // returns.
                    _Doc.LoadXml(response);//可能出现"\0x....0"类型错误，这是更新服务器的问题
                }
                catch (Exception)
                {
                    ClearListBoxItem(lBoxShowInfo);
                    SetToolStripStatusLabelText(statusStripLabel, "连接服务器出错，请重新获取");
                    SetControlEnabled(btnNext, false);
                    SetControlEnabled(btnGetUpdate, true);//更新信息获取失败，允许重新获取
                    return;
                }
                //检查是否需要更新
                XmlNode isUpdateNode = _Doc.SelectSingleNode(_ISUPDATE);
                XmlNode vernode = _Doc.SelectSingleNode(_VER);
                // Only the exact text "false" after trimming stops here. A missing node, or any
                // other value such as "FALSE", continues as an available update.
                if (isUpdateNode != null
                    && !string.IsNullOrEmpty(isUpdateNode.InnerText)
                    && isUpdateNode.InnerText.Trim() == "false")
                {
                    SetToolStripStatusLabelText(statusStripLabel, "已经是最新版本了");
                    SetControlEnabled(btnNext, false);
                    SetControlEnabled(btnGetUpdate, true);
                    return;
                }
                String curver = null;
                if (vernode != null && !string.IsNullOrEmpty(vernode.InnerText))
                {
                    curver = vernode.InnerText;
                }

                //更新信息
                XmlNodeList infoNodes = _Doc.SelectNodes(_INFOITEM);
                // Items are appended to the list. The list is cleared only in the parse-failure
                // branch above.
                foreach (XmlNode node in infoNodes)
                {
                    if (!string.IsNullOrEmpty(node.InnerText))
                    {
                        AddListBoxItem(lBoxShowInfo, node.InnerText);
                    }
                }
                
                string tempDir = TempDirPath;
                if (!string.IsNullOrEmpty(tempDir))
                {
                    // Saves the reply into the temp folder, overwriting any earlier copy. Skipped
                    // when Temp is not set.
                    _Doc.Save(tempDir + "knightupdateinfo.xml");
                }
                // When the reply has no ver node, curver is null and nothing appears after the
                // colon.
                SetToolStripStatusLabelText(statusStripLabel, "获取更新信息成功，最新版本号:"+ curver +"，点击下一步进行程序升级");
                SetControlEnabled(btnNext, true);
            }
            catch (Exception)
            {
                // Catches errors from the process and service scan, the registry, assembly loading
                // and the request. Next is not touched here, so it keeps the disabled state set at
                // the start.
                SetToolStripStatusLabelText(statusStripLabel, "获取更新内容失败，请检查网络连接重新获取");
                SetControlEnabled(btnGetUpdate, true);//更新信息获取失败，允许重新获取
            }
        }

        /// <summary>
        /// 获取临时文件夹路径
        /// </summary>
        private string TempDirPath
        {
            get
            {
                String tempDir = Environment.GetEnvironmentVariable("Temp");
                if (tempDir != null)
                {
                    // Adds a trailing backslash so callers can append file names directly:
                    // "C:\Temp" becomes "C:\Temp\". Returns null when the variable is unset.
                    if (!tempDir.EndsWith(@"\")) tempDir += @"\";
                    return tempDir;
                }
                return null;
            }
        }

        /// <summary>
        /// 向指定URL发送web请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns>web url请求返回流字符串</returns>
        private String SendWebRequest(String url)
        {
            WebRequest req = WebRequest.Create(url);
            // Because GetResponse throws on error statuses, an empty string comes back only for an
            // empty body. Both usings dispose the response and reader.
            using (WebResponse rsp = req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 查询主程序是否还在运行
        /// </summary>
        /// <returns>运行了则返回主程序路径，否则为当前进程所在路径</returns>
        private String QueryKnight()
        {
            String path = null;
            Process pnight = null;
            // Both names are collected in one array. The two loops prefer the first name over the
            // second whatever their order in the array.
            Process[] allprocess = Process.GetProcessesByName("Knight").Concat(Process.GetProcessesByName("KnightTray")).ToArray();
            //首先检查是否有Knight.exe在运行
            foreach (Process p in allprocess)
            {
                if ("Knight".Equals(p.ProcessName))
                {
                    pnight = p;
                    break;
                }
            }
            //若Knight.exe没有运行着，我们检查KnightTray.exe是否在运行
            if (pnight == null)
            {
                foreach (Process p in allprocess)
                {
                    if ("KnightTray".Equals(p.ProcessName))
                    {
                        pnight = p;
                        break;
                    }
                }

            }
            //若这两个都没有运行着，我们采用当前进程获取其路径
            if (pnight == null)
            {
                // With neither process running, the path becomes this updater's own folder.
                pnight = Process.GetCurrentProcess();
            }

            // Strips the file name by text replacement: "C:\App\x.exe" minus "x.exe" gives
            // "C:\App\".
            path = pnight.MainModule.FileName.Replace(pnight.MainModule.ModuleName, null);

            //记录的KNIGHT路径信息
            SetKnightReg("knight", path);

            #region  记录knightweb的路径
            //我们指需要记录knightweb的路径到注册表中，因为我们不在客户端创建进程，自然不存在所谓的非运行状态
            //查询并记录knightweb的路径信息
            ServiceController[] allservice = ServiceController.GetServices();
            foreach (ServiceController s in allservice)
            {
                // Matched by display name, but the registry lookup below needs the service's key
                // name.
                if (s.DisplayName == "KnightWebServer")
                {
                    String imagepath = GetServiceImagePath(s.ServiceName);
                    if (imagepath != null)
                    {
                        // Keeps text up to the last backslash, then drops quotes:
                        // "\"C:\Web\srv.exe\"" becomes "\"C:\Web\" and then "C:\Web\".
                        imagepath = imagepath.Remove(imagepath.LastIndexOf("\\") + 1);
                        imagepath = imagepath.Replace("\"", null);
                        SetKnightReg("KnightWeb", imagepath);
                    }
                    // Stops at the first service with that display name, whether or not a path was
                    // found.
                    break;
                }
            }
            #endregion

            return path;
        }

        /// <summary>
        /// 设置一个键值对到注册表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetKnightReg(String key, String value)
        {
            // Writing under HKEY_LOCAL_MACHINE needs administrator rights. Without them this
            // throws, and GetUpdateInfo's outer catch reports failure.
            String regpath = @"SYSTEM\SOFTWARE\Knight";
            //以可写方式打开该注册表项，不存在则创建
            RegistryKey pkey = Registry.LocalMachine.OpenSubKey(regpath, true);
            if (pkey == null)
            {
                // CreateSubKey returns the key open for writing, so SetValue works on either
                // branch.
                pkey = Registry.LocalMachine.CreateSubKey(regpath);
            }
            pkey.SetValue(key, value, RegistryValueKind.String);
            pkey.Close();
        }

        /// <summary>
        /// 获取指定服务的ImagePath值
        /// </summary>
        /// <param name="serviceName">服务名，指服务名非别名，如WebClient，非用户指定的Windows Web Client Service</param>
        /// <returns>服务所在路径</returns>
        private String GetServiceImagePath(String serviceName)
        {
            // ImagePath holds the service's executable command line, possibly quoted and with
            // arguments. Returns null when the service key or value is missing.
            RegistryKey pkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName);
            if (pkey != null)
            {
                object pvalue = pkey.GetValue("ImagePath");
                if (pvalue != null)
                    return pvalue.ToString();
            }
            return null;
        }

        #region For Multithread

        /// <summary>
        /// Invoke is synchronous: the worker thread waits until the UI thread has applied the
        /// change.
        /// </summary>
        delegate void SetControlEnabledDelegate(Control con, bool temp);
        private void SetControlEnabled(Control con, bool temp)
        {
            if (con != null)
            {
                // Invoke calls this same method on the UI thread, where InvokeRequired is false,
                // so the second call sets the property directly.
                if (this.InvokeRequired)//在非创建控件的线程中，所有需要invoke
                {
                    //Invoke里面传进去的参数必须是：SetControlEnabledDelegate
                    //再说明一下InvokeRequired属性的作用，进行此属性的判断的目的
                    //就在于：若在非创建控件的线程中直接引用控件，则系统会出现异常
                    this.Invoke(new SetControlEnabledDelegate(SetControlEnabled), new object[] { con, temp });
                }
                else
                {
                    con.Enabled = temp;
                }

            }
        }

        delegate void SetToolStripStatusLabelTextDelegate(ToolStripStatusLabel con, string text);
        private void SetToolStripStatusLabelText(ToolStripStatusLabel con, string text)
        {
            if (con != null)
            {
                // Same pattern as SetControlEnabled: the re-entered call on the UI thread assigns
                // the text.
                if (this.InvokeRequired)//在非创建控件的线程中，所有需要invoke
                {
                    //Invoke里面传进去的参数必须是：SetToolStripStatusLabelTextDelegate
                    //再说明一下InvokeRequired属性的作用，进行此属性的判断的目的
                    //就在于：若在非创建控件的线程中直接引用控件，则系统会出现异常
                    this.Invoke(new SetToolStripStatusLabelTextDelegate(SetToolStripStatusLabelText), new object[] { con, text });
                }
                else
                {
                    con.Text = text;
                }

            }
        }


        delegate void ClearListBoxItemDelegate(ListBox list); 
        private void ClearListBoxItem(ListBox list)
        {
            if (list != null)
            {
                // Same re-entry pattern. Used only when parsing the reply fails.
                if (this.InvokeRequired)//在非创建控件的线程中，所有需要invoke
                {
                    //Invoke里面传进去的参数必须是：ClearListBoxItemDelegate
                    //再说明一下InvokeRequired属性的作用，进行此属性的判断的目的
                    //就在于：若在非创建控件的线程中直接引用控件，则系统会出现异常
                    this.Invoke(new ClearListBoxItemDelegate(ClearListBoxItem), new object[] { list });
                }
                else
                {
                    list.Items.Clear();
                }

            }
        }

        delegate void AddListBoxItemDelegate(ListBox list, Object obj); 
        private void AddListBoxItem(ListBox list, Object obj)
        {
            // A null item is ignored rather than added as an empty entry.
            if (list != null && obj != null)
            {
                if (this.InvokeRequired)//在非创建控件的线程中，所有需要invoke
                {
                    //Invoke里面传进去的参数必须是：AddListBoxItemDelegate
                    //再说明一下InvokeRequired属性的作用，进行此属性的判断的目的
                    //就在于：若在非创建控件的线程中直接引用控件，则系统会出现异常
                    this.Invoke(new AddListBoxItemDelegate(AddListBoxItem), new object[] { list, obj });
                }
                else
                {
                    list.Items.Add(obj);
                }

            }
        }


        #endregion

    }
}
