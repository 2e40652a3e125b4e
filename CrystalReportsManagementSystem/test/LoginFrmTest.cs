using System;
using System.Web.UI.WebControls;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace CrystalReportsManagementSystem.Test
{
    /// <summary>
    /// The login page's own handlers, on the page's boxes.
    /// </summary>
    [TestClass]
    public class LoginFrmTest
    {
        /// <summary>
        /// This subclass reaches the protected handlers and boxes and creates the boxes itself,
        /// because no page lifecycle runs in a unit test.
        /// </summary>
        private class Page : LoginFrm
        {
            public Page(string userCode, string password)
            {
                txtUserCode = new TextBox { Text = userCode };
                txtPassword = new TextBox { Text = password };
            }

            public string[] Cancel()
            {
                btnCancel_Click(this, EventArgs.Empty);
                return new[] { txtUserCode.Text, txtPassword.Text };
            }
        }

        [TestMethod]
        public void CancelClearsTheBoxes()
        {
            // Cancel must leave both boxes as empty strings, whatever they held before.
            CollectionAssert.AreEqual(new[] { "", "" }, new Page("someone", "secret").Cancel());
        }
    }
}
