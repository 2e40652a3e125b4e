using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BusinessPlatform.Common;
using BusinessPlatform.Core.Database;
using SyriRenModels.Models.Authorities;
using SyriRenModels.Models.Menus;
using static BusinessPlatform.Data.Enumerator;

namespace IxdeLin.Login
{
    /// <summary>
    /// 登录: checks the user against the Users table, then fills CurrentUser.Instance with the user
    /// and the Menus table, and raises LoginEvent.
    /// </summary>
    public class Login : ILogin
    {
        public string UserCode { get; set; }
        public string Password { get; set; }
        public string Company { get; set; }
        public string Language { get; set; }
        public string LoginMachineName { get; set; }
        public string LoginMachineIP { get; set; }

        public event BusinessSystemBaseEventHanlder LoginEvent;

        /// <summary>
        /// 登录方法
        /// </summary>
        /// <returns>错误消息，成功为空</returns>
        public string myLogin()
        {
            // A null, empty or whitespace code is rejected here, before any database connection is
            // made.
            if (string.IsNullOrWhiteSpace(UserCode))
                return "请输入用户名";
            // The shared instance is written only after both reads finish with no message, so a
            // rejected login leaves the previous user's values in place.
            CurrentUser.CurrentUser user = CurrentUser.CurrentUser.Instance;
            IDatabase db = DatabaseFactory.CreateDatabase();
            string message = null;
            try
            {
                List<DbParameter> parameters = new List<DbParameter>();
                parameters.Add(db.AddParameter("UserCode", DbType.String, UserCode));
                int userId = 0;
                string userName = null, isSupperUser = null;
                // Only the first row matching UserCode is read.
                using (IDataReader reader = db.ExceuteReader("SELECT DocEntry, UserName, PassWord, IsSupperUser FROM Users WHERE UserCode = @UserCode", parameters))
                {
                    // No row gives 用户不存在. A NULL password column and a null Password both compare
                    // as "", so they match each other.
                    if (!reader.Read())
                        message = "用户不存在";
                    else if ((reader.IsDBNull(2) ? "" : reader.GetString(2)) != (Password ?? ""))
                        message = "密码错误";
                    else
                    {
                        userId = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
                        userName = reader.IsDBNull(1) ? null : reader.GetString(1);
                        isSupperUser = reader.IsDBNull(3) ? null : reader.GetString(3);
                    }
                }
                // Built on every path, but filled and stored only when the user check passed.
                Menus.IMenus menus = new Menus.Menus();
                if (message == null)
                {
                    // Loads every menu, not just this user's. A NULL in any column throws, and the
                    // catch below returns that exception's text.
                    using (IDataReader reader = db.ExceuteReader("SELECT MenuUID, MenuName, ParentUID FROM Menus ORDER BY ParentUID, MenuUID"))
                    {
                        while (reader.Read())
                        {
                            IMenu menu = menus.New();
                            menu.MenuUID = reader.GetInt32(0);
                            menu.MenuName = reader.GetString(1);
                            menu.ParentUID = reader.GetInt32(2);
                        }
                    }
                }
                // Reached whether or not the user check failed, so the connection is closed before
                // a message is returned.
                db.CloseConnection();
                if (message != null)
                    return message;
                user.UserId = userId;
                user.UserCode = UserCode;
                user.UserName = userName;
                user.Password = Password;
                // Gets the raw column text, or null when the column was NULL.
                user.IsSupperUser = ConvertEx.GetEnumValue<BOYesOrNo>(isSupperUser);
                user.LoginDateTime = DateTime.Now;
                user.LoginMachineName = LoginMachineName;
                user.LoginMachineIP = LoginMachineIP;
                user.LoginLanguage = Language;
                user.Authors = new List<IAuthoritier>();
                user.Menus = menus;
            }
            catch (Exception ex)
            {
                // Database and conversion failures come back as the exception text, and LoginEvent
                // is not raised.
                return ex.Message;
            }
            // Raised only after CurrentUser is filled, so handlers can read the new user.
            if (LoginEvent != null)
                LoginEvent(this, new LoginEventHandlerArgs());
            // The empty string means success. Every failure path returns a non-empty message.
            return string.Empty;
        }
    }
}
