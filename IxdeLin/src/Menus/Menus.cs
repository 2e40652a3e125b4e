/*
 * Keeps menus as a list; New creates a Menu, appends it, and returns it.
 */
using System.Collections.Generic;
using SyriRenModels.Models.Menus;

namespace IxdeLin.Menus
{
    public class Menus : List<IMenu>, IMenus
    {
        public IMenu New()
        {
            IMenu menu = new Menu();
            this.Add(menu);
            return menu;
        }
    }
}
