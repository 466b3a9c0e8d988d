/*
 * Holds the facts about one installable product: its name, version, download link, install type,
 * arguments, download location and target folder. It is a plain mutable record that the install
 * code fills from configuration and passes to an Installer.
 */
#region Using Directives

using System;
using Microsoft.Win32;

#endregion

namespace Cysafen.Knight.Core.SoftInstall
{
    public class Product
    {
        #region Public Properties

        public String InstallDir
        {
            get { return _installDir; }
            set { _installDir = value; }
        }

        public String InstallArguments
        {
            get { return _installArguments; }
            set { _installArguments = value; }
        }

        public String InstallType
        {
            get { return _installType; }
            set { _installType = value; }
        }

        public String DownloadedLocation
        {
            get { return _downloadedLocation; }
            set { _downloadedLocation = value; }
        }

        public String ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        /// <summary>
        /// Stays null until set; InstallSofts fills it from the configured URL.
        /// </summary>
        public Uri ProductLink
        {
            get { return _productLink; }
            set { _productLink = value; }
        }

        public String ProductVer
        {
            get { return _productVer; }
            set { _productVer = value; }
        }
        #endregion

        #region Private fields
        
        /// <summary>
        /// String fields start as empty strings rather than null, so an unset value reads as "".
        /// </summary>
        private string _productName = string.Empty;
        
        private Uri _productLink = null;
        
        private string _productVer = string.Empty;

        private string _installType = string.Empty;

        private string _installArguments = string.Empty;
        
        private string _downloadedLocation = string.Empty;
        
        private string _installDir = string.Empty;

        #endregion
    }
}
