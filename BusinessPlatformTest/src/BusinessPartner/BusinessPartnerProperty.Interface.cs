namespace BusinessPlatform.Test.BusinessPartner
{
    using BusinessPlatform.Core.BusinesObjectType;
    using BusinessPlatform.Core.BusinessObject;

    /// <summary>
    /// 接口：业务伙伴属性
    /// </summary>
    public partial interface IBusinessPartnerProperty : IBusinessObjectBase, IBusinessObjectStatus, IMasterDataLine, IDataStructure
    {
        /// <summary>
        /// 业务伙伴代码
        /// </summary>
        string BusinessPartnerCode { get; set; }
        
        /// <summary>
        /// 属性代码
        /// </summary>
        string PropertyCode { get; set; }
        
        /// <summary>
        /// 属性名称
        /// </summary>
        string PropertyName { get; set; }
    }
}
