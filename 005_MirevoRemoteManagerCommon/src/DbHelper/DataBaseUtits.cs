/*
 * Probes the local machine for database server services and builds server host names from the
 * result. Every check goes through ServiceHelper, either asking whether a service named by an
 * MsSql or MySql constant exists or comparing its reported state with 1. Nothing is cached, so
 * each call queries the services again. The two instance-name methods combine the machine's DNS
 * host name with those existence checks.
 */
using Cysafen.Knight.Core.Database;
namespace Mirevo.RemoteManager.Common.DbHelper
{
    public class DataBaseUtits
    {
        //检查Mssql9.0是否安装
        private static bool ChkMSSQLSvrExists()
        {
            string ServiceName = MsSql.MSSQLSVR;
            return Utility.ServiceHelper.ExistService(ServiceName); 
        }
        //检查Mssql9.0Exp是否安装
        private static bool ChkMSSQLREXPSvrExists()
        {
            string ServiceName = MsSql.MSSQLSVREXP;
            return Utility.ServiceHelper.ExistService(ServiceName);
        }

        public static bool ChkMSSvrExists()
        {
            return ChkMSSQLSvrExists() || ChkMSSQLREXPSvrExists();
        }

        public static bool ChkMSSvrIsRun()
        {
            // The full service is asked first, and the express service is asked only when the full
            // one does not report state 1, so either one running is enough.
            if (Utility.ServiceHelper.GetServiceState(MsSql.MSSQLSVR)== 1)
                return true;
            if (Utility.ServiceHelper.GetServiceState(MsSql.MSSQLSVREXP) == 1)
                return true;
            return false;
        }

        public static bool ChkMSSvrExpIsRun()
        {
            if (Utility.ServiceHelper.GetServiceState(MsSql.MSSQLSVREXP) == 1)
                return true;
            return false;
        }

        public static bool ChkMYSvrIsRun()
        {
            if (Utility.ServiceHelper.GetServiceState(MySql.MYSQLSVR) == 1)
                return true;
            return false;
        }

        //检查Mysql是否安装
        public static bool ChkMYSQLSvrExists()
        {
            string ServiceName = MySql.MYSQLSVR;
            return Utility.ServiceHelper.ExistService(ServiceName);
        }

        //MSSQLSVREXP实例名
        public static string GetMSSQLSVREXPInstanceName()
        {
            // With host SRV01 and the express service present the result is SRV01\SQLEXPRESS;
            // without it the bare host name comes back, not null as in GetMSSQLSVRInstanceName.
            string hostName = System.Net.Dns.GetHostName();
            if (ChkMSSQLREXPSvrExists())
                return string.Format("{0}\\{1}", hostName, "SQLEXPRESS"); 
            else
                return hostName;
        }

        public static string GetMSSQLSVRInstanceName()
        {
            string hostName = System.Net.Dns.GetHostName();
            if (ChkMSSQLSvrExists())
                return string.Format("{0}", hostName);
            else
                return null;
        }
    }
}
