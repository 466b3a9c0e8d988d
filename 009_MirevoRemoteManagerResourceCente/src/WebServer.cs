/*
 * Client for the download server's web service: ServerUrl is set on the shared Instance, every
 * call builds its endpoint from it, GetDownPages reads the XML reply into a DataSet, and
 * SendErrorlog posts error details as form fields.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;

namespace Mirevo.RemoteManager.ResourceCenter
{
    /// <summary>
    /// 下载服务器的Web服务 WebServer.asmx（HTTP GET/POST 调用）
    /// </summary>
    public class WebServer
    {
        /// <summary>
        /// Created on first use of Instance and shared afterwards, so a ServerUrl set anywhere
        /// applies to all callers.
        /// </summary>
        private static WebServer _instance = null;
        private string _serverUrl = string.Empty;

        public static WebServer Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new WebServer();
                return _instance;
            }
        }

        /// <summary>
        /// 下载服务器地址
        /// </summary>
        public string ServerUrl
        {
            get { return _serverUrl; }
            set { _serverUrl = value; }
        }

        private string MethodUrl(string method)
        {
            // Trailing slashes are trimmed, so "srv" and "srv/" both give
            // "srv/WebServer.asmx/GetDownPages".
            return _serverUrl.TrimEnd('/') + "/WebServer.asmx/" + method;
        }

        /// <summary>
        /// 获取资源分页（PageID, PageName），服务器连接失败时返回null
        /// </summary>
        public DataSet GetDownPages()
        {
            try
            {
                WebClient client = new WebClient();
                DataSet ds = new DataSet();
                using (Stream sm = client.OpenRead(MethodUrl("GetDownPages")))
                {
                    ds.ReadXml(sm);
                }
                return ds;
            }
            catch (WebException e)
            {
                ResourceCenter.WriteLog(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 向服务器发送错误日志
        /// </summary>
        public void SendErrorlog(string msg, string source, string stack)
        {
            NameValueCollection values = new NameValueCollection();
            values.Add("msg", msg);
            values.Add("source", source);
            values.Add("stack", stack);
            WebClient client = new WebClient();
            // There is no catch here, so any upload failure reaches the caller.
            client.UploadValues(MethodUrl("SendErrorlog"), values);
        }
    }
}
