using BusinessPlatform.Core.BusinessObject.Binding;

namespace BusinessPlatform.Core.BusinessObject
{
    /// <summary>
    /// 业务对象接口
    /// </summary>
    public interface IBusinessObjectBase : IBindableBase, IBusinessObjectStatus, IBusinessObjectProperties
    {
        /// <summary>
        /// 表名称
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// 删除
        /// </summary>
        void Delete();
    }
}
