// Stand-in for Crystal Reports: the logon settings of a report's tables.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public string TableName { get; set; }
        public ConnectionInfo ConnectionInfo { get; set; }
    }

    public class TableLogOnInfos : List<TableLogOnInfo>
    {
    }
}
