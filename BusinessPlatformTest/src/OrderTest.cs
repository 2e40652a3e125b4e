/*
 * Tests the sales order entity through EntityParser: a new order with two lines is built and
 * saved, orders are searched by DocEntry, lines of found orders are edited or deleted before
 * saving back, a user is saved, and orders are bound to WinForms forms. Each test builds its own
 * EntityParser and Criteria, and the search-based tests look for the order whose DocEntry is 1.
 * The threaded test runs SalesOrderNewTest from ten named threads, so each saved order's Remarks
 * shows which thread made it.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;

using BusinessPlatform.Core.EntityParser;
using BusinessPlatform.Test.SalesOrder;
using BusinessPlatform.Core.Result;
using BusinessPlatform.Core.Criteria;
using BusinessPlatform.Test.Binding;
using System.Windows.Forms;
using System.Threading;
using BusinessPlatform.Test.Users;
using BusinessPlatform.Test.BusinessPartner;



namespace BusinessPlatform.Test
{
	[TestClass]
	public class OrderTest
	{
		public OrderTest()
		{
		}
		/// <summary>
		/// Backing field for TestContext, which the MSTest runner assigns before each test runs.
		/// </summary>
		private TestContext testContextInstance;

		/// <summary>
		///获取或设置测试上下文，该上下文提供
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

		[TestMethod]
		public void SalesOrderNewTest()
		{
			EntityParser EP = new EntityParser();

			ISalesOrder SalesOrder = new SalesOrder.SalesOrder();
			SalesOrder.CardCode = "C001";
			SalesOrder.CardName = "示例科技（中国）有限公司";
			SalesOrder.DocDate = DateTime.Now;
			SalesOrder.ObjectType = "SalesOrder";
			SalesOrder.IsPartDelivery = Data.Enumerator.BOYesOrNo.No;
			// The current thread's name becomes the remark, so orders saved through NewTenThread
			// carry the name that was set there.
			SalesOrder.Remarks = Thread.CurrentThread.Name;

			ISalesOrderLine SalesOrderLine = SalesOrder.SalesOrderLines.New();
			SalesOrderLine.ItemCode = "T410";
			SalesOrderLine.ItemName = "电脑";
			SalesOrderLine.Quantity = 10;
			SalesOrderLine.Price = 8000;
			// LineTotal is worked out from the line itself: 10 x 8000 = 80000.
			SalesOrderLine.LineTotal = SalesOrderLine.Quantity * SalesOrderLine.Price;


			SalesOrderLine = SalesOrder.SalesOrderLines.New();
			SalesOrderLine.ItemCode = "T420";
			SalesOrderLine.ItemName = "电脑";
			SalesOrderLine.Quantity = 15;
			SalesOrderLine.Price = 8000;
			// Second line: 15 x 8000 = 120000, which together with the first line gives the
			// document total set below.
			SalesOrderLine.LineTotal = SalesOrderLine.Quantity * SalesOrderLine.Price;


			// DocTotal must match the line totals: 10 x 8000 + 15 x 8000 = 80000 + 120000 =
			// 200000; changing a quantity or price means updating this figure.
			SalesOrder.DocTotal = 200000;


			IResult Result = EP.Save(SalesOrder);
			Assert.IsTrue(Result.ResultFlag);
			// Compares the summed line totals with DocTotal on the in-memory order after Save.
			Assert.AreEqual(SalesOrder.SalesOrderLines.Sum(Line => Line.LineTotal), SalesOrder.DocTotal);
		}

		private void NewTen()
		{
			// Saves ten orders one after another, pausing one second between them, so each call
			// spends at least ten seconds sleeping.
			for (int i = 1; i <= 10; i++)
			{
				SalesOrderNewTest();
				Thread.Sleep(1000);
			}
		}
		private void NewTenThread()
		{
			Thread T1;
			for (int i = 1; i <= 10;i++)
			{
				// Ten threads are started without being joined, each running NewTen, so up to 100
				// orders are saved in all; each thread's name is built from the loop index 1 to
				// 10.
				T1 = new Thread(NewTen);
				T1.Name = "线程:"+i.ToString();
				T1.Start();
			}
			
		}

		[TestMethod]
		public void SalesOrderThreadNewTest()
		{
			NewTenThread();
			// The fixed 100-second wait keeps the test method alive while the worker threads run
			// their saves.
			Thread.Sleep(100*1000);
		}


		[TestMethod]
		public void SalesOrderSearchTest()
		{
			// A single condition, DocEntry equal to 1, with the value passed as a string.
			ICriteria Criteria = new Criteria();
			ICondition Con = Criteria.Conditions.New();
			Con.FieldName = "DocEntry";
			Con.Operation = EnumOperateSymbol.EQUAL;
			Con.ConditionValue = "1";

			EntityParser EP = new EntityParser();

			Result<ISalesOrder> retVal = EP.Search<ISalesOrder>(Criteria);

			Assert.IsTrue(retVal.ResultFlag);
		}


		[TestMethod]
		public void SalesOrderUpdateTest()
		{

			ICriteria Criteria = new Criteria();
			ICondition Con = Criteria.Conditions.New();
			Con.FieldName = "DocEntry";
			Con.Operation = EnumOperateSymbol.EQUAL;
			Con.ConditionValue = "1";

			EntityParser EP = new EntityParser();

			Result<ISalesOrder> retVal = EP.Search<ISalesOrder>(Criteria);

			Assert.IsTrue(retVal.ResultFlag);

			// Each matching order is edited and saved on its own, and an empty result leaves the
			// loop without running.
			foreach (ISalesOrder SalesOrder in retVal.BusinessObject)
			{
				SalesOrder.Remarks = "第一次修改";
				SalesOrder.UpdateDate = DateTime.Now;
				SalesOrder.Updator = 1;


				foreach (ISalesOrderLine SalesOrderLine in SalesOrder.SalesOrderLines)
				{
					// Stamps each line's remark with the current time in year-month-day
					// hour:minute:second form.
					SalesOrderLine.Remarks = "已修改："+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					SalesOrderLine.UpdateDate = DateTime.Now;
					SalesOrderLine.Updator = 1;

				}



				// One Save call covers both the header changes and the line changes made above.
				IResult Result = EP.Save(SalesOrder);

				Assert.IsTrue(Result.ResultFlag);
			}
		}

		[TestMethod]
		public void SalesOrderDeleteTest()
		{

			ICriteria Criteria = new Criteria();
			ICondition Con = Criteria.Conditions.New();
			Con.FieldName = "DocEntry";
			Con.Operation = EnumOperateSymbol.EQUAL;
			Con.ConditionValue = "1";

			EntityParser EP = new EntityParser();

			Result<ISalesOrder> retVal = EP.Search<ISalesOrder>(Criteria);

			Assert.IsTrue(retVal.ResultFlag);

			foreach (ISalesOrder SalesOrder in retVal.BusinessObject)	
			{

				foreach (ISalesOrderLine SalesOrderLine in SalesOrder.SalesOrderLines)
				{
					// Only the line whose LineNumber is 2 is deleted, and the order is then saved
					// with that change.
					if (SalesOrderLine.LineNumber == 2)
						SalesOrderLine.Delete();

				}



				IResult Result = EP.Save(SalesOrder);

				Assert.IsTrue(Result.ResultFlag);
			}
		}


		[TestMethod]
		public void BindingTest()
		{
			ICriteria Criteria = new Criteria();

			ICondition Condition = Criteria.Conditions.New();

			Condition.FieldName = "DocEntry";
			Condition.Operation = EnumOperateSymbol.EQUAL;
			Condition.ConditionValue = "1";

			EntityParser EP = new EntityParser();

			Result<ISalesOrder> R = EP.Search<ISalesOrder>(Criteria);

			if (R.ResultFlag)
			{
				// Only the first matching order is bound to the form.
				ISalesOrder SalesOrder = R.BusinessObject[0];

				SalesOrderBindingTest SalesOrderFormTest = new SalesOrderBindingTest();

				SalesOrderFormTest.BindUI(SalesOrder);

				SalesOrderFormTest.Show();
				// The message loop runs until this form is closed.
				Application.Run(SalesOrderFormTest);
			}


		}

		[TestMethod]
		public void ListBindingTest()
		{
			ICriteria Criteria = new Criteria();

			ICondition Condition = Criteria.Conditions.New();

			Condition.FieldName = "DocEntry";
			// A greater-than-0 condition on DocEntry selects every order with a positive DocEntry,
			// and the whole list is bound to the form.
			Condition.Operation = EnumOperateSymbol.GRATER_THAN;
			Condition.ConditionValue = "0";

			EntityParser EP = new EntityParser();

			Result<ISalesOrder> R = EP.Search<ISalesOrder>(Criteria);

			if (R.ResultFlag)
			{
				SalesOrderListBindingTest SalesOrderListFormTest = new SalesOrderListBindingTest();

				SalesOrderListFormTest.BindUI(R.BusinessObject);

				SalesOrderListFormTest.Show();
				// Like BindingTest, this blocks until the list form is closed.
				Application.Run(SalesOrderListFormTest);
			}
		}


		[TestMethod]
		public void UsersTest()
		{
			IUsers Users = new Users.Users();

			Users.ObjectType = "Users";
			Users.UserCode = "A004";
			Users.UserName = "test4";

			EntityParser EP = new EntityParser();

			IResult R=EP.Save(Users);

			Assert.IsTrue(R.ResultFlag);

		}


		public void BusinessPartnerTest()
		{
			IBusinessPartner BP = new BusinessPartner.BusinessPartner();
		}

		[TestMethod]
		public void WinFormSalesOrderChecksItsFlags()
		{
			// The order is built in memory and never saved, so this test needs no search or stored
			// data.
			ISalesOrder SalesOrder = new SalesOrder.SalesOrder();
			SalesOrder.Closed = Data.Enumerator.BOYesOrNo.No;
			// The chained assignment gives DocDate, CreateDate and UpdateDate the same value.
			SalesOrder.DocDate = SalesOrder.CreateDate = SalesOrder.UpdateDate = DateTime.Now;

			SalesOrderWinForm FormTest = new SalesOrderWinForm();
			FormTest.BindUI(SalesOrder);
			FormTest.Show();
			// Find with searchAllChildren true searches nested controls too, and the first match
			// is taken.
			CheckBox Canceled = (CheckBox)FormTest.Controls.Find("Canceled", true)[0];
			CheckBox Closed = (CheckBox)FormTest.Controls.Find("Closed", true)[0];
			Assert.IsTrue(Canceled.Checked);
			Assert.IsFalse(Closed.Checked);
			// WriteValue pushes the checkbox state to the bound Closed property right away, so the
			// next assert can check that it became Yes.
			Closed.Checked = true;
			Closed.DataBindings[0].WriteValue();
			Assert.AreEqual(Data.Enumerator.BOYesOrNo.Yes, SalesOrder.Closed);
			// The form is disposed here because no message loop owns it.
			FormTest.Dispose();
		}

		[TestMethod]
		public void WinFormSalesOrderTest()
		{
			ICriteria Criteria = new Criteria();

			ICondition Condition = Criteria.Conditions.New();

			Condition.FieldName = "DocEntry";
			Condition.Operation = EnumOperateSymbol.EQUAL;
			Condition.ConditionValue = "1";

			EntityParser EP = new EntityParser();

			Result<ISalesOrder> R = EP.Search<ISalesOrder>(Criteria);

			if (R.ResultFlag)
			{
				ISalesOrder SalesOrder = R.BusinessObject[0];

				SalesOrderWinForm FormTest = new SalesOrderWinForm();

				FormTest.BindUI(SalesOrder);

				FormTest.Show();
				// Blocks until the bound form is closed.
				Application.Run(FormTest);
			}
		}

	}
}
