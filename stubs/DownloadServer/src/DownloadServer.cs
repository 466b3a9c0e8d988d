// Stand-in for the download server of 009 (资源中心): WebServer.asmx, softlist.aspx, download.aspx over a catalogue folder;
// and for 002's update server: serverupdateinfo/Default.aspx and the update files, from update.xml in the same folder. Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace DownloadServer
{
    /// <summary>
    /// Serves the packages listed in catalog.xml (tables Page: PageID, PageName; Soft: SoftID, PageID, SoftName, FileName)
    /// from the same folder. Requests come straight or through a proxy (absolute URL in the request line).
    /// </summary>
    public class DownloadServer
    {
        private readonly string _dataDir;
        private readonly TcpListener _listener;
        private Thread _thread;
        /// <summary>Pause after each 8 KB of a download, as on a slow line.</summary>
        public int DelayMs;

        public DownloadServer(string dataDir, int port)
        {
            _dataDir = dataDir;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static void Main(string[] args)
        {
            string dir = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            int port = args.Length > 1 ? int.Parse(args[1]) : 52090;
            new DownloadServer(dir, port).Start();
            Console.WriteLine("Download server on 127.0.0.1:{0}, data {1}", port, dir);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Accept);
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                Thread t = new Thread(() => Serve(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    string[] request = ReadLine(stream).Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                        headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
                    byte[] body = new byte[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                    for (int read = 0; read < body.Length; )
                        read += stream.Read(body, read, body.Length - read);
                    Uri url = new Uri(request[1].StartsWith("/") ? "http://localhost" + request[1] : request[1]);
                    Handle(stream, url, headers, Encoding.UTF8.GetString(body));
                }
                catch (IOException)
                {
                    // the client went away (cancelled download)
                }
            }
        }

        private void Handle(Stream stream, Uri url, Dictionary<string, string> headers, string body)
        {
            if (url.AbsolutePath.ToLower().StartsWith("/serverupdateinfo/"))
            {
                Update(stream, url, headers["Host"]);
                return;
            }
            DataSet catalog = new DataSet();
            catalog.ReadXml(Path.Combine(_dataDir, "catalog.xml"));
            string query = HttpUtility.ParseQueryString(url.Query)[url.AbsolutePath.EndsWith("softlist.aspx") ? "page" : "id"];
            switch (url.AbsolutePath.ToLower())
            {
                case "/webserver.asmx/getdownpages":
                    DataSet pages = new DataSet("NewDataSet");
                    pages.Tables.Add(catalog.Tables["Page"].Copy());
                    StringWriter xml = new StringWriter();
                    pages.WriteXml(xml, XmlWriteMode.WriteSchema);
                    Send(stream, "200 OK", "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(xml.ToString()), null);
                    break;
                case "/webserver.asmx/senderrorlog":
                    var form = HttpUtility.ParseQueryString(body);
                    File.AppendAllText(Path.Combine(_dataDir, "errorlog.txt"), string.Format("{0:u} {1} | {2}\n{3}\n", DateTime.Now, form["msg"], form["source"], form["stack"]));
                    Send(stream, "200 OK", "text/xml; charset=utf-8", new byte[0], null);
                    break;
                case "/softlist.aspx":
                    Send(stream, "200 OK", "text/html; charset=utf-8", Encoding.UTF8.GetBytes(SoftList(catalog, query)), null);
                    break;
                case "/download.aspx":
                    DataRow[] softs = catalog.Tables["Soft"].Select(string.Format("SoftID = '{0}'", query.Replace("'", "''")));
                    if (softs.Length == 0) { Send(stream, "404 Not Found", "text/plain", new byte[0], null); break; }
                    string fileName = (string)softs[0]["FileName"];
                    byte[] data = File.ReadAllBytes(Path.Combine(_dataDir, fileName));
                    long from = 0;
                    string range;
                    if (headers.TryGetValue("Range", out range) && range.StartsWith("bytes="))
                        from = long.Parse(range.Substring(6).Split('-')[0]);
                    if (from > 0 && from >= data.Length) { Send(stream, "416 Requested Range Not Satisfiable", "text/plain", new byte[0], null); break; }
                    string extra = "Content-Disposition: attachment;filename=" + fileName + "\r\nAccept-Ranges: bytes\r\n";
                    if (from > 0)
                        extra += string.Format("Content-Range: bytes {0}-{1}/{2}\r\n", from, data.Length - 1, data.Length);
                    byte[] part = new byte[data.Length - from];
                    Array.Copy(data, from, part, 0, part.Length);
                    Send(stream, from > 0 ? "206 Partial Content" : "200 OK", "application/octet-stream", part, extra);
                    break;
                default:
                    Send(stream, "404 Not Found", "text/plain", new byte[0], null);
                    break;
            }
        }

        /// <summary>
        /// 002's update server. update.xml holds the newest version (/updates/ver), its notes (/updates/infos/item) and
        /// the names of its files (/updates/downloads/item/name). Default.aspx?ver=V answers it with isupdate (V older
        /// than the newest; an empty V is older) and each file's path; files/NAME serves a file it names.
        /// </summary>
        private void Update(Stream stream, Uri url, string host)
        {
            XmlDocument data = new XmlDocument();
            data.Load(Path.Combine(_dataDir, "update.xml"));
            string newest = data.SelectSingleNode("/updates/ver").InnerText;
            if (url.AbsolutePath.ToLower() == "/serverupdateinfo/default.aspx")
            {
                bool isupdate = ParseVersion(HttpUtility.ParseQueryString(url.Query)["ver"]) < ParseVersion(newest);
                XmlElement node = data.CreateElement("isupdate");
                node.InnerText = isupdate ? "true" : "false";
                data.DocumentElement.PrependChild(node);
                foreach (XmlNode item in data.SelectNodes("/updates/downloads/item"))
                    item.AppendChild(data.CreateElement("path")).InnerText = "http://" + host + "/serverupdateinfo/files";
                Send(stream, "200 OK", "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(data.OuterXml), null);
                return;
            }
            string name = url.AbsolutePath.Substring(url.AbsolutePath.LastIndexOf('/') + 1);
            foreach (XmlNode item in data.SelectNodes("/updates/downloads/item/name"))
            {
                if (item.InnerText == name && url.AbsolutePath.ToLower() == "/serverupdateinfo/files/" + name.ToLower())
                {
                    Send(stream, "200 OK", "application/octet-stream", File.ReadAllBytes(Path.Combine(_dataDir, name)), null);
                    return;
                }
            }
            Send(stream, "404 Not Found", "text/plain", new byte[0], null);
        }

        private static Version ParseVersion(string ver)
        {
            return string.IsNullOrEmpty(ver) ? new Version() : new Version(ver);
        }

        /// <summary>
        /// The list page of one catalogue page; its script calls back into the plug-in through window.external.
        /// </summary>
        private static string SoftList(DataSet catalog, string pageId)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /><script type=\"text/javascript\">\n");
            html.Append("function $(id){return document.getElementById(id);}\n");
            html.Append("function SetState(id,n){$('state_'+id).innerHTML=n+'%';if(n>=100){$('btn_'+id).value='安装';$('btn_'+id).onclick=function(){window.external.DoInstall(id,this.id);};}}\n");
            html.Append("function doStartInit(id){$('btn_'+id).value='暂停';$('btn_'+id).onclick=function(){window.external.PauseDownload(id);this.value='继续';this.onclick=function(){window.external.ResumeDownload(id);doStartInit(id);};};}\n");
            html.Append("function InitSetState(id,n){SetState(id,n);if(n<100){$('btn_'+id).value='继续';$('btn_'+id).onclick=function(){window.external.ResumeDownload(id);doStartInit(id);};}}\n");
            html.Append("function WarnMsg(id,obj,msg){if(confirm(msg))window.external.StartDownload(id);}\n");
            html.Append("</script></head><body><a href=\"javascript:window.external.Setting()\">下载设置</a><table>\n");
            foreach (DataRow soft in catalog.Tables["Soft"].Select(string.Format("PageID = '{0}'", (pageId ?? "").Replace("'", "''"))))
            {
                html.AppendFormat("<tr><td>{1}</td><td id=\"state_{0}\"></td><td><input type=\"button\" id=\"btn_{0}\" value=\"下载\" onclick=\"window.external.StartDownload('{0}');\" />" +
                    " <input type=\"button\" value=\"取消\" onclick=\"window.external.CancelDownload('{0}');\" /></td></tr>\n",
                    soft["SoftID"], HttpUtility.HtmlEncode(soft["SoftName"]));
            }
            return html.Append("</table></body></html>").ToString();
        }

        private void Send(Stream stream, string status, string contentType, byte[] body, string extraHeaders)
        {
            string head = string.Format("HTTP/1.1 {0}\r\nContent-Type: {1}\r\nContent-Length: {2}\r\n{3}Connection: close\r\nProxy-Connection: close\r\n\r\n", status, contentType, body.Length, extraHeaders);
            byte[] bytes = Encoding.UTF8.GetBytes(head);
            stream.Write(bytes, 0, bytes.Length);
            for (int sent = 0; sent < body.Length; sent += 8192)
            {
                stream.Write(body, sent, Math.Min(8192, body.Length - sent));
                if (DelayMs > 0) Thread.Sleep(DelayMs);
            }
        }

        private static string ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0) throw new IOException("connection closed");
                if (b != '\r') line.Add((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }
    }
}
