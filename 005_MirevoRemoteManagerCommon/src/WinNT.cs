/*
 * Manages local Windows user accounts through the ADSI WinNT provider bound to this machine's
 * name: create, rename with a new password, and delete. Each of these methods returns false on any
 * exception instead of throwing. Two helpers derive an account name from a site domain and
 * generate a random password.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Text;

namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// Windows系统用户管理类
    /// </summary>
    public class WinNT
    {


        /// <summary>
        /// 创建用户
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="description">描述信息</param>
        public static bool CreateUser(string userName, string password, string description)
        {
            try
            {
                //获取本机 winnt 路径. 
                System.DirectoryServices.DirectoryEntry entry = new System.DirectoryServices.DirectoryEntry("WinNT://" + System.Environment.MachineName);
                //在本机创建用户. 
                System.DirectoryServices.DirectoryEntry im = entry.Children.Add(userName, "User");
                //设置用户属性. 
                im.Properties["FullName"].Add(userName);
                // `SetPassword` and `Put` are called through `Invoke` on the underlying ADSI user
                // object. Nothing is saved until `CommitChanges`.
                im.Invoke("SetPassword", new object[] { password });
                im.Invoke("Put", new object[] { "Description", description });
                //64 用户不能更改密码;65536 用户密码永不过期. 
                im.Invoke("Put", new object[] { "UserFlags", 66113 });
                // The account is saved here, so a failure before this line leaves no user created.
                im.CommitChanges();
                im.Close();
                entry.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 更改用户信息(如密码)
        /// </summary>
        /// <param name="oldUser">原用户名</param>
        /// <param name="newUser">新用户名</param>
        /// <param name="newpass">新密码</param>
        /// <returns></returns>
        public static bool EditUser(string oldUser,string newUser,string newpass)
        {
            try
            {
                System.DirectoryServices.DirectoryEntry user = new System.DirectoryServices.DirectoryEntry("WinNT://" + System.Environment.MachineName + "/" + oldUser);
                // The bound entry's name must match `oldUser`, ignoring case. A missing user makes
                // the bind or `Name` access throw, and the method returns false.
                if (!user.Name.Equals(oldUser, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
                // The rename happens before the property changes, and the later `CommitChanges`
                // saves the full name, password and flags.
                user.Rename(newUser);
                user.Properties["FullName"][0] = newUser;
                user.Invoke("SetPassword", new object[] { newpass });
                //0x0040 user can't change password, 0x10000 password won't expire 
                //以上属性有时启用有异常修改[不检查密码策略]
                user.Invoke("Put", new object[] { "UserFlags", 66049 });
                user.CommitChanges();
                user.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userName">用户名</param>
        public static bool DeleteUser(string userName)
        {
            try
            {
                //获取本机 winnt 路径. 
                System.DirectoryServices.DirectoryEntry entry = new System.DirectoryServices.DirectoryEntry("WinNT://" + System.Environment.MachineName);
                // Scans every child of the machine entry, groups included, for a name equal to
                // `userName`, ignoring case.
                foreach (System.DirectoryServices.DirectoryEntry u in entry.Children)
                {
                    if (u.Name.Equals(userName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        entry.Children.Remove(u);
                        // Stops enumerating right after the removal, because the child collection
                        // has just been changed.
                        break;
                    }
                }
                // Returns true even when no account matched and nothing was removed.
                entry.CommitChanges();
                entry.Close ();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 使用站点域名生成用户名，如 www.example.com 生成 IUser_example_com
        /// </summary>
        /// <param name="servername"></param>
        /// <returns></returns>
        public static string CreatWinUserName(string servername)
        {
            string username = servername;
            Regex regconvert = new Regex(@"^www\.");
            if (regconvert.Match(servername).Success)
            {
                username = username.Substring(4);
            }
            username = username.Replace(".", "_");
            username = "IUser_" + username;
            return username;
        }

        /// <summary>
        /// 使用输入的密码长度产生一段随机字符串
        /// </summary>
        /// <param name="pwdlen">密码长度</param>
        /// <returns></returns>
        public static string RandomPassword(int pwdlen)
        {
            string passwordChars = "";
            // The character set holds 49 characters: 26 lowercase letters, 10 digits and 13
            // symbols.
            string StandardPasswordChars = "abcdefghijklmnopqrstuvwxyz0123456789~!@#$%^&*_-+=";
            int pos;
            byte[] buffer = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                for (int i = 0; i < pwdlen; i++)
                {
                    rng.GetBytes(buffer);
                    // Each character comes from 4 random bytes read as an unsigned int, modulo 49.
                    // For example, a value of 100 gives position 2, which is 'c'.
                    pos = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)StandardPasswordChars.Length);
                    passwordChars += StandardPasswordChars[pos];
                }
            }
            // A length of zero or less skips the loop and returns an empty string.
            return passwordChars;
        }
    }
}
