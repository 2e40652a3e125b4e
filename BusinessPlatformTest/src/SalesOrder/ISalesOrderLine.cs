/*
 * Declares the contract for one sales order line: a document entry and line number, line status
 * with cancel and close flags, audit fields, remarks, and item code, name, price, quantity and
 * line total.
 */
using System;
using BusinessPlatform.Core.BusinessObject;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.SalesOrder
{
    public interface ISalesOrderLine : IBusinessObjectBase, IBusinessObjectStatus
    {
        #region properties

        int DocumentEntry { get; set; }

        int LineNumber { get; set; }

        int VisilbeOrder { get; set; }

        string ObjectType { get; set; }

        BOLineStatus LineStatus { get; set; }

        BOYesOrNo Canceled { get; set; }

        BOYesOrNo Closed { get; set; }

        int Creator { get; set; }

        DateTime CreateDate { get; set; }

        int Updator { get; set; }

        DateTime UpdateDate { get; set; }

        string Remarks { get; set; }

        string ItemCode { get; set; }

        string ItemName { get; set; }

        decimal Price { get; set; }

        decimal Quantity { get; set; }

        /// <summary>
        /// No rule here ties LineTotal to Price times Quantity; the interface only declares the
        /// three values, so implementers set each one.
        /// </summary>
        decimal LineTotal { get; set; }

        #endregion

        #region methods

        #endregion
    }
}
