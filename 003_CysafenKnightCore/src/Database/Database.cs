/*
 * Abstract base that turns a DbProviderFactory and a connection string into provider-neutral
 * connections, commands and parameters, and runs plain SQL text against them. Each execution
 * method follows the same path. GetOpenConnection creates and opens a fresh connection,
 * GetSqlStringCommand builds a Text command, and PrepareCommand binds the command to that
 * connection. The command is then either filled into a DataSet or run with ExecuteNonQuery. Every
 * call opens and disposes its own connection inside a using block, so no connection is shared
 * between calls. Creating, backing up, restoring and otherwise administering databases is left to
 * provider-specific subclasses.
 */
using System;
using System.Data;
using System.Data.Common;
using Cysafen.Knight.Core.System;

namespace Cysafen.Knight.Core.Database
{
    /// <summary>
    /// 提供对各种数据库操作的公用接口，包括数据库设置，备份，创建，删除等
    /// </summary>
    public abstract class Database
    {
        /// <summary>
        /// These are comma-separated key aliases handed to the ConnectionString wrapper in the
        /// constructor, together with the raw string, in user, password, server order.
        /// </summary>
        private readonly string Server = "location=,server=,data source=";
        private readonly string UserName = "user id=,uid=";
        private readonly string Password = "password=,pwd=";
        protected readonly DbProviderFactory dbProviderFactory;
        protected readonly ConnectionString connectionString;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentNullException("connectionString");
            if (dbProviderFactory == null) throw new ArgumentNullException("dbProviderFactory");
                        
            this.connectionString = new ConnectionString(connectionString, UserName, Password, Server);
            this.dbProviderFactory = dbProviderFactory;
        }

        public string ConnectionString
        {
            // Returns the wrapper's rendering rather than the string passed to the constructor,
            // and CreateConnection assigns exactly this value to every connection it builds.
            get { return connectionString.ToString();  }
        }

        /// <summary>
        /// Each call returns a new, unopened connection that the caller must open and dispose.
        /// </summary>
        public virtual DbConnection CreateConnection()
        {            
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = this.ConnectionString;
            return connection;
        }

        protected DbParameter CreateParameter(string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            // The name goes through BuildParameterName in the one-argument overload, so
            // ConfigureParameter never sets it.
            DbParameter param = CreateParameter(name);
            ConfigureParameter(param, name, dbType, size, direction, nullable, precision, scale, sourceColumn, sourceVersion, value);

            return param;
        }

        protected virtual void ConfigureParameter(DbParameter param, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            param.DbType = dbType;
            param.Size = size;
            // A null value is stored as DBNull.Value so the provider sends a database NULL instead
            // of treating the parameter as unset.
            param.Value = value ?? DBNull.Value;
            param.Direction = direction;
            param.IsNullable = nullable;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
        }

        protected DbParameter CreateParameter(string name)
        {
            DbParameter param = dbProviderFactory.CreateParameter();
            param.ParameterName = BuildParameterName(name);
            return param;
        }

        private DbCommand CreateCommandByCommandType( CommandType commandType, string commandText ){
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            return command;
        }

        /// <summary>
        /// By default the name is left unchanged; derived providers can override this, and
        /// CreateParameter applies it to every parameter it builds.
        /// </summary>
        public virtual string BuildParameterName(string name)
        {
            return name;
        }

        /// <summary>
        /// Only attaches the connection; opening it is the caller's job, done in this class through
        /// GetOpenConnection.
        /// </summary>
        protected static void PrepareCommand(DbCommand command, DbConnection connection)
        {
            if (command == null) throw new ArgumentNullException("command");
            if (connection == null) throw new ArgumentNullException("connection");

            command.Connection = connection;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            if (string.IsNullOrEmpty(query)) throw new ArgumentNullException("query");
            return CreateCommandByCommandType(CommandType.Text, query);
        }

        /// <summary>
        /// On any failure the partly built connection is closed and an English message is written
        /// to the error log. A plain Exception with a fixed message then replaces the provider's
        /// exception, so callers get the same error whatever went wrong.
        /// </summary>
        internal DbConnection GetOpenConnection()
        {
            DbConnection connection = null;
            try
            {                
                connection = CreateConnection();
                connection.Open();
            }
            catch
            {
                if (connection != null) connection.Close();
                Cysafen.Knight.Core.System.Logs log = new Cysafen.Knight.Core.System.Logs();
                log.WriteLog(Cysafen.Knight.Core.System.LogFile.Error, "Can not connect to the database service,please check your connection string for the database!");
                throw new Exception("无法连接到当前的数据库服务，请检查当前的连接设置！");
            }            
            return connection;
        }

        protected DbDataAdapter GetDataAdapter()
        {
            DbDataAdapter dataAdapter = dbProviderFactory.CreateDataAdapter();
            
            return dataAdapter;
        }

        /// <summary>
        /// An empty query is rejected only after the connection has opened; the using blocks still
        /// close it. The returned DataSet stays usable after the connection and adapter are
        /// disposed.
        /// </summary>
        public virtual DataSet DoExecSql(string SqlQuery)
        {
            DataSet ds = new DataSet();
            using (DbConnection connection = this.GetOpenConnection())
            {
                using (DbDataAdapter adap = this.GetDataAdapter() )
                {
                    DbCommand dbc = this.GetSqlStringCommand(SqlQuery);
                    PrepareCommand( dbc, connection);
                    adap.SelectCommand = dbc;
                    adap.Fill(ds);
                    return ds;
                }
            }
        }

        /// <summary>
        /// Returns 1 on success regardless of how many rows changed, and -1 for any exception. That
        /// includes an empty query or a connection failure, which GetOpenConnection has already
        /// logged.
        /// </summary>
        public int ExecQuery(string SqlQuery)
        {
            try
            {
                using (DbConnection connection = this.GetOpenConnection())
                {
                    DbCommand dbCommandWrapper = this.GetSqlStringCommand(SqlQuery);
                    PrepareCommand(dbCommandWrapper, connection);
                    dbCommandWrapper.ExecuteNonQuery();
                    return 1;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Unlike ExecQuery, returns the affected-row count from ExecuteNonQuery and lets
        /// exceptions reach the caller.
        /// </summary>
        public virtual int ExecSqlStr(string SqlQuery)
        {
            using (DbConnection connection = this.GetOpenConnection())
            {
                DbCommand dbCommandWrapper = this.GetSqlStringCommand(SqlQuery);
                PrepareCommand(dbCommandWrapper, connection);
                return this.DoExecuteNonQuery(dbCommandWrapper);
            }
        }

        protected int DoExecuteNonQuery(DbCommand command)
        {
            if (command == null) throw new ArgumentNullException("command");

            DateTime startTime = DateTime.Now;

            int result = command.ExecuteNonQuery();
            return result;
        }

        protected string dbNameCrtByDate( string dbName ){
            // Month and day are not zero-padded, so "shop" on day 5 of month 3 gives "shop-"
            // followed by the year and then "35".
            string timename = DateTime.Now.Year.ToString() +
                DateTime.Now.Month.ToString() +
                DateTime.Now.Day.ToString();
            return string.Format("{0}{1}{2}", dbName, "-", timename);
        }

        #region All abstract methods
        /// <summary>
        /// Each provider implements these; all but Databases report their outcome as a bool.
        /// </summary>
        public abstract bool DataBaseCrt(string DbName, int DbSize, string DbPath, int DbLogSize);
        
        public abstract bool DataBaseEdt(string DbName, string DbOldName, int DbSize, string DbPath, int DbLogSize);

        public abstract bool DataBaseZip(string DbName);

        public abstract bool DataBaseBak(string DbName, string BakPath,bool reName);

        public abstract bool AttachDatabase(string dbPath, string dbName);

        public abstract bool DataBaseRecover(string DbName, string BakPath);

        public abstract bool DataBaseDel(string DbName);
        
        public abstract bool DataBaseExists(string DbName);

        public abstract bool DataBaseUserCrt(string User, string Pwd, string dbName);

        public abstract bool DatabaseStatus(bool IsRun);

        public abstract DataSet Databases();

        #endregion
    }
}
