/*
 * SQL Server variant of Database; it only changes parameter naming.
 */
namespace BusinessPlatform.Core.Database
{
    class SqlDatabase : Database
    {
        public SqlDatabase()
        {
        }

        public SqlDatabase(string iConnectionString)
            : base(iConnectionString)
        {
        }

        protected override string BuilderParameterName(string ParameterName)
        {
            // Example: "Id" becomes "@Id".
            return "@" + ParameterName;
        }
    }
}
