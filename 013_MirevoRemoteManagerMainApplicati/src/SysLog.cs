/*
 * Appends one timestamped line to log.txt in the startup folder, creating the file when absent and
 * echoing to the console if writing fails.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Mirevo.RemoteManager.MainApplication
{
    /// <summary>
    /// 系统日志类
    /// </summary>
    public class SysLog
    {
        /// <summary>
        /// 写入日志文件
        /// </summary>
        /// <param name="message">消息</param>
        public static void WriteLog(string message)
        {
            DateTime dt = System.DateTime.Now;
            // ToString uses the current culture's date format, so timestamp layout depends on
            // machine settings.
            string curDateTime = dt.ToString();
            string strLog = curDateTime + " " + message;  //记录日志格式
            string logPath = Application.StartupPath + "\\" + "log.txt"; //日志文件存放路径
            StreamWriter objSW = null; //写入流模块       
            try
            {
                if (File.Exists(logPath))
                {                    
                    objSW = File.AppendText(logPath); //存在日志文件则向文件后面追加

                }
                else
                {
                    objSW = File.CreateText(logPath); //不存在日志文件则创建日志文件
                }                
                objSW.WriteLine(strLog);
            }
            catch
            {
                // Any exception is swallowed here, so callers never see logging failures.
                Console.WriteLine("写入日志错误：" + message);
            }
            finally
            {
                // Closing flushes the line to disk; objSW stays null if opening failed.
                if (objSW != null)
                    objSW.Close();
            }
        }
    }
}
