/*
 * A test form with one grid bound to a BindingSource. BindUI sets a list of orders as the source,
 * and the grid builds one row per order, with columns taken from the order's properties.
 */
namespace BusinessPlatform.Test.Binding
{
    using System.Collections.Generic;
    using BusinessPlatform.Test.SalesOrder;
    using System.Windows.Forms;

    /// <summary>
    /// 销售订单列表-绑定测试窗体: a grid of the orders
    /// </summary>
    public class SalesOrderListBindingTest : Form
    {
        private readonly BindingSource bindingSource = new BindingSource();

        public SalesOrderListBindingTest()
        {
            this.Text = "SalesOrderListBindingTest";
            this.Size = new System.Drawing.Size(760, 480);
            this.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = this.bindingSource });
        }

        /// <summary>
        /// 绑定界面
        /// </summary>
        public void BindUI(IList<ISalesOrder> EntityData)
        {
            // Replaces whatever list was bound before, and the grid redraws from it.
            this.bindingSource.DataSource = EntityData;
        }
    }
}
