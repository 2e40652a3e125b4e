using System.Collections.Generic;
using SyriRenModels.Models.Menus;

namespace IxdeLin.Menus
{
    /// <summary>
    /// 菜单集合
    /// </summary>
    public interface IMenus : IList<IMenu>
    {
        /// <summary>
        /// Creates, appends and returns one menu, so callers fill it in place.
        /// </summary>
        IMenu New();
    }
}
