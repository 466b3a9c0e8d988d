using System;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 常用命令
    /// </summary>
    public static class CommonCommand
    {
        /// <summary>
        /// 将参数用双引号括起，并去掉其中的双引号
        /// </summary>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        private static string Quote(string value)
        {
            // Embedded double quotes are removed rather than escaped, so the value can never close
            // the surrounding quotes early; null becomes "".
            string arg = (value ?? string.Empty).Replace("\"", string.Empty);
            // A trailing backslash is doubled so it is not read as escaping the closing quote,
            // e.g. C:\dir\ becomes "C:\dir\\".
            if (arg.EndsWith("\\"))
                arg += "\\";
            return "\"" + arg + "\"";
        }

        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="source">源文件夹</param>
        /// <param name="dest">目标文件夹</param>
        /// <returns></returns>
        public static string CopyFolder(string source, string dest)
        {
            // /s copies subfolders, /y overwrites without prompting, and /i treats a missing
            // destination as a folder.
            string command = string.Format("xcopy {0} {1} /s /y /i", Quote(source), Quote(dest));

            return Command.RunCommand(command);
        }

        /// <summary>
        /// 创建操作系统的服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <param name="exePath">exe可执行文件路径</param>
        /// <param name="displayName">显示名</param>
        /// <returns></returns>
        public static bool CreateService(string serviceName,string exePath,string displayName)
        {
            //sc create ServiceName binpath= "\"ServiceExePath\"" displayname= "DisplayName" start= auto
            string command = string.Format("sc create {0} binpath= \"\\\"{1}\\\"\" displayname= {2} start= auto",Quote(serviceName),(exePath ?? string.Empty).Replace("\"", string.Empty),Quote(displayName));

            string reStr=Command.RunCommand(command);
            // sc reports a failure with its error code, e.g. "[SC] CreateService FAILED 1073:" or
            // "[SC] OpenSCManager FAILED 5:" (the word is localised); success has no code.
            if (global::System.Text.RegularExpressions.Regex.IsMatch(reStr, @"\[SC\] \w+ \S+ \d+:"))
                return false;

            //启动服务
            command = string.Format("sc start {0}",Quote(serviceName));
            Command.RunCommand(command);

            return true;
        }
        
        /// <summary>
        /// 启动操作系统服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <returns></returns>
        public static bool StartService(string serviceName)
        {
            string command=string.Format("sc start {0}",Quote(serviceName));

            Command.RunCommand(command);

            return true;
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <returns></returns>
        public static bool StopService(string serviceName)
        {
            string command=string.Format("sc stop {0}",Quote(serviceName));

            Command.RunCommand(command);

            return true;
        }

        /// <summary>
        /// 删除操作系统服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <returns></returns>
        public static bool DeleteService(string serviceName)
        {
            //先停止服务
            StopService(serviceName);

            // The service is stopped first so that sc delete does not leave a running service
            // behind that is only marked for deletion.
            string command = string.Format("sc delete {0}", Quote(serviceName));

            Command.RunCommand(command);

            return true;
        }

        /// <summary>
        /// 判断端口是否占用
        /// </summary>
        /// <param name="port">端口号</param>
        /// <returns></returns>
        public static bool IsPortUsed(int port)
        {
            return global::System.Text.RegularExpressions.Regex.IsMatch(Command.RunCommand("netstat -an"),
                string.Format(@"^\s*\w+\s*[.\d]+:{0}\s+.*\r$", port),
                global::System.Text.RegularExpressions.RegexOptions.Multiline);
        }
    }
}
