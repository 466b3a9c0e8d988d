/*
 * Holds either an installer context or a product. For a product, it picks one install command from
 * the product's install-type text and can look for an already downloaded installer file. Retry
 * count changes are pushed down to the loaded commands. Only the product constructor loads
 * commands; an installer built from a context starts with none and has no product.
 */
using Cysafen.Knight.Core.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.ServiceProcess;

namespace Cysafen.Knight.Core.SoftInstall
{

    public class Installer
    {
        private InstallerContext _context;
        private List<InstallCommand> _installCommands;
        private Product _product;
        /// <summary>
        /// Default of five attempts. It is copied to commands only through the RetryCount setter.
        /// </summary>
        private int _retryCount = 5;

        /// <summary>
        /// Leaves commands unloaded and Product null, so CheckForCachedInstaller returns false for
        /// this installer.
        /// </summary>
        internal Installer(InstallerContext context)
        {
            this._context = context;
        }

        internal Installer(Product product)
        {
            this._product = product;
            this.LoadInstallerCommands(this._product);
        }

        /// <summary>
        /// Returns true with the first entry that Directory.GetFiles yields, whose order is not
        /// guaranteed. It returns false when there is no product, no folder, or an empty folder.
        /// </summary>
        internal bool CheckForCachedInstaller(string fileName, out string fileLocation)
        {
            string[] files;
            string fileDirectory = string.Empty;
            fileLocation = null;
            if (this.Product != null)
            {
                string applicationPath = Cysafen.Knight.Core.Common.StringUtility.GetAppRoot();
                // The application root is cut just before its first "bin", for example
                // "C:\App\bin\" becomes "C:\App\", giving "C:\App\DownloadTemp\setup.exe". That
                // path is a folder named after the file. If the root has no "bin", IndexOf returns
                // -1 and Substring throws.
                fileDirectory = Path.Combine(applicationPath.Substring(0, applicationPath.IndexOf("bin")), string.Format(@"DownloadTemp\{0}", fileName));
                if (Directory.Exists(fileDirectory))
                {
                    files = Directory.GetFiles(fileDirectory);
                    if (files.Length > 0)
                    {
                        fileLocation = files[0];
                        return true;
                    }
                }
            }
            return false;
        }

        private void LoadInstallerCommands(Product product)
        {
            this._installCommands = new List<InstallCommand>();
            InstallCommand item = null;
            // The match ignores case, so "MSIINSTALL" selects the MSI command.
            if (string.Equals(product.InstallType, "cmdline", StringComparison.OrdinalIgnoreCase))
            {
                item = new ExeInstallCommand(this);
            }
            else if (string.Equals(product.InstallType, "msiInstall", StringComparison.OrdinalIgnoreCase))
            {
                item = new MsiInstallCommand(this);
            }
            else if (string.Equals(product.InstallType, "msuInstall", StringComparison.OrdinalIgnoreCase))
            {
                item = new MsuInstallCommand(this);
            }
            else if (string.Equals(product.InstallType, "unzip", StringComparison.OrdinalIgnoreCase))
            {
                item = new UnzipCommand(this);
            }
            // An unrecognised install type adds no entry, so the list holds at most one item.
            if (item != null)
            {
                this._installCommands.Add(item);
            }
        }

        internal int RetryCount
        {
            get
            {
                return this._retryCount;
            }
            set
            {
                this._retryCount = value;
                // This reads through the InstallCommands getter, which creates an empty list if
                // needed, so setting the count never hits a null list.
                foreach (InstallCommand installCommand in this.InstallCommands)
                {
                    // Each loaded command receives the new count.
                    installCommand.RetryCount = value;
                }
            }
        }

        public ReadOnlyCollection<InstallCommand> InstallCommands
        {
            get
            {
                if (this._installCommands == null)
                {
                    this._installCommands = new List<InstallCommand>();
                }
                // A new read-only wrapper is returned on each call. It reflects later changes to
                // the list, but callers cannot add or remove items.
                return new ReadOnlyCollection<InstallCommand>(this._installCommands);
            }
        }

        internal InstallerContext Context
        {
            get
            {
                return this._context;
            }
            set
            {
                // The context can be replaced after construction.
                this._context = value;
            }
        }

        public Product Product
        {
            get
            {
                return this._product;
            }
        }
    }
}
