/*
 * Builds the SQL Server script for a business object. For each table it produces a CREATE TABLE
 * statement with its columns and an optional clustered primary key, followed by one ALTER TABLE
 * default constraint per field that has a default. A final INSERT registers the object in the
 * BusinessObject table. The statements are returned in execution order, one string each.
 */
using System.Collections.Generic;
using BusinessPlatformTool.BusinessObjectStructure;
using BusinessPlatformTool.Extensions;

namespace BusinessPlatformTool.DatabaseSQL {
	internal static class CreateSQL {
		public static IList<string> GetQueryString(IBusinessObject BusObj) {
			IList<string> result = new List<string>();
			string query = string.Empty;
			IList<IField> PKeys, UKeys;
			string PK;
			//建表
			foreach(ITable Table in BusObj.Lines) {
				query = "CREATE TABLE [dbo].[{0}] (\r\n";
				query = string.Format(query, Table.Name);
				foreach(IField tField in Table.Lines) {
					query += "[{0}] [{1}]{2} {3},\r\n";
					// A size is added only when PSize is set: PSize "18" with SSize "2" gives
					// "(18,2)", and PSize "50" alone gives "(50)".
					query = string.Format(query, tField.Name, tField.DbType,
						string.IsNullOrEmpty(tField.PSize) ? "" : "(" + tField.PSize + (string.IsNullOrEmpty(tField.SSize) ? "" : "," + tField.SSize) + ")",
						tField.IsNull ? "NULL" : "NOT NULL");
				}
				PKeys = Table.Lines.GetPrimaryKey();
				UKeys = Table.Lines.GetUnionKey();
				//建表主键
				if(PKeys.Count > 0 || UKeys.Count > 0) {
					// Primary key fields are listed first, then union key fields, all in ascending
					// order.
					query += "CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED ({1}\r\n)\r\n";
					PK = string.Empty;
					if(PKeys.Count > 0) {
						foreach(IField pField in PKeys) {
							PK += "\r\n[" + pField.Name + "] ASC,";
						}
					}
					if(UKeys.Count > 0) {
						foreach(IField uField in UKeys) {
							PK += "\r\n[" + uField.Name + "] ASC,";
						}
					}
					// Removes the comma after the last key column.
					if(PK.Trim().EndsWith(","))
						PK = PK.Trim().Substring(0, PK.Trim().Length - 1);
					query = string.Format(query, Table.Name, PK);
					query += "WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]";
				}
				// When the table has no key, this removes the trailing comma after the last column
				// instead.
				if(query.Trim().EndsWith(","))
					query = query.Trim().Substring(0, query.Trim().Length - 1);
				query += ") ON [PRIMARY]";
				result.Add(query);
				//建表默认值
				query = "ALTER TABLE [dbo].[{0}] ADD  CONSTRAINT [DF_{0}_{1}]  DEFAULT ({2}) FOR [{1}]";
				foreach(IField dField in Table.Lines.GetDefaultValueFields()) {
					decimal a;
					// A numeric default such as "0" becomes DEFAULT ((0)); any other value becomes
					// a Unicode string literal.
					if(decimal.TryParse(dField.DefaultValue, out a))
						result.Add(string.Format(query,Table.Name,dField.Name,"(" + a.ToString() + ")"));
					else
						result.Add(string.Format(query,Table.Name,dField.Name,"N'" + EscapeLiteral(dField.DefaultValue) + "'"));
				}
			}
			query = "INSERT INTO [BusinessObject] (ObjectCode,ObjectName,AutoKey,IsLog,LogInst) VALUES (N'{0}',N'{1}',{2},N'{3}',{4})";
			// AutoKey is always 1 and LogInst is always null, while IsLog is written as Y or N.
			query = string.Format(query,EscapeLiteral(BusObj.ObjectCode), EscapeLiteral(BusObj.ObjectName), "1", BusObj.IsLog ? "Y" : "N", "null");
			result.Add(query);
			return result;
		}

		private static string EscapeLiteral(string value) {
			// Doubles each single quote so the value stays inside an N'...' literal; null is
			// passed through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
