namespace BusinessPlatform.Core.Database
{
    /// <summary>
    /// 数据库提供程序
    /// </summary>
    enum ProviderType
    {
        #region sqlserver
        /// <summary>
        /// 基于Microsoft SQL Server数据库的Ado.net提供程序
        /// </summary>
        [DbProvider(ProviderName = "System.Data.SqlClient", ProviderClass = "SqlDatabase")]
        SQLSERVER = 0,
        #endregion

        #region oracle
        /// <summary>
        /// 基于Oracle数据库的Ado.net提供程序
        /// </summary>
        [DbProvider(ProviderName = "System.Data.SqlClient", ProviderClass = "OracleDatabase")]
        Oracle = 1,
        #endregion

        #region odbc
        /// <summary>
        /// 基于odbc的Ado.net提供程序
        /// </summary>
        [DbProvider(ProviderName = "System.Data.SqlClient", ProviderClass = "OdbcDatabase")]
        ODBC = 2,
        #endregion

        #region oleb
        /// <summary>
        /// 基于oleb的Ado.net提供程序
        /// </summary>
        [DbProvider(ProviderName = "System.Data.SqlClient", ProviderClass = "OlebDatabase")]
        OLEB = 3,
        #endregion
    }

   
}
