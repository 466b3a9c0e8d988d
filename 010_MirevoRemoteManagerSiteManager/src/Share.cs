/*
 * Static helpers for a site manager. They keep per-site FTP records in Site.xml beside the
 * executable, validate user-entered paths and default-document names, and append to a log. Each
 * XML method loads the file afresh, looks in the SiteList root for a Site element whose siteName
 * and ftpUserName match case-insensitively, then reads, changes or clears it and saves the whole
 * file back; no document is kept between calls. WriteSiteXML appends without looking for an
 * existing match, while the other methods act on the first matching Site in document order.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using Mirevo.RemoteManager.PluginInterface;
using System.Xml.Serialization;
using Mirevo.RemoteManager.Common;


namespace Mirevo.RemoteManager.SiteManager
{
    class Share
    {
        //保存站点信息及ftp信息
        public static bool WriteSiteXML(string siteName, string ftpUserName,string ftpPwd)
        {
            try
            {
                string xmlFile = Application.StartupPath + "\\Site.xml";
                XmlDocument XDoc = new XmlDocument();
                // Clearing the resolver stops Load from fetching external DTDs or entities
                // referenced by the file.
                XDoc.XmlResolver = null;
                XDoc.Load(xmlFile);
                // If the root is not SiteList, sitelist is null and AppendChild throws, which the
                // catch turns into false.
                XmlNode sitelist = XDoc.SelectSingleNode("SiteList");
                XmlElement Node = XDoc.CreateElement("Site");
                Node.SetAttribute("siteName", siteName);
                Node.SetAttribute("ftpUserName", ftpUserName);
                Node.SetAttribute("ftpPwd", ftpPwd);
                sitelist.AppendChild(Node);
                XDoc.Save(xmlFile);
                return true;
            }
            catch (System.Exception)
            {
                // Any failure, such as a missing file, malformed XML or a failed save, is reported
                // only as false, and the exception is discarded.
                return false;
            }
        }

        /// <summary>
        /// Returns the stored password, or an empty string when nothing matches. Unlike the other
        /// XML methods, errors from Load or int.Parse reach the caller.
        /// </summary>
        public static string ReadSiteXMLFtpPwd(string siteName,string ftpUserName,out int DiskQuota)
        {
            string ftpPwd = string.Empty;
            string xmlFile = Application.StartupPath + "\\Site.xml";
            XmlDocument XDoc = new XmlDocument();
            XDoc.XmlResolver = null;
            XDoc.Load(xmlFile);
            // The out parameter must be set before any return, so it defaults to 0 and changes
            // only when the matched Site has a DiskQuota attribute.
            DiskQuota = 0;
            if (XDoc.SelectSingleNode("SiteList").ChildNodes.Count > 0)
            {
                XmlNodeList nodeList = XDoc.SelectSingleNode("SiteList").ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    XmlElement element = (XmlElement)node;
                    if (element.Name.ToLower() == "site")
                    {
                        // GetAttribute yields an empty string for a missing attribute, so such an
                        // element matches only an empty argument; "Shop" and "shop" compare equal.
                        if (element.GetAttribute("siteName").ToLower() == siteName.ToLower() && element.GetAttribute("ftpUserName").ToLower() == ftpUserName.ToLower())
                        {
                            ftpPwd = element.GetAttribute("ftpPwd");
                            if (element.HasAttribute("DiskQuota")) DiskQuota = int.Parse(element.GetAttribute("DiskQuota"));
                            return ftpPwd;
                        }
                    }
                }

            }
            return ftpPwd;
        }

        //删除站点信息节点
        public static bool DelSiteXMLNode(string siteName, string ftpUserName)
        {
            try
            {
                string xmlFile = Application.StartupPath + "\\Site.xml";
                XmlDocument XDoc = new XmlDocument();
                XDoc.XmlResolver = null;
                XDoc.Load(xmlFile);
                if (XDoc.SelectSingleNode("SiteList").ChildNodes.Count > 0)
                {
                    XmlNodeList nodeList = XDoc.SelectSingleNode("SiteList").ChildNodes;
                    foreach (XmlNode node in nodeList)
                    {
                        XmlElement element = (XmlElement)node;
                        if (element.Name.ToLower() == "site")
                        {
                            if (element.GetAttribute("siteName").ToLower() == siteName.ToLower() && element.GetAttribute("ftpUserName").ToLower() == ftpUserName.ToLower())
                            {
                                // RemoveAll clears the element's attributes and children but
                                // leaves an empty Site element under SiteList.
                                element.RemoveAll();
                                XDoc.Save(xmlFile);
                                return true;
                            }
                        }
                    }

                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        //修改ftp密码
        public static bool AlterSiteXMLFtpPwd(string siteName, string ftpUserName, string ftpPwd)
        {
            try
            {
                string xmlFile = Application.StartupPath + "\\Site.xml";
                XmlDocument XDoc = new XmlDocument();
                XDoc.XmlResolver = null;
                XDoc.Load(xmlFile);
                if (XDoc.SelectSingleNode("SiteList").ChildNodes.Count > 0)
                {
                    XmlNodeList nodeList = XDoc.SelectSingleNode("SiteList").ChildNodes;
                    foreach (XmlNode node in nodeList)
                    {
                        XmlElement element = (XmlElement)node;
                        if (element.Name.ToLower() == "site")
                        {
                            if (element.GetAttribute("siteName").ToLower() == siteName.ToLower() && element.GetAttribute("ftpUserName").ToLower() == ftpUserName.ToLower())
                            {
                                // Only ftpPwd is replaced; DiskQuota and any other attributes stay
                                // as they were.
                                element.SetAttribute("ftpPwd", ftpPwd);
                                XDoc.Save(xmlFile);
                                return true;
                            }
                        }
                    }

                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        //检查是否为桌面
        public static bool IsDesktopPath(string path)
        {
            // A whitespace-only path returns false; a null path throws at Trim.
            if (!string.IsNullOrEmpty(path.Trim()))
            {
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Drops the last segment, so C:\Users\Name\Desktop becomes C:\Users\Name. Any path
                // under that parent folder then counts, using a case-sensitive prefix test.
                desktopPath = desktopPath.Substring(0, desktopPath.LastIndexOf("\\"));
                if (path.StartsWith(desktopPath))
                {
                    return true;
                }
            }
            return false;
        }

        //检查是否为光盘
        public static bool IsCDRomPath(string path)
        {
            if (!string.IsNullOrEmpty(path.Trim()))
            {
                // Requires at least one character before the first colon; "D:\setup" gives the
                // drive name "D".
                if (path.IndexOf(":") > 0)
                {
                    string drive = path.Substring(0, path.IndexOf(":"));
                    DriveInfo driveInfo = new DriveInfo(drive);
                    //检查是否为CDRom
                    if (driveInfo.DriveType == DriveType.CDRom)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        //路径输入规则
        public static bool checkpath(string path)
        {
            // A non-empty path made only of letters, digits, spaces, colons, backslashes, dots and
            // the listed punctuation passes; Chinese characters fail.
            Regex a = new Regex(@"^[\!\@\#\~\$\%\^\&\(\)\{\}\+\=\-_\[\]\.: \\a-z0-9A-z]+$");
            if (a.IsMatch(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //验证是否含有中文
        public static bool ChkChinese(string str)
        {
            // True if any character lies in U+4E00 to U+9FA5, the common CJK ideograph block.
            return Regex.IsMatch(str, "[\u4e00-\u9fa5]");
        }
        //写错误日志
        public static void WriteLog(string message)
        {
            DateTime dt;
            dt = new DateTime();
            dt = System.DateTime.Now;
            // The timestamp uses the current culture's default date and time format.
            string time = dt.ToString();
            string messageStr = time + " " + message;
            string fileUrl = Application.StartupPath + "\\Sitelog.txt";
            StreamWriter sw;
            if (File.Exists(fileUrl))
            {
                sw = File.AppendText(fileUrl);
            }
            else
            {
                sw = File.CreateText(fileUrl);
            }

            // Each call opens the file, writes one line and closes it again.
            sw.WriteLine(messageStr);
            sw.Close();
        }
        //检验默认文档名是否存在
        public static bool CheckDefdocNameExist(ListBox listboxname,string defdocname)
        {
            foreach (var item in listboxname.Items)
            {
                // Compares each item's ToString case-insensitively, so "Index.html" counts as a
                // duplicate of "index.html".
                if (item.ToString().ToLower() == defdocname.ToLower()) return true;
            }
            return false;
        }
        /// <summary>
        /// 检查默认文档名是否合法
        /// </summary>
        public static bool CheckDefdocName(string defdocname)
        {
            bool rt = true;
            // Rejects names containing / : * ? " < > or |.
            string str = @"[\/:\*\?""<>\|]+";
            Regex re = new Regex(str);
            if (re.IsMatch(defdocname)) rt = false;
            // Requires a word character first, no whitespace, and a case-sensitive ending from the
            // list. "index.html" passes, while "Index.HTML" and "my page.htm" fail. Both checks
            // must pass for true.
            Regex r = new Regex(@"^\w\S*\.(php|aspx|html|htm|asp|jsp)$");
            if (!r.IsMatch(defdocname))
            {
                rt = false;
            }
            return rt;
        }

    }
}
