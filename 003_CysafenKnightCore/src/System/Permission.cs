/*
 * Grants a named account full control over a directory, creating the directory first if it is
 * absent. It reports the outcome as a bool instead of throwing.
 */
using System.Security.Principal;
using System.Security.AccessControl;
using System.IO;

namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 权限操作
    /// </summary>
    public class Permission
    {
        #region 添加目录的user权限
        /// <summary>
        /// 添加目录的user权限
        /// </summary>
        /// <param name="dir">目录</param>
        /// <param name="user">指定的用户</param>
        /// <returns></returns>
        public static bool AddDirectoryPower(string dir, string user)
        {
            try
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                DirectoryInfo info = new DirectoryInfo(dir);
                // A read-only directory has its attributes reset to Normal before the ACL is
                // rewritten, which also clears any other flags such as Hidden.
                if ((info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    info.Attributes = FileAttributes.Normal;
                }

                DirectorySecurity dSecurity = info.GetAccessControl();
                // The inherit flags extend the rule to subfolders and files beneath the directory.
                // AddAccessRule adds to the existing rules rather than replacing them. Any
                // failure, such as an unknown account name or no right to change the ACL, ends in
                // the catch and returns false.
                FileSystemAccessRule accessRule = new FileSystemAccessRule(user,
                                           FileSystemRights.FullControl, InheritanceFlags.ContainerInherit |
                                           InheritanceFlags.ObjectInherit, PropagationFlags.None,
                                           AccessControlType.Allow);
                dSecurity.AddAccessRule(accessRule);
                info.SetAccessControl(dSecurity);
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
