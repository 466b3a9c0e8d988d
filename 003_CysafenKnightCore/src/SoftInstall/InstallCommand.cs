using System;

namespace Cysafen.Knight.Core.SoftInstall {
	/// <summary>
	/// Summary description for InstallCommand.
	/// </summary>
	public abstract class InstallCommand
	{
        protected InstallCommand(Installer installer) {
			_installer = installer;
		}

        /// <summary>
        /// Tokens are replaced only when the product has a downloaded location. Otherwise the
        /// string comes back unchanged, tokens included. enableTelemetry is not used.
        /// </summary>
        public string ReplaceEnvironmentVariables(string str, string installPath, bool enableTelemetry) {

            if (string.IsNullOrEmpty(str))
                return str;

            string result = str;
            if (_installer.Product != null && !string.IsNullOrEmpty(_installer.Product.DownloadedLocation)) {
                result = str.Replace("%SoftDir%",_installer.Product.DownloadedLocation);
                result = result.Replace("%InstallDir%", installPath);
            }
            return result;
        }

        /// <summary>
		/// Gets/Sets the Done property (bool value).
		/// </summary>
		public bool Done {
			get {
				return _done;
			}
			protected internal set {
				_done = value;
			}
		}

        /// <summary>
        /// This method defines the operation that must run for the
        /// derived command.
        /// </summary>
        /// <param name="installManager">Parent InstallManager object.</param>
        /// <param name="installerContext">Install context object to hold state for the install</param>
        /// <returns>True if the command runs to completion.</returns>
        internal abstract bool Run(InstallManager installManager, InstallerContext installerContext);

        /// <summary>
		/// Gets/Sets the number of times this command has been retried.
		/// </summary>
		internal int RetryCount {
			get {
				return _retryCount;
			}
			set {
				_retryCount = value;
			}
		}

        /// <summary>
        /// InstallTime property
        /// </summary>
        /// <value>Time in milliseconds</value>
        internal abstract int InstallTime { get; }

        /// <summary>
        /// Protected property for the Installer
        /// </summary>
        protected Installer Installer {
			get {
				return _installer;
			}
		}

        private Installer _installer;
        private int _retryCount;
        private bool _done = false;
	}
}
