/*
 * On first load, when the current user has a user code, builds the menu from that user's menu
 * list. A click sends the item text to the report viewer as the report file name. Items with a
 * parent id of zero or less become unselectable top-level entries; others are attached under the
 * existing item whose value equals their parent id.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using IxdeLin.CurrentUser;
using SyriRenModels.Models.Menus;

namespace CrystalReportsManagementSystem
{
    public partial class Site : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (CurrentUser.Instance.UserCode != null)
                {
                    this.GenerateMenuItem();
                }
            }
        }
        private void GenerateMenuItem()
        {
            foreach (IMenu item in CurrentUser.Instance.Menus)
            {
                MenuItem NewMenu = new MenuItem(item.MenuName);
                NewMenu.Text = item.MenuName;
                NewMenu.Value = item.MenuUID.ToString();
                if (item.ParentUID <= 0)
                {
                    NewMenu.Selectable = false;
                    Menu1.Items.Add(NewMenu);
                }
                else
                {
                    // A child is placed only if its parent was added earlier in the list;
                    // otherwise it is silently dropped.
                    GenerateMenuItem(Menu1.Items, item, NewMenu);
                }
            }

        }
        private void GenerateMenuItem(MenuItemCollection Items, IMenu item, MenuItem NewMenu)
        {

            foreach (MenuItem Menu in Items)
            {
                if (Menu.Value == item.ParentUID.ToString())
                {
                    Menu.ChildItems.Add(NewMenu);
                }
                else
                    GenerateMenuItem(Menu.ChildItems, item, NewMenu);
            }
        }

        protected void Menu1_MenuItemClick(object sender, MenuEventArgs e)
        {

            Response.Redirect("CrystalReportsView.aspx?ReportFile=" + HttpUtility.UrlEncode(e.Item.Text));
        }
    }
}
