/*
 * Manages local Windows user accounts through the WinNT directory provider on the current machine.
 * It also supplies helpers that derive an account name from a site name and build a random
 * password. Create, edit and delete each bind a DirectoryEntry for the machine or the user and
 * commit their changes. They report failure as false by catching every exception, so callers learn
 * nothing about the cause. CreatWinUserName and RandomPassword are standalone helpers whose
 * results a caller can pass to CreateUser, and IsAdmin reports whether the current process
 * identity is in the Administrators role.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Security.Principal;

namespace Mirevo.RemoteManager.Common.Utility
{
    /// <summary>
    /// 操作WINDOWS账户类
    /// </summary>
    public class WindowsAccount
    {
        /// <summary>
        /// 创建WIN用户
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        public static bool CreateUser(
            string userName,
            string password,
            string description) 
        {
            try
            {
                DirectoryEntry localDir = new DirectoryEntry("WinNT://" + Environment.MachineName);

                // Children.Add stages the user under the machine entry, and CommitChanges writes
                // it with the password, description and flags set beforehand.
                DirectoryEntry newUser = localDir.Children.Add(userName, "User");

                newUser.Properties["FullName"].Add(userName);
                newUser.Invoke("SetPassword", new object[] { password });
                newUser.Invoke("Put", new object[] { "Description", description }); //描述
                newUser.Invoke("Put", new object[] { "UserFlags", 66113 });//('不能>更改密码'+'密码永不过期'+'正常账户')
                newUser.CommitChanges();
                newUser.Close();
                localDir.Close();

            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool EditUser(string oldUser,string newUser, string newpass)
        {
            try
            {
                DirectoryEntry user = new DirectoryEntry("WinNT://" + Environment.MachineName + "/" + oldUser);
                // Reading Name forces the bind, so a missing account throws and ends in the catch
                // with false; a name that differs beyond case also returns false before any
                // change.
                if (!user.Name.Equals(oldUser, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
                user.Rename(newUser);
                // Indexing [0] replaces the first existing FullName value, so an account without
                // one throws here and the method returns false.
                user.Properties["FullName"][0] = newUser;
                user.Invoke("SetPassword", new object[] { newpass });
                // This flag value differs from the 66113 used by CreateUser, so editing an account
                // also changes its flags.
                user.Invoke("Put", new object[] { "UserFlags", 66049 });//更改密码+正常账户+密码永不过期'
                user.CommitChanges();
                user.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除Windows用户用户
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static bool DeleteUser(string userName)
        {
            try
            {
                DirectoryEntry localDir = new DirectoryEntry("WinNT://" + Environment.MachineName);
                // The first child whose name matches case-insensitively is removed; if none
                // matches, the loop ends, the commit still runs and the method returns true.
                foreach (DirectoryEntry DirEntry in localDir.Children)
                {
                    if (DirEntry.Name.Equals(userName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        localDir.Children.Remove(DirEntry);
                        break;
                    }
                }
                localDir.CommitChanges();
                localDir.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据服务名生成WIN账户名
        /// </summary>
        /// <param name="servername"></param>
        /// <returns></returns>
        public static string CreatWinUserName(string servername)
        {
            string userName = servername.ToLower().Trim();
            userName = userName.StartsWith("www.")?userName.Substring(4):userName;
            userName = userName.Replace(".", "_");
            userName = "IUser_" + userName;
            return userName;
        }

        /// <summary>
        /// 生成随机登录密码
        /// </summary>
        /// <param name="pwdlen">指定密码长度</param>
        /// <returns></returns>
        public static string RandomPassword(int pwdlen)
        {
            string pwd = "";
            string pwdstr = "abcdefghijklmnopqrstuvwxyz0123456789~!@#$%^&*_-+=";
            using (RNGCryptoServiceProvider rm = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                int idx;
                for (int i = 0; i < pwdlen; i++)
                {
                    rm.GetBytes(buffer);
                    // The alphabet holds 49 characters, so four random bytes read as a uint are
                    // reduced modulo 49 to pick each character; a pwdlen of 0 or less yields an
                    // empty string.
                    idx = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)pwdstr.Length);
                    pwd += pwdstr[idx];
                }
            }
            return pwd;
        }

        public static bool IsAdmin()
        {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(current);
            bool flag = principal.IsInRole(WindowsBuiltInRole.Administrator);
            return flag;
        }
    }
}
