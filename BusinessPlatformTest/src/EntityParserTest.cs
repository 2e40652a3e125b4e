/*
 * Exercises EntityParser end to end against the configured database: saving new orders, updates
 * and deletes, concurrent saves, a failing save, searches with BETWEEN and repeated fields, and a
 * business partner with lines. Most tests give their orders a 20-character card code cut from a
 * new GUID. That lets each test find its own rows by CardCode and LinesOf, whatever else the
 * tables hold. Scalar reads stored values with plain SQL, separate from what Search returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.Criteria;
using BusinessPlatform.Core.Database;
using BusinessPlatform.Core.EntityParser;
using BusinessPlatform.Test.BusinessPartner;
using BusinessPlatform.Test.SalesOrder;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test
{
    /// <summary>
    /// An interface over ISalesOrder, exported before the SalesOrder class.
    /// </summary>
    public interface IApprovedSalesOrder : ISalesOrder { }

    /// <summary>
    /// Saves and searches through EntityParser against the database, and reads back what was stored.
    /// </summary>
    [TestClass]
    public class EntityParserTest
    {
        private static ISalesOrder NewOrder(string cardCode, int lines)
        {
            ISalesOrder order = new SalesOrder.SalesOrder();
            order.ObjectType = "SalesOrder";
            order.CardCode = cardCode;
            order.DocDate = new DateTime(2024, 3, 1);
            for (int i = 1; i <= lines; i++)
            {
                ISalesOrderLine line = order.SalesOrderLines.New();
                line.ItemCode = cardCode + i;
                line.Quantity = i;
                line.Price = 2.5m;
                line.LineTotal = i * 2.5m;
            }
            return order;
        }

        /// <summary>
        /// The order's own lines: DatabaseTest stores lines under fixed DocEntry values that saved orders also take.
        /// </summary>
        private static ISalesOrderLine[] LinesOf(ISalesOrder order)
        {
            return order.SalesOrderLines.Where(l => l.ItemCode != null && l.ItemCode.StartsWith(order.CardCode)).OrderBy(l => l.LineNumber).ToArray();
        }

        /// <summary>
        /// Both conditions default to EQUAL and are joined by AND. Single fails the test unless
        /// exactly one order matches.
        /// </summary>
        private static ISalesOrder Find(int docEntry, string cardCode)
        {
            ICriteria criteria = new Criteria();
            ICondition entry = criteria.Conditions.New();
            entry.FieldName = "DocEntry";
            entry.ConditionValue = docEntry.ToString();
            ICondition card = criteria.Conditions.New();
            card.FieldName = "CardCode";
            card.ConditionValue = cardCode;
            var result = new EntityParser().Search<ISalesOrder>(criteria);
            Assert.IsTrue(result.ResultFlag, result.ResultMessage);
            return result.BusinessObject.Single();
        }

        private static object Scalar(string sql)
        {
            // Opens its own database through the factory for each query, outside any EntityParser
            // transaction.
            return DatabaseFactory.CreateDatabase().ExceuteScalar(sql);
        }

        [TestMethod]
        public void SaveNewOrderNumbersItAndItsLinesAndSearchReadsThemBack()
        {
            // The AutoKey read before the save; the new entry must not be lower than it.
            int autoKey = Convert.ToInt32(Scalar("SELECT AutoKey FROM BusinessObject WHERE ObjectCode = 'SalesOrder'"));
            string card = Guid.NewGuid().ToString("N").Substring(0, 20);
            ISalesOrder order = NewOrder(card, 3);

            Assert.IsTrue(new EntityParser().Save(order).ResultFlag);
            Assert.AreEqual(BusinessObjectStatusEnumType.OriginalMode, order.Status);
            // Save sets the entry on the object passed in, so the test can search by it.
            Assert.IsTrue(order.DocumentEntry >= autoKey);

            ISalesOrder stored = Find(order.DocumentEntry, card);
            // The stored defaults: the number equals the entry as text, both flags are No, the
            // status is Open and the creator is -1.
            Assert.AreEqual(order.DocumentEntry.ToString(), stored.DocumentNumber);
            Assert.AreEqual(BOYesOrNo.No, stored.Canceled);
            Assert.AreEqual(BOYesOrNo.No, stored.Closed);
            Assert.AreEqual(BODocStatus.Open, stored.DocumentStatus);
            Assert.AreEqual(-1, stored.Creator);
            Assert.AreEqual(new DateTime(2024, 3, 1), stored.DocDate);
            Assert.AreEqual(BusinessObjectStatusEnumType.OriginalMode, stored.Status);
            ISalesOrderLine[] lines = LinesOf(stored);
            // Lines are numbered 1, 2, 3 in the order added, with the same visible order.
            CollectionAssert.AreEqual(new[] { 1, 2, 3 }, lines.Select(l => l.LineNumber).ToArray());
            CollectionAssert.AreEqual(new[] { 1, 2, 3 }, lines.Select(l => l.VisilbeOrder).ToArray());
            Assert.IsTrue(lines.All(l => l.DocumentEntry == order.DocumentEntry && l.ObjectType == "SalesOrder"
                && l.LineStatus == BOLineStatus.Open && l.Canceled == BOYesOrNo.No && l.Creator == -1));
            Assert.AreEqual(7.5m, lines[2].LineTotal);
        }

        [TestMethod]
        public void UpdateAndDeletedLineAreReadBack()
        {
            string card = Guid.NewGuid().ToString("N").Substring(0, 20);
            ISalesOrder order = NewOrder(card, 2);
            EntityParser parser = new EntityParser();
            Assert.IsTrue(parser.Save(order).ResultFlag);

            ISalesOrder stored = Find(order.DocumentEntry, card);
            stored.Remarks = "changed";
            ISalesOrderLine[] lines = LinesOf(stored);
            lines[0].Price = 9m;
            // Delete on a loaded line gives LogicalDeleteMode; on the new order below it gives
            // PhysicalDeleteMode.
            lines[1].Delete();
            Assert.AreEqual(BusinessObjectStatusEnumType.LogicalDeleteMode, lines[1].Status);
            // Setting Remarks moved the loaded order out of OriginalMode.
            Assert.AreEqual(BusinessObjectStatusEnumType.UpdateMode, stored.Status);
            // Inside one transaction, the header is deleted and inserted again, and the second
            // line is deleted.
            Assert.IsTrue(parser.Save(stored).ResultFlag);
            ISalesOrder dropped = NewOrder(card, 1);
            dropped.Delete();
            Assert.AreEqual(BusinessObjectStatusEnumType.PhysicalDeleteMode, dropped.Status);
            // Saving a physically deleted order succeeds and writes nothing, so only one row with
            // this card code remains.
            Assert.IsTrue(parser.Save(dropped).ResultFlag);
            Assert.AreEqual(1L, Convert.ToInt64(Scalar("SELECT count(*) FROM SalesOrder WHERE CardCode = '" + card + "'")));

            ISalesOrder again = Find(order.DocumentEntry, card);
            Assert.AreEqual("changed", again.Remarks);
            ISalesOrderLine line = LinesOf(again).Single();
            Assert.AreEqual(1, line.LineNumber);
            Assert.AreEqual(9m, line.Price);
            Assert.AreEqual(BOYesOrNo.No, again.Canceled);
        }

        [TestMethod]
        public void SavesFromSeveralThreadsTakeDistinctKeys()
        {
            List<int> keys = new List<int>();
            List<string> failures = new List<string>();
            // Five threads save three orders each, every save with its own parser. Each lambda
            // captures its own t.
            Thread[] threads = Enumerable.Range(0, 5).Select(t => new Thread(() =>
            {
                for (int i = 0; i < 3; i++)
                {
                    ISalesOrder order = NewOrder("T" + t, 1);
                    var result = new EntityParser().Save(order);
                    // All threads share keys and failures, so both are changed under one lock.
                    lock (keys)
                    {
                        if (result.ResultFlag) keys.Add(order.DocumentEntry);
                        else failures.Add(result.ResultMessage);
                    }
                }
            })).ToArray();
            foreach (Thread thread in threads) thread.Start();
            foreach (Thread thread in threads) thread.Join();
            Assert.AreEqual(0, failures.Count, string.Join("; ", failures));
            // Fifteen saves must give fifteen different entries, so no two concurrent saves took
            // the same key.
            Assert.AreEqual(15, keys.Distinct().Count());
        }

        [TestMethod]
        public void FailedSaveRollsBackAndReportsTheMessage()
        {
            string card = Guid.NewGuid().ToString("N").Substring(0, 20);
            ISalesOrder order = NewOrder(card, 1);
            // This object type makes the save fail, and the message names it in brackets.
            order.ObjectType = "NoSuchObject";

            var result = new EntityParser().Save(order);

            Assert.IsFalse(result.ResultFlag);
            StringAssert.Contains(result.ResultMessage, "[NoSuchObject]");
            // Still NewMode, because modes are reset only after a commit, and the rollback left no
            // row behind.
            Assert.AreEqual(BusinessObjectStatusEnumType.NewMode, order.Status);
            Assert.AreEqual(0L, Convert.ToInt64(Scalar("SELECT count(*) FROM SalesOrder WHERE CardCode = '" + card + "'")));
        }

        [TestMethod]
        public void SearchOnAnUnmappedFieldFails()
        {
            ICriteria criteria = new Criteria();
            // Search catches the failure and reports it in ResultFlag instead of throwing.
            criteria.Conditions.New().FieldName = "NoSuchField";
            Assert.IsFalse(new EntityParser().Search<ISalesOrder>(criteria).ResultFlag);
        }

        [TestMethod]
        public void BetweenFindsTheOrdersInRangeAndNotBetweenTheOthers()
        {
            string card = Guid.NewGuid().ToString("N").Substring(0, 20);
            // Three orders without lines, saved one after another.
            ISalesOrder[] orders = Enumerable.Range(0, 3).Select(i => NewOrder(card, 0)).ToArray();
            foreach (ISalesOrder order in orders) Assert.IsTrue(new EntityParser().Save(order).ResultFlag);

            foreach (var operation in new[] { EnumOperateSymbol.BETWEEN, EnumOperateSymbol.NOT_BETWEEN })
            {
                ICriteria criteria = new Criteria();
                ICondition entry = criteria.Conditions.New();
                entry.FieldName = "DocEntry";
                entry.Operation = operation;
                entry.ConditionValue = orders[0].DocumentEntry.ToString();
                entry.ConditionValueEnd = orders[1].DocumentEntry.ToString();
                ICondition cardCode = criteria.Conditions.New();
                cardCode.FieldName = "CardCode";
                cardCode.ConditionValue = card;
                var result = new EntityParser().Search<ISalesOrder>(criteria);
                Assert.IsTrue(result.ResultFlag, result.ResultMessage);
                // This assumes entries rise in save order: between the first and second entry lie
                // those two orders, and not between leaves the third.
                var expected = operation == EnumOperateSymbol.BETWEEN ? orders.Take(2) : orders.Skip(2);
                CollectionAssert.AreEquivalent(expected.Select(o => o.DocumentEntry).ToArray(), result.BusinessObject.Select(o => o.DocumentEntry).ToArray());
            }
        }

        [TestMethod]
        public void TwoConditionsOnOneFieldEachTakeTheirOwnValue()
        {
            string card = Guid.NewGuid().ToString("N").Substring(0, 20);
            ISalesOrder[] orders = Enumerable.Range(0, 3).Select(i => NewOrder(card, 0)).ToArray();
            foreach (ISalesOrder order in orders) Assert.IsTrue(new EntityParser().Save(order).ResultFlag);

            ICriteria criteria = new Criteria();
            // The two conditions on DocEntry get their own parameters, DocEntry_1 and DocEntry_2.
            // Above the first order and below the third therefore leaves only the middle one.
            foreach (var bound in new[] { Tuple.Create(EnumOperateSymbol.GRATER_THAN, orders[0]), Tuple.Create(EnumOperateSymbol.LESS_THAN, orders[2]) })
            {
                ICondition entry = criteria.Conditions.New();
                entry.FieldName = "DocEntry";
                entry.Operation = bound.Item1;
                entry.ConditionValue = bound.Item2.DocumentEntry.ToString();
            }
            ICondition cardCode = criteria.Conditions.New();
            cardCode.FieldName = "CardCode";
            cardCode.ConditionValue = card;
            var result = new EntityParser().Search<ISalesOrder>(criteria);
            Assert.IsTrue(result.ResultFlag, result.ResultMessage);
            Assert.AreEqual(orders[1].DocumentEntry, result.BusinessObject.Single().DocumentEntry);
        }

        [TestMethod]
        public void FactoryCreatesTheClassNotAnInterfaceDerivedFromTheOneAskedFor()
        {
            IBusinessObjectFactory factory = new BusinessObjectFactory();
            // Asked for the interface, the factory returns the SalesOrder class.
            Assert.IsInstanceOfType(factory.CreateInstance(typeof(ISalesOrder)), typeof(SalesOrder.SalesOrder));
            Assert.IsInstanceOfType(factory.CreateInstance<ISalesOrder>(), typeof(SalesOrder.SalesOrder));
        }

        [TestMethod]
        public void BusinessPartnerIsSavedWithItsPropertyLines()
        {
            string card = Guid.NewGuid().ToString("N").Substring(0, 20);
            IBusinessPartner partner = new BusinessPartner.BusinessPartner();
            partner.ObjectType = "BusinessPartner";
            partner.BusinessPartnerCode = card;
            foreach (string code in new[] { "P1", "P2" })
            {
                IBusinessPartnerProperty property = partner.BusinessPartnerPropertys.New();
                property.BusinessPartnerCode = card;
                property.PropertyCode = code;
            }

            // The partner and both lines are saved in one call through the same child recursion.
            Assert.IsTrue(new EntityParser().Save(partner).ResultFlag);

            Assert.IsTrue(partner.DocumentEntry > 0);
            // Activated is never set in this test, yet it is stored as Y.
            Assert.AreEqual("Y", Scalar("SELECT Activated FROM BusinessPartner WHERE CardCode = '" + card + "'"));
            // The lines were numbered 1 and 2 in order. The query uses PostgreSQL's string_agg and
            // its ::text cast.
            Assert.AreEqual("1,2", Scalar("SELECT string_agg(LineNum::text, ',' ORDER BY LineNum) FROM BusinessPartnerProperties WHERE CardCode = '" + card + "'"));
        }
    }
}
