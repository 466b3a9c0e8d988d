/*
 * Wraps one registry hive, chosen at construction, with methods that read, write, create and
 * delete keys and values below it. Every method catches its own exceptions, writes the message to
 * the error log through a new Logs instance, and reports failure by returning the caller's
 * default, false or null, so no exception reaches the caller. GetExecPath builds on GetRegVal to
 * find a service's program from its ImagePath entry.
 */
using System;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace Cysafen.Knight.Core.System
{
	public class Register
	{
		/// <summary>
		/// Each instance keeps its own root, chosen when that Register is constructed.
		/// </summary>
		private RegistryKey rootkey;
        /// <summary>
        /// Maps the enum to the matching .NET hive; any value not listed falls back to
        /// LocalMachine.
        /// </summary>
        public Register(RegisterType RootKey)
		{
			switch(RootKey)
			{
				case RegisterType.ClassesRoot:
				rootkey=Registry.ClassesRoot;

					break;
				case RegisterType.CurrentUser:
				rootkey=Registry.CurrentUser;

					break;
				case RegisterType.LocalMachine:
				rootkey=Registry.LocalMachine;

					break;
				case RegisterType.User:
				rootkey=Registry.Users;

					break;
				case RegisterType.CurrentConfig:
				rootkey=Registry.CurrentConfig;

					break;

				case RegisterType.DynDa:

				rootkey=Registry.DynData;


					break;

				case RegisterType.PerformanceData:
				rootkey=Registry.PerformanceData;

					break;

				default:
				rootkey=Registry.LocalMachine;
					break;

			}
		}


		public string GetRegVal(string keypath,string keyname,string def)
		{

			try
			{
				// OpenSubKey returns null for a missing key, so the next call throws and the catch
				// returns def; a key that exists without the named value also yields def through
				// GetValue.
				RegistryKey rk=rootkey.OpenSubKey(keypath);

				return rk.GetValue(keyname,def).ToString();

			}
			catch(Exception ex)
			{
                Logs log=new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return def;
			}
		}

        /// <summary>
        /// 修改字符串类型的注册表项（仅当该项存在时修改）
        /// </summary>
        /// <param name="keypath">要修改的项的完整名称</param>
        /// <param name="keyname">要修改的项的名称</param>
        /// <param name="keyval">要修改的项的值</param>
        /// <returns></returns>
		public bool SetRegVal(string keypath,string keyname,string keyval)
		{
			try
			{
				// Opened writable; a missing key gives null and SetValue then throws, so this
				// overload never creates a key. A string value is stored as REG_SZ.
				RegistryKey rk=rootkey.OpenSubKey(keypath,true);
				rk.SetValue(keyname,keyval);
				return true;
			}
			catch(Exception ex)
			{
                Logs log = new Logs();
                log.WriteLog(LogFile.Error,ex.Message);
				return false;
			}
			
		}

        /// <summary>
        /// 修改或添加注册表项
        /// </summary>
        /// <param name="keypath">要修改的项的完整名称</param>
        /// <param name="keyname">要修改的项的名称</param>
        /// <param name="keyval">要修改的项的值</param>
        /// <returns></returns>
        public bool SetRegVal(string keypath, string keyname, object keyval, RegistryValueKind type)
        {
            try
            {
                RegistryKey rk = rootkey.OpenSubKey(keypath,true);
                // Unlike the other overload, the caller picks the value kind, so keyval must fit
                // that kind or SetValue throws and false is returned.
                rk.SetValue(keyname, keyval, type);
                return true;
            }
            catch (Exception ex)
            {
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return false;
            }
        }


        public RegistryKey CreateRegKey(string keypath)
		{
			try
			{
                // CreateSubKey opens the key if it already exists and creates any missing parent
                // keys; null means the call failed.
                return rootkey.CreateSubKey(keypath);				
			}
			catch(Exception ex)
			{
                Logs log = new Logs();
                log.WriteLog(LogFile.Error, ex.Message);
                return null;
			}
		}

        /// <summary>
        /// 删除注册表指定子项,如果该项下有子项则删除失败
        /// </summary>
        /// <param name="keypath">要删除子项所在项的完整名称</param>
        /// <returns></returns>
        public bool DelRegSubKey(string keypath)
        {
            try
            {
                // DeleteSubKey also throws when the key does not exist, so false covers both a
                // missing key and a key that has subkeys.
                rootkey.DeleteSubKey(keypath);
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
        /// 删除指定的子项和树关系中的所有子项
        /// </summary>
        /// <param name="keypath">要删除子项所在项的完整名称</param>
        /// <returns></returns>
        public bool DelRegSubKeyTree(string keypath)
        {
            try
            {
                // Removes the key and everything under it; a missing key is reported as false.
                rootkey.DeleteSubKeyTree(keypath);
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
        /// 删除指定项中名为指定名字的值
        /// </summary>
        /// <param name="keypath">项的路径</param>
        /// <param name="keyname"> 值的名称</param>
        /// <returns></returns>
        public bool DelRegKeyVal(string keypath, string keyname)
        {
            try
            {
                RegistryKey rk = rootkey.OpenSubKey(keypath,true);
                // DeleteValue throws when the value is absent, so deleting a missing value returns
                // false.
                rk.DeleteValue(keyname);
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
        /// 获取服务的路径
        /// </summary>
        /// <param name="serviceName">服务名</param>
        /// <returns></returns>
        public string GetExecPath(string serviceName)
        {
            //首先取得服务的位置，即在注册表什么位置存放
            string ServiceReg = string.Format(@"SYSTEM\CurrentControlSet\Services\{0}", serviceName);
            //取得执行文件的完整路径
            string Path = GetRegVal(ServiceReg, "ImagePath", String.Empty).Trim();

            //去掉前后的"，不用 Trim，怕把本来就有 " 的名称误去了
            Path = Path.StartsWith("\"") ? Path.Substring(1, Path.IndexOf('"', 1) - 1) : Path.Split(' ')[0];

            //srvany中间件的特殊处理，如果是它，再取一次
            if (Path.ToLower().IndexOf("srvany.exe", StringComparison.CurrentCultureIgnoreCase) > 0)
            {
                //srvany的实际程序目录存放在Parameters下的AppDirectory中，需要再取一次
                Path = GetRegVal(string.Format(@"{0}\{1}", ServiceReg, "Parameters"), "AppDirectory", String.Empty).Trim();
            }
            // The service entry is read relative to this instance's root, so services are found
            // only when the root is LocalMachine. E.g. ImagePath "C:\App\svc.exe" -k gives
            // C:\App\svc.exe; for srvany the result is the AppDirectory folder, not a program; a
            // missing entry gives an empty string.
            return Path;
        }
	}
}
