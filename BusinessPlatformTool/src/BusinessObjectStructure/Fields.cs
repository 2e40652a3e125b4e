/*
 * Typed list of a table's fields, with a factory that appends a new field and filters that pick
 * out key fields and fields carrying a default value.
 */
using System.Collections.Generic;

namespace BusinessPlatformTool.BusinessObjectStructure
{
    class Fields : List<IField>, IFields
    {
        /// <summary>
        /// The field is added before it is returned, so the caller fills in an entry that already
        /// belongs to the list.
        /// </summary>
        public IField New()
        {
            IField field = new Field();

            this.Add(field);

            return field;
        }

        public IList<IField> GetPrimaryKey()
        {
            return this.FindAll(item => item.IsPrimaryKey == true);
        }

        public IList<IField> GetUnionKey()
        {
            return this.FindAll(item => item.IsUnionKey == true);
        }

        public IList<IField> GetDefaultValueFields()
        {
            // Whitespace-only defaults count as none, which matches the test CreateClass uses
            // before it emits DefaultValue.
            return this.FindAll(item => string.IsNullOrWhiteSpace(item.DefaultValue) == false);
        }
    }
}
