/*
 * Manages an Apache virtual-hosts file as plain text. Every operation rereads the whole file,
 * finds <VirtualHost> blocks with a regex, and then replaces, removes or comments out matching
 * blocks by exact string replacement before writing the file back. GetWebInfo parses a block into
 * a WebSiteInfo, and WebNodeCrt builds a block from one. Sites are looked up by their ServerName
 * line. The only shared state is the file path, so each public call sees the file's current
 * content. A stopped site is marked by a '#' at the start of every line of its block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.IO;

namespace Mirevo.RemoteManager.Common.Apache
{
    /// <summary>
    /// Apache vhosts文件维护类
    /// </summary>
    internal class ApacheVhost
    {
        #region 变量定义

        /// <summary>
        /// WebNodeCrt expects this path to contain "\conf\extra\httpd-vhosts.conf" and treats the
        /// part before it as the Apache root.
        /// </summary>
        private string _vhostFile = string.Empty;

        #endregion 变量定义

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vhostFile">
        /// vhosts文件全路径
        /// </param>
        public ApacheVhost(string vhostFile)
        {
            _vhostFile = vhostFile;
        }
        #endregion 初始化

        #region 虚拟站点维护

        #region 数据写入
        /// <summary>
        /// 文件追加内容
        /// </summary>
        /// <param name="Content">追加内容</param>
        /// <param name="filePath">文件路径</param>
        private string AppendFile(string Content, string filePath)
        {

            // Appends with the system default encoding. Exceptions go back to the caller, so the
            // text returned is only ever the success message.
            string writeMsg = string.Empty;
            try
            {
                //追加内容
                File.AppendAllText(filePath, Content, Encoding.Default);
                writeMsg = "写入文件成功！";
            }
            catch (Exception ex)
            {
                writeMsg = "写入文件失败，原因：" + ex.Message;
                throw ex;
            }
            return writeMsg;
        }

        /// <summary>
        /// 重写文件
        /// </summary>
        /// <param name="FileContent">文件内容</param>
        /// <param name="filePath">文件路径</param>
        private string ReWriteFile(string FileContent, string filePath)
        {
            string writeMsg = string.Empty;
            try
            {

                //重写内容
                File.WriteAllText(filePath, FileContent);
                writeMsg = "写入文件成功！";
            }
            catch (Exception ex)
            {
                writeMsg = "写入文件失败，原因：" + ex.Message;
                throw ex;
            }
            return writeMsg;
        }
        #endregion

        #region Vhosts文件生成
        /// <summary>
        ///创建Web站点节点
        /// </summary>
        /// <param name="website">WebSiteInfo</param>
        private StringBuilder WebNodeCrt(WebSiteInfo website)
        {
            // Starting with CRLF keeps an appended block off the last line of the existing file.
            StringBuilder sbWebNode = new StringBuilder("\r\n");

            // Collapsing line breaks stops a value from spilling into extra directive lines.
            string webSiteName = SingleLine(website.WebSiteName);
            string documentRoot = SingleLine(website.Documentroot);
            string logDir = SingleLine(website.LogDir);
            string domain = SingleLine(website.Domain);
            string defaultDoc = SingleLine(website.DefaultDoc);

            // A ServerName of "localhost" (any case) binds only to 127.0.0.1. Other names bind to
            // every address, so port 8080 gives "<VirtualHost *:8080>".
            if (webSiteName.ToLower() == "localhost")
            {
                sbWebNode.Append("<VirtualHost 127.0.0.1:" + website.Port + ">\r\n");
            }
            else
            {
                sbWebNode.Append("<VirtualHost *:" + website.Port + ">\r\n");
            }
            if (webSiteName.StartsWith("www."))
            {
                sbWebNode.Append("  ServerAdmin webmaster@" + webSiteName.Replace("www.", "") + "\r\n");
            }
            else
            {
                sbWebNode.Append("  ServerAdmin webmaster@" + webSiteName + "\r\n");
            }
            // Backslashes become forward slashes and quotes are dropped, so C:\web\site is written
            // as "C:/web/site".
            sbWebNode.Append("  DocumentRoot \"" + documentRoot.Replace("\\", "/").Replace("\"", "") + "\"\r\n");

            sbWebNode.Append("  ServerName " + webSiteName + "\r\n");

            sbWebNode.Append("  ServerAlias " + domain + "\r\n");

            sbWebNode.Append("  DirectoryIndex " + defaultDoc + "\r\n");

            //根目录
            sbWebNode.Append("  <Directory \"" + documentRoot.Replace("\\", "/").Replace("\"", "") + "\">\r\n");
            sbWebNode.Append("      Options Indexes FollowSymLinks\r\n");
            // The last occurrence of the conf suffix is matched in any case. For example,
            // "D:\Apache\conf\extra\httpd-vhosts.conf" yields the root "D:\Apache", and
            // AllowOverride All is written only when ApacheSvrOper.SupportReWrite accepts that
            // root.
            if (ApacheSvrOper.SupportReWrite(_vhostFile.Substring(0, _vhostFile.LastIndexOf("\\conf\\extra\\httpd-vhosts.conf",StringComparison.CurrentCultureIgnoreCase))))
                sbWebNode.Append("      AllowOverride All\r\n");
            else
                sbWebNode.Append("      AllowOverride None\r\n");
            sbWebNode.Append("      Order allow,deny\r\n");
            sbWebNode.Append("      Allow from all\r\n");
            sbWebNode.Append("  </Directory>\r\n");
            // The log directory and the site name are joined with nothing in between, so LogDir
            // needs its own trailing separator. LogDir "D:/logs/" and name a.com give
            // "D:/logs/a.com-error.log".
            sbWebNode.Append("  ErrorLog \"" + logDir.Replace("\\", "/").Replace("\"", "") + webSiteName.Replace("\"", "") + "-error.log\"\r\n");
            sbWebNode.Append("  CustomLog \"" + logDir.Replace("\\", "/").Replace("\"", "") + webSiteName.Replace("\"", "") + "-access.log\" common\r\n");

            sbWebNode.Append("</VirtualHost>");

            return sbWebNode;
        }

        /// <summary>
        /// 去除换行符，使取值只占一行
        /// </summary>
        /// <param name="value">取值</param>
        private static string SingleLine(string value)
        {
            // Null or empty values are returned unchanged. Otherwise each run of CR/LF becomes one
            // space, so "a\r\nb" becomes "a b".
            if (string.IsNullOrEmpty(value))
                return value;
            return Regex.Replace(value, "[\\r\\n]+", " ");
        }
        #endregion

        #region 站点节点维护

        /// <summary>
        /// 获取vhosts文件内容
        /// </summary>
        /// <param name="filePath">文件全路径</param>
        /// <returns>string</returns>
        private string GetFileContent(string filePath)
        {
            // The file is read in full on every call, and nothing is cached.
            StreamReader sr = new StreamReader(filePath);
            string content = sr.ReadToEnd();
            sr.Close();
            return content;
        }

        /// <summary>
        /// 获取Web站点节点列表
        /// </summary>
        /// <returns>System.Text.RegularExpressions.MatchCollection</returns>
        private MatchCollection WebNodeList()
        {
            // Each match is one block. It starts with an optional '#', an opening tag with an IPv4
            // address or '*' and a numeric port, and runs lazily up to the first closing tag,
            // which may itself be commented. Blocks addressed by host name are not matched.
            string regStr = "#?(<VirtualHost[\\s]+(((\\d+\\.\\d+\\.\\d+\\.)\\d+)|(\\*))\\:[\\d]+>)[\\S\\s]+?#?</VirtualHost>";

            string fileContent = GetFileContent(_vhostFile);
            Regex reg = new Regex(regStr, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Multiline);
            MatchCollection mc = reg.Matches(fileContent);
            return mc;
        }

        /// <summary>
        /// 获取对象参数字符串值
        /// </summary>
        /// <param name="Mc">Match</param>
        /// <param name="repStr">替换字符串</param>
        private string GetObjStrVal(Match Mc, string repStr)
        {
            // Splits the matched line on single spaces and drops tokens exactly equal to the
            // directive name (case-sensitive). The rest is rejoined, with ';' and '#' removed.
            // "\n#  ServerAlias a.com b.com\r" becomes "a.com b.com".
            string[] objArray = Mc.Value.Split(' ');
            string str = string.Empty;
            for (int j = 0; j < objArray.Length; j++)
            {
                if (!objArray[j].Equals(repStr))
                    str += " " + objArray[j];
            }
            if (str.IndexOf(";") > 0)
                str = str.Replace(";", "");
            if (str.IndexOf("#") > 0)
                str = str.Replace("#", "");
            return str.Trim();
        }

        /// <summary>
        /// 根据Web节点获取Web站点信息
        /// </summary>
        /// <param name="webInfoNode">站点节点</param>
        private WebSiteInfo GetWebInfo(string webInfoNode)
        {
            // Most of these patterns need a leading \n and a trailing \r, so they rely on CRLF
            // line endings. DirectoryIndex uses ^ and $ in multiline mode instead. ServerName
            // captures a single non-space token.
            string regString = "\\n#?[\\s]+ServerAlias[\\s]+[\\S ]+\\r";
            string regString1 = "\\n#?[\\s]+DocumentRoot[\\s]+[\\S ]+\\r";
            string regString2 = "^#?[\\s]+DirectoryIndex.*$";
            string regString3 = "\\n#?[\\s]+ServerName[\\s]+[\\S]+\\r";
            string regString4 = "\\n#?[\\s]+ErrorLog[\\s]+[\\S ]+\\r";
            string regString5 = @"#?<VirtualHost[\s]+(((\d+\.\d+\.\d+\.)\d+)|(\*))\:[\d]+>\r";

            WebSiteInfo webInfo = new WebSiteInfo();

            Regex reg = new Regex(regString, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match mcVirtualHost = reg.Match(webInfoNode);
            if (!string.IsNullOrEmpty(mcVirtualHost.Value))
                webInfo.Domain = GetObjStrVal(mcVirtualHost, "ServerAlias");
            Regex reg1 = new Regex(regString1, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match mcDocumentRoot = reg1.Match(webInfoNode);
            if (!string.IsNullOrEmpty(mcDocumentRoot.Value))
            {
                string _Documentroot = GetObjStrVal(mcDocumentRoot, "DocumentRoot");
                // Quotes are removed and '/' becomes '\', which reverses WebNodeCrt: "C:/web/site"
                // reads back as C:\web\site.
                webInfo.Documentroot = _Documentroot.IndexOf("\"") > -1 ? _Documentroot.Replace("\"", "") : _Documentroot;
                if (webInfo.Documentroot.IndexOf("/") > -1)
                    webInfo.Documentroot = webInfo.Documentroot.Replace("/", "\\");
            }
            Regex reg2 = new Regex(regString2, RegexOptions.Compiled | RegexOptions.Multiline | RegexOptions.IgnoreCase);
            Match mcDirectoryIndex = reg2.Match(webInfoNode);
            if (!string.IsNullOrEmpty(mcDirectoryIndex.Value))
                webInfo.DefaultDoc = GetObjStrVal(mcDirectoryIndex, "DirectoryIndex");
            Regex reg3 = new Regex(regString3, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match mcServerName = reg3.Match(webInfoNode);
            if (!string.IsNullOrEmpty(mcServerName.Value))
                webInfo.WebSiteName = GetObjStrVal(mcServerName, "ServerName");
            Regex reg4 = new Regex(regString4, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match mcErrorLog = reg4.Match(webInfoNode);
            if (!string.IsNullOrEmpty(mcErrorLog.Value))
            {
                string _log = GetObjStrVal(mcErrorLog, "ErrorLog");
                if (_log.IndexOf("/") > 0)
                    webInfo.LogDir = _log.Substring(0, _log.LastIndexOf("/")).Trim();
                webInfo.LogDir = webInfo.LogDir.IndexOf("\"") > -1 ? webInfo.LogDir.Replace("\"", "").Replace("/", "\\") : webInfo.LogDir.Replace("/", "\\");
            }
            Regex reg5 = new Regex(regString5, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match mcPort = reg5.Match(webInfoNode);
            if (!string.IsNullOrEmpty(mcPort.Value))
            {
                // "<VirtualHost *:8080>\r" splits to "8080>\r", and the text before '>' gives
                // 8080. Without a match, Port keeps its default of 80.
                string[] arrStr = mcPort.Value.Split(':');
                int i = arrStr[1].ToString().IndexOf(">");
                int port = Convert.ToInt32(arrStr[1].ToString().Substring(0, i));
                webInfo.Port = port;
            }
            // Any '#' anywhere in the block, not only a leading one, makes the site read as
            // stopped.
            webInfo.WebSiteStatus = webInfoNode.IndexOf("#") > -1 ? false : true;
            return webInfo;
        }

        /// <summary>
        /// 获取需要操作的Web站点列表节点
        /// </summary>
        /// <param name="siteName">站点名称</param>
        private ArrayList GetObjNode(string siteName)
        {
            // Matches a line that is exactly "ServerName <name>", case-insensitive, with an
            // optional single '#' and spaces before it and CR after it. The name is regex-escaped,
            // and null counts as empty. Every matching block is returned as raw text, so duplicate
            // names give several entries.
            ArrayList mcs = new ArrayList();
            MatchCollection mcCol = WebNodeList();
            if (mcCol.Count > 0)
            {
                Regex reg = new Regex("\n#?[ ]*ServerName " + Regex.Escape(siteName ?? string.Empty) + "\r", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                foreach (Match mc in mcCol)
                {
                    if (reg.IsMatch(mc.Value))
                    {
                        mcs.Add(mc.Value);
                    }
                }
            }
            return mcs;
        }

        /// <summary>
        /// 获取需要操作的Web站点列表节点
        /// </summary>
        /// <param name="reg">匹配表达式</param>
        private ArrayList GetObjNode(Regex reg)
        {
            // Returns the raw text of every block in which the given regex finds at least one
            // match.
            ArrayList mcs = new ArrayList();
            MatchCollection mcCol = WebNodeList();
            if (mcCol.Count > 0)
            {
                foreach (Match mc in mcCol)
                {
                    if (reg.Matches(mc.Value).Count > 0)
                    {
                        mcs.Add(mc.Value);
                    }
                }
            }
            return mcs;
        }
        /// <summary>
        /// 修改Web站点监听端口
        /// </summary>
        /// <param name="OldPort">旧端口</param>
        /// <param name="NewPort">新端口</param>
        public bool EdtWebSiteNodeByPort(int OldPort, int NewPort)
        {
            // Each site on OldPort is rewritten through EditWebSite, which replaces every block
            // with the same ServerName. Any exception returns false, and sites already rewritten
            // stay changed.
            try
            {
                List<WebSiteInfo> webInfoList = GetWebSiteList();
                foreach (WebSiteInfo webInfo in webInfoList)
                {
                    if (webInfo.Port == OldPort)
                    {
                        webInfo.Port = NewPort;
                        EditWebSite(webInfo.WebSiteName, webInfo);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 获取站点信息
        /// <summary>
        /// 获取全部Web站点列表
        /// </summary>
        public List<WebSiteInfo> GetWebSiteList()
        {
            //定义站点列表
            List<WebSiteInfo> arrWebInfo = new List<WebSiteInfo>();
            // Yields one WebSiteInfo per matched block in file order, stopped sites included.
            MatchCollection mcCol = WebNodeList();
            //如果列表大于0表示有Web站点
            if (mcCol.Count > 0)
            {
                for (int i = 0; i < mcCol.Count; i++)
                {
                    //定义一个WebSitsInfo用于保存站点信息
                    WebSiteInfo webInfo = new WebSiteInfo();
                    webInfo = GetWebInfo(mcCol[i].Value);
                    arrWebInfo.Add(webInfo);
                }
            }
            return arrWebInfo;
        }
        /// <summary>
        /// 获取全部Web站点名称
        /// </summary>
        /// <returns>string[]</returns>
        public string[] GetWebSiteNames()
        {
            List<string> arrWebNames = new List<string>();
            MatchCollection mcCol = WebNodeList();
            if (mcCol.Count > 0)
            {
                for (int i = 0; i < mcCol.Count; i++)
                {
                    arrWebNames.Add(GetSiteName(mcCol[i].Value));
                }
            }
            return arrWebNames.ToArray();
        }
        /// <summary>
        /// 获取站点名称
        /// </summary>
        /// <param name="siteSection">站点节点</param>
        private string GetSiteName(string siteSection)
        {
            // Group 1 is the first token after ServerName. A block without one adds an empty
            // string, so the array always has one entry per block.
            string pattern = @"\n#?[\s]+ServerName[\s]+(\S+)\r";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = r.Match(siteSection);
            if (m.Success && !string.IsNullOrEmpty(m.Value))
                return m.Groups[1].Value;
            return string.Empty;
        }
        #endregion

        #region 创建站点
        /// <summary>
        /// 创建Web站点
        /// </summary>
        /// <param name="website">website</param>
        public bool CreateWebSite(WebSiteInfo website)
        {
            try
            {
                // If no indented "NameVirtualHost *:port" line ending in CR is found, one is
                // prepended and the file is rewritten. The new block is appended after that. Any
                // failure returns false; a prepend that succeeded before a failed append stays in
                // the file.
                string httpdVirtualHosts = GetFileContent(_vhostFile);
                string nameVirtualHost = @"\n[ ]+NameVirtualHost[ ]+\*:" + website.Port + "\r";

                Regex r = new Regex(nameVirtualHost, RegexOptions.Compiled);
                if (!r.IsMatch(httpdVirtualHosts))
                {
                    httpdVirtualHosts = "NameVirtualHost *:" + website.Port + "\r\n" + httpdVirtualHosts;
                    this.ReWriteFile(httpdVirtualHosts, _vhostFile);
                }
                //生成站点节点
                StringBuilder arrWebNode = this.WebNodeCrt(website);

                //追加到文件
                string writeMsg = this.AppendFile(arrWebNode.ToString(), _vhostFile);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 修改站点
        /// <summary>
        /// 修改Web站点信息
        /// </summary>
        /// <param name="oldSiteName">被修改的Web站点名称</param>
        /// <param name="website">website</param>
        public bool EditWebSite(string oldSiteName, WebSiteInfo website)
        {
            // Every block whose ServerName equals oldSiteName is replaced with a block built from
            // website. The generated block has no '#' marks, so a stopped site comes back active.
            // The file is rewritten even when nothing matched. Read and write failures surface as
            // exceptions, not as false.
            ArrayList arrObj;
            bool isSuccess = false;
            //获取需要操作的Web站点列表节点
            arrObj = GetObjNode(oldSiteName);
            string strArticle = GetFileContent(_vhostFile);
            if (arrObj.Count > 0)
            {
                //替换为新的Web站点内容
                for (int i = 0; i < arrObj.Count; i++)
                {
                    //生成站点内容
                    string strNodeCrt = this.WebNodeCrt(website).ToString();
                    // string.Replace changes every identical copy of the block text, not just one.
                    strArticle = strArticle.Replace(arrObj[i].ToString(), strNodeCrt);
                }
            }
            try
            {
                this.ReWriteFile(strArticle, _vhostFile);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                throw ex;
            }

            return isSuccess;
        }
        #endregion

        #region 删除站点
        /// <summary>
        /// 删除Web站点
        /// </summary>
        /// <param name="siteName">站点名称</param>
        public bool DelWebSite(string siteName)
        {
            // Only the block text is removed. The CRLF written before each block stays, leaving a
            // blank line. The file is rewritten even when no block matched.
            ArrayList arrObj;
            bool isSuccess = false;
            //获取需要操作的Web站点列表节点
            arrObj = GetObjNode(siteName);
            string strArticle = GetFileContent(_vhostFile);
            if (arrObj.Count > 0)
            {
                //删除Web站点内容
                for (int i = 0; i < arrObj.Count; i++)
                {
                    strArticle = strArticle.Replace(arrObj[i].ToString(), "");
                }
            }
            try
            {
                this.ReWriteFile(strArticle, _vhostFile);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                throw ex;
            }
            return isSuccess;
        }
        #endregion

        #region 停用站点
        /// <summary>
        /// 停用或启用站点
        /// </summary>
        /// <param name="siteName">站点名称</param>
        /// <param name="isStop">是否停用</param>
        public bool StopOrStartWebSite(string siteName, bool isStop)
        {
            ArrayList arrObj;
            bool isSuccess = false;
            //获取需要操作的Web站点列表节点
            arrObj = GetObjNode(siteName);
            string strArticle = GetFileContent(_vhostFile);
            if (arrObj.Count > 0)
            {
                if (isStop)
                {
                    for (int i = 0; i < arrObj.Count; i++)
                    {
                        // A '#' goes before the first line and after every '\n'. So "<VirtualHost
                        // *:80>\r\n  ServerName a\r\n</VirtualHost>" becomes "#<VirtualHost
                        // *:80>\r\n#  ServerName a\r\n#</VirtualHost>". GetObjNode's optional '#'
                        // keeps the stopped block findable by name.
                        string _strArticleOffLine = "#" + arrObj[i].ToString().Replace("\n", "\n#");
                        strArticle = strArticle.Replace(arrObj[i].ToString(), _strArticleOffLine);
                    }
                }
                else
                {
                    for (int i = 0; i < arrObj.Count; i++)
                    {
                        // Starting removes every '#' in the block, including any inside directive
                        // values.
                        string _strArticleOffLine = arrObj[i].ToString().Replace("#", "");
                        strArticle = strArticle.Replace(arrObj[i].ToString(), _strArticleOffLine);
                    }
                }
            }
            try
            {
                this.ReWriteFile(strArticle, _vhostFile);
                isSuccess = true;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                throw ex;
            }
            return isSuccess;
        }
        #endregion

        #region 获取站点详细信息
        /// <summary>
        /// 获取站点详细信息
        /// </summary>
        /// <param name="siteName">站点名称</param>
        public WebSiteInfo GetWebSiteInfo(string siteName)
        {
            // When several blocks share the name, the last one wins. Null is returned when none
            // match.
            ArrayList arrObj = GetObjNode(siteName);
            WebSiteInfo webInfo = new WebSiteInfo();
            if (arrObj.Count > 0)
            {
                foreach (string webInfoNode in arrObj)
                {
                    webInfo = GetWebInfo(webInfoNode);
                }
                return webInfo;
            }
            else
                return null;
        }
        #endregion

        /// <summary>
        /// 判断名称为SiteName的站点是否存在
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        public bool IsDefaultWebSite(string siteName)
        {
            // True when at least one block, running or stopped, has this ServerName in any case.
            bool result = false;
            ArrayList arrObj = GetObjNode(siteName);
            if (arrObj.Count > 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 读取默认站点信息
        /// </summary>
        /// <returns>WebSiteInfo</returns>
        public WebSiteInfo ReadDefWebSiteMessage()
        {
            WebSiteInfo webInfo = new WebSiteInfo();
            ArrayList arrObj;
            // Looks first for blocks whose ServerAdmin is webmaster@localhost, then for ServerName
            // localhost. The last match wins. If neither exists, a WebSiteInfo with default values
            // is returned, never null.
            string regString = @"#?[ ]*ServerAdmin[ ]+webmaster@localhost\r";
            Regex reg = new Regex(regString, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            arrObj= GetObjNode(reg);
            if (arrObj.Count > 0)
            {
              
                foreach (string webInfoNode in arrObj)
                {
                    webInfo = GetWebInfo(webInfoNode);
                }
            }
            else //如果不存在默认站点那么去寻找ServerName为localhost的网站
            {
                string siteName = "localhost";
                arrObj = GetObjNode(siteName);
                if (arrObj.Count > 0)
                {
                    foreach (string webInfoNode in arrObj)
                    {
                        webInfo = GetWebInfo(webInfoNode);
                    }
                }
            }
            return webInfo;

        }
        #endregion
    }
}
