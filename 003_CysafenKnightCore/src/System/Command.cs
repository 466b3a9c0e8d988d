/*
 * Runs Windows commands and external programs as hidden child processes and returns what they
 * write to standard output. The cmd.exe overloads feed the command lines through standard input
 * and end with exit, so the shell ends and ReadToEnd can finish. The program-running methods
 * differ in how they treat input: closed at once, fed lines and left open, or not redirected with
 * no waiting at all. Standard error is never redirected, so error text is not part of any result.
 */
using System;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 用于执行终端命令
    /// </summary>
    public static class Command
    {
        /// <summary>
        /// 运行cmd指令并返回输出结果（执行cmd.exe）
        /// </summary>
        /// <param name="cmd">要执行的指令，完整的cmd命令字符串。</param>
        /// <returns>执行结果。</returns>
        public static string RunCommand(string cmd)
        {
            var p = new global::System.Diagnostics.Process();
            // cmd.exe is taken from the system folder rather than found on PATH.
            p.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Hidden;
            p.Start();

            p.StandardInput.WriteLine(cmd);
            // Without exit the shell would keep waiting for input and ReadToEnd would never
            // return. The returned text also holds the shell banner and echoed prompts, not only
            // the command output.
            p.StandardInput.WriteLine("exit");
            // Output is read fully before WaitForExit, so a child that fills the output pipe
            // cannot stall while this waits for its exit.
            var rt = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();

            return rt;
        }

        public static string RunCommand(string[] cmdLines)
        {
            var p = new global::System.Diagnostics.Process();
            p.StartInfo.FileName = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\cmd.exe";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Hidden;
            p.Start();

            // Lines run in order in one shell session, so a cd or set in an early line affects the
            // later ones.
            foreach (var cmd in cmdLines)
            {
                p.StandardInput.WriteLine(cmd);
            }
            p.StandardInput.WriteLine("exit");
            var rt = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Close();

            return rt;
        }
        /// <summary>
        /// 执行可执行文件
        /// </summary>
        public static string RunExecuteCommand(string exeFile, string args)
        {
            var p = new global::System.Diagnostics.Process();
            p.StartInfo.FileName = exeFile;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.Arguments = args;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Hidden;
            p.Start();
            // Closing input at once gives the program end-of-input, so one that reads standard
            // input cannot wait forever.
            p.StandardInput.Close();
            var rt = p.StandardOutput.ReadToEnd();

            p.WaitForExit();
            p.Close();

            return rt;
        }

        /// <summary>
        /// 执行可执行文件
        /// </summary>
        public static void RunExecuteCmd(string exeFile, string args)
        {
            var p = new global::System.Diagnostics.Process();
            p.StartInfo.FileName = exeFile;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.Arguments = args;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Hidden;
            // Starts the program and returns at once, without waiting or reading output.
            p.Start();
        }

        public static string RunExecuteCommands(string exeFile, string args, params string[] cmds)
        {
            var p = new global::System.Diagnostics.Process();
            p.StartInfo.FileName = exeFile;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.Arguments = args;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = global::System.Diagnostics.ProcessWindowStyle.Hidden;
            p.Start();
            // Input stays open after these lines, so ReadToEnd returns only once the lines
            // themselves make the program exit.
            foreach (var cmd in cmds)
            {
                p.StandardInput.WriteLine(cmd);
            }
            var rt = p.StandardOutput.ReadToEnd();

            p.WaitForExit();
            p.Close();

            return rt;
        }
    }
}
