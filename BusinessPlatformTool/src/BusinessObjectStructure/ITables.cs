/*
 * An object's table list, with an entry factory, child tables and the primary table.
 */
using System.Collections.Generic;

namespace BusinessPlatformTool.BusinessObjectStructure
{
    interface ITables : IList<ITable>
    {
        ITable New();
        IList<ITable> GetChildTable();
        ITable GetPrimaryTable();
    }
}
