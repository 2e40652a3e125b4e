/*
 * A table's field list, with an entry factory and filters by key kind and default.
 */
using System.Collections.Generic;

namespace BusinessPlatformTool.BusinessObjectStructure
{
    interface IFields : IList<IField>
    {
        IField New();
        IList<IField> GetPrimaryKey();
        IList<IField> GetUnionKey();
        IList<IField> GetDefaultValueFields();
    }
}
