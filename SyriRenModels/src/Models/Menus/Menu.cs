namespace SyriRenModels.Models.Menus
{
    /// <summary>
    /// 菜单
    /// </summary>
    public class Menu : IMenu
    {
        /// <summary>
        /// Plain data. Login fills all three properties from one Menus row.
        /// </summary>
        public int MenuUID { get; set; }

        public string MenuName { get; set; }

        public int ParentUID { get; set; }
    }
}
