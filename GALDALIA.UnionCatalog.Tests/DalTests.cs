/*
 * Tests CommonDAL against the live MariaDB named by TestDb. Each test instance creates its own
 * database with a random name, and Dispose drops it through ExecuteSqlTran. The tests cover
 * creating and opening a database, checking for tables, and transaction rollback.
 */
using System;
using System.Collections.Generic;
using GALDALIA.UnionCatalog.DAL;
using Xunit;

namespace GALDALIA.UnionCatalog.Tests
{
    /// <summary>
    /// The MariaDB server and user that scripts/test.sh sets up on this machine.
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// The host can be overridden by environment variable; the user and password are fixed.
        /// </summary>
        public static readonly string Host = Environment.GetEnvironmentVariable("GALDALIA_DB_HOST") ?? "localhost";
        public const string User = "galdalia";
        public const string Pwd = "galdalia";
    }

    /// <summary>
    /// Each test gets a database of its own, made with CreateDB and dropped afterwards.
    /// </summary>
    public class DalTests : IDisposable
    {
        readonly CommonDAL dal = new CommonDAL();
        /// <summary>
        /// Eight hex digits of a GUID yield names made only of letters, digits and underscores,
        /// which the unquoted DROP DATABASE accepts.
        /// </summary>
        readonly string db = "galdalia_t_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly bool created;

        public DalTests()
        {
            // The result is stored instead of asserted so that the constructor cannot throw; the
            // first test checks it.
            created = dal.CreateDB(TestDb.Host, TestDb.User, TestDb.Pwd, db);
        }

        public void Dispose()
        {
            dal.ExecuteSqlTran(TestDb.Host, TestDb.User, TestDb.Pwd, db, new List<string> { "DROP DATABASE " + db });
        }

        [Fact]
        public void CreateDB_ThenTestDBConnOpensIt()
        {
            Assert.True(created);
            Assert.True(dal.TestDBConn(TestDb.Host, db, TestDb.User, TestDb.Pwd));
            Assert.False(dal.TestDBConn(TestDb.Host, db, TestDb.User, "wrong"));
            // Creating the same name a second time must fail and return false.
            Assert.False(dal.CreateDB(TestDb.Host, TestDb.User, TestDb.Pwd, db));
        }

        [Fact]
        public void TestDBConn_WithTables_FalseWhenOneIsMissing()
        {
            dal.ExecuteSqlTran(TestDb.Host, TestDb.User, TestDb.Pwd, db, new List<string> { "CREATE TABLE book (id INT)" });

            Assert.True(dal.TestDBConn(TestDb.Host, db, TestDb.User, TestDb.Pwd, new[] { "book" }));
            Assert.False(dal.TestDBConn(TestDb.Host, db, TestDb.User, TestDb.Pwd, new[] { "book", "reader" }));
        }

        [Fact]
        public void ExecuteSqlTran_RollsBackWhenAStatementFails()
        {
            dal.ExecuteSqlTran(TestDb.Host, TestDb.User, TestDb.Pwd, db, new List<string> { "CREATE TABLE book (id INT)" });
            var insert = new List<string> { "INSERT INTO book VALUES (1)", "INSERT INTO book VALUES (2)" };

            // Two valid inserts followed by one into a missing table roll back as a whole and give
            // 0. The following DELETE also returning 0 shows that the table stayed empty.
            Assert.Equal(0, dal.ExecuteSqlTran(TestDb.Host, TestDb.User, TestDb.Pwd, db, new List<string>(insert) { "INSERT INTO nosuch VALUES (3)" }));
            Assert.Equal(0, dal.ExecuteSqlTran(TestDb.Host, TestDb.User, TestDb.Pwd, db, new List<string> { "DELETE FROM book" }));

            // Each insert affects one row, so the batch gives 2, and the DELETE then removes both.
            Assert.Equal(2, dal.ExecuteSqlTran(TestDb.Host, TestDb.User, TestDb.Pwd, db, insert));
            Assert.Equal(2, dal.ExecuteSqlTran(TestDb.Host, TestDb.User, TestDb.Pwd, db, new List<string> { "DELETE FROM book" }));
        }
    }
}
