using System;
using System.ServiceProcess;
using System.IO;
using System.Reflection;
using System.DirectoryServices;

using Cysafen.Knight.Core.Files;
using Cysafen.Knight.Entity;

namespace Cysafen.Knight.Core.WebComponent
{
    class IIS6Controller : DirectoryBase, IisSvr
    {
        private static readonly string iisEntry = "IIS://LOCALHOST/W3SVC";

        public IIS6Controller()
            : base(iisEntry)
        {
        }

        public bool PhpExist()
        {
            return File.Exists(iis6Assist.ExtendExist("php"));
        }

        public string PhpVersion()
        {
            return FileOpt.GetInstance(iis6Assist.ExtendExist("php")).GetVersion();
        }

        public string PhpRootPath()
        {
            string phpexe = iis6Assist.ExtendExist("php");
            return phpexe.Substring(0, phpexe.LastIndexOf(@"\"));
        }

        public bool PhpSupport(string PhpDir)
        {

            string defdoc = DirectoryBase.PropertyValue("DefaultDoc").ToString();
            // index.php is put first only when it is missing from DefaultDoc, so repeated calls do
            // not add it twice.
            if (defdoc.IndexOf("index.php", StringComparison.CurrentCultureIgnoreCase) < 0)
            {
                defdoc = "index.php," + defdoc;
                DirectoryBase.PropertyValue("DefaultDoc", defdoc);
            }

            string phpffile = string.Format(@"{0}\php5isapi.dll", PhpDir);
            // The ISAPI module php5isapi.dll is chosen when present in PhpDir, otherwise
            // php-cgi.exe in the same folder.
            if (!File.Exists(phpffile))
                phpffile = string.Format(@"{0}\php-cgi.exe", PhpDir);

            // Because of &&, the script map is not edited when the extension edit fails, and true
            // needs both edits to succeed.
            return iis6Assist.EditExtends(true, "php", phpffile)
                && iis6Assist.EditScriptMap(true, phpffile, ".php");
        }

        public bool DisabledPhp()
        {
            string defdoc = DirectoryBase.PropertyValue("DefaultDoc").ToString();
            if (defdoc.IndexOf("index.php", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                defdoc = defdoc.Replace("index.php", "");
                DirectoryBase.PropertyValue("DefaultDoc", defdoc);
            }

            return iis6Assist.EditExtends(false, "php", "")
                && iis6Assist.EditScriptMap(false, ".php", "");
        }

        public bool RewriteExist()
        {
            DirectoryEntry e = DirectoryBase.Entry(string.Format("{0}/Filters", iisEntry));
            foreach (DirectoryEntry e1 in e.Children)
            {
                // Filter names are compared after lowering, so UrlRewrite in any case counts as
                // installed.
                if (e1.Name.ToLower().Equals("urlrewrite"))
                {
                    return true;
                }
            }
            return false;
        }

        public bool RewriteEnable()
        {
            // GetAppRoot ends with a backslash, so this yields e.g.
            // C:\app\rewrite\ISAPI_Rewrite.dll.
            string path = string.Format(@"{0}rewrite\ISAPI_Rewrite.dll", GetAppRoot());
            return iis6Assist.EditFilter(true, path, "UrlRewrite");
        }

        public bool DisabledRewrite()
        {
            return iis6Assist.EditFilter(false, "", "UrlRewrite");
        }

        public bool PhpMyAdminExist()
        {
            // The null test runs first, so PhpMyAdminPath is only read when the virtual directory
            // exists, and the folder it points to must also be on disk.
            return (null != iis6Assist.vDirExist("phpadmin") && Directory.Exists(PhpMyAdminPath()));
        }

        public string PhpMyAdminPath()
        {
            return DirectoryBase.PropertyValue(iis6Assist.vDirExist("phpadmin"), "Path").ToString();
        }

        public bool InstallPhpAdmin(string PhpAdminPath)
        {
            WebSiteInfo info = new WebSiteInfo()
            {
                Name = "phpadmin",
                SiteDir = PhpAdminPath,
                DefDoc = "index.php index.html index.htm",

            };
            return iis6Assist.vDirCrt(info);
        }

        private string GetAppRoot()
        {
            string filepath = global::System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            filepath = filepath.Substring(8, filepath.Length - 8);
            string[] urlstr = filepath.Split('/');
            string relativepath = "";
            // Joins every part but the last, the file name, with backslashes, so C:/app/Knight.dll
            // becomes C:\app\ with a trailing backslash.
            for (int i = 0; i < urlstr.Length - 1; i++)
            {
                relativepath = relativepath + urlstr[i] + "\\";
            }
            return relativepath;
        }
    }
}
