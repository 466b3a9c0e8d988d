using System;
using System.DirectoryServices;

namespace Cysafen.Knight.ApppoolManager.IIS
{
    /// <summary>
    /// Operating system families that GetOSVersion returns; the static constructor uses them to
    /// choose the IIS controller implementation.
    /// </summary>
    public enum WinType
    {
        WinXP,
        Win9X,
        Win2K,
        Win2003,
        WinVista_Win2008,
        Win2008_Win7,
        WinOther,
    }


    /// <summary>
    /// Exposes one process-wide I_IISController, picked from the running Windows version the first
    /// time the class is used.
    /// </summary>
    public class IISController
    {
        private static object _iisObject = new object();

        private static I_IISController controller = null;

        /// <summary>
        /// Runs once before Instance is first read, so the choice is fixed for the life of the
        /// process and is never re-detected.
        /// </summary>
        static IISController()
        {
            if (controller == null)
            {
                lock (_iisObject)
                {
                    if (controller == null)
                    {
                        // Only XP, 2000 and 2003 map to IIS6Controller and Vista/2008 and 2008/7
                        // to IIS7Controller; Win9X and WinOther leave controller null, so
                        // Instance returns null there.
                        switch (IISController.GetOSVersion())
                        {
                            case WinType.WinXP:
                            case WinType.Win2K:
                            case WinType.Win2003:
                                controller = new IIS6Controller();
                                break;
                            case WinType.WinVista_Win2008:
                            case WinType.Win2008_Win7:
                                controller = new IIS7Controller();
                                break;
                        }
                    }
                }
            }
        }

        public static I_IISController Instance
        {
            get
            {
                return controller;
            }
        }
        private static WinType GetOSVersion()
        {
            // WinXP is the fallback, so a major 5 version with a minor outside 0 to 2 (for example
            // 5.3) is still reported as WinXP and gets IIS6Controller.
            WinType driverVersion = WinType.WinXP;

            var version = Environment.OSVersion.Version;

            // For example, version 6.1 takes the major 6 branch and yields Win2008_Win7, which the
            // static constructor maps to IIS7Controller.
            if (version.Major < 5)
            {
                //9x
                driverVersion = WinType.Win9X;
            }
            else if (version.Major < 6)
            {
                //2k,xp,2003
                if (version.Minor == 0) driverVersion = WinType.Win2K;
                if (version.Minor == 1) driverVersion = WinType.WinXP;
                if (version.Minor == 2) driverVersion = WinType.Win2003;
            }
            else if (version.Major == 6)
            {
                //2008 vista
                if (version.Minor == 0) driverVersion = WinType.WinVista_Win2008;
                // Major 6 with minor 2 or higher is treated like 2008/7.
                if (version.Minor >= 1) driverVersion = WinType.Win2008_Win7;
            }
            else
            {
                // Any major version above 6 lands here; for example, 10.0 gives WinOther, so no
                // controller is created.
                driverVersion = WinType.WinOther;
            }
            return driverVersion;
        }
    }
}
