/*
 * Holds a table's name and its field list. The list is created once, and only its contents change.
 */
using System.Collections.Generic;

namespace BusinessPlatform.Core.BusinessObject.Properties
{
    /// <summary>
    /// 表信息
    /// </summary>
    internal class TableInfo : ITableInfo
    {
        private readonly IList<IPropertyInfo> _Fileds = new List<IPropertyInfo>();

        public string TableName { get; set; }

        public IList<IPropertyInfo> Fileds
        {
            get { return _Fileds; }
        }
    }
}
