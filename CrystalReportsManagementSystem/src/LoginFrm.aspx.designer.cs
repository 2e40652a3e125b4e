namespace CrystalReportsManagementSystem
{
    public partial class LoginFrm
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Image logo;

        protected global::System.Web.UI.WebControls.Label lblUserCode;

        protected global::System.Web.UI.WebControls.TextBox txtUserCode;

        protected global::System.Web.UI.WebControls.Label lblPassword;

        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        protected global::System.Web.UI.WebControls.Button btnLogin;

        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
