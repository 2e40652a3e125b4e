/*
 * Checks the SQL that DataPortal writes for the SalesOrderLine mapping without touching a
 * database, and checks conversions between enum values and their stored codes. One helper builds a
 * statement for a query type; the other builds a SELECT whose conditions are filled, in order, by
 * lambdas. The expected strings are exact, so any change of spacing, case or parameter naming in
 * DataPortal shows up here.
 */
using System;
using System.Data;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using BusinessPlatform.Common;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.Criteria;
using BusinessPlatform.Core.EntityParser;
using BusinessPlatform.Test.SalesOrder;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test
{
    /// <summary>
    /// The rules the jobs rest on: the SQL that DataPortal writes, and enum values to and from their stored codes.
    /// </summary>
    [TestClass]
    public class DataPortalTest
    {
        /// <summary>
        /// A null database is enough, because the query text is only read and never executed.
        /// </summary>
        private static string Sql(DataPortalType type)
        {
            return new DataPortal(null, ((IBusinessObjectProperties)new SalesOrderLine()).PropertiesManager, type).GetQueryString();
        }

        /// <summary>
        /// Each lambda fills one new condition. Properties left unset keep their defaults, EQUAL
        /// and AND, as the expected strings show.
        /// </summary>
        private static string Select(params Action<ICondition>[] conditions)
        {
            ICriteria criteria = new Criteria();
            foreach (Action<ICondition> fill in conditions) fill(criteria.Conditions.New());
            return new DataPortal(null, ((IBusinessObjectProperties)new SalesOrderLine()).PropertiesManager, criteria).GetQueryString();
        }

        [TestMethod]
        public void InsertAndDeleteGoByTheMappedFieldsAndKeys()
        {
            // Columns are bracketed and listed in property order, and each value is a parameter
            // named after its field.
            StringAssert.StartsWith(Sql(DataPortalType.INSERT), "INSERT INTO SalesOrderLines ([DocEntry],[LineNum],[VisOrder],");
            StringAssert.EndsWith(Sql(DataPortalType.INSERT), ",@Price,@Quantity,@LineTotal)");
            // DELETE matches only on the primary key and union key fields.
            Assert.AreEqual("DELETE FROM SalesOrderLines Where DocEntry = @DocEntry And LineNum = @LineNum", Sql(DataPortalType.DELETE));
            // Without a query type, the portal writes no SQL.
            Assert.AreEqual("", new DataPortal(((IBusinessObjectProperties)new SalesOrderLine()).PropertiesManager).GetQueryString());
        }

        [TestMethod]
        public void SelectWritesEachOperatorRelationshipAndBracket()
        {
            // Without criteria, the SELECT has no Where and ends with a space after the bracketed
            // table name.
            StringAssert.EndsWith(Sql(DataPortalType.SELECT), "[LineTotal] FROM [SalesOrderLines] ");
            var expected = new[]
            {
                Tuple.Create(EnumOperateSymbol.EQUAL, "Price = @Price_1"),
                Tuple.Create(EnumOperateSymbol.GRATER_THAN, "Price > @Price_1"),
                Tuple.Create(EnumOperateSymbol.LESS_THAN, "Price < @Price_1"),
                Tuple.Create(EnumOperateSymbol.GRATER_EQUAL, "Price >= @Price_1"),
                Tuple.Create(EnumOperateSymbol.LESS_EQUAL, "Price <= @Price_1"),
                Tuple.Create(EnumOperateSymbol.NOT_EQUAL, "Price <> @Price_1"),
                Tuple.Create(EnumOperateSymbol.CONTAIN, "Price Like '%' + @Price_1 + '%'"),
                Tuple.Create(EnumOperateSymbol.NOT_CONTAIN, "Price Not like '%' + @Price_1 + '%'"),
                Tuple.Create(EnumOperateSymbol.CONTAIN_START, "Price Like @Price_1 + '%'"),
                Tuple.Create(EnumOperateSymbol.NOT_CONTAIN_START, "Price Not like @Price_1 + '%'"),
                Tuple.Create(EnumOperateSymbol.CONTAIN_END, "Price Like '%' + @Price_1"),
                Tuple.Create(EnumOperateSymbol.NOT_CONTAIN_END, "Price Not like '%' + @Price_1"),
                Tuple.Create(EnumOperateSymbol.BETWEEN, "Price Between @Price_1 And @Price_1End"),
                Tuple.Create(EnumOperateSymbol.NOT_BETWEEN, "Price Not between @Price_1 And @Price_1End"),
                Tuple.Create(EnumOperateSymbol.IS_NULL, "Price Is null"),
                Tuple.Create(EnumOperateSymbol.NOT_NULL, "Price Is not null"),
            };
            foreach (var item in expected)
                StringAssert.EndsWith(Select(c => { c.FieldName = "Price"; c.Operation = item.Item1; }), " Where " + item.Item2, item.Item1.ToString());

            // Trace: the first condition opens a bracket and joins the next with OR. The second
            // closes the bracket and joins with the default AND. The third writes no join because
            // it is last.
            string sql = Select(
                c => { c.FieldName = "ItemCode"; c.Relationship = EnumRelationship.OR; c.BracketOpenNum = 1; },
                c => { c.FieldName = "ItemName"; c.Operation = EnumOperateSymbol.CONTAIN; c.BracketCloseNum = 1; },
                c => { c.FieldName = "LineNum"; });
            StringAssert.EndsWith(sql, " Where (ItemCode = @ItemCode_1 OR ItemName Like '%' + @ItemName_2 + '%') AND LineNum = @LineNum_3");
        }

        [TestMethod]
        public void EnumValuesGoToAndFromTheirStoredCodes()
        {
            Assert.AreEqual("N", ConvertEx.GetEnumValue(BOYesOrNo.No));
            Assert.AreEqual("C", ConvertEx.GetEnumValue<BODocStatus>(BODocStatus.Close));
            Assert.AreEqual(BOYesOrNo.No, ConvertEx.GetEnumValue<BOYesOrNo>("N"));
            // An unknown code gives BOYesOrNo.Yes through the generic method, but null through
            // GetEnum below.
            Assert.AreEqual(BOYesOrNo.Yes, ConvertEx.GetEnumValue<BOYesOrNo>("X"));
            Assert.AreEqual(BOLineStatus.Close, ConvertEx.GetEnum(typeof(BOLineStatus), "C"));
            Assert.IsNull(ConvertEx.GetEnum(typeof(BOLineStatus), "X"));
            // Enum fields are stored as their code strings, so they map to DbType.String.
            Assert.AreEqual(DbType.String, ConvertEx.ToDbType(typeof(BOYesOrNo)));
            Assert.AreEqual(DbType.Int32, ConvertEx.ToDbType(typeof(int)));

            ISalesOrder order = new SalesOrder.SalesOrder();
            order.Closed = BOYesOrNo.No;
            var manager = ((IBusinessObjectProperties)order).PropertiesManager;
            // Once the property is set, the manager holds the stored code rather than the enum
            // value.
            Assert.AreEqual("N", manager.GetPropertyInfoByFieldName("Closed").PropertyValue);
            manager.SetPropertyValue(manager.GetPropertyInfoByFieldName("Canceled"), "N");
            Assert.AreEqual(BOYesOrNo.No, order.Canceled);
            // A null stored value reads as BOYesOrNo.Yes.
            manager.SetPropertyValue(manager.GetPropertyInfoByFieldName("Canceled"), null);
            Assert.AreEqual(BOYesOrNo.Yes, order.Canceled);
        }
    }
}
