using System;
using System.Collections.Generic;
using SyriRenModels.Models.Authorities;
using static BusinessPlatform.Data.Enumerator;

namespace IxdeLin.CurrentUser
{
    /// <summary>
    /// 现在的操作者: filled by Login
    /// </summary>
    public class CurrentUser : ICurrentUser
    {
        /// <summary>
        /// Created once with the type. Every successful Login overwrites this same object, so
        /// readers always see the latest login.
        /// </summary>
        private static readonly CurrentUser _Instance = new CurrentUser();

        public static CurrentUser Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Setters are internal, so only this assembly (Login) can fill the user.
        /// </summary>
        public int UserId { get; internal set; }

        public string UserCode { get; internal set; }

        public string UserName { get; internal set; }

        public string Password { get; internal set; }

        public BOYesOrNo IsSupperUser { get; internal set; }

        public DateTime LoginDateTime { get; internal set; }

        public string LoginMachineName { get; internal set; }

        public string LoginMachineIP { get; internal set; }

        public string LoginLanguage { get; internal set; }

        public IList<IAuthoritier> Authors { get; internal set; }

        public Menus.IMenus Menus { get; internal set; }
    }
}
