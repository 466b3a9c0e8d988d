// Stand-in for MySQLDriverCS: the members the project calls, handing on to MySqlConnector; it takes the driver's own connection strings (Location=host;Data Source=database;Extended Properties=…).
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace MySQLDriverCS
{
    /// <summary>
    /// Builds a connection string in the driver's syntax.
    /// </summary>
    public class MySQLConnectionString
    {
        private readonly string text;

        public MySQLConnectionString(string server, string database, string login, string pass, int port)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b["Location"] = server;
            b["Data Source"] = database;
            b["User ID"] = login;
            b["Password"] = pass;
            b["Port"] = port;
            text = b.ConnectionString;
        }

        public string AsString { get { return text; } }

        /// <summary>
        /// The driver's keys as MySqlConnector knows them: Location is the host, Data Source the
        /// database; Extended Properties has no counterpart and is dropped.
        /// </summary>
        internal static string ToConnector(string connectionString)
        {
            DbConnectionStringBuilder source = new DbConnectionStringBuilder();
            source.ConnectionString = connectionString ?? "";
            MySqlConnectionStringBuilder target = new MySqlConnectionStringBuilder();
            foreach (string key in source.Keys)
            {
                string value = Convert.ToString(source[key]);
                switch (key.ToLowerInvariant())
                {
                    case "location": target.Server = value; break;
                    case "data source": if (value.Length > 0) target.Database = value; break;
                    case "extended properties": break;
                    default: target[key] = value; break;
                }
            }
            return target.ConnectionString;
        }
    }

    public class MySQLFactory : DbProviderFactory
    {
        public static readonly MySQLFactory Instance = new MySQLFactory();

        public override DbConnection CreateConnection() { return new MySQLConnection(); }
        public override DbCommand CreateCommand() { return new MySQLCommand(); }
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new MySQLDataAdapter(); }
    }

    public class MySQLConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();
        private string connectionString = "";

        public MySQLConnection() { }

        public MySQLConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; Inner.ConnectionString = MySQLConnectionString.ToConnector(value); }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new MySQLCommand(null, this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class MySQLCommand : DbCommand
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private MySQLConnection connection;

        public MySQLCommand() { }

        public MySQLCommand(string cmdText) { inner.CommandText = cmdText; }

        public MySQLCommand(string cmdText, MySQLConnection conn) : this(cmdText) { Connection = conn; }

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (MySQLConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (MySqlTransaction)value; } }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return inner.ExecuteScalar(); }
    }

    /// <summary>
    /// The driver's parameter type; the factory and commands hand out MySqlConnector parameters.
    /// </summary>
    public class MySQLParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class MySQLDataAdapter : DbDataAdapter
    {
    }
}
