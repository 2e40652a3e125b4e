/*
 * Declares the user account contract: code, name, password, activation and super-user flags held
 * as BOYesOrNo values, audit fields, a document entry and remarks, added to the two inherited
 * business object interfaces.
 */
using System;
using BusinessPlatform.Core.BusinessObject;
using static BusinessPlatform.Data.Enumerator;

namespace BusinessPlatform.Test.Users
{
    public interface IUsers : IBusinessObjectBase, IBusinessObjectStatus
    {

        #region properties

        string ObjectType { get; set; }

        BOYesOrNo Activated { get; set; }

        int Creator { get; set; }

        DateTime CreateDate { get; set; }

        int Updator { get; set; }

        DateTime UpdateDate { get; set; }

        int DocumentEntry { get; set; }

        string UserCode { get; set; }

        string UserName { get; set; }

        string PassWord { get; set; }

        BOYesOrNo IsSupperUser { get; set; }

        string Remarks { get; set; }

        #endregion

        #region methods

        #endregion
    }
}
