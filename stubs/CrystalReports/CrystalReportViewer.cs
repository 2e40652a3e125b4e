// Stand-in for Crystal Reports: shows the loaded report's name and, per table, the server and
// database it logs on to.
using System.Web;
using System.Web.UI;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Web
{
    public class CrystalReportViewer : Control
    {
        private object _reportSource;

        /// <summary>
        /// One TableLogOnInfo per table of the report source.
        /// </summary>
        public TableLogOnInfos LogOnInfo { get; private set; } = new TableLogOnInfos();

        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                LogOnInfo = new TableLogOnInfos();
                ReportDocument report = value as ReportDocument;
                if (report != null)
                    foreach (string table in report.Tables)
                        LogOnInfo.Add(new TableLogOnInfo { TableName = table, ConnectionInfo = new ConnectionInfo() });
            }
        }

        /// <summary>
        /// Writes only the report name and table logons, where Crystal Reports renders the report
        /// itself.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            ReportDocument report = _reportSource as ReportDocument;
            if (report == null)
                return;
            writer.Write("<div class=\"report\"><h2>" + HttpUtility.HtmlEncode(report.Name) + "</h2><ul>");
            foreach (TableLogOnInfo table in LogOnInfo)
                writer.Write("<li>" + HttpUtility.HtmlEncode(table.TableName) + ": " + HttpUtility.HtmlEncode(table.ConnectionInfo.ServerName)
                    + " / " + HttpUtility.HtmlEncode(table.ConnectionInfo.DatabaseName) + "</li>");
            writer.Write("</ul></div>");
        }
    }
}
