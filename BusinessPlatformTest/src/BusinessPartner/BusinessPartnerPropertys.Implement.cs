/*
 * Holds one business partner's property lines in the generic list base, with the partner passed in
 * as parent.
 */
using BusinessPlatform.Core.BusinessObject;

namespace BusinessPlatform.Test.BusinessPartner
{
    /// <summary>
    /// 业务伙伴属性
    /// </summary>
    public class BusinessPartnerPropertys : BusinessObjectListBase<IBusinessPartner, IBusinessPartnerProperty>,
        IBusinessPartnerPropertys
    {
        public BusinessPartnerPropertys(IBusinessPartner parent)
            : base(parent)
        {

        }

        /// <summary>
        /// Adds the new empty line before returning it, so callers fill it in place.
        /// </summary>
        public override IBusinessPartnerProperty New()
        {
            IBusinessPartnerProperty objItem = new BusinessPartnerProperty();
            this.Add(objItem);
            return objItem;
        }
    }
}
