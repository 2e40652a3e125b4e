/*
 * Declares the contract for a business partner property row: its line position, object type,
 * creation and update audit fields and remarks, added to two inherited business object interfaces.
 */
using System;
using BusinessPlatform.Core.BusinessObject;

namespace BusinessPlatform.Test.BusinessPartner
{
    public partial interface IBusinessPartnerProperty : IBusinessObjectBase, IBusinessObjectStatus
    {
        #region properties

        int LineNumber { get; set; }

        int VisilbeOrder { get; set; }

        string ObjectType { get; set; }

        int Creator { get; set; }

        DateTime CreateDate { get; set; }

        int Updator { get; set; }

        DateTime UpdateDate { get; set; }

        string Remarks { get; set; }


        #endregion

        #region methods

        #endregion
    }
}
