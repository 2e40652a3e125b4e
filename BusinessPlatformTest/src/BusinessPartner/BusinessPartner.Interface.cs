using System;
using BusinessPlatform.Core.BusinessObject;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.BusinessPartner
{
    /// <summary>
    /// 业务伙伴
    /// </summary>
    public interface IBusinessPartner : IBusinessObjectBase, IBusinessObjectStatus
    {
        /// <summary>
        /// 内部单据号
        /// </summary>
        int DocumentEntry { get; set; }
        /// <summary>
        /// 对象类型
        /// </summary>
        string ObjectType { get; set; }
        /// <summary>
        /// 激活状态
        /// </summary>
        BOYesOrNo Activated { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        Int32 Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        DateTime CreateDate { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        Int32 Updator { set; get; }
        /// <summary>
        /// 更新时间
        /// </summary>
        DateTime UpdateDate { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        string Remarks { get; set; }
        /// <summary>
        /// 业务伙伴类型
        /// </summary>
        string BusinessPartnerType { get; set; }
        /// <summary>
        /// 业务伙伴代码
        /// </summary>
        string BusinessPartnerCode { get; set; }
        /// <summary>
        /// 业务伙伴名称
        /// </summary>
        string BusinessPartnerName { get; set; }
        /// <summary>
        /// 注释
        /// </summary>
        string Comments { get; set; }
        /// <summary>
        /// 业务伙伴属性
        /// </summary>
        IBusinessPartnerPropertys BusinessPartnerPropertys { get; }

    }
}
