/*
 * Entries of a value list, with an entry factory and lookup by name.
 */
using System.Collections.Generic;

namespace BusinessPlatformTool.BusinessObjectStructure
{
    interface IValidValues : IList<IValidValue>
    {
        IValidValue New();
        bool Contains(string name);
    }
}
