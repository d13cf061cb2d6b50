/*
 * Passes database connection tests, new-database creation and batched SQL execution straight to
 * static DbHelperSQL methods, with server, credentials and database name supplied on every call.
 */
using System.Collections.Generic;
using GALDALIA.UnionCatalog.Model;
using GALDALIA.DBUtility;

namespace GALDALIA.UnionCatalog.DAL
{
    /// <summary>
    /// Holds no fields, so instances keep no state between calls and any instance gives the same
    /// results.
    /// </summary>
    public class CommonDAL
    {
        
        public bool TestDBConn(string ip, string dbName, string user, string pwd)
        {
            return GALDALIA.DBUtility.DbHelperSQL.TestDBConn(ip, dbName, user, pwd);
        }

        /// <summary>
        /// Overload that also hands the table names to the helper along with the connection
        /// details.
        /// </summary>
        public bool TestDBConn(string ip, string dbName, string user, string pwd, string[] tableNames)
        {
            return GALDALIA.DBUtility.DbHelperSQL.TestDBConn(ip, dbName, user, pwd, tableNames);
        }

        /// <summary>
        /// 创建新数据库
        /// </summary>
        /// <param name="newDBName">新数据库名称</param>
        public bool CreateDB(string ip, string user, string pwd, string newDBName)
        {
            return GALDALIA.DBUtility.DbHelperSQL.CreateDB(ip, user, pwd, newDBName);
        }


        /// <summary>
        /// The int result is whatever DbHelperSQL.ExecuteSqlTran returns for the whole list, which
        /// is passed on as given.
        /// </summary>
        public int ExecuteSqlTran(string ip, string user, string pwd, string dbName, List<string> SQLStringList)
        {
            return DbHelperSQL.ExecuteSqlTran(ip, user, pwd, dbName, SQLStringList);
        }
    }
}
