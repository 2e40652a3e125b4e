/*
 * Shows messages as browser alerts, either as a script tag string for the caller to emit or as a
 * startup script registered on a page.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CrystalReportsManagementSystem.Common
{
    public static class MessageBox
    {
        public static string Show(string message)
        {
            //为了实现非阻塞
            string str = "<script>alert('" + HttpUtility.JavaScriptStringEncode(message) + "')</script>";
            return str;
        }

        public static void Show(Page page, string msg)
        {
            // The type and key are fixed, so a second registration on the same page is ignored and
            // only the first alert shows.
            page.ClientScript.RegisterStartupScript(page.GetType(), "ajaxjs", string.Format("alert('{0}！')", HttpUtility.JavaScriptStringEncode(msg)), true);
        }
    }
}
