using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using IxdeLin.Login;
using static BusinessPlatform.Data.Enumerator;

namespace IxdeLin.Test
{
    /// <summary>
    /// IxdeLin's Login against the Users and Menus tables of the stand-in's database.
    /// </summary>
    [TestClass]
    public class LoginTest
    {
        /// <summary>
        /// Subscribes before myLogin, so the out flag reports only whether this call raised
        /// LoginEvent.
        /// </summary>
        private static string LogIn(string userCode, string password, out bool raised)
        {
            ILogin login = new Login.Login();
            login.UserCode = userCode;
            login.Password = password;
            bool eventRaised = false;
            login.LoginEvent += (sender, e) => eventRaised = true;
            string message = login.myLogin();
            raised = eventRaised;
            return message;
        }

        [TestMethod]
        public void ManagerLogsInWithUserAndMenus()
        {
            bool raised;
            // Needs a manager/manager row whose UserName is Manager and whose superuser column
            // parses to Yes.
            Assert.AreEqual("", LogIn("manager", "manager", out raised));

            Assert.IsTrue(raised);
            var user = CurrentUser.CurrentUser.Instance;
            Assert.AreEqual("manager", user.UserCode);
            Assert.AreEqual("Manager", user.UserName);
            Assert.AreEqual(BOYesOrNo.Yes, user.IsSupperUser);
            // Two menus: the root (ParentUID 0) comes before its child because of ORDER BY
            // ParentUID.
            CollectionAssert.AreEqual(new[] { "Reports", "SalesReport" }, user.Menus.Select(m => m.MenuName).ToArray());
            Assert.AreEqual(user.Menus[0].MenuUID, user.Menus[1].ParentUID);
            Assert.AreEqual(0, user.Menus[0].ParentUID);
        }

        [TestMethod]
        public void EmptyUnknownAndWrongEntriesEachGiveTheirMessage()
        {
            bool raised;
            // A space-only code fails the whitespace check, not the lookup.
            string empty = LogIn(" ", "manager", out raised);
            Assert.IsFalse(raised);
            string unknown = LogIn("nobody", "manager", out raised);
            Assert.IsFalse(raised);
            string wrong = LogIn("manager", "wrong", out raised);
            Assert.IsFalse(raised);

            CollectionAssert.AllItemsAreNotNull(new[] { empty, unknown, wrong });
            // All three messages must be non-empty and must differ from each other.
            Assert.AreEqual(3, new[] { empty, unknown, wrong }.Where(m => m.Length > 0).Distinct().Count());
        }
    }
}
