namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象的模式状态
    /// </summary>
    public enum BusinessObjectStatusEnumType
    {
        /// <summary>
        /// 新建, not stored yet
        /// </summary>
        NewMode,
        /// <summary>
        /// 原始, as loaded or saved
        /// </summary>
        OriginalMode,
        /// <summary>
        /// 修改
        /// </summary>
        UpdateMode,
        /// <summary>
        /// 删除 of a stored object
        /// </summary>
        LogicalDeleteMode,
        /// <summary>
        /// 删除 before it was ever stored
        /// </summary>
        PhysicalDeleteMode,
    }
}
