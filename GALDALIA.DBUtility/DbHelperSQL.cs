/*
 * Static helpers for MariaDB/MySQL through MySqlConnector. ReSetStrConn fills the shared
 * connectionString from the application configuration, decrypting it with DESEncrypt when asked.
 * The other methods never read that field: each builds its own connection string from host,
 * database, user and password, opens a connection, runs its commands and disposes the connection
 * before returning. Connection tests and database creation report any failure as false. A failing
 * statement in ExecuteSqlTran rolls back the batch and gives 0.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using MySqlConnector;

namespace GALDALIA.DBUtility
{
	/// <summary>
	/// 数据库访问（MariaDB/MySQL）
	/// </summary>
	public static class DbHelperSQL
	{
		/// <summary>
		/// 应用程序配置中的连接字符串
		/// </summary>
		public static string connectionString;

		/// <summary>
		/// 从应用程序配置文件重新读取连接字符串，ConStringEncrypt为true时先解密
		/// </summary>
		public static void ReSetStrConn()
		{
			// Read from the file: Mono's AppSettings keeps the values of its first read.
			KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings;
			// A missing key gives null through the null-conditional, so with encryption off
			// connectionString becomes null.
			string conn = settings["ConnectionString"]?.Value;
			// The comparison ignores case, so "True" also turns decryption on. Any other value, or
			// a missing key, leaves the text as read.
			if (string.Equals(settings["ConStringEncrypt"]?.Value, "true", StringComparison.OrdinalIgnoreCase))
			{
				// A value that is not Base64 throws here and leaves connectionString at its
				// previous value, because the assignment comes after.
				conn = GALDALIA.Tool.DEncrypt.DESEncrypt.Decrypt(conn);
			}
			connectionString = conn;
		}

		/// <summary>
		/// The builder escapes each value, so a password containing ';' cannot add keys. A null
		/// dbName leaves Database unset, which CreateDB needs for a database that does not exist
		/// yet.
		/// </summary>
		static string ConnString(string ip, string dbName, string user, string pwd)
		{
			var builder = new MySqlConnectionStringBuilder { Server = ip, UserID = user, Password = pwd };
			if (dbName != null) builder.Database = dbName;
			return builder.ConnectionString;
		}

		/// <summary>
		/// 测试数据库连接
		/// </summary>
		public static bool TestDBConn(string ip, string dbName, string user, string pwd)
		{
			// With an empty table list, only the login and the opening of the database are
			// checked.
			return TestDBConn(ip, dbName, user, pwd, new string[0]);
		}

		/// <summary>
		/// 测试数据库连接，并检查指定的表都存在
		/// </summary>
		public static bool TestDBConn(string ip, string dbName, string user, string pwd, string[] tableNames)
		{
			try
			{
				using (var conn = new MySqlConnection(ConnString(ip, dbName, user, pwd)))
				{
					conn.Open();
					foreach (string table in tableNames)
					{
						var cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = @db AND table_name = @table", conn);
						cmd.Parameters.AddWithValue("@db", dbName);
						cmd.Parameters.AddWithValue("@table", table);
						// A zero count means the table is absent. The first missing name returns
						// false, and the using block still disposes the connection.
						if (Convert.ToInt64(cmd.ExecuteScalar()) == 0) return false;
					}
					return true;
				}
			}
			catch (Exception)
			{
				// A wrong password, an unreachable host and an unknown database all end here as
				// the same false.
				return false;
			}
		}

		/// <summary>
		/// 创建新数据库
		/// </summary>
		public static bool CreateDB(string ip, string user, string pwd, string newDBName)
		{
			try
			{
				using (var conn = new MySqlConnection(ConnString(ip, null, user, pwd)))
				{
					conn.Open();
					// 库名是标识符，不能作参数，按反引号规则转义
					new MySqlCommand("CREATE DATABASE `" + newDBName.Replace("`", "``") + "`", conn).ExecuteNonQuery();
					// CREATE DATABASE fails on a name that already exists, so this path returns
					// false for duplicates.
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// 在一个事务中依次执行多条SQL语句，失败时回滚并返回0
		/// </summary>
		/// <returns>影响的总行数</returns>
		public static int ExecuteSqlTran(string ip, string user, string pwd, string dbName, List<string> SQLStringList)
		{
			using (var conn = new MySqlConnection(ConnString(ip, dbName, user, pwd)))
			{
				// Open is outside the try, so connection errors throw to the caller instead of
				// returning 0.
				conn.Open();
				using (MySqlTransaction tx = conn.BeginTransaction())
				{
					try
					{
						int count = 0;
						// All statements share one transaction, and count sums the affected rows;
						// two single-row INSERTs give 2. In MySQL, DDL such as CREATE or DROP
						// commits implicitly, so a later rollback does not undo it.
						foreach (string sql in SQLStringList)
						{
							count += new MySqlCommand(sql, conn, tx).ExecuteNonQuery();
						}
						tx.Commit();
						return count;
					}
					catch (Exception)
					{
						tx.Rollback();
						// A batch that succeeds but touches no rows, such as a CREATE TABLE, also
						// returns 0, so 0 alone does not show failure.
						return 0;
					}
				}
			}
		}
	}
}
