/*
 * Downloads one item, identified by an id, on a background thread into a configured save folder.
 * If download.ini already holds a record for that id, the download resumes from the partial file.
 * The constructor builds the download address from the page shown in the WebBrowser and prepares
 * the folder. Start, Pause, Resume and Stop then drive the worker thread, which shares the file
 * stream field with Stop. After each chunk the worker reports progress to the page through the
 * supplied script invoker and rewrites the ini record, so a later run can continue from there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Mirevo.RemoteManager.Common;
using Mirevo.RemoteManager.PluginInterface;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
namespace Mirevo.RemoteManager.ResourceCenter
{
    /// <summary>
    /// 下载类
    /// </summary>
    public class Download
    {
        private Thread _downThread = null;
        private string _softID = string.Empty;
        private string _downloadUrl = string.Empty;
        private string _savePath = string.Empty;
        private INIFile inifile;
        private FileStream fs = null;
        private WebScriptInvoker InvokeScriptMethod = null;
        private WebBrowser browser = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="softid">软件ID</param>
        /// <param name="webbrowser">网页控件</param>
        public Download(string softid,WebBrowser webbrowser, WebScriptInvoker method)
        {
            _softID = softid;
            browser = webbrowser;
            InvokeScriptMethod = method;
            _downloadUrl = string.Format("{0}/download.aspx?id={1}", webbrowser.Document.Url.AbsoluteUri.Substring(0, webbrowser.Document.Url.AbsoluteUri.LastIndexOf("/")), softid);
            _savePath = DownloadSet.ReadXML("savepath");
            // The folder is created only in this branch, that is, only when the configured path
            // lacked a trailing backslash.
            if (!_savePath.EndsWith("\\"))
            {
                _savePath += "\\";
                if (!Directory.Exists(_savePath))
                {
                    Directory.CreateDirectory(_savePath);
                }
            }
            // The ini file is resolved against the process's current directory at construction
            // time.
            inifile = new INIFile(string.Format("{0}\\download.ini", Environment.CurrentDirectory));
        }
        /// <summary>
        /// Forwards to the caller's delegate, always passing the browser given to the constructor.
        /// </summary>
        private object InvokeScript(string scriptName, object[] agrs)
        {
            return InvokeScriptMethod(browser, scriptName, agrs);
        }
        /// <summary>
        /// 下载线程函数
        /// </summary>
        private void ThreadFun()
        {
            try
            {
                string fileName = string.Empty;
                //从文件中读取缓存下载记录
                string value = inifile.IniReadValue("Download", _softID);
                int progress = 0;
                long alreadyDownloadSpace = 0;
                if (!string.IsNullOrEmpty(value))
                {
                    string result = value;
                    string[] sr = result.Split('|');
                    value = Path.GetFileName(sr[0]);
                    progress = int.Parse(sr[1]);
                    fileName = _savePath + value;
                    if (File.Exists(fileName))
                    {
                        // Append mode writes after the existing bytes, and the file's length
                        // becomes the offset asked for in the Range header below.
                        fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                        alreadyDownloadSpace = fs.Length;
                    }
                    else
                    {
                        //指定的文件不存在，就重建文件并重置缓存中的进度
                        fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                        progress = 0;
                        inifile.IniWriteValue("Download", _softID, string.Format("{0}|{1}", value, progress));
                    }
                    InvokeScript("SetState", new object[2] { _softID, progress });
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_downloadUrl);
                // A range is requested only when bytes are already on disk. The reply's
                // ContentLength then counts only the remainder.
                if (alreadyDownloadSpace > 0)
                    request.AddRange((int)alreadyDownloadSpace);
                WebResponse response = null;
                try
                {
                    response = request.GetResponse();
                }
                catch (WebException e)
                {
                    // No response: the error goes to the server, the file is closed and the download ends.
                    WebServer.Instance.SendErrorlog(e.Message, e.Source, e.StackTrace);
                    if (fs != null) fs.Close();
                    return;
                }
                // For example, 3000 bytes on disk plus a 7000-byte reply give a total of 10000.
                long totalSpace = alreadyDownloadSpace + response.ContentLength;
                Stream sm = response.GetResponseStream();
                // With no ini record, fs is still null here. The name is taken from
                // Content-Disposition as the text after its last '=', reduced to a file name, so
                // attachment;filename=setup.exe gives setup.exe.
                if (alreadyDownloadSpace == 0 && fs == null)
                {
                    value = response.Headers["Content-Disposition"];
                    value = value.Substring(value.LastIndexOf("=") + 1);
                    value = Path.GetFileName(value);
                    fileName = _savePath + value;
                    fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                }
                long downloadlength = alreadyDownloadSpace;
                byte[] by = new byte[8192];
                // Reads in 8192-byte chunks until Read returns 0.
                int getLen = sm.Read(by, 0, 8192);
                InvokeScript("doStartInit", new object[1] { _softID });
                while (getLen > 0)
                {
                    downloadlength += getLen;
                    // Each chunk is flushed to disk before the ini record is updated, so the saved
                    // progress never runs ahead of the written data.
                    fs.Write(by, 0, getLen);
                    fs.Flush();
                    // Computed in floating point, so 5000 of 10000 bytes gives 50.
                    progress = (int)(downloadlength * 100.0F / totalSpace);
                    InvokeScript("SetState", new object[2] { _softID, progress });
                    inifile.IniWriteValue("Download", _softID, string.Format("{0}|{1}", value, progress));
                    getLen = sm.Read(by, 0, 8192);
                }
                response.Close();
                sm.Close();
                fs.Close();

                bool isAutoOpen = true;
                // Only installmode "auto", compared case-insensitively, opens the finished file
                // with its default handler.
                string installmode = DownloadSet.ReadXML("installmode").ToLower();
                if (!installmode.Equals("auto"))
                    isAutoOpen = false;
                if (isAutoOpen)
                    Process.Start(fileName);

                _downThread.Abort();
            }
            catch (Exception e)
            {
                // Any other failure is only logged, and the worker thread then ends.
                ResourceCenter.WriteLog(e.Message);
            }

        }

        /// <summary>
        /// 开始执行下载线程
        /// </summary>
        public void Start()
        {
            // Each call creates a new worker thread, and the worker reads the ini record afresh.
            _downThread = new Thread(ThreadFun);
            _downThread.IsBackground = true;
            _downThread.Start();
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void Stop()
        {
            if (_downThread == null)
                return;
            // A suspended thread is resumed before it is aborted. The shared stream is closed
            // after the thread is cleared.
            if ((_downThread.ThreadState & System.Threading.ThreadState.Suspended) == System.Threading.ThreadState.Suspended)
            {
                _downThread.Resume();
            }
            if (_downThread.IsAlive)
            {
                _downThread.Abort();
            }
            _downThread = null;
            if (fs != null)
            {
                fs.Close();
            }
        }

        /// <summary>
        /// 恢复线程
        /// </summary>
        public void Resume()
        {
            // With no thread yet, a fresh worker is started, which resumes from the ini record. An
            // existing suspended worker is woken instead.
            if (_downThread == null)
            {
                _downThread = new Thread(ThreadFun);
                _downThread.IsBackground = true;
                _downThread.Start();

            }
            if ((_downThread.ThreadState & System.Threading.ThreadState.Suspended) == System.Threading.ThreadState.Suspended)
            {
                _downThread.Resume();
            }
        }

        /// <summary>
        /// 挂起线程
        /// </summary>
        public void Pause()
        {
            // Suspends only a live, not-yet-suspended thread. This dereferences _downThread, so
            // Start or Resume must have run first.
            if (_downThread.IsAlive && (_downThread.ThreadState & System.Threading.ThreadState.Suspended) == 0)
            {
                _downThread.Suspend();
            }
        }

        /// <summary>
        /// 线程是否活动
        /// </summary>
        public bool IsAlive
        {
            get
            {
                // When no thread exists, the resulting exception is caught and false is returned.
                try
                {
                    return _downThread.IsAlive;
                }
                catch
                {
                    return false;
                }

            }
        }
    }
}
