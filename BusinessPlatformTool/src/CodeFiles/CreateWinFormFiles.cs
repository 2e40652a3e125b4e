/*
 * Produces the code file and designer file of a WinForm for a parsed business object by filling
 * two text templates. Marker blocks in the designer template are repeated once per field or child
 * table, and the grid column blocks are nested inside each grid copy. Then %Name% placeholders
 * take each item's values. Both files then get the shared form values and are written to a folder
 * named after the namespace. The control kinds come from each field's database type and property
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

using BusinessPlatformTool.BusinessObjectStructure;
using BusinessPlatformTool.Extensions;
using static BusinessPlatformTool.Enumerator.BOControlType;

namespace BusinessPlatformTool.CodeFiles
{
    /// <summary>
    /// Writes a data form for the primary table: a label and a bound control per field, and a grid
    /// per child table bound through its collection property, from Template\WinForm\.
    /// </summary>
    static class CreateWinFormFiles
    {
        /// <summary>
        /// Dates get a DateTimePicker, value lists (platform or own enums) a CheckBox, the rest a TextBox.
        /// </summary>
        private static WinFormControlType GetControlType(IField field)
        {
            System.Data.DbType dbType = field.DbType.ToSystemType();
            // The date test runs first, so a date column is given a DateTimePicker even when its
            // PropertyType names an enum.
            if (dbType == System.Data.DbType.DateTime || dbType == System.Data.DbType.Date || dbType == System.Data.DbType.DateTime2)
                return WinFormControlType.DateTimePicker;
            // The parser sets PropertyType to the DbType name unless the file names a value list
            // or a platform enum. Any other name therefore means an enumerated value; for example,
            // Colour with BOColour gives a CheckBox.
            if (field.PropertyType != field.DbType.ToString())
                return WinFormControlType.CheckBox;
            return WinFormControlType.TextBox;
        }

        /// <summary>
        /// Replaces the block between &lt;$Name$&gt; and &lt;/$Name$&gt; with one filled copy per item.
        /// </summary>
        private static string Expand<T>(string text, string name, IEnumerable<T> items, Func<string, T, int, string> fill)
        {
            // Singleline lets . span line breaks. Because .* is greedy, the match runs from the
            // first opening marker of that name to the last closing one.
            Regex regex = new Regex("<\\$" + name + "\\$>(.*)<\\/\\$" + name + "\\$>", RegexOptions.ExplicitCapture | RegexOptions.Singleline);
            // A template without the block has no match, so indexing [0] throws.
            string block = regex.Matches(text)[0].Value;
            // Only the inner body is repeated; the markers themselves are dropped from the output.
            string body = block.Replace("<$" + name + "$>", "").Replace("</$" + name + "$>", "");
            string result = string.Empty;
            int index = 0;
            // The index starts at 0 for each call. With no items the result stays empty, and the
            // whole block disappears from the text.
            foreach (T item in items)
                result += fill(body, item, index++);
            // Replace substitutes every identical copy of the block, not just the matched one.
            return text.Replace(block, result);
        }

        private static string FillField(string text, IField field)
        {
            return text.Replace("%PropertyName%", field.PropertyName)
                .Replace("%PropertyDescription%", field.Description);
        }

        /// <summary>
        /// Only value-list fields get checkbox columns; dates and everything else fall back to text
        /// columns.
        /// </summary>
        private static string ColumnType(IField field)
        {
            return GetControlType(field) == WinFormControlType.CheckBox ? "DataGridViewCheckBoxColumn" : "DataGridViewTextBoxColumn";
        }

        public static void CreateFiles(IBusinessObject BusObj, string BOPath)
        {
            // CreateDirectory does nothing if the folder already exists.
            string NameSpacePath = BOPath + "\\" + BusObj.NameSpace;
            Directory.CreateDirectory(NameSpacePath);
            // The templates are located relative to the running executable, so whichever program
            // calls this must ship the Template folder beside itself.
            string tsspath = System.Windows.Forms.Application.StartupPath + "\\Template\\WinForm\\";

            // This assumes the object passed Parser, which rejects structures that have no primary
            // table.
            ITable table = BusObj.Lines.GetPrimaryTable();
            IList<ITable> children = BusObj.Lines.GetChildTable();
            string formName = table.ClassName + "WinForm";

            string formCode = File.ReadAllText(tsspath + "Form.txt");
            string designerCode = File.ReadAllText(tsspath + "FormDesigner.txt");

            designerCode = Expand(designerCode, "FieldDeclare", table.Lines, (text, field, i) =>
                FillField(text, field).Replace("%ControlType%", GetControlType(field).ToString()));
            // Column names are prefixed with the child class name, e.g. OrdLine + LineNumber =
            // OrdLineLineNumber. This keeps columns of different grids, and the primary fields,
            // from clashing.
            designerCode = Expand(designerCode, "GridDeclare", children, (text, child, i) =>
                Expand(text, "ColumnDeclare", child.Lines, (column, field, j) =>
                    column.Replace("%ColumnName%", child.ClassName + field.PropertyName).Replace("%ColumnType%", ColumnType(field)))
                .Replace("%CollectionDescription%", child.Description)
                .Replace("%GridName%", child.ClassName + "DataGridView"));
            // Date pickers bind Value and other controls bind Text. Rows are spaced 27 apart from
            // 16, so i=0 gives 16 and i=2 gives 70.
            designerCode = Expand(designerCode, "Field", table.Lines, (text, field, i) =>
                FillField(text, field)
                    .Replace("%ControlType%", GetControlType(field).ToString())
                    .Replace("%BindingProperty%", GetControlType(field) == WinFormControlType.DateTimePicker ? "Value" : "Text")
                    .Replace("%Top%", (16 + 27 * i).ToString()));
            // Grids sit 216 apart, so i=1 gives 232. The data member is ClassName plus "s", e.g.
            // OrdLines.
            designerCode = Expand(designerCode, "Grid", children, (text, child, i) =>
                Expand(text, "Column", child.Lines, (column, field, j) =>
                    FillField(column, field).Replace("%ColumnName%", child.ClassName + field.PropertyName).Replace("%ColumnType%", ColumnType(field)))
                .Replace("%GridName%", child.ClassName + "DataGridView")
                .Replace("%CollectionName%", child.ClassName + "s")
                .Replace("%Top%", (16 + 216 * i).ToString()));

            // The height fits the taller of the field stack and the grid stack; 10 fields and 1
            // grid give max(302, 248) = 302.
            int height = Math.Max(32 + 27 * table.Lines.Count, 32 + 216 * children.Count);
            // Both templates take the same shared placeholders. The form code is saved as .cs and
            // the designer as .Designer.cs.
            foreach (string name in new[] { "Form", "Designer" })
            {
                string code = (name == "Form" ? formCode : designerCode)
                    .Replace("%Namespace%", BusObj.NameSpace)
                    .Replace("%FormName%", formName)
                    .Replace("%FormText%", table.Description)
                    .Replace("%InterfaceName%", "I" + table.ClassName)
                    .Replace("%Width%", children.Count > 0 ? "960" : "300")
                    .Replace("%Height%", height.ToString());

                // CreateText overwrites any file from an earlier run.
                StreamWriter sr = File.CreateText(NameSpacePath + "\\" + formName + (name == "Form" ? ".cs" : ".Designer.cs"));
                sr.Write(code);
                sr.Flush();
                sr.Close();
                sr.Dispose();
            }
        }
    }
}
