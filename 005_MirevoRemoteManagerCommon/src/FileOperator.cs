using System.IO;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// 文本文件整体读写（保留原有换行符）。
    /// </summary>
    public class FileOperator
    {
        private string _fileName;

        private FileOperator(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// 取得对应指定文件的操作实例
        /// </summary>
        public static FileOperator GetInstance(string fileName)
        {
            return new FileOperator(fileName);
        }

        /// <summary>
        /// 读出文件全部内容
        /// </summary>
        public string ReadAll()
        {
            return File.ReadAllText(_fileName);
        }

        /// <summary>
        /// 以指定内容覆盖文件
        /// </summary>
        public void WriteFile(string content)
        {
            File.WriteAllText(_fileName, content);
        }

        /// <summary>
        /// 把文件中所有的 oldStr 替换为 newStr
        /// </summary>
        public static void replaceWithStrByFileName(string fileName, string oldStr, string newStr)
        {
            FileOperator file = GetInstance(fileName);
            file.WriteFile(file.ReadAll().Replace(oldStr, newStr));
        }
    }
}
