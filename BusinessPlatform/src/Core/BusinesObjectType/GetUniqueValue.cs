/*
 * Issues sequential keys per object type from a counter row in the BUSINESSOBJECT table. It reads
 * AUTOKEY for the entity's type code, increments the stored counter, and returns the value read
 * before the increment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BusinessPlatform.Core.Database;

namespace BusinessPlatform.Core.BusinesObjectType
{
    /// <summary>
    /// 获得唯一编号
    /// </summary>
    internal static class GetUniqueValue
    {
        /// <summary>
        /// 获得主键
        /// </summary>
        /// <param name="db"></param>
        /// <param name="DataEntity"></param>
        /// <returns></returns>
        public static int GetUniqueKey(IDatabase db, IDataStructure DataEntity)
        {
            int keyid = 0;

            // UPDLOCK holds the counter row until the enclosing transaction ends, so concurrent
            // callers in transactions cannot read the same value between the read and the
            // increment.
            string strSql = "SELECT AUTOKEY FROM [BUSINESSOBJECT] WITH (UPDLOCK) WHERE OBJECTCODE = @OBJECTCODE";

            List<DbParameter> cmdParms = new List<DbParameter>();

            cmdParms.Add(db.AddParameter("OBJECTCODE", DbType.String, DataEntity.ObjectType));

            object cmd = db.ExceuteScalar(strSql, cmdParms);

            // A null result means no row matches this type code, so the method throws instead of
            // returning 0.
            if (cmd != null)
            {
                keyid = Convert.ToInt32(cmd);
            }
            else
            {
                throw new Exception("[" + DataEntity.ObjectType + "]对象获取编号失败！");
            }

            strSql = "UPDATE [BUSINESSOBJECT] SET AUTOKEY = AUTOKEY + 1 WHERE OBJECTCODE = @OBJECTCODE";

            List<DbParameter> cmdUpdateParms = new List<DbParameter>();
            cmdUpdateParms.Add(db.AddParameter("OBJECTCODE", DbType.String, DataEntity.ObjectType));


            int result = db.ExceuteNonQuery(strSql, cmdUpdateParms);

            if (!(result > 0))
            {
                throw new Exception("[" + DataEntity.ObjectType + "]对象更新编号失败！");
            }

            // For example, if AUTOKEY was 41, the method returns 41 and the table now holds 42.
            return keyid;
        }
    }
}
