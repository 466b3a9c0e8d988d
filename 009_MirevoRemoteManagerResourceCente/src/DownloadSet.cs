/*
 * Keeps download settings as three attributes on the single set element of DownloadSettings.xml in
 * the process's current directory. Each public method first calls CreateXML if the file is
 * missing, then loads the whole document and works on the first child of Setting. InitXML writes
 * fixed default values, AlterXML stores the caller's values, and ReadXML returns one attribute. No
 * state is held between calls.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Mirevo.RemoteManager.ResourceCenter
{
    class DownloadSet
    {
        /// <summary>
        /// 由于下载设置类普遍使用，所以文件必须存在，不存在则创立，下面的方法均是；
        /// </summary>
        const string DOWNLOADSTRING = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Setting><set savepath=\"\" installmode=\"\" delsoftwaremode=\"\"/></Setting>";
        //初始化设置文件
        public static void InitXML()
        {
            //设置初始下载路径在系统驱动器下的Download文件夹中
            string path = Environment.GetEnvironmentVariable("SYSTEMDRIVE") + "\\Download";
            // The path is built from the current directory at call time, so a changed working
            // directory points every method at a different file.
            string xmlpath = Environment.CurrentDirectory + "\\DownloadSettings.xml";
            if (!File.Exists(xmlpath))
            {
                //文件不存在则创造，下方均是，且均为初始化值
                CreateXML();
            }
            //文件存在则只改变值
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlpath);
            // FirstChild is the set element written by CreateXML, and the cast relies on the file
            // keeping that shape.
            XmlElement el = (XmlElement)doc.SelectSingleNode("Setting").FirstChild;
            el.SetAttribute("savepath", path);
            el.SetAttribute("installmode", "auto");
            el.SetAttribute("delsoftwaremode", "afterweek");
            doc.Save(xmlpath);
        }
        //修改设置文件属性值
        public static void AlterXML(string savepath, string installmode, string delsoftwaremode)
        {
            string xmlpath = Environment.CurrentDirectory + "\\DownloadSettings.xml";
            if (!File.Exists(xmlpath))
            {
                //文件不存在则创造，下方均是，且均为初始化值
                CreateXML();
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlpath);
            XmlElement el = (XmlElement)doc.SelectSingleNode("Setting").FirstChild;
            el.SetAttribute("savepath", savepath);
            el.SetAttribute("installmode", installmode);
            el.SetAttribute("delsoftwaremode", delsoftwaremode);
            doc.Save(xmlpath);
        }
        //获取设置文件属性值
        public static string ReadXML(string attributename)
        {
            string value = "";
            string xmlpath = Environment.CurrentDirectory + "\\DownloadSettings.xml";
            if (!File.Exists(xmlpath))
            {

                CreateXML();
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlpath);
            XmlElement el = (XmlElement)doc.SelectSingleNode("Setting").FirstChild;
            // GetAttribute returns an empty string for an absent attribute, and a freshly created
            // file holds empty values until InitXML or AlterXML runs.
            value = el.GetAttribute(attributename);
            return value;
        }
        //创造设置文件
        private static void CreateXML()
        {
            string xmlpath = Environment.CurrentDirectory + "\\DownloadSettings.xml";
            //xml写在当前文件夹根目录下
            //XML文件的内容如下
            FileStream xmlfs = new FileStream(xmlpath, FileMode.Create, FileAccess.Write);
            byte[] file = System.Text.Encoding.UTF8.GetBytes(DOWNLOADSTRING);
            xmlfs.Write(file, 0, file.Length);
            xmlfs.Flush();
            xmlfs.Close();
        }
    }
}
