using System.Collections.Generic;
using System.Data.Common;

namespace BusinessPlatform.Core.EntityParser
{
    /// <summary>
    /// 数据处理: the SQL of one query and its parameters
    /// </summary>
    public interface IDataPortal
    {
        string GetQueryString();

        IList<DbParameter> GetDbParameters();
    }
}
