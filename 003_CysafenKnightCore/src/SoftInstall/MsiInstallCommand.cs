/*
 * Runs a product's MSI package for the installer. It substitutes the product's paths into the
 * install arguments, passes the package, the arguments and the log file to MsiUtil.InstallProduct,
 * and logs the returned code. Done is set only when that code equals ERROR_SUCCESS.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace Cysafen.Knight.Core.SoftInstall {
	/// <summary>
	/// Summary description for MsiInstallCommand.
	/// </summary>
	internal class MsiInstallCommand : InstallCommand {
        internal MsiInstallCommand(Installer installer) : base(installer) { }
        internal override bool Run(InstallManager installManager, InstallerContext installerContext) {

            var strLogFile = Installer.Context.GetLogFileName();
            var strPackage = installerContext.Installer.Product.DownloadedLocation;
            // %SoftDir% and %InstallDir% are replaced only when the product has a non-empty
            // DownloadedLocation. Otherwise the arguments pass through unchanged.
            var strProductInsertion = ReplaceEnvironmentVariables(installerContext.Installer.Product.InstallArguments,
                                                                  installerContext.Installer.Product.InstallDir, false);
            var value = MsiUtil.InstallProduct(strPackage, strProductInsertion, strLogFile);

            Logging.LogMessage(TraceEventType.Information, String.Concat("MSI install return value for product '", Installer.Context.ProductName, "' is ", value.ToString(CultureInfo.InvariantCulture)));

            if (value == (uint)MSIInstallStatus.ERROR_SUCCESS)
            {
                Done = true;
                return true;
            }

            // Any other code clears Done, even if an earlier Run had set it.
            Done = false;
            return false;
        }

        /// <summary>
        /// Gets InstallTime in milliseconds
        /// </summary>
        internal override int InstallTime {
            get {
                return 200;
            }
        }
	}
}
