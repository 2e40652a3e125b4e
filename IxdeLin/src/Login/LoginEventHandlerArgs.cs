using System;

namespace IxdeLin.Login
{
    /// <summary>
    /// 登陆事件参数
    /// </summary>
    public class LoginEventHandlerArgs : EventArgs
    {
    }
}
