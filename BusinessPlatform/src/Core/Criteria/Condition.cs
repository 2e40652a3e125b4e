namespace BusinessPlatform.Core.Criteria
{
    /// <summary>
    /// 条件
    /// </summary>
    public class Condition : ICondition
    {
        #region ICondition 属性
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 操作符号
        /// </summary>
        public EnumOperateSymbol Operation { get; set; }

        /// <summary>
        /// 条件值
        /// </summary>
        public string ConditionValue { get; set; }

        /// <summary>
        /// 条件值结束值
        /// </summary>
        public string ConditionValueEnd { get; set; }

        /// <summary>
        /// 与下一个条件的关系
        /// </summary>
        public EnumRelationship Relationship { get; set; }

        /// <summary>
        /// 括号开启
        /// </summary>
        public int BracketOpenNum { get; set; }

        /// <summary>
        /// 括号关闭
        /// </summary>
        public int BracketCloseNum { get; set; }
        #endregion
    }
}
