/*
 * Lists installed programs by reading every subkey of the Windows Uninstall registry key under
 * HKEY_LOCAL_MACHINE, and on a 64-bit OS its Wow6432Node counterpart as well. Entries are skipped
 * if they have no display name, if their name starts with one of three update prefixes, or if they
 * carry a ReleaseType value. Each remaining entry becomes a SoftwareInfo holding the subkey name,
 * display name, version, comments, publisher, install date and location.
 */
using System;
using System.Collections;
using System.Management;
using Microsoft.Win32;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Entity;
using System.Globalization;

namespace Cysafen.Knight.Core.System
{
	public static class Software
	{
		#region Field Region
		private const string SoftwareKey32 = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
		private const string SoftwareKey64 = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
		private const string DisplayNameKey  = "DisplayName";			// STRING 类型
		private const string Publisherkey    = "Publisher";				// STRING 类型
		private const string VersionKey      = "DisplayVersion";		// STRING 类型
		private const string CommentsKey     = "Comments";				// STRING 类型
		private const string InstallDateKey  = "InstallDate";		    // STRING 类型
		private const string InstallLocationKey   = "InstallLocation";	// STRING 类型
		#endregion
		#region Method Region
		public static ArrayList GetSoftwareList()
		{
            ArrayList softwares = new ArrayList();
            // On a 64-bit OS both the native view and the Wow6432Node view are read.
            string[] skeys = SystemManager.Is64BitOperatingSystem ? new string[] { SoftwareKey32, SoftwareKey64 } : new string[] { SoftwareKey32 };
            foreach (string skey in skeys)
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (RegistryKey sofkey = baseKey.OpenSubKey(skey))
            {
                string[] keys = sofkey.GetSubKeyNames();
                foreach (string key in keys)
                {
                    using (RegistryKey subkey = sofkey.OpenSubKey(key))
                    {
                        object displayNameKeyValue = subkey.GetValue(DisplayNameKey);
                        // An entry with no DisplayName is skipped before any other value is read.
                        if (displayNameKeyValue == null) continue;
                        string displayName = displayNameKeyValue.ToString();
                        if (displayName.StartsWith("Hotfix for") || displayName.StartsWith("Security Update for") || displayName.StartsWith("Update for")) continue;
                        object ReleaseType = subkey.GetValue("ReleaseType");
                        if (ReleaseType != null) continue;//排除更新列表
                        SoftwareInfo product = new SoftwareInfo();
                        product.Key = key;
                        product.DisplayName = displayNameKeyValue.ToString();
                        // A missing value becomes an empty string; a present value is cast
                        // directly to string.
                        product.Version = (string)(subkey.GetValue(VersionKey) ?? string.Empty);
                        product.Comments = (string)(subkey.GetValue(CommentsKey) ?? string.Empty);
                        product.Publisher = (string)(subkey.GetValue(Publisherkey) ?? string.Empty);
                        object appInstallTime = subkey.GetValue(InstallDateKey);
                        if (appInstallTime != null)
                        {
                            try
                            {
                                // The date must be eight digits in year, month, day order; any
                                // other text throws, the exception is swallowed, and InstallDate
                                // is left unset.
                                product.InstallDate = DateTime.ParseExact(appInstallTime.ToString(), "yyyyMMdd", CultureInfo.CurrentCulture);
                            }
                            catch { }
                        }
                        product.Location = (string)(subkey.GetValue(InstallLocationKey) ?? String.Empty);
                        softwares.Add(product);
                    }
                }
            }
			return softwares;
		}
		#endregion
	}
}
