/*
 * On first load, reads the ReportTemplate/<ReportFile>.rpt template named by the request, binds it
 * to the viewer and gives every viewer table the database logon taken from app settings. A path
 * check rejects any name that resolves outside the template folder before a report is loaded.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.Shared;

namespace CrystalReportsManagementSystem
{
    public partial class CrystalReportsView : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string reportFile = Request["ReportFile"];
                string reportPath = Server.MapPath("ReportTemplate//" + reportFile + ".rpt");
                // A rejected name ends the load with no report and no message.
                if (!IsInsideFolder(Server.MapPath("ReportTemplate"), reportPath))
                {
                    return;
                }
                CrystalDecisions.CrystalReports.Engine.ReportDocument Doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                ConnectionInfo crConnectionInfo = new ConnectionInfo();
                crConnectionInfo.ServerName = System.Configuration.ConfigurationManager.AppSettings["Server"];
                crConnectionInfo.DatabaseName = System.Configuration.ConfigurationManager.AppSettings["Database"];
                crConnectionInfo.UserID = System.Configuration.ConfigurationManager.AppSettings["UserId"];
                crConnectionInfo.Password = System.Configuration.ConfigurationManager.AppSettings["Password"];
                Doc.Load(reportPath);
                CrystalReportViewer1.ReportSource = Doc;
                this.SetDBLogonForReport(crConnectionInfo);
            }
        }
        private static bool IsInsideFolder(string folder, string path)
        {
            // The trailing separator keeps a sibling folder such as ReportTemplateOld from
            // counting as inside ReportTemplate; the comparison ignores case.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        private void SetDBLogonForReport(ConnectionInfo connectionInfo)
        {
            // This runs after ReportSource is assigned, and every table gets the same
            // ConnectionInfo object.
            TableLogOnInfos tableLogOnInfos = CrystalReportViewer1.LogOnInfo;
            //考虑到报表可能有多个表
            foreach (TableLogOnInfo tableLogOnInfo in tableLogOnInfos)
            {
                tableLogOnInfo.ConnectionInfo = connectionInfo;
            }  
        }
    }
}
