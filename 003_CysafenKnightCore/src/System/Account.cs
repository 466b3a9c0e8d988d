/*
 * Static helpers that manage local Windows user accounts and groups through the WinNT provider of
 * System.DirectoryServices, building each path from Environment.MachineName. Each call opens its
 * own DirectoryEntry objects, does its work and closes them, so no state is shared between calls
 * and no call order is required. The changing methods and IsAccountInGroup catch every exception,
 * write its message to the error log through Logs and return false. The listing methods have no
 * catch, so their exceptions reach the caller. Group membership changes check IsMember first, so
 * repeating a call changes nothing and still returns true.
 */
namespace Cysafen.Knight.Core.System
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.DirectoryServices;
    using global::System.Security.Principal;

    /// <summary>
    /// Window系统帐户
    /// </summary>
    public static class Account
    {
        #region 账户操作方法

        /// <summary>
        /// 系统帐号创建
        /// </summary>
        /// <param name="account">帐号</param>
        /// <param name="password">口令</param>
        /// <param name="group">管理组</param>
        /// <param name="description">账户描述</param>
        public static bool CreateAccount(string account, string password, string group, string description)
        {
            // Every failure in the steps below is logged and reported as false. A false result
            // can also come after the account was already committed, for
            // example when the group lookup or the group add fails.
            try
            {
                //取得Local Machine Entry
                DirectoryEntry localEntry = new DirectoryEntry("WinNT://" + Environment.MachineName);
                //添加新帐号
                DirectoryEntry newAccount = localEntry.Children.Add(account, "User");
                //set Name
                newAccount.Properties["FullName"].Add(account);
                //set Password
                newAccount.Invoke("SetPassword", new object[] { password });
                //set Description
                newAccount.Invoke("Put", new object[] { "Description", description });
                //set UserFlags
                newAccount.Invoke("Put", new object[] { "UserFlags", 0x10241 });
                //set New Account
                newAccount.CommitChanges();
                // A null or empty group skips the whole membership step, which is how the shorter
                // overloads create an account that belongs to no extra group.
                if (!string.IsNullOrEmpty(group))
                {
                    //以群组身份加入使用者	
                    DirectoryEntry objGroup = localEntry.Children.Find(group, "group");
                    // The group is only joined when the found entry has a name; either way the
                    // group entry is closed afterwards.
                    if (!string.IsNullOrEmpty(objGroup.Name))
                    {
                        objGroup.Invoke("Add", new object[] { newAccount.Path });
                    }
                    objGroup.Close();
                }

                newAccount.Close();
                localEntry.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 系统帐号创建
        /// </summary>
        /// <param name="account">帐号</param>
        /// <param name="password">口令</param>
        /// <param name="description">账户描述</param>
        public static bool CreateAccount(string account, string password, string description)
        {
            // Passes an empty group, so the four-argument overload creates the account and then
            // skips group membership.
            return CreateAccount(account, password, string.Empty, description);
        }

        /// <summary>
        /// 系统帐号创建
        /// </summary>
        /// <param name="account">帐号</param>
        /// <param name="password">口令</param>
        public static bool CreateAccount(string account, string password)
        {
            // Chains through the three-argument overload with an empty description, so the account
            // gets an empty Description and no group.
            return CreateAccount(account, password, string.Empty);
        }

        /// <summary>
        /// 重设账户口令
        /// </summary>
        /// <param name="account">账户</param>
        /// <param name="newPwd">新口令</param>
        public static bool ResetPassword(string account, string newPwd)
        {
            try
            {
                DirectoryEntry userEntry = new DirectoryEntry("WinNT://" + Environment.MachineName + "/" + account);
                // SetPassword replaces the password without needing the current one.
                userEntry.Invoke("SetPassword", new object[] { newPwd });
                userEntry.CommitChanges();
                userEntry.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 重命名账户名称
        /// </summary>
        /// <param name="oldAccount">原账户</param>
        /// <param name="newAccount">新账户</param>
        public static bool Rename(string oldAccount, string newAccount)
        {
            try
            {
                DirectoryEntry userEntry = new DirectoryEntry("WinNT://" + Environment.MachineName + "/" + oldAccount);
                // After the rename, FullName is overwritten with the new name, so the full name
                // matches the account name as CreateAccount set it.
                userEntry.Rename(newAccount);
                userEntry.Properties["FullName"][0] = newAccount;
                userEntry.CommitChanges();
                userEntry.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除账户
        /// </summary>
        /// <param name="account">帐户</param>
        public static bool DeleteAccount(string account)
        {
            try
            {
                DirectoryEntry localEntry = new DirectoryEntry("WinNT://" + Environment.MachineName);
                // Scans every child of the machine, users and groups alike, and compares names
                // ignoring case under the current culture. Only the first match is removed. If
                // nothing matches, nothing is removed and the method still returns true.
                foreach (DirectoryEntry userEntry in localEntry.Children)
                {
                    if (userEntry.Name.Equals(account, StringComparison.CurrentCultureIgnoreCase))
                    {
                        localEntry.Children.Remove(userEntry);
                        break;
                    }
                }
                // The removal is committed on the machine entry, not on the removed child.
                localEntry.CommitChanges();
                localEntry.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取所有账户列表
        /// </summary>      
        public static string[] GetAccountList()
        {
            // No try/catch here: a failure to bind or enumerate reaches the caller instead of
            // being logged.
            List<string> list = new List<string>();
            DirectoryEntry localEntry = new DirectoryEntry("WinNT://" + Environment.MachineName);
            foreach (DirectoryEntry childEntry in localEntry.Children)
            {
                // SchemaClassName is compared case-sensitively with "User", so only children of
                // that class are listed; an empty array comes back when none match.
                if (childEntry.SchemaClassName.Equals("User")) list.Add(childEntry.Name);
            }
            localEntry.Close();
            return list.ToArray();
        }

        /// <summary>
        /// 获取指定账户所属群组
        /// </summary>
        /// <param name="account">账户</param>      
        public static string[] GetAccountGroups(string account)
        {
            List<string> list = new List<string>();
            DirectoryEntry userEntry = new DirectoryEntry(string.Format("WinNT://{0}/{1}", Environment.MachineName, account));
            // The Groups call returns an enumerable of native ADSI group objects. Each one is
            // wrapped in a DirectoryEntry only to read its Name, then closed.
            object member = userEntry.Invoke("Groups", new object[0]);
            foreach (object groupPath in ((IEnumerable)member))
            {
                DirectoryEntry groupEntry = new DirectoryEntry(groupPath);
                list.Add(groupEntry.Name);
                groupEntry.Close();
            }
            userEntry.Close();
            return list.ToArray();
        }

        /// <summary>
        /// 获取群组列表
        /// </summary>      
        public static string[] GetGroupList()
        {
            List<string> list = new List<string>();
            DirectoryEntry localEntry = new DirectoryEntry("WinNT://" + Environment.MachineName);
            foreach (DirectoryEntry childEntry in localEntry.Children)
            {
                // Same scan as GetAccountList, but it keeps children whose SchemaClassName is
                // exactly "Group".
                if (childEntry.SchemaClassName.Equals("Group")) list.Add(childEntry.Name);
            }
            localEntry.Close();
            return list.ToArray();
        }

        /// <summary>
        /// 获取指定群组的所有账户列表
        /// </summary>
        /// <param name="group">群组名称</param>
        public static string[] GetGroupUsers(string group)
        {
            List<string> list = new List<string>();
            DirectoryEntry groupEntry = new DirectoryEntry(string.Format("WinNT://{0}/{1}", Environment.MachineName, group));
            // Members works like Groups in GetAccountGroups: each native member object is wrapped,
            // its Name is read, and the wrapper is closed.
            object member = groupEntry.Invoke("Members", new object[0]);
            foreach (object accountPath in ((IEnumerable)member))
            {
                DirectoryEntry accountEntry = new DirectoryEntry(accountPath);
                list.Add(accountEntry.Name);
                accountEntry.Close();
            }
            groupEntry.Close();
            return list.ToArray();
        }

        /// <summary>
        /// 添加账户到群组
        /// </summary>
        /// <param name="account">账户名称</param>
        /// <param name="group">群组名称</param>
        public static bool AddAccoutToGroup(string account, string group)
        {
            try
            {
                DirectoryEntry localEntry = new DirectoryEntry("WinNT://" + Environment.MachineName);
                // Both lookups happen before any change, so a missing group or account throws here
                // and the method returns false with membership unchanged.
                DirectoryEntry groupEntry = localEntry.Children.Find(group, "group");
                DirectoryEntry accountEntry = localEntry.Children.Find(account, "user");
                bool isMember = (bool)groupEntry.Invoke("IsMember", new object[] { accountEntry.Path });
                // An account that is already a member is left alone and the call still reports
                // true.
                if (!isMember)
                {
                    groupEntry.Invoke("Add", new object[] { accountEntry.Path });
                }
                accountEntry.Close();
                groupEntry.Close();
                localEntry.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从群组删除账户
        /// </summary>
        /// <param name="account">账户名称</param>
        /// <param name="group">群组名称</param>
        public static bool RemoveAccountFromGroup(string account, string group)
        {
            try
            {
                DirectoryEntry localEntry = new DirectoryEntry("WinNT://" + Environment.MachineName);
                DirectoryEntry groupEntry = localEntry.Children.Find(group, "group");
                DirectoryEntry accountEntry = localEntry.Children.Find(account, "user");
                bool isMember = (bool)groupEntry.Invoke("IsMember", new object[] { accountEntry.Path });
                // A non-member is left alone and the call still reports true, so removing twice is
                // harmless.
                if (isMember)
                {
                    groupEntry.Invoke("Remove", new object[] { accountEntry.Path });
                }
                accountEntry.Close();
                groupEntry.Close();
                localEntry.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 是否该账户为指定群组账户
        /// </summary>
        /// <param name="account">账户</param>
        /// <param name="group">指定群组</param>
        public static bool IsAccountInGroup(string account, string group)
        {
            try
            {
                DirectoryEntry localEntry = new DirectoryEntry("WinNT://" + Environment.MachineName);
                DirectoryEntry groupEntry = localEntry.Children.Find(group, "group");
                DirectoryEntry accountEntry = localEntry.Children.Find(account, "user");
                // The result is read before the entries are closed, then returned after cleanup.
                bool isMember = (bool)groupEntry.Invoke("IsMember", new object[] { accountEntry.Path });
                accountEntry.Close();
                groupEntry.Close();
                localEntry.Close();
                return isMember;
            }
            catch (Exception ex)
            {
                // False means either "not a member" or "lookup failed", so a caller cannot tell
                // the two apart from the return value.
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 是否是管理员
        /// </summary>
        public static bool IsAdmin()
        {
            // Checks the identity the current process runs under against the built-in
            // Administrators role, not any account passed by name.
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(current);
            return (principal.IsInRole(WindowsBuiltInRole.Administrator));
        }
        #endregion
    }
}
