/*
 * Turns a structure XML document into the object model used by the SQL, code and form writers.
 * Each call to Parser rebuilds BO and DicValidDataType from scratch. It reads value lists before
 * tables, so that each field's PropertyType can be checked against them. It stops at the first
 * unusable value, reports it through the event and returns false. Missing attributes read as empty
 * strings, and missing flags read as false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BusinessPlatformTool.BusinessObjectStructure;

namespace BusinessPlatformTool.Parser
{
    /// <summary>
    /// 显示错误消息
    /// </summary>
    public delegate void ShowErrorMessage(string ErrorMessage);

    /// <summary>
    /// 数据结构解析器: reads a structure file into BO and its value lists into DicValidDataType.
    /// Object (ObjectType, ObjectCode, ObjectName, NameSapace, IsLog), its ValidDataType elements
    /// (DataTypeName, with ValidValue elements: ValidName, ValidValue, ValidDescription) and its Table
    /// elements (Name, Type, ClassName, Description, IsPrimary) with their Field elements (Name,
    /// DbType, PSize, SSize, IsNull, IsPrimaryKey, IsUnionKey, DefaultValue, PropertyName,
    /// PropertyType, Description). Flags are true or false; PropertyType defaults to the DbType.
    /// </summary>
    class DataStructureParser
    {
        /// <summary>
        /// Raised with the message when a parse fails; if nothing is subscribed the parse only
        /// returns false.
        /// </summary>
        public event ShowErrorMessage ShowErrorMessageEvent;

        /// <summary>
        /// After a false return this holds whatever had been read up to the failure.
        /// </summary>
        public IBusinessObject BO { get; private set; }

        /// <summary>
        /// Keyed by DataTypeName; a repeated name keeps the last list read, because the indexer
        /// assignment overwrites.
        /// </summary>
        public IDictionary<string, IValidDataType> DicValidDataType { get; private set; }

        /// <summary>
        /// 解析; a value the tool can't use goes to ShowErrorMessageEvent and gives false
        /// </summary>
        public bool Parser(XmlDocument xmlDoc)
        {
            // Fresh instances keep a second parse from mixing with the results of an earlier one.
            BO = new BusinessObject();
            DicValidDataType = new Dictionary<string, IValidDataType>();
            XmlElement obj = xmlDoc.DocumentElement;
            // An empty document has no root, and DocumentElement is then null.
            if (obj == null || obj.Name != "Object")
                return Error("缺少Object元素。");
            BO.ObjectCode = obj.GetAttribute("ObjectCode");
            BO.ObjectName = obj.GetAttribute("ObjectName");
            BO.NameSpace = obj.GetAttribute("NameSapace");
            BO.IsLog = Flag(obj, "IsLog");

            foreach (XmlElement list in obj.SelectNodes("ValidDataType"))
            {
                IValidDataType dataType = new ValidDataType();
                dataType.DataTypeName = list.GetAttribute("DataTypeName");
                foreach (XmlElement item in list.SelectNodes("ValidValue"))
                {
                    IValidValue value = dataType.lines.New();
                    value.ValidName = item.GetAttribute("ValidName");
                    value.ValidValue = item.GetAttribute("ValidValue");
                    value.ValidDescription = item.GetAttribute("ValidDescription");
                }
                DicValidDataType[dataType.DataTypeName] = dataType;
            }

            foreach (XmlElement tableNode in obj.SelectNodes("Table"))
            {
                ITable table = BO.Lines.New();
                table.Name = tableNode.GetAttribute("Name");
                table.Type = tableNode.GetAttribute("Type");
                table.ClassName = tableNode.GetAttribute("ClassName");
                table.Description = tableNode.GetAttribute("Description");
                table.IsPrimary = Flag(tableNode, "IsPrimary");
                foreach (XmlElement fieldNode in tableNode.SelectNodes("Field"))
                {
                    IField field = table.Lines.New();
                    field.Name = fieldNode.GetAttribute("Name");
                    Enumerator.DbType dbType;
                    // TryParse with ignoreCase accepts "int" as well as "Int". It also parses
                    // numeric strings, so IsDefined rejects numbers outside the enum, e.g. "99". A
                    // name such as "Datum" fails and the error names the table, the field and the
                    // value.
                    if (!Enum.TryParse(fieldNode.GetAttribute("DbType"), true, out dbType) || !Enum.IsDefined(typeof(Enumerator.DbType), dbType))
                        return Error("字段[" + table.Name + "." + field.Name + "]的数据类型[" + fieldNode.GetAttribute("DbType") + "]无效。");
                    field.DbType = dbType;
                    field.PSize = fieldNode.GetAttribute("PSize");
                    field.SSize = fieldNode.GetAttribute("SSize");
                    field.IsNull = Flag(fieldNode, "IsNull");
                    field.IsPrimaryKey = Flag(fieldNode, "IsPrimaryKey");
                    field.IsUnionKey = Flag(fieldNode, "IsUnionKey");
                    field.DefaultValue = fieldNode.GetAttribute("DefaultValue");
                    field.PropertyName = fieldNode.GetAttribute("PropertyName");
                    field.Description = fieldNode.GetAttribute("Description");
                    // Without the attribute, PropertyType is the exact enum name, e.g. "Int", and
                    // the form writer relies on that equality.
                    field.PropertyType = fieldNode.HasAttribute("PropertyType") ? fieldNode.GetAttribute("PropertyType") : dbType.ToString();
                    // Three kinds of type are accepted: the DbType name, a value list of this
                    // file, or a public nested type of BusinessPlatform.Data.Enumerator such as
                    // BOYesOrNo. The comparison is case-sensitive, so an explicit "int" is
                    // rejected.
                    if (field.PropertyType != dbType.ToString() && !DicValidDataType.ContainsKey(field.PropertyType)
                        && typeof(BusinessPlatform.Data.Enumerator).GetNestedType(field.PropertyType) == null)
                        return Error("字段[" + table.Name + "." + field.Name + "]的属性类型[" + field.PropertyType + "]无效。");
                }
            }
            // This check runs only after all tables are read, since any of them may carry the
            // flag.
            if (BO.Lines.GetPrimaryTable() == null)
                return Error("缺少主表（IsPrimary）。");
            return true;
        }

        private static bool Flag(XmlElement node, string name)
        {
            // Only "true" in any letter case counts; "1", "yes" or an absent attribute all give
            // false.
            return node.GetAttribute(name).Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        private bool Error(string message)
        {
            // Returning false lets each caller write return Error(...) and end the parse in one
            // step.
            if (ShowErrorMessageEvent != null)
                ShowErrorMessageEvent(message);
            return false;
        }
    }
}
