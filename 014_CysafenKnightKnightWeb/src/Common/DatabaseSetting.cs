namespace Cysafen.Knight.KnightWeb.Common
{
    using System.Xml.Serialization;
    using Cysafen.Knight.KnightWeb.KnightServer;

    /// <summary>
    /// 数据库设置
    /// </summary>
    [System.Serializable]
    public class DatabaseSetting
    {
        /// <summary>
        /// Any of these fields can be null until it is set.
        /// </summary>
        private string _mssqlPath; //MS SQL 安装路径
        private string _mssqlBakPath; //MS SQL 备份路径
        private string _mysqlPath; //MY SQL 安装路径
        private string _mysqlBakPath; //MY SQL 备份路径
        /// <summary>
        /// mssql安装路径
        /// </summary>
        public string MssqlPath
        {
            get { return _mssqlPath; }
            set { _mssqlPath = value; }
        }
        /// <summary>
        /// mssql备份路径
        /// </summary>
        public string MssqlBakPath
        {
            get { return _mssqlBakPath; }
            set { _mssqlBakPath = value; }
        }
        /// <summary>
        /// mysql安装路径
        /// </summary>
        public string MysqlPath
        {
            get { return _mysqlPath; }
            set { _mysqlPath = value; }
        }
        /// <summary>
        /// mysql备份路径
        /// </summary>
        public string MysqlBakPath
        {
            get { return _mysqlBakPath; }
            set { _mysqlBakPath = value; }
        }
    }
}
