/*
 * Builds database handles and finds database data directories for the two supported engines.
 * GetInstance turns a DatabaseType into a connected wrapper, and GetDbPath uses it for SQL Server
 * to ask the server where its master database file lives. For MySQL the directory comes from the
 * MySQL manager singleton instead.
 */
using System;
using System.Data;

using Cysafen.Knight.Core.Database;
using Cysafen.Knight.Core.WebComponent;

namespace Cysafen.Knight.Core
{
    /// <summary>
    /// 数据库参数控制器
    /// </summary>
    public class DataBaseController
    {
        public DataBaseController()
        {
        }
        /// <summary>
        /// 获取数据库连接实例
        /// </summary>
        /// <param name="type">数据库类型</param>
        public static Database.Database GetInstance(DatabaseType type)
        {
            Database.Database db = null;
            switch (type)
            {
                case DatabaseType.MsSQL:
                    // SQL Server is reached through Windows integrated security on the instance
                    // name found locally, so no credentials are passed. Any type other than the
                    // two cases returns null.
                    db = new Database.MsSql(string.Format("Data Source={0};Integrated Security=True", DataBaseUtility.GetMSSQLSVREXPInstanceName()));
                    break;
                case DatabaseType.MySQL:
                    db = new MySql(Configuration.Instance.MySqlStr());
                    break;
            }

            return db;
        }

        public static string GetDbPath(DatabaseType type)
        {
            var path = string.Empty;
            switch (type)
            {
                case DatabaseType.MySQL:
                    path = WebComponent.MySqlManager.Instance.GetDbDirectory();
                    // Forward slashes are turned into backslashes so both branches return
                    // Windows-style paths.
                    path = path.Replace("/", @"\");
                    return path;
                case DatabaseType.MsSQL:
                    // The folder of the master database's physical file is used as the data
                    // directory, e.g. C:\Data\master.mdf gives C:\Data after cutting at the last
                    // backslash.
                    DataSet dataSet = GetInstance(DatabaseType.MsSQL).DoExecSql("select physical_name from sys.master_files where name=N'master'");
                    path = dataSet.Tables[0].Rows[0][0].ToString();
                    return path.Substring(0, path.LastIndexOf(@"\"));
                default:
                    return string.Empty;
            }
        }
    }
}
