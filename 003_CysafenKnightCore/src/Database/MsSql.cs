/*
 * Implements the SQL Server side of the `Database` base class: create, alter, shrink, back up,
 * restore, attach, drop and list databases, create logins, run script files, and start or stop the
 * SQL Server Windows service. Most operations build a T-SQL batch as text and run it through the
 * base class's `GetOpenConnection`, `GetSqlStringCommand`, `PrepareCommand` and
 * `DoExecuteNonQuery`, each on a connection opened for that one call. Names and literals placed
 * into that text go through `QuoteName` (inside brackets) or `QuoteLiteral` (inside single
 * quotes). Most public methods report success as a bool and turn any exception from inside their
 * `try` into false or -1. `DataBaseEdt` and `DatabaseStatus` also control the Windows service
 * named by `MSSQLSVR` or `MSSQLSVREXP`.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.System;
using System.Collections;
using System.IO;
namespace Cysafen.Knight.Core.Database
{
    /// <summary>
    /// Microsoft SQL Server database.
    /// </summary>
    public class MsSql : Database
    {

        /// <summary>
        /// Windows service names: `MSSQLSVR` for the default instance and `MSSQLSVREXP` for the
        /// SQLEXPRESS named instance. `DataBaseEdt` and `DatabaseStatus` check the default instance
        /// first and fall back to the Express one.
        /// </summary>
        public static readonly string MSSQLSVR = "MSSQLSERVER";
        public static readonly string MSSQLSVREXP = "MSSQL$SQLEXPRESS";


        /// <summary>
        /// Initializes a new instance of the <see cref="MsSqlDababase"/> class with a connection string.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public MsSql(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
        }
        /// <summary>
        /// Create a data parameter.
        /// </summary>
        /// <returns>The created parameter.</returns>
        protected DbParameter CreateParameter(string name, SqlDbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            // The base class makes the named parameter through the SqlClient factory passed to the
            // constructor, so the cast to `SqlParameter` matches that provider.
            SqlParameter param = CreateParameter(name) as SqlParameter;
            ConfigureParameter(param, name, dbType, size, direction, nullable, precision, scale, sourceColumn, sourceVersion, value);
            return param;
        }
        /// <summary>
        /// Set parameters.
        /// </summary>
        protected virtual void ConfigureParameter(SqlParameter param, string name, SqlDbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            param.SqlDbType = dbType;
            param.Size = size;
            // A null value becomes `DBNull.Value`, so the provider sends SQL NULL instead of
            // leaving the parameter without a value.
            param.Value = value ?? DBNull.Value;
            param.Direction = direction;
            param.IsNullable = nullable;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
        }
        private static SqlCommand CreateSqlCommandByCommandType(CommandType commandType, string commandText)
        {
            // The command has no connection yet; the caller must attach one before running it.
            SqlCommand command = new SqlCommand(commandText);
            command.CommandType = commandType;
            return command;
        }
        /// <summary>
        /// 转义方括号内的标识符
        /// </summary>
        private static string QuoteName(string name)
        {
            // Doubles every closing bracket so the name stays one bracketed identifier. For
            // example, "a]b" becomes "a]]b", which is written as [a]]b]. A null name is returned
            // unchanged.
            return name == null ? name : name.Replace("]", "]]");
        }
        /// <summary>
        /// 转义单引号内的字符串
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            // Doubles every single quote so the value stays one T-SQL string literal. For example,
            // "O'Brien" becomes "O''Brien". A null value is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }


        /// <summary>
        /// 数据库创建
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="DbSize">数据库大小</param>
        /// <param name="DbPath">物理文件路径</param>
        /// <param name="DbLogSize">日志文件大小</param>
        /// <returns>创建成功返回 true，否则返回 false</returns>
        public override bool DataBaseCrt(string DbName, int DbSize, string DbPath, int DbLogSize)
        {
            // Adds a trailing backslash so path and name join correctly. For example, "D:\Data"
            // with "Shop" gives "D:\Data\Shop.mdf".
            DbPath = StringUtility.StringEndWith(DbPath, @"\");
            // The connection is opened outside the `try`, so a failure to connect reaches the
            // caller as an exception instead of a false result.
            using (DbConnection connection = GetOpenConnection())
            {
                StringBuilder CreateBatch = new StringBuilder("use master ");
                CreateBatch.Append(" create database [" + QuoteName(DbName) + "]");
                CreateBatch.Append(" on ");
                CreateBatch.Append(" ( ");
                // The logical file names follow the pattern name_mdf and name_ldf. `DataBaseEdt`
                // depends on this pattern when it addresses the files of an existing database.
                CreateBatch.Append(" name = '" + QuoteLiteral(DbName) + "_mdf', ");
                CreateBatch.Append(" filename = '" + QuoteLiteral(DbPath + DbName) + ".mdf', ");
                CreateBatch.Append(" size = 3MB, ");
                // Each file starts at 3 MB and grows by 1 MB at a time, up to the maximum size
                // given in MB.
                CreateBatch.Append(" maxsize = " + DbSize + "MB, ");
                CreateBatch.Append(" filegrowth = 1MB ");
                CreateBatch.Append(" ) ");
                CreateBatch.Append(" log on ");
                CreateBatch.Append(" ( ");
                CreateBatch.Append(" name = '" + QuoteLiteral(DbName) + "_ldf', ");
                CreateBatch.Append(" filename = '" + QuoteLiteral(DbPath + DbName) + ".ldf', ");
                CreateBatch.Append(" size = 3MB, ");
                CreateBatch.Append(" maxsize = " + DbLogSize + "MB, ");
                CreateBatch.Append(" filegrowth = 1MB ");
                CreateBatch.Append(" ) ");
                try
                {
                    // The whole CREATE DATABASE text runs as one batch on the connection opened
                    // above.
                    DbCommand TableStructur = GetSqlStringCommand(CreateBatch.ToString());
                    PrepareCommand(TableStructur, connection);
                    DoExecuteNonQuery(TableStructur);
                    return true;
                }
                catch
                {
                    // Any SQL error, such as a database or file that already exists, is reported
                    // only as false.
                    return false;
                }
            }
        }
        /// <summary>
        /// 数据库修改
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="DbOldName">原数据库名</param>
        /// <param name="DbSize">数据库大小</param>
        /// <param name="DbPath">物理文件路径</param>
        /// <param name="DbLogSize">日志文件大小</param>
        /// <returns>修改成功返回 true，否则返回 false</returns>
        public override bool DataBaseEdt(string DbName, string DbOldName, int DbSize, string DbPath, int DbLogSize)
        {
            // The target directory gets a trailing backslash so that DbPath + DbName forms the new
            // file path.
            DbPath = StringUtility.StringEndWith(DbPath, @"\");
            // Reads the current physical files of the database under its old name. The rows are
            // collected into `arrPath`, and the code treats row 0 as the data file and row 1 as
            // the log file.
            string cmdStr = string.Format("use master \r\n SELECT * FROM sys.master_files WHERE database_id = DB_ID('{0}')", QuoteLiteral(DbOldName));
            ArrayList arrPath = new ArrayList();
            StringBuilder editBatch = new StringBuilder("use master \r\n");
            try
            {
                using (DbConnection connection = this.GetOpenConnection())
                {
                    DbCommand nameCmd = GetSqlStringCommand(cmdStr);
                    PrepareCommand(nameCmd, connection);
                    DbDataReader dr = nameCmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // If the old database does not exist, no rows are read, and the later
                        // `arrPath[0]` throws. The catch then returns false.
                        arrPath.Add(dr["physical_name"]);
                    }
                    dr.Close();
                    // The database is renamed only when the name actually changes. Both MODIFY
                    // FILE statements then refer to the database by its new name.
                    if (!DbName.Equals(DbOldName)) editBatch.Append(string.Format("alter database [{0}]\r\n MODIFY NAME=[{1}];\r\n", QuoteName(DbOldName), QuoteName(DbName)));
                    // Renames the logical files from oldname_mdf and oldname_ldf (the pattern set
                    // by `DataBaseCrt`) to the new name, sets the maximum sizes, and records new
                    // physical paths. SQL Server uses recorded paths only the next time the
                    // database starts, which is why the files are then moved while the service is
                    // stopped.
                    editBatch.Append(string.Format("alter database [{0}]\r\n MODIFY FILE(NAME=[{1}_mdf],NEWNAME=[{2}_mdf],MAXSIZE={3}MB,FILENAME=N'{4}{5}.mdf')", QuoteName(DbName), QuoteName(DbOldName), QuoteName(DbName), DbSize, QuoteLiteral(DbPath), QuoteLiteral(DbName)));
                    editBatch.Append(string.Format("alter database [{0}]\r\n MODIFY FILE(NAME=[{1}_ldf],NEWNAME=[{2}_ldf],MAXSIZE={3}MB,FILENAME=N'{4}{5}.ldf')", QuoteName(DbName), QuoteName(DbOldName), QuoteName(DbName), DbLogSize, QuoteLiteral(DbPath), QuoteLiteral(DbName)));
                    DbCommand editCmd = GetSqlStringCommand(editBatch.ToString());
                    PrepareCommand(editCmd, connection);
                    DoExecuteNonQuery(editCmd);
                    // The move is skipped when the current data file already sits at the target
                    // path. For example, this happens when only the sizes change and the name and
                    // directory stay the same.
                    if (!arrPath[0].ToString().StartsWith(string.Format("{0}{1}.mdf", DbPath, DbName)))
                    {
                        // The default instance is preferred. If neither service exists, or the
                        // service does not stop, the files are not moved but the method still
                        // returns true.
                        if (SystemService.ExistService(MSSQLSVR))
                        {
                            if (SystemService.StopService(MSSQLSVR))
                            {
                                // The files can only be moved while the instance is stopped. The
                                // service is started again even when a move fails.
                                try
                                {
                                    // A failed move throws through the `finally`, which restarts
                                    // the service, and then reaches the outer catch, so the method
                                    // returns false.
                                    File.Move(arrPath[0].ToString(), string.Format("{0}{1}.mdf", DbPath, DbName));
                                    File.Move(arrPath[1].ToString(), string.Format("{0}{1}.ldf", DbPath, DbName));
                                }
                                finally
                                {
                                    SystemService.StartService(MSSQLSVR);
                                }
                            }
                        }
                        else if (SystemService.ExistService(MSSQLSVREXP))
                        {
                            if (SystemService.StopService(MSSQLSVREXP))
                            {
                                try
                                {
                                    File.Move(arrPath[0].ToString(), string.Format("{0}{1}.mdf", DbPath, DbName));
                                    File.Move(arrPath[1].ToString(), string.Format("{0}{1}.ldf", DbPath, DbName));
                                }
                                finally
                                {
                                    SystemService.StartService(MSSQLSVREXP);
                                }
                            }
                        }
                    }
                    // True means the ALTER batch succeeded. Files may or may not have been moved,
                    // depending on the service checks above.
                    return true;
                }
            }
            catch
            {
                // Any failure, including a missing old database or a failed file move, is reported
                // only as false.
                return false;
            }
        }
        /// <summary>
        /// 数据库压缩
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <returns>压缩成功返回 true，否则返回 false</returns>
        public override bool DataBaseZip(string DbName)
        {
            try
            {
                // Runs DBCC SHRINKDATABASE from master on the bracketed database name, with no
                // target percentage.
                string zipStr = string.Format(@"USE MASTER DBCC SHRINKDATABASE ([{0}])", QuoteName(DbName));
                using (DbConnection connection = GetOpenConnection())
                {
                    DbCommand zipCmd = GetSqlStringCommand(zipStr);
                    PrepareCommand(zipCmd, connection);
                    DoExecuteNonQuery(zipCmd);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 数据库备份
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="BakPath">备份的物理路径</param>
        /// <param name="reName">为 true 时 BakPath 为完整文件路径，否则按当前日期和时间生成文件名</param>
        /// <returns>备份成功返回 true，否则返回 false</returns>
        public override bool DataBaseBak(string DbName, string BakPath, bool reName)
        {
            try
            {
                // Only in directory mode does the path get a trailing backslash; a full file path
                // given with `reName` true is used as-is.
                if (!reName) BakPath = StringUtility.StringEndWith(BakPath, @"\");
                string bakStr = string.Empty;
                // In directory mode the .bak file name comes from `dbNameCrtByDate`. WITH FORMAT
                // in both forms writes a new media header, overwriting any existing backup sets in
                // that file.
                if (!reName)
                    bakStr = string.Format("use master BACKUP DATABASE [{0}] TO DISK='{1}{2}.bak' WITH FORMAT;", QuoteName(DbName), QuoteLiteral(BakPath), QuoteLiteral(dbNameCrtByDate(DbName)));
                else
                    bakStr = string.Format("use master BACKUP DATABASE [{0}] TO DISK='{1}' WITH FORMAT;", QuoteName(DbName), QuoteLiteral(BakPath));
                using (DbConnection connection = this.GetOpenConnection())
                {
                    DbCommand bakCmd = GetSqlStringCommand(bakStr);
                    PrepareCommand(bakCmd, connection);
                    DoExecuteNonQuery(bakCmd);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Attaches an existing data file named dbName.mdf from dbPath, using CREATE DATABASE ...
        /// FOR ATTACH. Only the .mdf is listed, so SQL Server locates the log from the data file.
        /// Returns false on any SQL error; a failure to connect is thrown.
        /// </summary>
        public override bool AttachDatabase(string dbPath, string dbName)
        {
            dbPath = StringUtility.StringEndWith(dbPath, @"\");
            using (DbConnection connection = GetOpenConnection())
            {
                StringBuilder existBatch = new StringBuilder("use master \r\n");
                existBatch.Append("Create Database [" + QuoteName(dbName) + "] on \r\n");
                existBatch.Append("(");
                // The path gets a trailing backslash above, so "D:\Data" with "Shop" gives
                // 'D:\Data\Shop.mdf'.
                existBatch.Append("FILENAME ='" + QuoteLiteral(dbPath + dbName) + ".mdf'");
                existBatch.Append(")FOR ATTACH");
                try
                {
                    DbCommand existCmd = GetSqlStringCommand(existBatch.ToString());
                    PrepareCommand(existCmd, connection);
                    DoExecuteNonQuery(existCmd);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Restores a database from a backup file, replacing any existing database of that name.
        /// Other sessions are killed first, because RESTORE needs exclusive use of the database.
        /// </summary>
        public override bool DataBaseRecover(string DbName, string BakPath)
        {
            try
            {
                //执行 还原命令
                string recoverStr = string.Format("use master RESTORE DATABASE [{0}] FROM DISK='{1}' WITH REPLACE ", QuoteName(DbName), QuoteLiteral(BakPath));
                using (DbConnection connection = GetOpenConnection())
                {
                    //执行终止所有连接到指定数据库的线程
                    StringBuilder killExe = new StringBuilder("use master\r\n");
                    // The kill batch starts in master, so this connection's own session is not in
                    // the target database and is not killed.
                    killExe.Append("declare @spid int\r\n");
                    killExe.Append("declare getspid SCROLL cursor for \r\n");
                    // Collects the session ids of every process whose database is the one being
                    // restored. The name goes into an N'' literal escaped by `QuoteLiteral`.
                    killExe.Append("select spid from sysprocesses where dbid in (select dbid from sysdatabases where name=N'" + QuoteLiteral(DbName) + "')\r\n");
                    killExe.Append("open getspid\r\n");
                    killExe.Append("fetch next from getspid into @spid\r\n");
                    killExe.Append("while @@fetch_status<>-1 \r\n");
                    killExe.Append("begin\r\n");
                    // KILL does not accept a variable directly, so the statement is built as text
                    // with the spid and run through exec.
                    killExe.Append("exec('kill '+@spid)\r\n");
                    killExe.Append("fetch next from getspid into @spid\r\n");
                    killExe.Append("end\r\n");
                    killExe.Append("close getspid \r\n");
                    killExe.Append("deallocate getspid");
                    DbCommand KillCmd = GetSqlStringCommand(killExe.ToString());
                    PrepareCommand(KillCmd, connection);
                    DoExecuteNonQuery(KillCmd);

                    //指定数据库恢复备份。
                    DbCommand recoverCmd = GetSqlStringCommand(recoverStr);
                    PrepareCommand(recoverCmd, connection);
                    // Runs on the same connection right after the kill batch, so there is no
                    // window in which this code reconnects. WITH REPLACE lets the restore
                    // overwrite an existing database even if it came from a different source.
                    DoExecuteNonQuery(recoverCmd);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 执行sql文件
        /// </summary>
        /// <param name="SqlFile">sql文件路径</param>
        /// <returns>失败小于0，成功返回1，使用连接的数据库不包含此语句：只对连接数据库有效</returns>
        public override int ExecSqlStr(string SqlFile)
        {
            // The reader, and with it the file, is closed in the finally block below.
            FileStream fs = new FileStream(SqlFile, FileMode.Open);
            StreamReader sw = new StreamReader(fs);
            StringBuilder sb = new StringBuilder();
            string readline = " ";
            // The file and the connection are opened before the `try`. A missing file or a failed
            // connection therefore throws to the caller instead of returning -1.
            DbConnection Connection = this.GetOpenConnection();
            try
            {
                // One command object on one connection is reused for every batch; only its
                // `CommandText` changes.
                DbCommand sqlCmd = dbProviderFactory.CreateCommand();
                sqlCmd.CommandType = CommandType.Text;
                PrepareCommand(sqlCmd, Connection);
                int a = 0;
                while ((readline = sw.ReadLine()) != null)
                {
                    // A line that is only GO, in any letter case and with surrounding spaces, ends
                    // a batch. Text such as "GO -- note" does not end one and is kept as SQL. For
                    // example, "CREATE TABLE t(x int)", then "go", then "INSERT t VALUES(1)" runs
                    // as two batches.
                    if (readline.Trim().ToUpper() != "GO")
                    {
                        sb.AppendLine(readline);
                        continue;
                    }
                    else
                    {
                        sqlCmd.CommandText = sb.ToString();
                        DoExecuteNonQuery(sqlCmd);
                        // The buffer is cleared so the next batch starts empty. The counter `a`
                        // records that at least one GO was seen.
                        sb.Remove(0, sb.Length);
                        a++;
                    }
                }
                // Text after the last GO runs as a last batch; a file with no GO at all runs as
                // one batch.
                if (a == 0 || sb.ToString().Trim().Length > 0)
                {
                    sqlCmd.CommandText = sb.ToString();
                    DoExecuteNonQuery(sqlCmd);
                }
                return 1;
            }
            catch
            {
                // The first failing batch stops the run and returns -1; batches that ran before it
                // are not undone.
                return -1;
            }
            finally
            {
                // The connection is disposed, and closing the reader also closes the `FileStream`,
                // whether the run succeeded or failed.
                if (Connection != null) Connection.Dispose();
                sw.Close();
            }
        }
        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        public override bool DataBaseDel(string DbName)
        {
            try
            {
                // DROP DATABASE fails while other sessions use the database; that failure is
                // returned as false.
                string delStr = string.Format("use master DROP DATABASE [{0}] ", QuoteName(DbName));
                using (DbConnection connection = GetOpenConnection())
                {
                    DbCommand delCmd = GetSqlStringCommand(delStr);
                    PrepareCommand(delCmd, connection);
                    DoExecuteNonQuery(delCmd);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <returns>true-存在；false-不存在</returns>
        public override bool DataBaseExists(string DbName)
        {
            try
            {
                // Unlike the other methods, the name is passed as the @name parameter instead of
                // being quoted into the text.
                string whereStr = "select count(*) from sysdatabases where name=@name";
                using (DbConnection connection = GetOpenConnection())
                {
                    DbCommand whereCmd = dbProviderFactory.CreateCommand();
                    whereCmd.CommandType = CommandType.Text;
                    whereCmd.CommandText = whereStr;
                    DbParameter nameParam = whereCmd.CreateParameter();
                    nameParam.ParameterName = "@name";
                    // A null name is sent as SQL NULL, which matches no row, so the count is 0.
                    nameParam.Value = (object)DbName ?? DBNull.Value;
                    whereCmd.Parameters.Add(nameParam);
                    PrepareCommand(whereCmd, connection);
                    // The count is converted to bool: 0 gives false and any positive count gives
                    // true. Errors also give false, so a failed query looks the same as a missing
                    // database.
                    return Convert.ToBoolean(whereCmd.ExecuteScalar());
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 创建数据库用户及权限
        /// </summary>
        /// <param name="User"></param>
        /// <param name="Pwd"></param>
        /// <param name="dbName"></param>
        /// <returns></returns>
        public override bool DataBaseUserCrt(string User, string Pwd, string dbName)
        {
            try
            {
                // Calls sp_addlogin with login name, password and default database, each escaped
                // into a quoted literal. This creates a server login only.
                string userStr = string.Format("use master\r\n exec sp_addlogin '{0}','{1}','{2}';", QuoteLiteral(User), QuoteLiteral(Pwd), QuoteLiteral(dbName));
                using (DbConnection connection = GetOpenConnection())
                {
                    DbCommand userCmd = GetSqlStringCommand(userStr);
                    PrepareCommand(userCmd, connection);
                    DoExecuteNonQuery(userCmd);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 启动（IsRun 为 true）或停止已安装的 SQL Server 服务（默认实例优先）
        /// </summary>
        public override bool DatabaseStatus(bool IsRun)
        {
            // Uses the default instance when its service exists; otherwise it uses the Express
            // service name without checking that it exists.
            string service = SystemService.ExistService(MSSQLSVR) ? MSSQLSVR : MSSQLSVREXP;
            return IsRun ? SystemService.StartService(service) : SystemService.StopService(service);
        }

        /// <summary>
        /// 所有数据库，一行一个（列 name）
        /// </summary>
        public override DataSet Databases()
        {
            // Returns the DataSet from `DoExecSql` for the sys.databases query, with one row per
            // database in a single name column.
            return DoExecSql("select name from sys.databases");
        }
    }
}
