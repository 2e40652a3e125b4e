/*
 * Hands out the next sequential key for a business object type from the AUTOKEY column of the
 * BUSINESSOBJECT row that matches its ObjectType code. It reads the value first and then
 * increments it.
 */
using System;

using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using BusinessPlatform.Core.Database;

namespace BusinessPlatform.Core.BusinesObjectType
{
    internal static class GetObjectValue
    {
        /// <summary>
        /// 取对象的唯一编号
        /// 取号前会把该对象的编号递增加1
        /// BusinesObjectType表中应有该对象的记录，且AUTOKEY字段的最小值为1
        /// </summary>
        /// <param name="DataEntity"></param>
        /// <returns>对象编号</returns>
        public static int GetUniqueKey(IDatabase db, IDataStructure DataEntity)
        {
            int Key = 0;
            // UPDLOCK makes SQL Server take an update lock on the row it reads, held for the
            // surrounding transaction, ahead of the increment that follows.
            string Sql = "SELECT AUTOKEY FROM [BUSINESSOBJECT] WITH (UPDLOCK) WHERE OBJECTCODE = @OBJECTCODE";
            List<DbParameter> Paras = new List<DbParameter>();
            Paras.Add(db.AddParameter("OBJECTCODE",DbType.String,DataEntity.ObjectType));
            object obj = db.ExceuteScalar(Sql, Paras);
            if (obj != null)
            {
                Key = Convert.ToInt32(obj);
            }
            else
            {
                // With no row for this object code, no key can be issued.
                throw new Exception("[" + DataEntity.ObjectType + "]对象获取编号失败！");
            }
            Sql = "UPDATE [BUSINESSOBJECT] SET AUTOKEY = AUTOKEY + 1 WHERE OBJECTCODE = @OBJECTCODE";
            List<DbParameter> Paras2 = new List<DbParameter>();
            Paras2.Add(db.AddParameter("OBJECTCODE", DbType.String, DataEntity.ObjectType));
            int Result = db.ExceuteNonQuery(Sql, Paras2);
            if (Result <= 0)
            {
                throw new Exception("[" + DataEntity.ObjectType + "]对象更新编号失败！");
            }
            // The key is the value read before the increment: AUTOKEY 5 returns 5 and leaves 6 for
            // the next caller.
            return Key;
        }
    }
}
