/*
 * Event data carrying one read-only message string, set at construction.
 */
namespace Mirevo.RemoteManager.EnvironmentConfig
{
    using System;

    public class InstallEventArgs : EventArgs
    {
        private string _message = string.Empty;

        /// <summary>
        /// A null msg replaces the empty default, so Message then returns null.
        /// </summary>
        public InstallEventArgs(string msg)
        {
            this._message = msg;
        }

        public string Message
        {
            get
            {
                return this._message;
            }
        }
    }
}
