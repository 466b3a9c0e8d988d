/*
 * Gives a MySQL-specific implementation of the Database base class, built on the MySQLDriverCS
 * factory and used for both queries and server administration. Creating, dropping, checking and
 * granting access to databases runs SQL over a connection from GetOpenConnection. Names are
 * escaped with QuoteIdentifier and string values with EscapeLiteral before they go into that SQL.
 * Backup, restore and script runs instead launch mysqldump.exe or mysql.exe, found in the folder
 * of the running mysqld process, through Command.RunCommand. Their password and file arguments are
 * wrapped by QuoteArgument. Most operations report failure as false or -1 rather than throwing.
 */
using Cysafen.Knight.Core.Common;
using Cysafen.Knight.Core.System;
using Cysafen.Knight.Core.WebComponent;
using MySQLDriverCS;
using System;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Cysafen.Knight.Core.Database
{
    /// <summary>
    ///MySQL数据库助理，它使用 MySqlDriveCS 的数据库类型提供数据访问。
    /// </summary>
    public class MySql : Database
    {
        /// <summary>
        ///初始化 <see cref="MySql"></see> 对象的新实例
        /// </summary>
        /// <param name="connectionString">连接字符串。</param>
        public MySql(string connectionString)
            : base(connectionString, MySQLFactory.Instance) { }

        // command & parameter mapping routines
        /// <summary>
        ///创建具有指定属性的 <see cref="MySQLParameter"></see> 对象
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="dbType">参数的 <see cref="DbType"></see></param>
        /// <param name="size">参数类型的大小</param>
        /// <param name="direction">参数方向.</param>
        /// <param name="nullable">参数是否接受空值</param>
        /// <param name="precision">参数精度</param>
        /// <param name="scale">参数标度.</param>
        /// <param name="sourceColumn">参数映射到的源列</param>
        /// <param name="sourceVersion">参数使用的数据集版本.</param>
        /// <param name="value">参数的值.</param>
        /// <returns>实例化的 MySQLParameter</returns>
        protected DbParameter CreateParameter(string name, DbType dbType, int size, ParameterDirection direction,
            bool nullable, byte precision, byte scale, string sourceColumn,
            DataRowVersion sourceVersion, object value)
        {
            // The base CreateParameter(name) result is cast with 'as', so any other parameter type
            // gives null here, and ConfigureParameter then throws NullReferenceException.
            MySQLParameter param = CreateParameter(name) as MySQLParameter;
            ConfigureParameter(param, name, dbType, size, direction, nullable,
                               precision, scale, sourceColumn, sourceVersion, value);
            return param;
        }

        /// <summary>
        ///初始化 <see cref="MySQLParameter"></see>.
        /// </summary>
        /// <param name="param"><see cref="MySQLParameter"></see>参数对象</param>
        /// <param name="name">参数名称</param>
        /// <param name="dbType">参数的 <see cref="DbType"></see></param>
        /// <param name="size">参数类型的大小</param>
        /// <param name="direction">参数方向.</param>
        /// <param name="nullable">参数是否接受空值</param>
        /// <param name="precision">参数精度</param>
        /// <param name="scale">参数标度.</param>
        /// <param name="sourceColumn">参数映射到的源列</param>
        /// <param name="sourceVersion">参数使用的数据集版本.</param>
        /// <param name="value">参数的值.</param>
        protected virtual void ConfigureParameter(MySQLParameter param, string name, DbType dbType, int size, ParameterDirection direction,
            bool nullable, byte precision, byte scale, string sourceColumn,
            DataRowVersion sourceVersion, object value)
        {
            param.DbType = dbType;
            param.Size = size;
            // A null value is stored as DBNull.Value so the driver sends SQL NULL rather than
            // leaving the value unset.
            param.Value = value ?? DBNull.Value;
            param.Direction = direction;
            param.IsNullable = nullable;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
        }

        /// <summary>
        ///创建类型为 <see cref="MySQLCommand"></see> 的 <see cref="DbCommand"></see> 对象
        /// </summary>
        /// <param name="commandType">
        /// <see cref="CommandType"></see> 或有关要对数据源执行的 Transact-SQL 语句或存储过程的信息.
        /// </param>
        /// <param name="commandText">Transact-SQL 语句或存储过程名称</param>
        /// <returns>对应类型的 <see cref="DbCommand"></see> 对象</returns>
        private static MySQLCommand CreateSqlCommandByCommandType(CommandType commandType, string commandText)
        {
            // The command is created with no connection; the caller must attach one before
            // executing it.
            MySQLCommand command = new MySQLCommand(commandText);
            command.CommandType = commandType;
            return command;
        }

        /// <summary>
        /// 将名称包装为 MySQL 标识符。
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // Embedded backticks are doubled and the whole name is wrapped in backticks, so my`db
            // becomes `my``db`; null is treated as an empty name.
            return "`" + (name ?? string.Empty).Replace("`", "``") + "`";
        }

        /// <summary>
        /// 转义 MySQL 字符串常量中的特殊字符。
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            // Backslashes are doubled as well as single quotes, because MySQL treats backslash as
            // an escape character in string literals; O'Brien\x becomes O''Brien\\x.
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 将值包装为命令行中的单个带引号参数。
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Double quotes, CR, LF and NUL are rejected outright because they cannot be carried
            // inside one quoted argument.
            if (value == null || value.IndexOfAny(new[] { '"', '\r', '\n', '\0' }) >= 0)
            {
                throw new ArgumentException("Invalid command line argument.");
            }
            // Trailing backslashes are doubled so the closing quote is not read as escaped:
            // C:\dir\ has one trailing backslash and is emitted as "C:\dir\\".
            int trailing = value.Length - value.TrimEnd('\\').Length;
            return "\"" + value + new string('\\', trailing) + "\"";
        }

        public override bool DataBaseCrt(string DbName, int DbSize, string DbPath, int DbLogSize)
        {
            string SqlExec = string.Format(@"CREATE DATABASE {0}", QuoteIdentifier(DbName));
            // The connection is opened outside the try block, so a failure to connect propagates
            // to the caller instead of returning false.
            using (DbConnection conn = GetOpenConnection())
            {
                try
                {
                    DbCommand cmd = GetSqlStringCommand(SqlExec);
                    PrepareCommand(cmd, conn);
                    this.DoExecuteNonQuery(cmd);
                    return true;
                }
                catch (Exception e)
                {
                    return false;
                }
            }
        }

        public override bool DataBaseEdt(string DbName, string DbOldName, int DbSize, string DbPath, int DbLogSize)
        {
            // Always returns false; no database is changed.
            return false;
        }

        public override bool DataBaseZip(string DbName)
        {
            // Always returns false; nothing is compacted.
            return false;
        }

        public override bool DataBaseBak(string DbName, string BakPath, bool reName)
        {
            try
            {
                //确定备份文件路径
                string dumpFile = BakPath;
                // When reName is false, BakPath is treated as a folder: it is passed through
                // StringEndWith with a backslash, then the database name and Util.DateNow are
                // appended as the file name. Otherwise BakPath is used as the full file name.
                if (!reName)
                {
                    BakPath = StringUtility.StringEndWith(BakPath, "\\");
                    dumpFile = string.Format(@"{0}{1}{2}", BakPath, DbName, Util.DateNow);
                }

                //文件是否存在判断
                string _backDBPath;
                _backDBPath = SystemProcess.GetPathByName(MYSQLPROC);
                // Keeps the mysqld executable's folder up to and including its last backslash and
                // appends the dump tool's file name, so mysqldump.exe must sit beside the running
                // server binary.
                _backDBPath = _backDBPath.Substring(0, _backDBPath.LastIndexOf("\\") + 1) + MYSQLDUMP;
                if (File.Exists(_backDBPath))
                {
                    //备份数据库
                    string CmdText = string.Format("{0} -h {1} -u{2} -p{3} --database {4} >{5}", _backDBPath, connectionString.Server, connectionString.UserName, QuoteArgument(connectionString.Password), QuoteArgument(DbName), QuoteArgument(dumpFile));

                    // Any value from RunCommand is ignored, so true means only that the command
                    // was launched without an exception.
                    Command.RunCommand(CmdText);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public override bool AttachDatabase(string dbPath, string dbName)
        {
            try
            {
                // Database files are copied into a folder named after dbName under the server's
                // data directory. Nothing happens, and false is returned, when the data directory
                // is missing or the target folder already exists.
                string MysqlDataPath = MySqlManager.Instance.GetPath() + "\\data";
                if (Directory.Exists(MysqlDataPath))
                {
                    string dbfilepath = string.Format(@"{0}\{1}", MysqlDataPath, dbName);
                    if (!Directory.Exists(dbfilepath))
                    {
                        Directory.CreateDirectory(dbfilepath);
                        // Only files directly inside dbPath are copied; subfolders are not.
                        string[] files = Directory.GetFiles(dbPath);
                        foreach (var item in files)
                        {
                            // The substring keeps the leading backslash, so D:\src\t.frm is copied
                            // to data\dbName\t.frm.
                            File.Copy(item, dbfilepath + item.Substring(item.LastIndexOf(@"\")));
                        }
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public override bool DataBaseRecover(string DbName, string BakPath)
        {
            try
            {
                //文件是否存在判断
                string _backDBPath;
                _backDBPath = SystemProcess.GetPathByName(MYSQLPROC);
                // Uses mysql.exe from the same folder as mysqld and feeds the backup file to it by
                // input redirection.
                _backDBPath = _backDBPath.Substring(0, _backDBPath.LastIndexOf("\\") + 1) + "mysql.exe";
                if (File.Exists(_backDBPath))
                {
                    //恢复数据库
                    string CmdText = string.Format("{0} -h {1} -u{2} -p{3} --database {4} <{5}", _backDBPath, connectionString.Server, connectionString.UserName, QuoteArgument(connectionString.Password), QuoteArgument(DbName), QuoteArgument(BakPath));

                    Command.RunCommand(CmdText);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public override int ExecSqlStr(string SqlFile)
        {
            try
            {
                //文件是否存在判断
                string _backDBPath;
                _backDBPath = SystemProcess.GetPathByName(MYSQLPROC);
                _backDBPath = _backDBPath.Substring(0, _backDBPath.LastIndexOf("\\") + 1) + "mysql.exe";
                if (File.Exists(_backDBPath))
                {
                    //执行脚本文件
                    string CmdText = string.Format("{0} -h {1} -u{2} -p{3}  < {4}", _backDBPath, connectionString.Server, connectionString.UserName, QuoteArgument(connectionString.Password), QuoteArgument(SqlFile));

                    Command.RunCommand(CmdText);
                    // Returns 1 once the command has been launched and -1 when mysql.exe is not
                    // found or an exception occurs; the script's own result is not inspected.
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        public override bool DataBaseDel(string DbName)
        {
            try
            {
                // IF EXISTS makes dropping an absent database succeed, so true does not mean a
                // database was removed.
                string SqlExec = string.Format(@"DROP DATABASE IF EXISTS {0} ", QuoteIdentifier(DbName));
                // The connection is opened inside the try block, so connection failures also come
                // back as false.
                using (DbConnection conn = GetOpenConnection())
                {
                    DbCommand cmd = GetSqlStringCommand(SqlExec);
                    PrepareCommand(cmd, conn);
                    this.DoExecuteNonQuery(cmd);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public override bool DataBaseExists(string DbName)
        {
            string SqlExec = string.Format("select 1 from information_schema.SCHEMATA where schema_name = '{0}'", EscapeLiteral(DbName));
            using (DbConnection conn = GetOpenConnection())
            {
                try
                {
                    DbCommand cmd = GetSqlStringCommand(SqlExec);
                    PrepareCommand(cmd, conn);
                    // With no matching schema, ExecuteScalar returns null and ToString throws. The
                    // catch turns that into false, so the result is true only when a row is found.
                    int Exec = int.Parse(cmd.ExecuteScalar().ToString());
                    return Exec == 1 ? true : false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public override bool DataBaseUserCrt(string User, string Pwd, string dbName)
        {
            // Two statements go in one command: the grant to the user from any host ('%'), then
            // FLUSH PRIVILEGES.
            string StrSql = string.Format("grant all privileges on {0}.* to '{1}'@'%' identified by '{2}';flush privileges;", QuoteIdentifier(dbName), EscapeLiteral(User), EscapeLiteral(Pwd));
            try
            {
                using (DbConnection conn = GetOpenConnection())
                {
                    DbCommand cmd = GetSqlStringCommand(StrSql);
                    PrepareCommand(cmd, conn);
                    this.DoExecuteNonQuery(cmd);
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 启动（IsRun 为 true）或停止 MySQL 服务
        /// </summary>
        public override bool DatabaseStatus(bool IsRun)
        {
            // The result comes straight from SystemService for the service named by MYSQLSVR.
            return IsRun ? SystemService.StartService(MYSQLSVR) : SystemService.StopService(MYSQLSVR);
        }

        /// <summary>
        /// 所有数据库，一行一个（列 Database）
        /// </summary>
        public override DataSet Databases()
        {
            return DoExecSql("SHOW DATABASES");
        }

        /// <summary>
        /// Windows service name that DatabaseStatus starts and stops.
        /// </summary>
        public readonly static string MYSQLSVR = "MySQL";
        /// <summary>
        /// Process name looked up to find the folder holding the MySQL client tools.
        /// </summary>
        internal readonly static string MYSQLPROC = "mysqld";
        /// <summary>
        /// File name of the dump tool used by DataBaseBak.
        /// </summary>
        internal readonly static string MYSQLDUMP = "mysqldump.exe";
    }
}
