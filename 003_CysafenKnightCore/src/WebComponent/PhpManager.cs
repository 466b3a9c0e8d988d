/*
 * Edits php.ini in a given PHP folder with regular expressions over the whole file text.
 * InitExtPath must come first when php.ini may be missing, since the other members load the file
 * and fail without it. Each write rewrites the file in full.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Cysafen.Knight.Core.Files;

namespace Cysafen.Knight.Core.WebComponent
{
    /// <summary>
    /// PHP 配置：读写 PHP 安装目录下的 php.ini（扩展、上传、Zend）
    /// </summary>
    public class PhpManager
    {
        private readonly string phpRoot;
        private readonly string phpIni;

        /// <param name="phpRootDir">PHP 安装目录</param>
        public PhpManager(string phpRootDir)
        {
            phpRoot = phpRootDir;
            phpIni = Path.Combine(phpRootDir, "php.ini");
        }

        #region php.ini 读写
        private static string Pattern(string key)
        {
            // Matches a whole key line, whether or not it is commented out with ";", so setting a
            // value can revive a commented default.
            return @"^[ \t]*;?[ \t]*" + Regex.Escape(key) + @"[ \t]*=[^\r\n]*";
        }

        /// <summary>
        /// 取得未注释的配置值，没有时返回空串
        /// </summary>
        private string GetValue(string key)
        {
            // Reads only an uncommented line and stops at ";", dropping inline comments and
            // surrounding quotes: extension_dir = "C:\php\ext" ; note gives C:\php\ext.
            Match m = Regex.Match(File.ReadAllText(phpIni), @"^[ \t]*" + Regex.Escape(key) + @"[ \t]*=[ \t]*([^\r\n;]*)", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value.Trim().Trim('"') : string.Empty;
        }

        /// <summary>
        /// 设置配置值：替换第一处（含注释掉的）同名行，没有时追加
        /// </summary>
        private void SetValue(string key, string value)
        {
            string text = File.ReadAllText(phpIni);
            string line = string.Format("{0} = {1}", key, value);
            Regex regex = new Regex(Pattern(key), RegexOptions.Multiline);
            // Only the first match is replaced. "$" is doubled because Regex.Replace treats it as
            // a group reference, so a value like "$1" is written literally. Without a match, the
            // line is appended after trailing whitespace is trimmed.
            text = regex.IsMatch(text) ? regex.Replace(text, line.Replace("$", "$$"), 1) : text.TrimEnd() + "\r\n" + line + "\r\n";
            File.WriteAllText(phpIni, text);
        }

        /// <summary>
        /// 启用（去掉注释或追加）或注释掉一行
        /// </summary>
        private bool SetLine(string line, bool enable)
        {
            try
            {
                string text = File.ReadAllText(phpIni);
                // Matches the exact line, with or without a leading ";", and replaces every match,
                // so duplicates all switch together.
                Regex regex = new Regex(@"^[ \t]*;?[ \t]*" + Regex.Escape(line) + @"[ \t]*$", RegexOptions.Multiline);
                string replacement = (enable ? "" : ";") + line;
                if (regex.IsMatch(text))
                    text = regex.Replace(text, replacement.Replace("$", "$$"));
                else if (enable)
                    text = text.TrimEnd() + "\r\n" + line + "\r\n";
                // The file is written even when nothing changed, as when disabling a line that is
                // absent.
                File.WriteAllText(phpIni, text);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 建立 php.ini（从 php.ini-recommended 或 php.ini-dist）并把 extension_dir 指向 ext 目录
        /// </summary>
        public void InitExtPath()
        {
            if (!File.Exists(phpIni))
            {
                // The first template found in this order is copied; if none exists, a file holding
                // only a [PHP] section is created.
                foreach (string template in new string[] { "php.ini-recommended", "php.ini-dist", "php.ini-production", "php.ini-development" })
                {
                    if (File.Exists(Path.Combine(phpRoot, template)))
                    {
                        File.Copy(Path.Combine(phpRoot, template), phpIni);
                        break;
                    }
                }
                if (!File.Exists(phpIni)) File.WriteAllText(phpIni, "[PHP]\r\n");
            }
            // Runs every time, so extension_dir always points at the ext folder under the PHP
            // root, quoted for paths with spaces.
            SetValue("extension_dir", "\"" + Path.Combine(phpRoot, "ext") + "\"");
        }

        /// <summary>
        /// 常用配置：关闭 cgi.force_redirect，启用 MySQL 扩展
        /// </summary>
        public void ConfigPHP()
        {
            SetValue("cgi.force_redirect", "0");
            // The SetValue call before this throws on failure, while this call's bool result is
            // ignored.
            PhpExtendSetting(PhpExtend.MySQL, true);
        }

        #region 上传
        public void SetMaxUploadFileSize(int size)
        {
            SetValue("upload_max_filesize", size + "M");
            // Both limits get the same megabyte value; 20 writes "20M" to each.
            SetValue("post_max_size", size + "M");
        }

        public string GetMaxUploadFileSize()
        {
            // "20M" gives "20". An unset value gives an empty string, and other suffixes such as G
            // are left in place.
            return GetValue("upload_max_filesize").TrimEnd('M', 'm');
        }

        public bool FileUpload()
        {
            string value = GetValue("file_uploads");
            // Only "On" in any case, or "1", counts as enabled; a missing key reads as off.
            return value.Equals("On", StringComparison.OrdinalIgnoreCase) || value == "1";
        }

        public bool FileUpload(bool open)
        {
            try
            {
                SetValue("file_uploads", open ? "On" : "Off");
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 扩展
        private static readonly string[] ExtendDlls = { "php_mysql.dll", "php_mysqli.dll", "php_mssql.dll", "php_bz2.dll", "php_zip.dll", "php_mbstring.dll", "php_mcrypt.dll", "php_oci8.dll", "php_openssl.dll", "php_sockets.dll", "php_soap.dll", "php_shmop.dll", "php_xmlrpc.dll", "php_xsl.dll", "php_pdo.dll", "php_gettext.dll" };

        public bool PhpExtendSetting(PhpExtend extend, bool open)
        {
            // The enum's numeric value indexes ExtendDlls, so enum order and array order must
            // match. A value past the end throws before SetLine's catch is reached.
            return SetLine("extension=" + ExtendDlls[(int)extend], open);
        }
        #endregion

        #region Zend
        private static readonly string ZendExtension = "zend_extension_ts";
        private static readonly string ZendOptimizer = "zend_extension_manager.optimizer_ts";

        public bool ZendExist()
        {
            string dll = GetValue(ZendExtension);
            // Requires an uncommented zend_extension_ts line whose path exists on disk.
            return dll.Length > 0 && File.Exists(dll);
        }

        /// <summary>
        /// Zend 安装目录（ZendExtensionManager.dll 所在目录）
        /// </summary>
        public string ZendPath()
        {
            string dll = GetValue(ZendExtension);
            return dll.Length > 0 ? Path.GetDirectoryName(dll) : string.Empty;
        }

        public string ZendVersion()
        {
            return ZendExist() ? FileOpt.GetInstance(GetValue(ZendExtension)).GetVersion() : string.Empty;
        }

        public bool ZendSupport(string zendDir)
        {
            try
            {
                // The optimizer folder and the manager DLL are both derived from zendDir and
                // quoted; GetValue strips the quotes again when ZendExist checks the file.
                SetValue(ZendOptimizer, "\"" + Path.Combine(zendDir, "Optimizer") + "\"");
                SetValue(ZendExtension, "\"" + Path.Combine(zendDir, "ZendExtensionManager.dll") + "\"");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ZendDisabled()
        {
            try
            {
                string text = File.ReadAllText(phpIni);
                // Comments out the uncommented lines of both keys and keeps their values:
                // zend_extension_ts = "x.dll" becomes ;zend_extension_ts = "x.dll".
                text = new Regex(@"^[ \t]*(" + Regex.Escape(ZendExtension) + "|" + Regex.Escape(ZendOptimizer) + @")[ \t]*=", RegexOptions.Multiline).Replace(text, ";$1 =");
                File.WriteAllText(phpIni, text);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
