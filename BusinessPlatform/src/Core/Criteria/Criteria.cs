/*
 * Wraps the condition list that DataPortal turns into a WHERE clause. The list is created once in
 * the constructor and, since it has no setter, is filled in place.
 */
namespace BusinessPlatform.Core.Criteria
{
    /// <summary>
    /// 查询表达式
    /// </summary>
    public class Criteria:ICriteria
    {
        private Conditions _Conditions;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Criteria()
        {
            _Conditions = new Conditions();
        }

        /// <summary>
        /// 查询条件集合列表
        /// </summary>
        public Conditions Conditions
        {
            get { return _Conditions; }
        }
    }
}
