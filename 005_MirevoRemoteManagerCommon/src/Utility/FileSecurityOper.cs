/*
 * Rewrites and inspects Windows directory ACLs. AddMiniDirectoryPower, also reached through
 * setAdminACLByPath, creates the directory if needed and drops the rules of every account except
 * BUILTIN\Users and CREATOR OWNER. It then grants full control to Administrators and SYSTEM.
 * SetDirectorySecurity applies one caller-chosen ACL modification, while GetACL and onlyAdminUser
 * list the rules held by SYSTEM or Administrators.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;
using System.Windows.Forms;

namespace Mirevo.RemoteManager.Common.Utility
{
    /// <summary>
    /// 文件、文件夹权限操作处理类
    /// </summary>
    public class FileSecurityOper
    {
        /// <summary>
        /// 文件完全控制权限
        /// </summary>
        public static FileSystemRights FullControl { get { return FileSystemRights.FullControl; } }
        /// <summary>
        /// 设置目录权限为只添加管理员和SYSTEM
        /// </summary>
        /// <param name="dir">目录</param>
        /// <returns></returns>
        public static bool AddMiniDirectoryPower(string dir)
        {
            string user = "BUILTIN\\Administrators";
            string user2 = "NT AUTHORITY\\SYSTEM";
            try
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                DirectoryInfo info = new DirectoryInfo(dir);
                // Resetting to Normal also clears other attribute flags such as Hidden or System.
                if ((info.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    info.Attributes = FileAttributes.Normal;
                }

                DirectorySecurity dSecurity = info.GetAccessControl();
                // BUILTIN\管理员
                FileSystemAccessRule accessRule = new FileSystemAccessRule(user,
                                           FileSystemRights.FullControl, InheritanceFlags.ContainerInherit |
                                           InheritanceFlags.ObjectInherit, PropagationFlags.None,
                                           AccessControlType.Allow);
                //  SYSTEM
                FileSystemAccessRule accessRuleSys = new FileSystemAccessRule(user2,
                                        FileSystemRights.FullControl, InheritanceFlags.ContainerInherit |
                                        InheritanceFlags.ObjectInherit, PropagationFlags.None,
                                        AccessControlType.Allow);
                // The loop lists explicit and inherited rules by account name. For each account
                // other than Users and CREATOR OWNER, RemoveAccessRuleAll drops all of that
                // account's rules of the same allow or deny type. Administrators and SYSTEM are
                // removed this way too, which is why both are added back below with full control.
                foreach (FileSystemAccessRule rule in dSecurity.GetAccessRules(true, true, typeof(NTAccount)))
                {

                    if (rule.IdentityReference.Value != "BUILTIN\\Users" && rule.IdentityReference.Value != "CREATOR OWNER")
                        dSecurity.RemoveAccessRuleAll(rule);
                }

                dSecurity.AddAccessRule(accessRule);
                dSecurity.AddAccessRule(accessRuleSys);
                // Nothing changes the directory's ACL until SetAccessControl. A failure in any
                // earlier step returns false with the ACL as it was, though the directory may
                // already have been created or had its attributes reset.
                info.SetAccessControl(dSecurity);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 只返回管理员权限设置项
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        private static List<FileSystemAccessRule> onlyAdminUser(string Path)
        {
            List<FileSystemAccessRule> list = new List<FileSystemAccessRule>();
            DirectorySecurity dSecurity = Directory.GetAccessControl(Path, AccessControlSections.All);
            foreach (FileSystemAccessRule rule in dSecurity.GetAccessRules(true, true, typeof(NTAccount)))
            {
                // SYSTEM is matched through ToString and Administrators through Value; for an
                // NTAccount both give the account name.
                if (rule.IdentityReference.ToString().Equals("NT AUTHORITY\\SYSTEM") || rule.IdentityReference.Value.Equals("BUILTIN\\Administrators"))
                    list.Add(rule);
            }
            return list;
        }
        /// <summary>
        /// Same behaviour and bool result as AddMiniDirectoryPower.
        /// </summary>
        public static bool setAdminACLByPath(string Path)
        {
            return AddMiniDirectoryPower(Path);
        }

        #region 设置文件夹权限
        /// <summary>
        /// 设置文件夹权限 
        /// </summary>
        /// <param name="FileName">物理路径 </param>
        /// <param name="Account">账户名 </param>
        /// <param name="UserRights">文件夹权限 </param>
        /// <param name="type">控制类型 </param>
        /// <param name="type1">访问控制列表项 (ACE) 的修改类型 </param>
        /// <param name="iFlags">用来确定继承和传播文件系统访问权限的标志 </param>
        public static void SetDirectorySecurity(string FileName, string Account, FileSystemRights UserRights, AccessControlType type, AccessControlModification type1, InheritanceFlags iFlags)
        {
            bool isModified;
            DirectoryInfo d = new DirectoryInfo(FileName);
            DirectorySecurity dSecurity = d.GetAccessControl();
             FileSystemAccessRule  accessRule = new FileSystemAccessRule(Account, UserRights, iFlags, PropagationFlags.None, type);
            // ModifyAccessRule applies the type1 modification (add, set, remove and so on) to the
            // in-memory ACL, which SetAccessControl then writes. Unlike AddMiniDirectoryPower,
            // this method lets exceptions from a missing path or lacking rights reach the caller.
            dSecurity.ModifyAccessRule(type1, accessRule, out isModified);
            d.SetAccessControl(dSecurity);  //设置验证
        }

        public static List<FileSystemAccessRule> GetACL(string FolderPath)
        {
            List<FileSystemAccessRule> list = new List<FileSystemAccessRule>();
            // The filter matches onlyAdminUser's: only rules, explicit or inherited, whose account
            // is SYSTEM or Administrators are kept. A missing folder throws rather than returning
            // an empty list.
            DirectorySecurity dSecurity = Directory.GetAccessControl(FolderPath, AccessControlSections.All);
            foreach (FileSystemAccessRule rule in dSecurity.GetAccessRules(true, true, typeof(NTAccount)))
            {
                if (rule.IdentityReference.ToString() == "NT AUTHORITY\\SYSTEM" || rule.IdentityReference.Value == "BUILTIN\\Administrators")
                    list.Add(rule);
            }
            return list;
        }
        #endregion
    }
}
