/*
 * Defines a read-only view of the logged-in operator: identity, password, super-user flag, login
 * time, machine name and IP, language, plus the operator's authority list and menu collection,
 * with no setters exposed.
 */
using System;
using System.Collections.Generic;
using SyriRenModels.Models.Authorities;
using static BusinessPlatform.Data.Enumerator;
namespace IxdeLin.CurrentUser
{
    /// <summary>
    /// 现在的操作者接口
    /// </summary>
    public interface ICurrentUser
    {
         int UserId { get;}

         string UserCode { get;}

         string UserName { get; }

         string Password { get; }

         BOYesOrNo IsSupperUser { get; }

         DateTime LoginDateTime { get; }

         string LoginMachineName { get; }

         string LoginMachineIP { get; }

         string LoginLanguage { get; }

         IList<IAuthoritier> Authors { get; }

         Menus.IMenus Menus { get; }
    }
}
