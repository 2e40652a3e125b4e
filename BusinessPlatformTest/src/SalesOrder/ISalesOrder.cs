/*
 * Declares the sales order header contract: document entry and number, cancel and close flags,
 * audit fields, customer, date, total and a partial delivery flag, with its lines reached through
 * a get-only member. Yes/no and status fields use enumerations imported statically from the data
 * enumerator.
 */
using System;
using BusinessPlatform.Core.BusinessObject;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.SalesOrder
{
    public interface ISalesOrder : IBusinessObjectBase, IBusinessObjectStatus
    {
        #region properties

        int DocumentEntry { get; set; }

        string DocumentNumber { get; set; }

        string ObjectType { get; set; }

        BOYesOrNo Canceled { get; set; }

        BOYesOrNo Closed { get; set; }

        int Creator { get; set; }

        DateTime CreateDate { get; set; }

        int Updator { get; set; }

        DateTime UpdateDate { get; set; }

        string Remarks { get; set; }

        /// <summary>
        /// DocumentStatus uses BODocStatus, a different enumeration from the BOLineStatus declared
        /// on ISalesOrderLine.
        /// </summary>
        BODocStatus DocumentStatus { get; set; }

        string CardCode { get; set; }

        string CardName { get; set; }

        DateTime DocDate { get; set; }

        decimal DocTotal { get; set; }

        BOYesOrNo IsPartDelivery { get; set; }

        #endregion

        #region datalines

        /// <summary>
        /// 行属性
        /// </summary>
        ISalesOrderLines SalesOrderLines { get; }

        #endregion

        #region methods

        #endregion
    }
}
