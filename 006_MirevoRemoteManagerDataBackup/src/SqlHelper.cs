/*
 * Static helpers for a backup tool: SQL Server backup and restore, a local Jet (Access) store that
 * records each backup, and XML-defined schedules that decide when jobs run. All SQL Server calls
 * build their connection strings from static settings (server, login, password, Windows-auth
 * flag). These are read from myconfig.xml under the startup folder when the class initialises, and
 * initDb reloads them. A schedule node in a task XML file becomes a Hashtable through myPlanInfo.
 * isRunTime checks that Hashtable against the clock, and runTimerCommand parses the node's runfunc
 * string to run a database backup or a file zip. Every backup made through backupDB is also
 * recorded in the dbbackupinfo table of the Jet store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SqlClient;
using System.Data.Sql;
using System.ServiceProcess;
using Microsoft.Win32;

namespace Mirevo.RemoteManager.DataBackup
{
    class SqlHelper
    {
        #region 获得数据库所在服务器列表 public static ArrayList GetServerList()

        /// <summary>
        /// Asks SqlDataSourceEnumerator for the SQL Server instances visible on the network and
        /// keeps only the ServerName column. A named instance therefore shows up as its bare
        /// machine name, because the instance name is in a separate column. The result can be empty
        /// if no instance answers in time.
        /// </summary>
        public static ArrayList GetServerList()
        {
            SqlDataSourceEnumerator ie = SqlDataSourceEnumerator.Instance;
            DataTable ds = ie.GetDataSources();
            ArrayList al = new ArrayList();
            for (int a = 0; a < ds.Rows.Count; a++)
            {
                al.Add(ds.Rows[a]["ServerName"].ToString());
            }

            return al;
        }

        #endregion

        #region 获得数据库列表 public static ArrayList GetDbList()

        /// <summary>
        /// 获得数据库列表
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetDbList()
        {
            // Lists the user databases on the configured server by querying master..sysdatabases
            // over a master connection built with the current settings.
            string it = "";
            ArrayList arritem = new ArrayList();
            SqlConnection oc = new SqlConnection(getDbConnection("master", isWinValidate));
            DataTable dt = new DataTable();
            try
            {
                SqlDataAdapter sda = new SqlDataAdapter("select name from master..sysdatabases", oc);
                lock (sda)
                {
                    #region 采集数据库
                    // The adapter opens and closes the connection itself, so no explicit Open or
                    // Close is needed around Fill.
                    sda.Fill(dt);
                    #endregion
                }
            }
            catch (Exception e) { throw e; }
            foreach (DataRow d in dt.Rows)
            {
                it = d["name"].ToString();
                // The four system databases are dropped by exact, case-sensitive name; every other
                // database, including ones the login cannot open, is returned.
                if (it != "master" && it != "tempdb" && it != "msdb" && it != "model")
                    arritem.Add(it);
            }

            return arritem;
        }

        #endregion

        #region 检查某进程是否存在 public static bool checkServerExists(string servicename)

        public static bool checkServerExists(string servicename)
        {
            System.ServiceProcess.ServiceController[] services = System.ServiceProcess.ServiceController.GetServices();
            foreach (System.ServiceProcess.ServiceController service in services)
            {
                // Matches when the service name starts with the argument, ignoring case. For
                // example, "mssql" matches a service named "MSSQL$SQLEXPRESS", and it also matches
                // plain "MSSQLSERVER".
                if (service.ServiceName.IndexOf(servicename, StringComparison.OrdinalIgnoreCase) == 0)
                    return true;
            }
            return false;
        }

        #endregion

        #region 检查某数据库是否存在
        public static bool isValidDb(string dbname)
        {
            // Queries the server on every call. The lookup is an exact, case-sensitive match
            // against the names GetDbList returns, so system databases such as master always give
            // false.
            ArrayList DBarrList = GetDbList();
            if (DBarrList.IndexOf(dbname) > -1)
                return true;
            return false;
        }
        #endregion

        #region 获得数据库联接字符串public static string getDbConnection(string strDbname)
        /// <summary>
        /// 获得数据库联接字符串
        /// </summary>
        /// <returns></returns>
        public static string getDbConnection(string strDbname, string sec)
        {
            // Example: DSN ".\sqlexpress", database "Sales" and sec "true" give "Data
            // Source=.\sqlexpress;Initial Catalog=Sales;Integrated Security=True". Any other sec
            // value appends the stored uid and psw as a SQL login instead.
            string ds = "Data Source=" + DSN + ";Initial Catalog=" + strDbname + ";";
            // Only the exact lowercase string "true" selects Windows authentication; "True" or "1"
            // fall through to the SQL login branch.
            if (sec == "true")
                ds += "Integrated Security=True";
            else ds += "User ID=" + uid + ";PWD=" + psw;
            return ds;
        }
        #endregion

        /// <summary>
        /// Runs a non-query against master with the current settings. It returns true on success; a
        /// failure reaches the caller as an exception rather than as false.
        /// </summary>
        public static bool executeSql(string strsql)
        {
            bool b = false;
            string ds = getDbConnection("master", isWinValidate);
            SqlConnection oc = new SqlConnection(ds);
            SqlCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            // Open sits outside the try, so a connection failure propagates directly. Once open,
            // the finally closes the connection whether or not the command succeeds.
            oc.Open();
            try
            {
                SqlCmd.ExecuteNonQuery();
                b = true;
            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return b;
        }
        /// <summary>
        /// Same as the master variant but uses the caller's full connection string, which lets
        /// backup and restore target a server other than the configured one.
        /// </summary>
        public static bool executeSql(string strsql,string strcon)
        {
            bool b = false;
            SqlConnection oc = new SqlConnection(strcon);
            SqlCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            oc.Open();
            try
            {
                SqlCmd.ExecuteNonQuery();
                b = true;
            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return b;
        }
        /// <summary>
        /// Parameterised form used by backupDB and restoreDB so that database names and file paths
        /// are passed as values rather than spliced into the SQL.
        /// </summary>
        private static bool executeSql(string strsql, string strcon, SqlParameter[] sqlparams)
        {
            bool b = false;
            SqlConnection oc = new SqlConnection(strcon);
            SqlCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            // The parameter names in sqlparams must match the @names in strsql, or SQL Server
            // reports an undeclared variable.
            SqlCmd.Parameters.AddRange(sqlparams);
            oc.Open();
            try
            {
                SqlCmd.ExecuteNonQuery();
                b = true;
            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return b;
        }
        /// <summary>
        /// Returns the first column of the first row as text. If the query yields no rows,
        /// ExecuteScalar returns null and the ToString call throws; the Access variant returns an
        /// empty string in that case.
        /// </summary>
        public static string executeSqlReValue(string strsql)
        {
            string svalue="";
            string ds = getDbConnection("master", isWinValidate);
            SqlConnection oc = new SqlConnection(ds);
            SqlCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            oc.Open();
            try
            {
                svalue = SqlCmd.ExecuteScalar().ToString();

            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return svalue;
        }
        /// <summary>
        /// dbname becomes the Initial Catalog of the connection, and only the first result set is
        /// returned. A statement that produces no result set leaves the DataSet without tables, so
        /// the Tables[0] lookup throws.
        /// </summary>
        public static DataTable executeSqlReTable(string strsql,string dbname)
        {
            string ds = getDbConnection(dbname, isWinValidate);
            SqlConnection oc = new SqlConnection(ds);
            SqlCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            // Fill opens and closes the connection on its own; the finally then disposes
            // everything, including after a failed Fill.
            SqlDataAdapter sda = new SqlDataAdapter(SqlCmd);
            DataSet ds1 = new DataSet();
            try
            {
                sda.Fill(ds1);
            }
            catch (Exception e) { throw e; }
            finally { sda.Dispose(); SqlCmd.Dispose(); oc.Close(); oc.Dispose(); }
            return ds1.Tables[0];
        }
        /// <summary>
        /// Parameterised twin of executeSqlReTable; getBackupDbList calls it with an empty dbname,
        /// which leaves Initial Catalog empty. Its queries still work because they name msdb.dbo
        /// tables explicitly.
        /// </summary>
        private static DataTable executeSqlReTable(string strsql, string dbname, SqlParameter[] sqlparams)
        {
            string ds = getDbConnection(dbname, isWinValidate);
            SqlConnection oc = new SqlConnection(ds);
            SqlCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            SqlCmd.Parameters.AddRange(sqlparams);
            SqlDataAdapter sda = new SqlDataAdapter(SqlCmd);
            DataSet ds1 = new DataSet();
            try
            {
                sda.Fill(ds1);
            }
            catch (Exception e) { throw e; }
            finally { sda.Dispose(); SqlCmd.Dispose(); oc.Close(); oc.Dispose(); }
            return ds1.Tables[0];
        }
        /// <summary>
        /// Runs a non-query against the local Jet store named by straccesscon. Like executeSql, it
        /// returns true or throws.
        /// </summary>
        public static bool executeAccessSql(string strsql)
        {
            string straccesscon = SqlHelper.straccesscon;
            bool b = false;
            OleDbConnection oc = new OleDbConnection(straccesscon);
            OleDbCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            oc.Open();
            try
            {
                SqlCmd.ExecuteNonQuery();
                b = true;
            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return b;
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so the array must list values in the
        /// order the "?" placeholders appear in strsql.
        /// </summary>
        public static bool executeAccessSql(string strsql, OleDbParameter[] accparams)
        {
            string straccesscon = SqlHelper.straccesscon;
            bool b = false;
            OleDbConnection oc = new OleDbConnection(straccesscon);
            OleDbCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            SqlCmd.Parameters.AddRange(accparams);
            oc.Open();
            try
            {
                SqlCmd.ExecuteNonQuery();
                b = true;
            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return b;
        }

        /// <summary>
        /// Convert.ToString turns a null scalar into "" instead of throwing. The result is
        /// lowercased, so callers compare against lowercase text; backupDB compares a count against
        /// "0".
        /// </summary>
        public static string executeAccessSqlReValue(string strsql)
        {
            string straccesscon = SqlHelper.straccesscon;
            string svalue = "";
            OleDbConnection oc = new OleDbConnection(straccesscon);
            OleDbCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            oc.Open();
            try
            {
                svalue = Convert.ToString(SqlCmd.ExecuteScalar()).ToLower();

            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return svalue;
        }

        /// <summary>
        /// Positional-parameter version used by backupDB to count existing dbbackupinfo rows for a
        /// file path.
        /// </summary>
        private static string executeAccessSqlReValue(string strsql, OleDbParameter[] accparams)
        {
            string straccesscon = SqlHelper.straccesscon;
            string svalue = "";
            OleDbConnection oc = new OleDbConnection(straccesscon);
            OleDbCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            SqlCmd.Parameters.AddRange(accparams);
            oc.Open();
            try
            {
                svalue = Convert.ToString(SqlCmd.ExecuteScalar()).ToLower();

            }
            catch (Exception e) { throw e; }
            finally { oc.Close(); }
            return svalue;
        }

        /// <summary>
        /// The "?" name is only a label, since OleDb matches parameters by position. A null value
        /// is stored as an empty string rather than as DBNull.
        /// </summary>
        private static OleDbParameter newAccessParam(string value)
        {
            return new OleDbParameter("?", value ?? "");
        }

        #region 执行sql Access数据库 得到一个datatable  public static DataTable executeAccessSqlReTable(string strsql)
        /// <summary>
        /// 执行sql Access数据库 得到一个datatable 
        /// </summary>
        /// <param name="strsql">要执行的sql如：select * from systable "</param>
        /// <returns>返回一个DataTable</returns>
        public static DataTable executeAccessSqlReTable(string strsql)
        {
            // Returns the first table produced by strsql against the Jet store;
            // getFileBackupObjList uses it to read the filebackupobj table.
            string straccesscon = SqlHelper.straccesscon;
            OleDbConnection oc = new OleDbConnection(straccesscon);
            OleDbCommand SqlCmd = oc.CreateCommand();
            SqlCmd.CommandText = strsql;
            OleDbDataAdapter sda = new OleDbDataAdapter(SqlCmd);
            DataSet ds = new DataSet();
            try
            {
                sda.Fill(ds);
            }
            catch (Exception e) { throw e; }
            finally { sda.Dispose(); SqlCmd.Dispose(); oc.Close(); oc.Dispose(); }
            return ds.Tables[0];
        }
        #endregion

        #region 获得今天的日期字符串（年-月-日-时-分-秒） public static string GetTodayDateStr()

        /// <summary>
        /// 获得今天的日期字符串（年-月-日-时-分-秒）
        /// </summary>
        /// <returns></returns>
        public static string GetTodayDateStr()
        {
            // Builds a file-name-safe timestamp of year, month, day, hour, minute and second
            // joined by underscores, without zero padding: minute 5 becomes "5", not "05". Its
            // resolution is one second, so two backups of one database in the same second get the
            // same file name.
            string str = "";
            DateTime datenow = DateTime.Now;
            str = datenow.Year.ToString() + "_";
            str += datenow.Month.ToString() + "_";
            str += datenow.Day.ToString() + "_";
            str += datenow.Hour.ToString() + "_";
            str += datenow.Minute.ToString() + "_";
            str += datenow.Second.ToString();
            return str;
        }

        #endregion

        
        #region 获得备份工具存储过程 public static string getBackupProcCode()
        /// <summary>
        /// 删除备份工具存储过程
        /// </summary>
        /// <returns></returns>
        public static string getDropBackupProcode()
        {
            // Script that removes p_backupdb only when sysobjects shows a procedure of that name,
            // so it can run before getBackupProcCode without failing on a fresh database.
            return "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[p_backupdb]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[p_backupdb] \r\n";
        }

        public static string getBackupProcCode()
        {
            return "Create proc p_backupdb @dbname sysname='', @bkpath nvarchar(260)='', @bkfname nvarchar(260)='', @bktype nvarchar(10)='DB', @appendfile bit=1 \r\nas \r\ndeclare @sql varchar(8000) if isnull(@dbname,'')='' set @dbname=db_name() if isnull(@bkfname,'')='' begin set @bkfname='\\DBNAME\\_\\DATE\\_\\TIME\\.BAK' set @bkfname=replace(replace(replace(@bkfname,'\\DBNAME\\',@dbname) ,'\\DATE\\',convert(varchar,getdate(),112)) ,'\\TIME\\',replace(convert(varchar,getdate(),108),':','')) end set @sql='backup '+case @bktype when 'LOG' then 'log ' else 'database ' end +@dbname +' to disk='''+@bkpath+@bkfname +''' with '+case @bktype when 'DF' then 'DIFFERENTIAL,' else '' end +case @appendfile when 1 then 'NOINIT' else 'INIT' end print @sql exec(@sql)";//exec p_backupdb '数据库名','备份数据库的路径','备份文件名','备份类型[DB|DF|LOG]','是否追加文件[0|1]'
            //@dbname sysname='', 数据库名称，为空时使用当前数据库
            //@bkpath nvarchar(260)='',   备份文件所在目录
            //@bkfname nvarchar(260).     实际备份文件名，为空时自动产生
            //@bktype nvarchar(10)='DB',  备份类型  (供选择 ‘DB|DF|LOG’)
            //@appendfile bit=1        追加还是覆盖 （供选择 0或者1 ）
        }
        #endregion

        #region 备份数据库 public static void backupDB(string dbname,string filePath)
        /// <summary>
        /// 备份数据库
        /// </summary>
        public static void backupDB(string dbname, string filePath,string backupsort)
        {
            // The backup file is filePath immediately followed by "dbname_timestamp.BAK", so
            // filePath must end with a path separator. For example, "D:\bak\" plus database
            // "Sales" gives "D:\bak\Sales_<timestamp>.BAK". WITH NOINIT appends to an existing
            // file instead of overwriting it.
            string dataNowStr=dbname+"_"+GetTodayDateStr()+".BAK";
            string sql = "backup database @dbname to disk=@disk with NOINIT";
            try
            {
                // BACKUP DATABASE accepts variables for both the database name and the disk path,
                // which is why @dbname and @disk can be bound as parameters here.
                executeSql(sql, getDbConnection("master", isWinValidate), new SqlParameter[] { new SqlParameter("@dbname", dbname ?? ""), new SqlParameter("@disk", filePath + dataNowStr) });
                // The record is inserted only when no dbbackupinfo row already has this file path.
                // A second backup to the same file in the same second is appended to the file but
                // not recorded twice. basesort is written as the literal 'mssql'.
                if (executeAccessSqlReValue("select count(id) from dbbackupinfo where filepath=?", new OleDbParameter[] { newAccessParam(filePath + dataNowStr) })=="0")
                executeAccessSql("insert into dbbackupinfo(dbname,filepath,backupsort,basesort,uid,upsw,dsn,isWinVa) values(?,?,?,'mssql',?,?,?,?)", new OleDbParameter[] { newAccessParam(dbname), newAccessParam(filePath + dataNowStr), newAccessParam(backupsort), newAccessParam(uid), newAccessParam(psw), newAccessParam(DSN), newAccessParam(isWinValidate) });
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Overload used by scheduled jobs. It takes the server, login and Windows-auth flag from
        /// the job's own command string instead of the static settings. It builds the master
        /// connection string the same way getDbConnection does, and records those values in
        /// dbbackupinfo.
        /// </summary>
        public static void backupDB(string dbname, string filePath, string backupsort, string _uid, string _psw, string _dsn, string _iswinva ) 
        {
            string dataNowStr = dbname + "_" + GetTodayDateStr() + ".BAK";
            string sql = "backup database @dbname to disk=@disk with noinit";
            string strcon="Data Source=" + _dsn + ";Initial Catalog=master;";
            // As in getDbConnection, only the exact string "true" chooses integrated security.
            if (_iswinva == "true") strcon += "Integrated Security=True"; else strcon += "User ID=" + _uid + ";PWD=" + _psw;
            try
            {
                executeSql(sql, strcon, new SqlParameter[] { new SqlParameter("@dbname", dbname ?? ""), new SqlParameter("@disk", filePath + dataNowStr) });
                if (executeAccessSqlReValue("select count(id) from dbbackupinfo where filepath=?", new OleDbParameter[] { newAccessParam(filePath + dataNowStr) }) == "0")
                    executeAccessSql("insert into dbbackupinfo(dbname,filepath,backupsort,basesort,uid,upsw,dsn,isWinVa) values(?,?,?,'mssql',?,?,?,?)", new OleDbParameter[] { newAccessParam(dbname), newAccessParam(filePath + dataNowStr), newAccessParam(backupsort), newAccessParam(_uid), newAccessParam(_psw), newAccessParam(_dsn), newAccessParam(_iswinva) });
            }
            catch (Exception e) { throw e; }
        }

        #endregion

        #region 删除数据恢复的存储过程代码 public static string getDropRestoreDbCode()
        /// <summary>
        /// 删除数据恢复的存储过程代码
        /// </summary>
        /// <returns></returns>
        public static string getDropRestoreDbCode()
        {
            // Conditional drop for p_RestoreDb that mirrors getDropBackupProcode, so it can run
            // whether or not the procedure exists.
            return "if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[p_RestoreDb]') and OBJECTPROPERTY(id, N'IsProcedure') = 1) drop procedure [dbo].[p_RestoreDb] ";
        }
        #endregion
        
        #region 数据备份恢复
        /// <summary>
        /// 数据备份恢复 
        /// </summary>    
        public static void restoreDB(string dbname, string bkfile, string restoresort)
        {
            // The batch first walks master..sysprocesses with a cursor and issues KILL for every
            // session connected to the target database, because RESTORE needs exclusive use of it.
            // It then restores WITH REPLACE, so an existing database is overwritten, and WITH
            // RECOVERY, so the database is left online. It runs over a master connection so that
            // its own session is not among those killed.
            string sql = "begin declare @spid varchar(20) declare #spid cursor for select spid=cast(spid as varchar(20)) from master..sysprocesses where dbid=db_id(@dbname) open #spid fetch next from #spid into @spid while @@fetch_status=0 begin exec('kill '+@spid) fetch next from #spid into @spid end close #spid deallocate #spid end restore database @dbname from disk=@bkfile with RECOVERY,replace ";
            try
            {
                executeSql(sql, getDbConnection("master", isWinValidate), new SqlParameter[] { new SqlParameter("@dbname", dbname ?? ""), new SqlParameter("@bkfile", bkfile ?? "") });
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Same restore batch, but connects with the caller's server and login instead of the
        /// static settings; note that _iswinva comes before _dsn in this parameter list, unlike in
        /// backupDB.
        /// </summary>
        public static void restoreDB(string dbname, string bkfile, string restoresort, string _uid, string _psw, string _iswinva, string _dsn)
        {
            string sql = "begin declare @spid varchar(20) declare #spid cursor for select spid=cast(spid as varchar(20)) from master..sysprocesses where dbid=db_id(@dbname) open #spid fetch next from #spid into @spid while @@fetch_status=0 begin exec('kill '+@spid) fetch next from #spid into @spid end close #spid deallocate #spid end restore database @dbname from disk=@bkfile with RECOVERY,replace ";
            string strcon="Data Source=" + _dsn + ";Initial Catalog=master;";
            if (_iswinva == "true") strcon += "Integrated Security=True"; else strcon += "User ID=" + _uid + ";PWD=" + _psw;
            try
            {
                executeSql(sql, strcon, new SqlParameter[] { new SqlParameter("@dbname", dbname ?? ""), new SqlParameter("@bkfile", bkfile ?? "") });
            }
            catch (Exception e) { throw e; }
        }
        #endregion

        #region  获取 store procedure 代码
        /// <summary>
        /// 获取 store procedure 代码
        /// </summary>
        /// <returns></returns>
        public static string getRestoreDbCode()
        {
            // Returns the CREATE script for p_RestoreDb. The procedure builds a RESTORE DATABASE
            // or RESTORE LOG statement with a file number and NORECOVERY for type DBNOR, otherwise
            // RECOVERY. When both @overexist and @killuser are 1, it kills the sessions in the
            // target database before executing the restore.
            return "create proc p_RestoreDb @bkfile nvarchar(1000), @dbname sysname='',@dbpath nvarchar(260)='',@retype nvarchar(10)='DB',@filenumber int=1,@overexist bit=1,@killuser bit=1 as declare @sql varchar(8000) if isnull(@dbname,'')='' select @sql=reverse(@bkfile) ,@sql=case when charindex('.',@sql)=0 then @sql    else substring(@sql,charindex('.',@sql)+1,1000) end ,@sql=case when charindex('',@sql)=0 then @sql    else left(@sql,charindex('',@sql)-1) end ,@dbname=reverse(@sql) set @sql='restore '+case @retype when 'LOG' then 'log ' else 'database ' end+@dbname +' from disk='''+@bkfile+'''' +' with file='+cast(@filenumber as varchar) +case @retype when 'DBNOR' then ',NORECOVERY' else ',RECOVERY' end +',replace'print @sql if @overexist=1 and @killuser=1 begin declare @spid varchar(20) declare #spid cursor for select spid=cast(spid as varchar(20)) from master..sysprocesses where dbid=db_id(@dbname) open #spid fetch next from #spid into @spid while @@fetch_status=0 begin exec('kill '+@spid) fetch next from #spid into @spid end close #spid deallocate #spid end exec(@sql) ";
        }
        #endregion

        #region 初始化连接数据库
        /// <summary>
        /// 初始化连接数据库
        /// </summary>
        public static void initDb()
        {
            // Re-reads the connection settings from myconfig.xml into the static fields, for
            // example after setAppSetting has changed them. It then runs a query that returns no
            // rows against master to prove the server is reachable; a failure surfaces as an
            // exception.
            try
            {
                strdbsort = getAppSetting("dbsort");
                DSN = getAppSetting("sqlDNS");
                uid = getAppSetting("sqluid");
                psw = getAppSetting("sqlpsw");
                isWinValidate = getAppSetting("winValidate");
                executeSql("select name from master..sysdatabases where 1=0");
            }
            catch (Exception e) { throw e; }
        }
        #endregion

        #region 判断当前是否到了计划执行时间 public static bool isRunTime(Hashtable planinfo)
        /// <summary>
        /// 判断当前是否到了计划执行时间
        /// </summary>
        /// <param name="planinfo">计划信息</param>
        /// <returns></returns>
        public static bool isRunTime(Hashtable planinfo)
        {
            // dateend and datestart are parsed before the try, so an unparsable date throws
            // directly. myPlanInfo puts "5555-01-01" in dateend when a plan has no end date, which
            // keeps the range check open.
            DateTime dateend = Convert.ToDateTime(planinfo["dateend"]);
            DateTime datestart = Convert.ToDateTime(planinfo["datestart"]);
            bool isrunday = false;
            bool isruntime = false;
            try
            {
                // Both values are reduced to midnight, so tsdays counts whole calendar days
                // between the plan start and today. Duration makes the count non-negative.
                TimeSpan tsstart = new TimeSpan(Convert.ToDateTime(datestart.ToString("yyyy-MM-dd")).Ticks);
                TimeSpan tsnow = new TimeSpan(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")).Ticks);
                TimeSpan tsdays = tsnow.Subtract(tsstart).Duration();
                string strcycsort = "";
                string strcycle = "";
                string strdetail = "";

                #region 判断日期
                if (DateTime.Now >= datestart && DateTime.Now <= dateend)
                {
                    strcycsort = planinfo["cycsort"].ToString();
                    if (strcycsort == "day")
                    {
                        strcycle = planinfo["cycle"].ToString();
                        // Runs every cycle days counted from the start date. With cycle 3, days 0,
                        // 3, 6 and so on qualify: 6 % 3 == 0 is true, 7 % 3 == 1 is false. A cycle
                        // of 0 makes the modulo throw DivideByZeroException.
                        if (tsdays.Days % Convert.ToInt32(strcycle) == 0) isrunday = true;
                    }
                    else if (strcycsort == "week")
                    {
                        strcycle = planinfo["cycle"].ToString();
                        strdetail = planinfo["detail"].ToString();
                        // Whole weeks since the start must be a multiple of cycle. With cycle 2
                        // and 10 days elapsed, 10 / 7 = 1 and 1 % 2 = 1, so the day does not
                        // qualify.
                        if (tsdays.Days / 7 % Convert.ToInt32(strcycle) == 0)
                        {
                            // DayOfWeek.ToString gives English names such as "Monday", so detail
                            // must contain those names; the match is a case-sensitive substring
                            // search.
                            if (strdetail.IndexOf(DateTime.Now.DayOfWeek.ToString()) > -1) isrunday = true;
                        }
                    }
                    else if (strcycsort == "month")
                    {
                        // Commas are added around both lists so a whole-number match is required.
                        // With listmonth "1,4,7", month 4 is found as ",4," inside ",1,4,7,",
                        // while month 1 does not match ",11,".
                        strcycle = "," + planinfo["listmonth"].ToString() + ",";
                        strdetail = "," + planinfo["detail"].ToString() + ",";
                        if (strcycle.IndexOf("," + DateTime.Now.Month.ToString() + ",") > -1)
                        {
                            if (strdetail.IndexOf("," + DateTime.Now.Day.ToString() + ",") > -1) isrunday = true;
                        }
                    }
                }
                #endregion

                #region 判断时间
                if (isrunday)
                {
                    strcycsort = planinfo["d_cycsort"].ToString();
                    if (strcycsort == "one")
                    {
                        // The exact HH:mm:ss text must equal d_detail, so the caller has to poll
                        // at least once per second or that second is missed.
                        if (DateTime.Now.ToString("HH:mm:ss") == planinfo["d_detail"].ToString()) isruntime = true;
                    }
                    else if (strcycsort == "more")
                    {
                        // Parsing a time-only string yields today's date with that time. Both
                        // sides of the window check therefore fall on the same day and compare as
                        // times of day.
                        DateTime timenow = Convert.ToDateTime(DateTime.Now.ToString("HH:mm:ss"));
                        if (timenow >= Convert.ToDateTime(planinfo["d_starttime"]) && timenow <= Convert.ToDateTime(planinfo["d_endtime"]))
                        {
                            TimeSpan tscurrent = new TimeSpan(timenow.Ticks);
                            TimeSpan tsbegin = new TimeSpan(Convert.ToDateTime(planinfo["d_starttime"]).Ticks);
                            TimeSpan tspassed = tscurrent.Subtract(tsbegin);
                            // Fires when the time since d_starttime is a whole multiple of
                            // d_detail hours, landing on the zero minute and zero second. With
                            // start 08:00 and d_detail 2, 10:00:00 gives 2 hours 0 minutes 0
                            // seconds, and 2 % 2 == 0, so it runs; 09:00:00 gives 1 % 2 == 1, so
                            // it does not.
                            if (tspassed.Hours % Convert.ToInt32(planinfo["d_detail"]) == 0 && tspassed.Minutes == 0 && tspassed.Seconds < 1)
                                isruntime = true;
                        }
                    }
                }
                #endregion
            }
            catch (Exception e) { throw e; }
            return isruntime;
        }
        #endregion

        #region 根据xml节点获取计划信息 public static Hashtable myPlanInfo(XmlNode root)
        /// <summary>
        /// 根据xml节点获取计划信息
        /// </summary>
        /// <param name="root">计划节点</param>
        /// <returns></returns>
        public static Hashtable myPlanInfo(XmlNode root)
        {
            // Flattens one plan node into a Hashtable whose keys isRunTime and the task lists
            // read. It also builds a readable summary under "allinfo". Each required child (name,
            // frequency/cycsort, daytime/cycsort, daytime/detail, start, runfunc, mark) and the
            // ISBN attribute must exist, or SelectSingleNode returns null and the InnerText access
            // throws.
            string strcycsort = "";
            string strallinfo = "";
            Hashtable ht = new Hashtable();
            ht["name"] = root.SelectSingleNode("name").InnerText;
            strallinfo += "作业名称：" + root.SelectSingleNode("name").InnerText;

            #region 周期频率
            strcycsort = root.SelectSingleNode("frequency/cycsort").InnerText;
            ht["cycsort"] = strcycsort;
            if (strcycsort == "day")
            {
                ht["cycle"] = root.SelectSingleNode("frequency/day/cycle").InnerText;
                strallinfo += ",作业频率：每天循环" + root.SelectSingleNode("frequency/day/cycle").InnerText + "次";
            }
            else if (strcycsort == "week")
            {
                ht["cycle"] = root.SelectSingleNode("frequency/week/cycle").InnerText;
                ht["detail"] = root.SelectSingleNode("frequency/week/detail").InnerText;
                strallinfo += ",作业频率：每" + root.SelectSingleNode("frequency/week/cycle").InnerText + "周循环1次，每次在：" + root.SelectSingleNode("frequency/week/detail").InnerText + "运行";
            }
            else
            {
                // Any cycsort other than "day" or "week" is read as a monthly plan, so its
                // frequency/month children must be present.
                ht["listmonth"] = root.SelectSingleNode("frequency/month/listmonth").InnerText;
                ht["detail"] = root.SelectSingleNode("frequency/month/detail").InnerText;
                strallinfo += ",作业频率：月份限制：" + root.SelectSingleNode("frequency/month/listmonth").InnerText + ",每月的下列日期：" + root.SelectSingleNode("frequency/month/detail").InnerText;
            }
            #endregion

            #region 每日频率
            ht["d_cycsort"] = root.SelectSingleNode("daytime/cycsort").InnerText;
            ht["d_detail"] = root.SelectSingleNode("daytime/detail").InnerText;
            // For any d_cycsort except "one", the start and end times are also required, because
            // isRunTime compares against them in its "more" branch.
            if (ht["d_cycsort"].ToString() != "one")
            {
                ht["d_starttime"] = root.SelectSingleNode("daytime/starttime").InnerText;
                ht["d_endtime"] = root.SelectSingleNode("daytime/endtime").InnerText;
                strallinfo += ",到期日每" + ht["d_detail"].ToString() + "小时执行一次,从" + ht["d_starttime"].ToString() + "到" + ht["d_endtime"].ToString();
            }
            else strallinfo += ",到期日执行一次,执行时间为" + root.SelectSingleNode("daytime/detail").InnerText;
            #endregion

            #region 起止日期
            ht["datestart"] = root.SelectSingleNode("start").InnerText;
            if (root.SelectSingleNode("end") != null)
            {
                ht["dateend"] = root.SelectSingleNode("end").InnerText;
                strallinfo += ",结束日期：" + ht["dateend"].ToString();
            }
            else
            {
                // A missing end node becomes a far-future date, so isRunTime's range check never
                // ends the plan.
                ht["dateend"] = "5555-01-01";
                strallinfo += ",无结束日期";
            }
            #endregion

            ht["runfunc"] = root.SelectSingleNode("runfunc").InnerText;
            ht["mark"] = root.SelectSingleNode("mark").InnerText;
            // The plan id comes from the node's ISBN attribute and fills the "id" column of the
            // task tables.
            ht["id"] = root.Attributes["ISBN"].Value;
            ht["allinfo"] = strallinfo;
            return ht;
        }
        #endregion

        #region 获取数据库备份记录 public static DataTable getBackupDbList(string strsql, string stritems)
        /// <summary>
        /// 获取数据库备份记录
        /// </summary>
        /// <param name="strsql"></param>
        /// <param name="stritems">数据库名称列表，为空时列出全部</param>
        /// <returns></returns>
        public static DataTable getBackupDbList(string strsql, string stritems)
        {
            // The incoming strsql is always replaced; only stritems matters. A blank list returns
            // every full backup (type 'D') recorded in msdb except those of msdb and master.
            if (stritems.Trim() == "")
                strsql = "select tb1.physical_device_name as filepath,tb2.database_name as dbname,tb2.backup_start_date as backuptime,tb2.backup_size as backupsize,tb2.type as backuptype from msdb.dbo.backupmediafamily tb1 left join msdb.dbo.backupset tb2 on tb1.media_set_id=tb2.media_set_id where tb2.database_name not in('msdb','master') and tb2.type='D'";
            else
            {
                strsql = "select tb1.physical_device_name as filepath,tb2.database_name as dbname,tb2.backup_start_date as backuptime,tb2.backup_size as backupsize,tb2.type as backuptype from msdb.dbo.backupmediafamily tb1 left join msdb.dbo.backupset tb2 on tb1.media_set_id=tb2.media_set_id";
                List<SqlParameter> dbparams = new List<SqlParameter>();
                List<string> paramnames = new List<string>();
                // Each comma-separated item becomes its own @dbN parameter. An N prefix and
                // surrounding quotes are stripped, and doubled quotes are unescaped. For example,
                // "N'Sales', 'O''Brien'" becomes @db0 = Sales and @db1 = O'Brien. A name
                // containing a comma cannot be expressed this way.
                foreach (string item in stritems.Split(','))
                {
                    string name = item.Trim();
                    if (name.StartsWith("N'", StringComparison.OrdinalIgnoreCase)) name = name.Substring(1);
                    if (name.Length >= 2 && name.StartsWith("'") && name.EndsWith("'"))
                        name = name.Substring(1, name.Length - 2).Replace("''", "'");
                    string pname = "@db" + dbparams.Count;
                    paramnames.Add(pname);
                    dbparams.Add(new SqlParameter(pname, name));
                }
                // Unlike the blank-list branch, this filter does not exclude msdb or master, so
                // they appear when named explicitly.
                strsql += " where tb2.database_name in(" + string.Join(",", paramnames) + ") and tb2.type='D'";
                return executeSqlReTable(strsql, "", dbparams.ToArray());
            }
            return executeSqlReTable(strsql, "");
        }
        #endregion

        #region 获取自动备份任务信息 public static DataTable getAutoRunTaskInfo(string strsort) 


        /// <summary>
        /// 获取自动备份任务信息
        /// </summary>
        /// <returns></returns>
        public static DataTable getAutoRunTaskInfo(string strsort)
        {
            // Lists every plan in one task file as rows of name, cycle type, command, id and
            // summary. "mssql" and "mysql" pick their own files, and any other strsort reads the
            // file-backup task file.
            DataTable dt = new DataTable();
            dt.Columns.Add("作业名称");
            dt.Columns.Add("周期频率");
            dt.Columns.Add("操作命令");
            dt.Columns.Add("id");
            dt.Columns.Add("详细信息");
            XmlDocument dc = new XmlDocument();
            if (strsort=="mssql")
                dc.Load(cfgPath + getAppSetting("autoDbBackupTaskFile"));
            else if (strsort=="mysql")
                dc.Load(cfgPath + getAppSetting("autoMysqlBackupTaskFile"));
            else dc.Load(cfgPath + getAppSetting("autoFileTaskFile"));

            // Each child of the document element must be a plan node that myPlanInfo can parse, or
            // the whole listing throws.
            XmlNode root = dc.DocumentElement;
            Hashtable planinfo = new Hashtable();

            foreach (XmlNode xn in root.ChildNodes)
            {
                planinfo = myPlanInfo(xn);
                dt.Rows.Add(planinfo["name"].ToString(), planinfo["cycsort"].ToString(), planinfo["runfunc"], planinfo["id"].ToString(), planinfo["allinfo"].ToString());
            }
            return dt;
        }

        #endregion

        #region 获取自动备份任务信息 public static DataTable getAutoRunTaskInfo(string strsort,string sqlwhere)  过滤

        /// <summary>
        /// 获取自动备份任务信息
        /// </summary>
        /// <returns></returns>
        public static DataTable getAutoRunTaskInfo(string strsort,string sqlwhere)
        {
            // Filtered listing: a plan is included when sqlwhere occurs anywhere in its name,
            // case-sensitively. An empty sqlwhere matches every plan, because IndexOf("") returns
            // 0.
            DataTable dt = new DataTable();
            dt.Columns.Add("作业名称");
            dt.Columns.Add("周期频率");
            dt.Columns.Add("操作命令");
            dt.Columns.Add("id");
            dt.Columns.Add("详细信息");
            XmlDocument dc = new XmlDocument();
            if (strsort == "mssql")
                dc.Load(cfgPath + getAppSetting("autoDbBackupTaskFile"));
            else if (strsort == "mysql")
                dc.Load(cfgPath + getAppSetting("autoMysqlBackupTaskFile"));
            else dc.Load(cfgPath + getAppSetting("autoFileTaskFile"));
            XmlNode root = dc.DocumentElement;
            Hashtable planinfo = new Hashtable();

            foreach (XmlNode xn in root.ChildNodes)
            {
                if (xn.SelectSingleNode("name").InnerText.IndexOf(sqlwhere) > -1 )
                {
                    planinfo = myPlanInfo(xn);
                    dt.Rows.Add(planinfo["name"].ToString(), planinfo["cycsort"].ToString(), planinfo["runfunc"], planinfo["id"].ToString(), planinfo["allinfo"].ToString());
                }
            }
            return dt;
        }

        #endregion

        #region 执行备份 public static void runTimerCommand(string strcommand)
        /// <summary>
        /// 执行备份
        /// </summary>
        public static void runTimerCommand(string strcommand,string sort)
        {
            // Runs one scheduled job from its runfunc string, whose format is key-value pairs
            // separated by dashes. Example:
            // "dbname-Sales-filepath-D:\bak\-uid-sa-upsw-pw-dsn-.-isWinVa-true-". Each value runs
            // from just after "key-" to the next dash, so values cannot contain '-'.
            int x = 0, y = 0;

            try
            {
                #region 切分
                string strdbname = "";
                string strfrompath = "";
                string strtopath = "";
                string strfilename = "";
                string strserver = "";
                string struid = "";
                string strupsw = "";
                string strdsn = "";
                string striswinva = "";
                

                if (sort == "mssql")
                {
                    // The offset is the key length plus one for its dash: "dbname" has 6 letters,
                    // so +7 lands on the first character of the value. Each key is found by its
                    // first occurrence in the whole string.
                    x = strcommand.IndexOf("dbname") + 7;
                    y = strcommand.IndexOf("-", x);
                    strdbname = strcommand.Substring(x, y - x);
                    x = strcommand.IndexOf("filepath") + 9;
                    y = strcommand.IndexOf("-", x);
                    strfrompath = strcommand.Substring(x, y - x);
                    x = strcommand.IndexOf("uid") + 4;
                    y = strcommand.IndexOf("-", x);
                    struid = strcommand.Substring(x, y - x);
                    x = strcommand.IndexOf("upsw") + 5;
                    y = strcommand.IndexOf("-", x);
                    strupsw = strcommand.Substring(x, y - x);
                    x = strcommand.IndexOf("dsn") + 4;
                    y = strcommand.IndexOf("-", x);
                    strdsn = strcommand.Substring(x, y - x);
                    x = strcommand.IndexOf("isWinVa") + 8;
                    y = strcommand.IndexOf("-", x);
                    striswinva = strcommand.Substring(x, y - x);
                }
                else if (sort == "file")
                {
                    // File jobs use frompath, topath and filename keys. editXmlPlanNode writes
                    // runfunc strings in this same "frompath-...-topath-...-filename-...-" layout.
                    x = strcommand.IndexOf("frompath") + 9;
                    y = strcommand.IndexOf("-", x);
                    strfrompath = strcommand.Substring(x, y - x);

                    x = strcommand.IndexOf("topath") + 7;
                    y = strcommand.IndexOf("-", x);
                    strtopath = strcommand.Substring(x, y - x);

                    x = strcommand.IndexOf("filename") + 9;
                    y = strcommand.IndexOf("-", x);
                    strfilename = strcommand.Substring(x, y - x);

                }
                #endregion


                #region 操作
                if (sort == "mssql")
                {
                    // The scheduled backup passes an empty backupsort and uses the server and
                    // login parsed from the command, not the static settings.
                    backupDB(strdbname,strfrompath,"",struid,strupsw,strdsn,striswinva);
                }
                else if (sort == "file")
                {
                    // The archive is written as topath\filename_timestamp.llk, with the timestamp
                    // from GetTodayDateStr.
                    ZipApp.Zip(strfrompath, strtopath + "\\" + strfilename + "_" + GetTodayDateStr() + ".llk", "");
                }
                
                #endregion
            }
            catch 
            {
                // Any failure, whether a missing key, a bad offset or an error from the backup or
                // zip itself, is replaced by this single damaged-configuration exception; the
                // original exception is not attached.
                throw new Exception("配置文件坏损！");
            }
        }
        #endregion

        #region 获取文件类型备份的路径列表 public static ArrayList getFileBackupObjList()

        public static ArrayList getFileBackupObjList()
        {
            // Returns the first column of every row in filebackupobj, in the order the Jet store
            // returns them.
            DataTable dt = executeAccessSqlReTable("select name from filebackupobj");
            ArrayList al = new ArrayList();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                al.Add(dt.Rows[i][0].ToString());
            }
            return al;
        }

        #endregion

        #region 设置app.config的某个配置set public static void setAppSetting(string nodename,string nodevalue)
        /// <summary>
        /// 设置app.config的某个配置set
        /// </summary>
        /// <param name="nodename">节点名称</param>
        /// <param name="nodevalue">节点值</param>
        public static void setAppSetting(string nodename, string nodevalue)
        {
            // Rewrites the value attribute of root/appSettings/add with a matching key in
            // myconfig.xml and saves the file. A key that is not present makes SelectSingleNode
            // return null, and the next line throws. The static settings fields are not updated
            // until initDb runs.
            XmlDocument xd = new XmlDocument();
            xd.Load(cfgPath+"\\myconfig.xml");
            XmlNode xroot = xd.DocumentElement;
            XmlNode nodelist = xd.SelectSingleNode("root/appSettings/add[@key=\"" + nodename + "\"]");
            nodelist.Attributes["value"].Value = nodevalue;
            xd.Save(cfgPath+"\\myconfig.xml");
        }
        #endregion

        #region 获取app.config的某个值 get  public static string getAppSetting(string nodename)
        /// <summary>
        /// 获取app.config的某个值
        /// </summary>
        /// <param name="nodename">节点名称</param>
        /// <returns></returns>
        public static string getAppSetting(string nodename)
        {
            // Reads myconfig.xml from disk on every call, with no caching. A missing key throws a
            // NullReferenceException. The static field initializers call this, so the file must
            // exist before SqlHelper is first used.
            XmlDocument xd = new XmlDocument();
            xd.Load(cfgPath + "\\myconfig.xml");
            XmlNode xroot = xd.DocumentElement;
            XmlNode nodelist = xd.SelectSingleNode("root/appSettings/add[@key=\"" + nodename + "\"]");
            return nodelist.Attributes["value"].Value;
        }

        #endregion

        #region 删除 文件 public static void deleteFile(string file,string strsort)

        public static void deleteFile(string file, string strsort)
        {
            if (strsort == "file")
            {
                if (File.Exists(file)) File.Delete(file);
            }//如果是文件
            else if (strsort == "directory")
            {
                // Directory.Delete without the recursive flag only removes an empty directory and
                // throws IOException otherwise. A strsort other than "file" or "directory" does
                // nothing.
                if (Directory.Exists(file)) Directory.Delete(file);//如果是目录
            }
        }

        #endregion

        #region 判断节点名称是否存在 public static bool isExistNodeName(string sort,string nodename)

        /// <summary>
        /// Reports whether a plan with exactly this name (case-sensitive) exists in the chosen task
        /// file. Any sort other than "file" or "mysql" checks the database task file.
        /// </summary>
        public static bool isExistNodeName(string sort, string nodename)
        {
            bool b = false;
            string strfile = "";
            if (sort == "file") strfile = cfgPath + "\\" + getAppSetting("autoFileTaskFile");
            else if (sort == "mysql") strfile = cfgPath + "\\" + getAppSetting("autoMysqlBackupTaskFile");
            else strfile = cfgPath + "\\" + getAppSetting("autoDbBackupTaskFile");
            XmlDocument dc = new XmlDocument();
            dc.Load(strfile);
            XmlNode root = dc.DocumentElement;
            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                if (root.ChildNodes[i].SelectSingleNode("name").InnerText == nodename)
                {
                    b = true;
                    break;
                }
            }
                return b;
        }

        #endregion

        #region 根据节点名称的计划信息[public static Hashtable getPlanInfoByNodeName(string nodename)]
        /// <summary>
        /// 根据节点名称的计划信息
        /// </summary>
        /// <param name="nodename"></param>
        /// <param name="strsort"></param>
        /// <returns></returns>
        public static Hashtable getPlanInfoByNodeName(string nodename, string strsort)
        {
            // Returns the parsed plan of the first node whose name matches exactly, or an empty
            // Hashtable when none does. A strsort other than file, mssql or mysql leaves strpath
            // empty, and XmlDocument.Load then throws.
            string strpath = "";
            Hashtable ht = new Hashtable();
            #region 获取路径
            if (strsort == "file") strpath = cfgPath + "\\" + getAppSetting("autoFileTaskFile");
            else if (strsort == "mssql") strpath = cfgPath + "\\" + getAppSetting("autoDbBackupTaskFile");
            else if (strsort == "mysql") strpath = cfgPath + "\\" + getAppSetting("autoMysqlBackupTaskFile");
            #endregion

            XmlDocument dc = new XmlDocument();
            dc.Load(strpath);
            XmlNode root = dc.DocumentElement;
            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                if (root.ChildNodes[i].SelectSingleNode("name").InnerText == nodename)
                {
                    ht = myPlanInfo(root.ChildNodes[i]);
                    break;
                }
            }


            return ht;
        }
        #endregion


        #region 根据执行函数获取数据库名称和文件路径   public static Hashtable getObjNameByRunFunc(string strcommand)
        /// <summary>
        /// 根据执行函数获取数据库名称和文件路径
        /// </summary>
        /// <param name="strcommand"></param>
        /// <returns></returns>
        public static Hashtable getObjNameByRunFunc(string strcommand)
        {
            // Pulls the database name and target folder out of a job command. It reads dbsort from
            // myconfig.xml on each call, not from the cached strdbsort field.
            Hashtable ht = new Hashtable();
            int x = 0;
            int y = 0;
            
            
            string strdbname = "";
            string strfilepath = "";
            if (getAppSetting("dbsort") == "mysql")
            {
                // For mysql commands, the text from "--password=" up to the first "-r" is taken,
                // and everything after its first space is the database name. The folder is what
                // follows "-r" plus two characters, up to and including the last backslash. For
                // example, `--password=pw Sales -r "D:\bak\Sales.sql"` yields "Sales" and
                // "D:\bak\".
                x = strcommand.IndexOf("--password=");
                y = strcommand.IndexOf("-r");
                strdbname = strcommand.Substring(x, y - x);
                x = strdbname.IndexOf(" ");
                strdbname = strdbname.Substring(x, strdbname.Length - x).Trim();
                strfilepath = strcommand.Substring(strcommand.IndexOf("-r") + 4, strcommand.LastIndexOf("\\") + 1-strcommand.IndexOf("-r")-4).Trim();
            }
            else
            {
                // Other commands use the same dash-separated key format, and the same +7 and +9
                // offsets, as runTimerCommand.
                x = strcommand.IndexOf("dbname") + 7;
                y = strcommand.IndexOf("-", x);
                strdbname = strcommand.Substring(x, y - x);
                x = strcommand.IndexOf("filepath") + 9;
                y = strcommand.IndexOf("-", x);
                strfilepath = strcommand.Substring(x, y - x);
            }
            ht["filepath"] = strfilepath;
            ht["dbname"] = strdbname;
            return ht;
        }
        #endregion


        #region 检查文件计划的存在性和节点 编辑文件计划节点 public static bool editXmlPlanNode(string oldname,)
        /// <summary>
        /// 编辑文件计划节点 
        /// </summary>
        /// <param name="oldname">原来名称</param>
        /// <param name="newname">新的名称</param>
        /// <returns></returns>
        public static bool editXmlPlanNode(string oldname, string newname)
        {
            // Renames a file plan: it sets the plan's genre attribute, name and runfunc to the new
            // name, keeping frompath and topath from the first returned row. When no row comes
            // back, it shows a message box and returns false.
            string strpath = "";
            string strval = "";
            bool b=false;
            string xmlpath = cfgPath + "\\XMLFile2.xml";
            DataTable dt = executeAccessSqlReTable(xmlpath);
            #region 获得文件类型数据
            if (dt.Rows.Count != 0)
            {
                strval = "frompath-" + dt.Rows[0]["frompath"] + "-topath-" + dt.Rows[0]["topath"] + "-filename-"+newname+"-";
                #endregion
                XmlDocument dc = new XmlDocument();
                dc.Load(strpath);
                XmlNode oldnode = dc.SelectSingleNode("root/myplan[@genre=\"" + oldname + "\"]");
                #region 赋属性
                oldnode.Attributes["genre"].InnerText = newname;
                oldnode.SelectSingleNode("myplan/runfunc").InnerText = strval;
                oldnode.SelectSingleNode("myplan/name").InnerText = newname;
                dc.Save(strpath);
                b=true;
                #endregion
            }
            else MessageBox.Show("该信息不存在！");
            return b;
        }
        #endregion

        #region 读取服务路径 public static string myGetServicePath(string servicename)
        /// <summary>
        /// 读取服务路径
        /// </summary>
        /// <param name="servicename">服务名称</param>
        /// <returns></returns>
        public static string myGetServicePath(string servicename)
        {
            // Reads the ImagePath of a service under ControlSet001 (registry value names ignore
            // case) and keeps the text up to and including the backslash before "\mysqld". It then
            // strips a leading quote. For example, "\"C:\db\bin\mysqld.exe\" --opts" gives
            // "C:\db\bin\". If "\mysqld" is absent, IndexOf returns -1 and the result is an empty
            // string.
            string servicepath = "";
            RegistryKey regkey =   Registry.LocalMachine.OpenSubKey("system\\controlset001\\services\\"+servicename);
            if (regkey != null)
            {

                object costr =  regkey.GetValue("imagepath");
                if (costr != null)
                {
                    servicepath = costr.ToString();
                    servicepath = servicepath.Substring(0, (servicepath.IndexOf("\\mysqld") + 1));
                    if (servicepath.StartsWith("\"")) servicepath = servicepath.Substring(1);
                    return servicepath;
                }
                else throw new Exception("本地无" + servicename + "服务！"); 
            }
            else throw new Exception("本地无" + servicename + "服务！");
 
        }
        #endregion

        #region 判断文件夹是否存在 public static bool isExistPath(string strpath)
        /// <summary>
        /// 判断文件夹是否存在
        /// </summary>
        /// <param name="strpath">路径</param>
        /// <returns>布尔值</returns>
        public static bool isExistPath(string strpath)
        {
            return Directory.Exists(strpath);
        }
        #endregion

        #region 写数据 public static void writeData()

        public static void writeData(string mystr)
        { 

        // Appends mystr without a newline to textbook1.txt in the startup folder; StreamWriter in
        // append mode creates the file if it does not exist.
        string strpath = cfgPath+ "\\textbook1.txt";
        StreamWriter sw = new StreamWriter(strpath,true);
        sw.Write(mystr);
        sw.Close();
        }
        #endregion

        /// <summary>
        /// Static initializers run in textual order, so cfgPath must stay above straccesscon and
        /// the settings fields that read myconfig.xml through it.
        /// </summary>
        public static string cfgPath = Application.StartupPath;
        private static string straccesscon = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + SqlHelper.cfgPath + "\\db\\backupAndcomebackData.dll;";//配置文件之类数据库连接字符串

		/// <summary>
		/// Each of these fields reads myconfig.xml once, when the class initialises; initDb
		/// refreshes all of them except port.
		/// </summary>
		public static string strdbsort=getAppSetting("dbsort");//数据库类型（mssql）或（mysql）
        public static string DSN = getAppSetting("sqlDNS");//数据库服务器 例如 “./sqlexpress”
        public static string port = getAppSetting("sqlport");
        public static string uid = getAppSetting("sqluid");//数据库账号
        public static string psw = getAppSetting("sqlpsw");//数据库密码
        public static string isWinValidate = getAppSetting("winValidate");//是否使用windows身份验证登陆sql
    }
}
