/*
 * Ordered list of query conditions. New appends a blank Condition and returns it for filling, so
 * call order sets SQL order.
 */
using System.Collections.Generic;

namespace BusinessPlatform.Core.Criteria
{
    /// <summary>
    /// 查询条件集合
    /// </summary>
    public class Conditions:List<ICondition>
    {
        /// <summary>
        /// 新增一个空的查询条件
        /// </summary>
        /// <returns>查询条件</returns>
        public ICondition New()
        {
            ICondition obj = new Condition();
            this.Add(obj);
            return obj;
        }
    }
}
