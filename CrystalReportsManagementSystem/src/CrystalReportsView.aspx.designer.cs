namespace CrystalReportsManagementSystem
{
    public partial class CrystalReportsView
    {
        protected global::CrystalDecisions.Web.CrystalReportViewer CrystalReportViewer1;
    }
}
