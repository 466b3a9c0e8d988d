/*
 * Static helper that builds a site's database on SQL Server or MySQL through two shared static
 * connections, one per server type. The caller first connects, may check whether the name already
 * exists, and then creates the database. Both create methods run on the connection opened earlier
 * and close it when they succeed. Every method except the two name checks catches failures and
 * returns false rather than throwing.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mirevo.RemoteManager.Controls;
using MySQLDriverCS;
using System.Data.SqlClient;

namespace Mirevo.RemoteManager.SiteManager
{
	class DatabaseHelper
	{
		#region 数据库连接

		//sql server数据库连接对象
		private static System.Data.SqlClient.SqlConnection mssqlConn;

		//mysql数据库连接对象
        private static MySQLConnection mysqlConn;

		/// <summary>
		/// 连接SQLSERVER数据库
		/// </summary>
		public static bool ConnectMSSQLDatabase(string serverName, bool isWinValidate, string userName, string password)
		{
			// Sample result: serverName ".\SQLEXPRESS" with Windows login gives "Data
			// Source=.\SQLEXPRESS;Integrated Security=True".
			string connstr = "Data Source=" + serverName + ";";
			if (isWinValidate)
				connstr += "Integrated Security=True";
			else
				connstr += "User ID=" + userName + ";PWD=" + password;
			try
			{
				// An existing open connection is reused and the new arguments are ignored. A
				// connection closed by CloseMSSQLDbConnection reports Closed, so it is replaced
				// here.
				if (mssqlConn == null || mssqlConn.State == System.Data.ConnectionState.Closed)
				{
					mssqlConn = new System.Data.SqlClient.SqlConnection(connstr);
					mssqlConn.Open();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 创建网站所属数据库
		/// </summary>
        public static bool CreateMSSQLDatabase(string databaseName, string databaseSize, string logSize, string databaseDirPath)
		{
			try
			{
                    // Path normalising: "D:/db" becomes "D:\db\", so the file names below can be
                    // appended directly.
                    if (databaseDirPath.Contains("/"))
                    {
                        databaseDirPath = databaseDirPath.Replace("/","\\");
                    }
                    if (!databaseDirPath.EndsWith("\\"))
                    {
                        databaseDirPath += "\\";
                    }

                // Brackets quote the identifier and a "]" inside is doubled, so "a]b" becomes
                // [a]]b]. Single quotes are doubled for the string literals.
                string quotedName = "[" + databaseName.Replace("]", "]]") + "]";
                string escapedName = databaseName.Replace("'", "''");
                string escapedDirPath = databaseDirPath.Replace("'", "''");
				System.Text.StringBuilder sbsqlStr = new System.Text.StringBuilder("use master ");
				sbsqlStr.Append(" create database " + quotedName);
				sbsqlStr.Append(" on ");
				sbsqlStr.Append(" ( ");
				sbsqlStr.Append(" name = '" + escapedName + "_mdf', ");
				sbsqlStr.Append(" filename = '" + escapedDirPath + escapedName + ".mdf', ");
				sbsqlStr.Append(" size = 3MB, ");
				// A size that is not a whole number makes int.Parse throw, and the method returns
				// false without running anything.
				sbsqlStr.Append(" maxsize = " + int.Parse(databaseSize) + "MB, ");
				sbsqlStr.Append(" filegrowth = 1MB ");
				sbsqlStr.Append(" ) ");
				sbsqlStr.Append(" log on ");
				sbsqlStr.Append(" ( ");
				sbsqlStr.Append(" name = '" + escapedName + "_ldf', ");
				sbsqlStr.Append(" filename = '" + escapedDirPath + escapedName + ".ldf', ");
				sbsqlStr.Append(" size = 3MB, ");
				sbsqlStr.Append(" maxsize = " + int.Parse(logSize) + "MB, ");
				sbsqlStr.Append(" filegrowth = 1MB ");
				sbsqlStr.Append(" ) ");

                // Needs mssqlConn opened by ConnectMSSQLDatabase first. With name "shop" the files
                // are shop.mdf and shop.ldf, with logical names shop_mdf and shop_ldf.
                SqlCommand cmd = new SqlCommand(sbsqlStr.ToString(), mssqlConn);
                cmd.ExecuteNonQuery();
                CloseMSSQLDbConnection();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

        /// <summary>
        /// 根据数据库名称查询是否已存在
        /// </summary>
        public static object CheckMSSQLDatabaseName(string databaseName)
        {
            // "use master" runs in the same batch, so the lookup works whatever database the
            // connection is on.
            System.Text.StringBuilder sbsqlStr = new System.Text.StringBuilder("use master  select * from sysdatabases where name = @databaseName");
            SqlCommand cmd = new SqlCommand(sbsqlStr.ToString(), mssqlConn);
            cmd.Parameters.AddWithValue("@databaseName", (object)databaseName ?? DBNull.Value);
            // Gives the first column of the first matching row, or null when no database has that
            // name. Errors are not caught here.
            return cmd.ExecuteScalar();
            
        }

		public static bool CloseMSSQLDbConnection()
		{
			try
			{
                if (mssqlConn != null)
                {
                    mssqlConn.Close();
                    mssqlConn.Dispose();
                }
				return true;
			}
			catch
			{
				return false;
			}
        }

		#endregion

		#region MYSQL数据库连接

		public static bool ConnectMySQLDatabase(string serverName, string userName, string password, int port)
		{
			try
			{
                // The connection opens on the "mysql" system database. Null arguments become empty
                // strings.
                string connstr = new MySQLDriverCS.MySQLConnectionString(serverName ?? "", "mysql", userName ?? "", password ?? "", port).AsString;
                mysqlConn = new MySQLConnection(connstr);
                mysqlConn.Open();
                return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 创建网站所属数据库
		/// </summary>
		public static bool CreateMySQLDatabase(string databaseName)
		{
			try
			{
                // Backticks quote the name and an inner backtick is doubled, so a`b becomes
                // `a``b`.
                string strsql = "CREATE DATABASE `" + databaseName.Replace("`", "``") + "`;";
                MySQLCommand cmd = new MySQLCommand(strsql, mysqlConn);
                cmd.ExecuteNonQuery();
                mysqlConn.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}


        /// <summary>
        /// 根据数据库名称查询是否已存在
        /// </summary>
        public static object CheckMySQLDatabaseName(string databaseName)
        {
            // Backslashes are escaped before quotes. The other order would double the backslash
            // that was just added in front of a quote.
            string escapedName = (databaseName ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            string strsql = "SHOW DATABASES LIKE '" + escapedName + "';";
            MySQLCommand cmd = new MySQLCommand(strsql, mysqlConn);
            return cmd.ExecuteScalar();

        }

        public static bool CloseMySQLDbConnection()
		{
			try
			{
                if (mysqlConn != null)
                {
                    mysqlConn.Close();
                    mysqlConn.Dispose();
                }
				return true;
			}
			catch
			{
				return false;
			}
        }

		#endregion
	}
}
