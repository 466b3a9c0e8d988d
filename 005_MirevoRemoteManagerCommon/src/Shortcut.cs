/*
 * Creates Windows .lnk shortcuts to a program file through the WSH COM library, either on the
 * desktop or in the Start menu Programs folder, and deletes Start menu shortcuts. The public
 * methods resolve a base folder with Environment.GetFolderPath, optionally append a subfolder, and
 * pass it to private helpers that build "location\name.lnk". The created shortcut keeps the file's
 * extension in its name, so "C:\App\run.exe" becomes "run.exe.lnk". Deleting takes the name as
 * given, so callers must pass that same extended name.
 */
using System;
using System.IO;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// 快捷方式操作
    /// </summary>
    public class Shortcut
    {
        /// <summary>
        /// 为文件创建快捷方式
        /// </summary>
        /// <param name="filePath">应用程序文件的路径</param>
        /// <param name="location">快捷方式的文件或文件夹位置</param>
        /// <param name="description">快捷方式的描述信息</param>
        private static void CreateShortcut(string filePath, string location, string description)
        {
            try
            {
                // Takes the text after the last backslash; with no backslash, LastIndexOf gives -1
                // and the whole path becomes the name.
                string shortcutFullName = filePath.Substring(filePath.LastIndexOf(@"\") + 1); //主文件名（包含扩展名）
                IWshRuntimeLibrary.IWshShell_Class wshShell = new IWshRuntimeLibrary.IWshShell_ClassClass();
                IWshRuntimeLibrary.IWshShortcut_Class shortcut = (IWshRuntimeLibrary.IWshShortcut_Class)wshShell.CreateShortcut(location + @"\" + shortcutFullName + ".lnk");

                shortcut.TargetPath = filePath;                                          //执行文件路径
                // filePath must contain a backslash: otherwise Substring(0, -1) throws
                // ArgumentOutOfRangeException, which the COMException handler below does not
                // catch.
                shortcut.WorkingDirectory = filePath.Substring(0, filePath.LastIndexOf(@"\")); //工作文件夹
                shortcut.WindowStyle = 1;                                                //启动窗口状态
                shortcut.Description = description;                                      //快捷方式描述
                // The ",0" suffix picks the first icon resource inside the target file.
                shortcut.IconLocation = filePath + @",0";                                //快捷方式图标
                shortcut.Save();                                                         //创建快捷方式
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // Only COM failures are caught, and they are just printed, so the caller cannot
                // tell that no shortcut was saved.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 为程序创建桌面快捷方式
        /// </summary>
        /// <param name="filePath">目标文件的路径</param>
        /// <param name="description">快捷方式的介绍</param>
        public static void CreateDesktopShortcut(string filePath, string description)
        {
            CreateShortcut(filePath, Environment.GetFolderPath(Environment.SpecialFolder.Desktop), description);
        }

        /// <summary>
        /// 为程序创建开始菜单快捷方式
        /// </summary>
        /// <param name="filePath">目标文件的路径</param>
        /// <param name="folderName">所在文件夹名称</param>
        /// <param name="description">快捷方式的介绍</param>
        public static void CreateProgramShortcut(string filePath, string folderName, string description)
        {
            string directoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            //检查文件夹存不存在
            if (!string.IsNullOrEmpty(folderName))
            {
                directoryPath = directoryPath + @"\" + folderName;
                // The folder is created first because saving the shortcut into a missing folder
                // would fail.
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
            }
            CreateShortcut(filePath, directoryPath, description);
        }

        /// <summary>
        /// 删除目标位置上的快捷方式
        /// </summary>
        /// <param name="shorcutName">快捷方式名称</param>
        /// <param name="location">要删除快捷方式的位置</param>
        private static void DeleteShortcut(string shorcutName, string location)
        {
            string shortcutPath = string.Format(@"{0}\{1}.lnk", location, shorcutName);
            // File.Delete raises no error when the shortcut file does not exist.
            File.Delete(shortcutPath);
        }

        /// <summary>
        /// 删除开始菜单上的快捷方式
        /// </summary>
        /// <param name="shorcutName">快捷方式名称</param>
        /// <param name="folderName">快捷方式所在文件夹名称</param>
        public static void DeleteProgramShortcut(string shorcutName, string folderName)
        {
            string directoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            if (!string.IsNullOrEmpty(folderName))
            {
                // Unlike creation, the folder is neither checked nor removed here, so an emptied
                // folder stays behind.
                directoryPath = directoryPath + @"\" + folderName;
            }
            DeleteShortcut(shorcutName, directoryPath);
        }
    }
}
