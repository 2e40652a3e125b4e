namespace SyriRenModels.Models.Menus
{
    /// <summary>
    /// 菜单: a root menu has ParentUID 0
    /// </summary>
    public interface IMenu
    {
        int MenuUID { get; set; }

        string MenuName { get; set; }

        int ParentUID { get; set; }
    }
}
