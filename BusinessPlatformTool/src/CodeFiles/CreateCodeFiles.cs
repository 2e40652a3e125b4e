/*
 * Generates C# source files from a business object model by filling text templates read from the
 * Template\CodeStructure folder beside the executable. CreateFiles writes an interface and a class
 * for each table, then a collection interface and a collection class for each child table.
 * CreateEnum writes one Enumerator.cs holding the enum types that are not already nested types of
 * BusinessPlatform.Data.Enumerator. Each template is filled by replacing %Name% tokens, and each
 * block between <$Tag$> and </$Tag$> markers is cut out, copied once per field, child table or
 * enum item, then spliced back. GetPropertyType and GetSystemEnum let both paths tell platform
 * enums from generated ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using BusinessPlatformTool.BusinessObjectStructure;
using BusinessPlatform.Common;
using BusinessPlatformTool.Extensions;




namespace BusinessPlatformTool.CodeFiles
{
    static class CreateCodeFiles
    {
        /// <summary>
        /// Resolves the C# type text for a field. When PropertyType equals the DbType's name, the
        /// field is a plain column and its DbType is mapped to a system type. Otherwise
        /// PropertyType is treated as an enum name.
        /// </summary>
        private static string GetPropertyType(IField field)
        {
            if (field.PropertyType == field.DbType.ToString())
            {
                return ConvertEx.ToSystemType(field.DbType.ToSystemType()).ToString();
            }
            else
            {
                int x;

                // A name found among the platform's nested enums gets a fully qualified platform
                // reference. Any other name gets a relative Data.Enumerator reference, and Data is
                // the namespace CreateEnum writes into.
                if (GetSystemEnum().TryGetValue(field.PropertyType, out x))
                {
                    return "BusinessPlatform.Data.Enumerator." + field.PropertyType;
                }
                else
                {
                    return "Data.Enumerator." + field.PropertyType;
                }
            }
        }

        /// <summary>
        /// Writes I&lt;ClassName&gt;.cs for one table from Interface.txt. The template must hold
        /// both a Property block and a Collection block, because taking the first regex match
        /// throws when a marker pair is missing.
        /// </summary>
        private static void CreateInterface(IBusinessObject BusObj, string NameSpacePath, string Path, ITable table)
        {
            string m_interfaceCode = string.Empty;

            m_interfaceCode = File.ReadAllText(Path + "Interface.txt");

            m_interfaceCode = m_interfaceCode.Replace("%Namespace%", BusObj.NameSpace);
            m_interfaceCode = m_interfaceCode.Replace("%InterfaceDescription%", table.Description);
            m_interfaceCode = m_interfaceCode.Replace("%InterfaceName%", "I" + table.ClassName);

            // Singleline lets .* cross line breaks. The greedy match runs from the first opening
            // marker to the last closing one, so one block of each kind per template is assumed.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("<\\$Property\\$>(.*)<\\/\\$Property\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

            string proText = regex.Matches(m_interfaceCode)[0].Value;
            string temproText = proText;

            proText = proText.Replace("<$Property$>", "");
            proText = proText.Replace("</$Property$>", "");
            string tss = string.Empty;
            // The stripped block is copied once per field and the copies are joined. A table with
            // no fields leaves nothing in the block's place.
            foreach (IField field in table.Lines)
            {
                tss += proText.Replace("%PropertyDescription%", field.Description)
                    .Replace("%PropertyType%", GetPropertyType(field))
                    .Replace("%PropertyName%", field.PropertyName);
            }
            // Replace swaps every occurrence of the original block, markers included, for the
            // expanded text.
            m_interfaceCode = m_interfaceCode.Replace(temproText, tss);

            // Only the primary table exposes child collections, one per child table. For example,
            // primary Order with child OrderLine gets a collection named OrderLines of type
            // IOrderLines.
            if (BusObj.Lines.Count > 0 && table.IsPrimary)
            {
                regex = new System.Text.RegularExpressions.Regex("<\\$Collection\\$>(.*)<\\/\\$Collection\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

                proText = regex.Matches(m_interfaceCode)[0].Value;
                temproText = proText;

                proText = proText.Replace("<$Collection$>", "");
                proText = proText.Replace("</$Collection$>", "");
                tss = string.Empty;
                foreach (ITable childTable in BusObj.Lines.GetChildTable())
                {
                    tss += proText.Replace("%CollectionDescription%", childTable.Description)
                        .Replace("%CollectionType%", "I" + childTable.ClassName + "s")
                        .Replace("%CollectionName%", childTable.ClassName + "s");
                }
                m_interfaceCode = m_interfaceCode.Replace(temproText, tss);
            }
            else
            {
                // A child table drops the whole Collection block, markers and all.
                regex = new System.Text.RegularExpressions.Regex("<\\$Collection\\$>(.*)<\\/\\$Collection\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

                proText = regex.Matches(m_interfaceCode)[0].Value;
                m_interfaceCode = m_interfaceCode.Replace(proText, "");
            }

            // File.CreateText overwrites any existing file of the same name.
            StreamWriter sr = File.CreateText(NameSpacePath + "\\I" + table.ClassName + ".cs");

            sr.Write(m_interfaceCode);

            sr.Flush();
            sr.Close();
            sr.Dispose();
        }

        /// <summary>
        /// Writes I&lt;ClassName&gt;s.cs, the collection interface of a child table, from
        /// InterfaceLines.txt by placeholder replacement alone. A collection suffix is appended to
        /// the description.
        /// </summary>
        private static void CreateCollectionInterface(IBusinessObject BusObj, string NameSpacePath, string Path, ITable table)
        {
            string m_interfaceCode = string.Empty;

            m_interfaceCode = File.ReadAllText(Path + "InterfaceLines.txt");

            m_interfaceCode = m_interfaceCode.Replace("%Namespace%", BusObj.NameSpace);
            m_interfaceCode = m_interfaceCode.Replace("%InterfaceDescription%", table.Description + "集合");
            m_interfaceCode = m_interfaceCode.Replace("%InterfaceName%", "I" + table.ClassName + "s");
            m_interfaceCode = m_interfaceCode.Replace("%ChildInterfaceName%", "I" + table.ClassName);

            StreamWriter sr = File.CreateText(NameSpacePath + "\\I" + table.ClassName + "s.cs");

            sr.Write(m_interfaceCode);

            sr.Flush();
            sr.Close();
            sr.Dispose();
        }

        /// <summary>
        /// Writes &lt;ClassName&gt;.cs from Class.txt. It fills in the table mapping and per-field
        /// column details, and for the primary table the child collection members and their
        /// constructor text. The template needs Property, Collection and Constrctor blocks, spelled
        /// exactly as in the regexes.
        /// </summary>
        private static void CreateClass(IBusinessObject BusObj, string NameSpacePath, string Path, ITable table)
        {
            string m_classCode = string.Empty;

            m_classCode = File.ReadAllText(Path + "Class.txt");

            m_classCode = m_classCode.Replace("%Namespace%", BusObj.NameSpace);
            m_classCode = m_classCode.Replace("%ClassDescription%", table.Description);
            m_classCode = m_classCode.Replace("%ClassName%", table.ClassName);
            m_classCode = m_classCode.Replace("%InterfaceName%", "I" + table.ClassName);
            m_classCode = m_classCode.Replace("%BusinessObjectType%", "I" + table.Type);
            m_classCode = m_classCode.Replace("%TableDescription%", table.Description);
            m_classCode = m_classCode.Replace("%TableName%", table.Name);

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("<\\$Property\\$>(.*)<\\/\\$Property\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

            string proText = regex.Matches(m_classCode)[0].Value;
            string temproText = proText;

            proText = proText.Replace("<$Property$>", "");
            proText = proText.Replace("</$Property$>", "");
            string tss = string.Empty;
            foreach (IField field in table.Lines)
            {
                tss += proText.Replace("%PropertyDescription%", field.Description)
                    .Replace("%PropertyType%", GetPropertyType(field))
                    .Replace("%PropertyName%", field.PropertyName)
                    .Replace("%FieldName%", field.Name)
                    .Replace("%DbType%", field.DbType.ToSystemType().ToString())
                    .Replace("%DefaultValue%", string.IsNullOrWhiteSpace(field.DefaultValue) ? "" : (", DefaultValue = \"" + field.DefaultValue.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""))
                    .Replace("%IsPrimary%", field.IsPrimaryKey ? ", IsPrimary = true" : "")
                    .Replace("%IsUnionKey%", field.IsUnionKey ? ", IsUnionKey = true" : "");
            }
            m_classCode = m_classCode.Replace(temproText, tss);

            // Emits child collection members for the primary table. Child OrderLine yields
            // %ChildVariablePrivate% _OrderLines, %ChildVariablePublic% OrderLines and
            // %ChildInterface% IOrderLines.
            if (BusObj.Lines.Count > 0 && table.IsPrimary)
            {
                regex = new System.Text.RegularExpressions.Regex("<\\$Collection\\$>(.*)<\\/\\$Collection\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

                proText = regex.Matches(m_classCode)[0].Value;
                temproText = proText;

                proText = proText.Replace("<$Collection$>", "");
                proText = proText.Replace("</$Collection$>", "");
                tss = string.Empty;
                foreach (ITable childTable in BusObj.Lines.GetChildTable())
                {
                    tss += proText.Replace("%CollectionDescription%", childTable.Description)
                        .Replace("%ChildInterface%", "I" + childTable.ClassName + "s")
                        .Replace("%ChildVariablePrivate%", "_" + childTable.ClassName + "s")
                        .Replace("%ChildVariablePublic%", childTable.ClassName + "s");
                }
                m_classCode = m_classCode.Replace(temproText, tss);
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex("<\\$Collection\\$>(.*)<\\/\\$Collection\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

                proText = regex.Matches(m_classCode)[0].Value;
                m_classCode = m_classCode.Replace(proText, "");
            }

            // The Constrctor block is repeated once per child table, with %ChildClass% becoming
            // the collection class name, such as OrderLines. Non-primary tables drop the block.
            if (BusObj.Lines.Count > 0 && table.IsPrimary)
            {
                regex = new System.Text.RegularExpressions.Regex("<\\$Constrctor\\$>(.*)<\\/\\$Constrctor\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

                proText = regex.Matches(m_classCode)[0].Value;
                temproText = proText;

                proText = proText.Replace("<$Constrctor$>", "");
                proText = proText.Replace("</$Constrctor$>", "");
                tss = string.Empty;
                foreach (ITable childTable in BusObj.Lines.GetChildTable())
                {
                    tss += proText.Replace("%ChildVariablePrivate%", "_" + childTable.ClassName + "s")
                        .Replace("%ChildClass%", childTable.ClassName + "s")
                        .Replace("%ChildInterface%", "I" + childTable.ClassName + "s")
                        .Replace("%ChildVariablePublic%", childTable.ClassName + "s");
                }
                m_classCode = m_classCode.Replace(temproText, tss);
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex("<\\$Constrctor\\$>(.*)<\\/\\$Constrctor\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

                proText = regex.Matches(m_classCode)[0].Value;
                m_classCode = m_classCode.Replace(proText, "");
            }

            StreamWriter sr = File.CreateText(NameSpacePath + "\\" + table.ClassName + ".cs");

            sr.Write(m_classCode);

            sr.Flush();
            sr.Close();
            sr.Dispose();
        }

        /// <summary>
        /// Writes &lt;ClassName&gt;s.cs from ClassLines.txt for a child table.
        /// %ParentInterfaceName% comes from the primary table, so one must exist, otherwise
        /// GetPrimaryTable returns null and reading its ClassName throws.
        /// </summary>
        private static void CreateCollectionClass(IBusinessObject BusObj, string NameSpacePath, string Path, ITable table)
        {
            string m_classCode = string.Empty;

            m_classCode = File.ReadAllText(Path + "ClassLines.txt");

            m_classCode = m_classCode.Replace("%Namespace%", BusObj.NameSpace);
            m_classCode = m_classCode.Replace("%ClassDescription%", table.Description + "集合");
            m_classCode = m_classCode.Replace("%ClassName%", table.ClassName + "s");
            m_classCode = m_classCode.Replace("%ParentInterfaceName%", "I" + BusObj.Lines.GetPrimaryTable().ClassName);
            m_classCode = m_classCode.Replace("%InterfaceName%", "I" + table.ClassName + "s");
            m_classCode = m_classCode.Replace("%ChildInterfaceName%", "I" + table.ClassName);
            m_classCode = m_classCode.Replace("%ChildClassName%", table.ClassName);

            StreamWriter sr = File.CreateText(NameSpacePath + "\\" + table.ClassName + "s.cs");

            sr.Write(m_classCode);

            sr.Flush();
            sr.Close();
            sr.Dispose();
        }

        /// <summary>
        /// Entry point for one business object. Output goes to BOPath\&lt;NameSpace&gt;, which is
        /// created if missing, and templates come from the application startup folder.
        /// </summary>
        public static void CreateFiles(IBusinessObject BusObj, string BOPath)
        {
            string NameSpacePath = BOPath + "\\" + BusObj.NameSpace;
            Directory.CreateDirectory(NameSpacePath);
            string tsspath = System.Windows.Forms.Application.StartupPath + "\\Template\\CodeStructure\\";

            // Every table, primary or child, gets an interface and a class. For example, Order
            // with child OrderLine yields IOrder.cs, Order.cs, IOrderLine.cs and OrderLine.cs.
            foreach (ITable table in BusObj.Lines)
            {
                CreateInterface(BusObj, NameSpacePath, tsspath + "Interface\\", table);
                CreateClass(BusObj, NameSpacePath, tsspath + "Class\\", table);
            }

            foreach (ITable table in BusObj.Lines.GetChildTable())
            {
                CreateCollectionInterface(BusObj, NameSpacePath, tsspath + "Interface\\", table);
                CreateCollectionClass(BusObj, NameSpacePath, tsspath + "Class\\", table);
            }
        }

        /// <summary>
        /// Maps each nested type name of BusinessPlatform.Data.Enumerator to its member count
        /// through reflection, and callers only look at the keys. The map is rebuilt on every call,
        /// including once per non-column field in GetPropertyType.
        /// </summary>
        private static IDictionary<string, int> GetSystemEnum()
        {
            IDictionary<string, int> sysenums = new Dictionary<string, int>();

            Type enumerator = typeof(BusinessPlatform.Data.Enumerator);

            foreach (Type enumType in enumerator.GetNestedTypes())
            {
                sysenums.Add(enumType.Name, enumType.GetEnumNames().Length);
            }
            return sysenums;
        }

        /// <summary>
        /// Writes Data\Enumerator.cs under BOPath for the given enum types. The caller's dictionary
        /// is changed: entries whose key names a platform enum are removed first, and when none
        /// remain no file or folder is created.
        /// </summary>
        public static void CreateEnum(IDictionary<string, IValidDataType> EnumType, string BOPath)
        {
            foreach (KeyValuePair<string, int> enumTypeName in GetSystemEnum())
            {
                if (EnumType.ContainsKey(enumTypeName.Key))
                    EnumType.Remove(enumTypeName.Key);
            }

            if (EnumType.Count <= 0)
                return;

            string enumPath = BOPath + "\\Data";
            Directory.CreateDirectory(enumPath);

            string tsspath = System.Windows.Forms.Application.StartupPath + "\\Template\\CodeStructure\\Enum\\Enum.txt";
            //获取模版内容
            string tssText = string.Empty;
            tssText = File.ReadAllText(tsspath);
            // Generated enums go in namespace Data, which matches the relative reference
            // GetPropertyType emits.
            tssText = tssText.Replace("%Namespace%", "Data");

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("<\\$Enum\\$>(.*)<\\/\\$Enum\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

            string proText = regex.Matches(tssText)[0].Value;
            string temproText = proText;

            proText = proText.Replace("<$Enum$>", "");
            proText = proText.Replace("</$Enum$>", "");

            string tss = string.Empty;
            // Each enum type appends a copy of the Enum block to tss, and then its EnumItem block
            // is expanded. Earlier types already had their item block replaced, so the first
            // EnumItem match in tss belongs to the current type.
            foreach (KeyValuePair<string, IValidDataType> basevalidValue in EnumType)
            {
                IValidDataType validvalue = basevalidValue.Value;

                // The type description is always left empty.
                tss += proText.Replace("%EnumTypeDescription%", "")
                    .Replace("%EnumTypeName%", validvalue.DataTypeName);

                regex = new System.Text.RegularExpressions.Regex("<\\$EnumItem\\$>(.*)<\\/\\$EnumItem\\$>", System.Text.RegularExpressions.RegexOptions.ExplicitCapture | System.Text.RegularExpressions.RegexOptions.Singleline);

                string enumText = regex.Matches(tss)[0].Value;
                string enumtemproText = enumText;

                enumText = enumText.Replace("<$EnumItem$>", "");
                enumText = enumText.Replace("</$EnumItem$>", "");
                string themenuss = string.Empty;
                // The item block is copied once per value and filled with that value's name, value
                // text and description. An enum with no values gets an empty body.
                foreach (IValidValue enumEn in validvalue.lines)
                {
                    themenuss += enumText.Replace("%EnumValue%", enumEn.ValidValue).Replace("%EnumDescription%", enumEn.ValidDescription).Replace("%EnumName%", enumEn.ValidName);
                }
                tss = tss.Replace(enumtemproText, themenuss);
            }
            tssText = tssText.Replace(temproText, tss);

            string NameSpacePath = enumPath + "\\Enumerator.cs";

            // Overwrites any existing Enumerator.cs in the Data folder.
            StreamWriter wt = File.CreateText(NameSpacePath);

            wt.Write(tssText);

            wt.Flush();
            wt.Close();
            wt.Dispose();
        }
    }
}
