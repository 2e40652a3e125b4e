// Stand-in for SQL Server: turns the T-SQL that the project sends into PostgreSQL, and no more.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    internal static class TSqlTranslator
    {
        // SQL Server column types (as 004's CreateSQL names them) and their PostgreSQL types; '*' keeps the size.
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            { "bigint", "bigint" }, { "binary", "bytea" }, { "bit", "boolean" }, { "char", "char*" },
            { "date", "date" }, { "datetime", "timestamp" }, { "datetime2", "timestamp" },
            { "datetimeoffset", "timestamptz" }, { "decimal", "numeric*" }, { "float", "double precision" },
            { "image", "bytea" }, { "int", "integer" }, { "money", "numeric(19,4)" }, { "nchar", "char*" },
            { "ntext", "text" }, { "numeric", "numeric*" }, { "nvarchar", "varchar*" }, { "real", "real" },
            { "smalldatetime", "timestamp" }, { "smallint", "smallint" }, { "smallmoney", "numeric(10,4)" },
            { "sql_variant", "text" }, { "text", "text" }, { "time", "time" }, { "timestamp", "bytea" },
            { "tinyint", "smallint" }, { "uniqueidentifier", "uuid" }, { "varbinary", "bytea" },
            { "varchar", "varchar*" }, { "xml", "xml" },
        };

        /// <summary>
        /// Translates one batch. names collects each identifier of the text by its lower-case form,
        /// so that result columns (which PostgreSQL folds to lower case) go back under the caller's spelling.
        /// </summary>
        public static string Translate(string tsql, IDictionary<string, string> names, out bool createDatabase)
        {
            // String literals are set aside first, so nothing below changes their text.
            List<string> literals = new List<string>();
            string sql = Regex.Replace(tsql, @"(?:\bN)?('(?:[^']|'')*')", m => { literals.Add(m.Groups[1].Value); return "\u0001" + (literals.Count - 1) + "\u0001"; });

            sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
            createDatabase = Regex.IsMatch(sql, @"^\s*CREATE\s+DATABASE\b", RegexOptions.IgnoreCase);
            if (createDatabase)
                sql = Regex.Replace(sql, @"^\s*(CREATE\s+DATABASE\s+(?:\[[^\]]+\]|\w+))[\s\S]*$", "$1", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(sql, @"\bWITH\s*\(\s*UPDLOCK\s*\)", RegexOptions.IgnoreCase))
                sql = Regex.Replace(sql, @"\s*\bWITH\s*\(\s*UPDLOCK\s*\)", "", RegexOptions.IgnoreCase).TrimEnd(' ', ';', '\r', '\n', '\t') + " FOR UPDATE";

            // CREATE TABLE: [column] [type](size), key constraints and SQL Server storage clauses.
            sql = Regex.Replace(sql, @"(?<=\]\s*)\[(\w+)\](\s*\(\s*(?:\d+|max)\s*(?:,\s*\d+\s*)?\))?", m =>
            {
                string type;
                if (!Types.TryGetValue(m.Groups[1].Value.ToLowerInvariant(), out type)) return m.Value;
                bool sized = type.EndsWith("*") && !m.Groups[2].Value.ToLowerInvariant().Contains("max");
                return " " + type.TrimEnd('*') + (sized ? m.Groups[2].Value : "");
            });
            sql = Regex.Replace(sql, @"\bPRIMARY\s+KEY\s+(?:NON)?CLUSTERED\b", "PRIMARY KEY", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(\])\s+ASC\b", "$1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bWITH\s*\(\s*PAD_INDEX[^)]*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bON\s+\[PRIMARY\]", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bADD\s+CONSTRAINT\s+\S+\s+DEFAULT\s*(\(.*\))\s+FOR\s+(\S+)", "ALTER COLUMN $2 SET DEFAULT $1", RegexOptions.IgnoreCase);

            // '+' next to a string literal joins strings.
            sql = Regex.Replace(sql, @"(\u0001\d+\u0001)\s*\+", "$1 ||");
            sql = Regex.Replace(sql, @"\+\s*(\u0001\d+\u0001)", "|| $1");

            // [Name] is case-insensitive in SQL Server: a quoted lower-case name here, as PostgreSQL folds bare names.
            sql = Regex.Replace(sql, @"\[([^\]]+)\]", m => { Remember(names, m.Groups[1].Value); return "\"" + m.Groups[1].Value.ToLowerInvariant().Replace("\"", "\"\"") + "\""; });
            foreach (Match word in Regex.Matches(sql, @"(?<![""\w@\u0001])[A-Za-z_]\w*"))
                Remember(names, word.Value);
            return Regex.Replace(sql, @"\u0001(\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        private static void Remember(IDictionary<string, string> names, string name)
        {
            if (!names.ContainsKey(name.ToLowerInvariant())) names[name.ToLowerInvariant()] = name;
        }
    }
}
