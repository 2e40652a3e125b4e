/*
 * Declares the login contract: callers set user code, password, company, language and machine
 * details, then call myLogin, which returns a string; LoginEvent lets subscribers observe login
 * activity.
 */
using SyriRenModels.Models.Authorities;
using SyriRenModels.Models.Menus;

namespace IxdeLin.Login
{
    /// <summary>
    /// ISystemMain.CloseForm also uses this delegate, so close handlers receive
    /// LoginEventHandlerArgs too.
    /// </summary>
    public delegate void BusinessSystemBaseEventHanlder(object sender, LoginEventHandlerArgs e);//系统登陆事件委托    

    //登陆相关的操作由此接口完成
    public interface ILogin
    {
        string UserCode { get; set; }//登录名
        string Password { get; set; }//登录密码

        string Company { get; set; }//公司
        string Language { get; set; }//语言
        string LoginMachineName { get; set; }//登录机器名
        string LoginMachineIP { get; set; }//登录机器IP

        event BusinessSystemBaseEventHanlder LoginEvent;//登陆系统相关事件
        string myLogin();//登录方法
    }

   
}
