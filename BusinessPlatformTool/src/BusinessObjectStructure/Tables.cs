/*
 * Typed list of a business object's tables, where a table flagged IsPrimary acts as parent and
 * every other table counts as a child.
 */
using System.Collections.Generic;

namespace BusinessPlatformTool.BusinessObjectStructure
{
    class Tables : List<ITable>, ITables
    {
        public ITable New()
        {
            ITable table = new Table();

            this.Add(table);

            return table;
        }

        public IList<ITable> GetChildTable()
        {
            return this.FindAll(item => item.IsPrimary == false);
        }

        public ITable GetPrimaryTable()
        {
            // Find returns the first primary table, or null when no table is flagged.
            return this.Find(table => table.IsPrimary == true);
        }
    }
}
