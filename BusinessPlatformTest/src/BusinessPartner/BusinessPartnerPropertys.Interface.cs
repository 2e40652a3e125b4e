namespace BusinessPlatform.Test.BusinessPartner
{
    using BusinessPlatform.Core.BusinessObject;

    /// <summary>
    /// 接口：业务伙伴属性结合
    /// </summary>
    public interface IBusinessPartnerPropertys : IBusinessObjectListBaseT<IBusinessPartnerProperty>
    {
    }
}
