/*
 * The login button passes the trimmed code and password to a login object. That object either
 * redirects to the main page through its event or returns an error, which is shown as an alert.
 * Cancel clears both boxes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using IxdeLin.Login;
using CrystalReportsManagementSystem.Common;

namespace CrystalReportsManagementSystem
{
    public partial class LoginFrm:Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.txtUserCode.Text = string.Empty;
            this.txtPassword.Text = string.Empty;
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            ILogin login = new IxdeLin.Login.Login();
            login.UserCode = this.txtUserCode.Text.Trim();
            login.Password = this.txtPassword.Text.Trim();
            // The handler is attached before myLogin runs, because the redirect happens inside
            // this event.
            login.LoginEvent += new BusinessSystemBaseEventHanlder(login_LoginEvent);
            string errorMsg = login.myLogin();
            if (!string.IsNullOrWhiteSpace(errorMsg))//表示该值不为空，并在弹出的消息框中显示错误信息。
            {
                MessageBox.Show(this, errorMsg);
            }
        }   

        private void login_LoginEvent(object sender, LoginEventHandlerArgs e)
        {
            Response.Redirect("MainFrm.aspx");
        }
    }
}
