/*
 * Integration tests for the IDatabase layer, run against a live database that DatabaseFactory
 * creates. One test interleaves two independent transactions and passes as long as no call throws.
 * The other checks that disposing an instance with an open transaction closes its connection and
 * leaves none of its rows behind.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using BusinessPlatform.Core.Database;

namespace BusinessPlatform.Test
{
    /// <summary>
    ///这是 DatabaseTest 的测试类，旨在
    ///包含所有 DatabaseTest 单元测试
    ///</summary>
    [TestClass()]
    public class DatabaseTest
    {

        /// <summary>
        /// Backing field for the TestContext that MSTest assigns to the test class.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        /// <summary>
        ///ExceuteNonQuery 的测试
        ///</summary>
        [TestMethod()]
        public void ExceuteNonQueryTest()
        {
            IDatabase db = DatabaseFactory.CreateDatabase();

            db.BeginTransaction();
            db.ExceuteNonQuery("Insert into SalesOrder (DocEntry) values (1)");
            db.ExceuteNonQuery("Insert into SalesOrderLines (DocEntry,LineNum) values (1,1)");

            // A second, separate instance with its own transaction, committed while the first
            // instance's transaction is still open.
            IDatabase db2 = DatabaseFactory.CreateDatabase();
            db2.BeginTransaction();
            db2.ExceuteNonQuery("Insert into SalesOrder (DocEntry) values (2)");
            db2.ExceuteNonQuery("Insert into SalesOrderLines (DocEntry,LineNum) values (2,1)");
            db2.EndTranscation(TransactionOptions.Commit);

            db.ExceuteNonQuery("Insert into SalesOrder (DocEntry) values (3)");
            db.ExceuteNonQuery("Insert into SalesOrderLines (DocEntry,LineNum) values (3,1)");
            // Nothing is asserted; the test passes if every insert and both transaction ends
            // complete without an exception.
            db.EndTranscation();
        }

        [TestMethod()]
        public void DisposeRollsBackAndClosesTheConnection()
        {
            IDatabase db = DatabaseFactory.CreateDatabase();
            db.BeginTransaction();
            // The CardCode value DisposeTest tags this row, so the later count can find it.
            db.ExceuteNonQuery("Insert into SalesOrder (DocEntry, CardCode) values (-1, 'DisposeTest')");
            db.Dispose();
            // The cast to the concrete Database type is needed to reach Connection, which this
            // code does not use through IDatabase.
            Assert.AreEqual(System.Data.ConnectionState.Closed, ((Database)db).Connection.State);
            // A fresh instance runs the count because the disposed one is closed. Convert.ToInt64
            // accepts whatever numeric type the provider returns for count(*), and a result of 0
            // means the insert did not remain.
            Assert.AreEqual(0L, System.Convert.ToInt64(DatabaseFactory.CreateDatabase().ExceuteScalar("SELECT count(*) FROM SalesOrder WHERE CardCode = 'DisposeTest'")));
        }
    }
}
