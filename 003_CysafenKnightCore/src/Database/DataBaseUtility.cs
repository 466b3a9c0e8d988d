/*
 * Checks through SystemService whether the SQL Server (full or Express) and MySQL services are
 * installed or running, and builds a SQL Server host name that targets the Express instance when
 * that service exists.
 */
using System;
using System.Net;
using Cysafen.Knight.Core;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.Database
{
    public class DataBaseUtility
    {
        private static bool ChkMSSQLSvrExists()
        {
            return SystemService.ExistService(MsSql.MSSQLSVR);
        }
           

        private static bool ChkMSSQLREXPSvrExists()
        {
            return SystemService.ExistService(MsSql.MSSQLSVREXP);    
        }

        public static bool ChkMSSvrExists()
        {
            // True when either the full or the Express service exists; the Express check runs only
            // when the first one is false.
            return bool.Equals(ChkMSSQLSvrExists() || ChkMSSQLREXPSvrExists(), true);
        }

        public static bool ChkMSSvrIsRun()
        {
            if (bool.Equals(SystemService.GetServiceState(MsSql.MSSQLSVR) == MState.SERVICE_RUNNING, true))
                return true;
            if (bool.Equals(SystemService.GetServiceState(MsSql.MSSQLSVREXP) == MState.SERVICE_RUNNING, true))
                return true;

            return false;
        }

        public static bool ChkMYSvrIsRun()
        {
            // Any state other than stopped, such as a pending start, counts as running.
            if (bool.Equals(SystemService.GetServiceState(MySql.MYSQLSVR) == MState.SERVICE_STOPPED, true))
                return false;
            else
                return true;
        }

        public static bool ChkMYSQLSvrExists()
        {
            return SystemService.ExistService(MySql.MYSQLSVR);
        }

        public static string GetMSSQLSVREXPInstanceName()
        {
            string instanceName = Dns.GetHostName();

            // E.g. host SRV01 gives SRV01\SQLEXPRESS when the Express service exists, otherwise
            // plain SRV01.
            if (ChkMSSQLREXPSvrExists())
                return string.Format("{0}\\{1}",instanceName,"SQLEXPRESS");
            else
                return instanceName;
        }
    }
}
