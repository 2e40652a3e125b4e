/*
 * A test form that shows one sales order through a single BindingSource. The constructor builds a
 * text box for each header property and a grid of the lines against the empty source. BindUI later
 * sets the order as the source's data, which fills them all.
 */
namespace BusinessPlatform.Test.Binding
{
    using BusinessPlatform.Test.SalesOrder;
    using System.Windows.Forms;

    /// <summary>
    /// 销售订单-绑定测试窗体: the order's header fields and a grid of its lines
    /// </summary>
    public class SalesOrderBindingTest : Form
    {
        private readonly BindingSource bindingSource = new BindingSource();

        public SalesOrderBindingTest()
        {
            this.Text = "SalesOrderBindingTest";
            this.Size = new System.Drawing.Size(760, 480);
            FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 120 };
            foreach (string field in new[] { "DocumentEntry", "DocumentNumber", "CardCode", "CardName", "DocDate", "DocTotal", "DocumentStatus", "Remarks" })
            {
                header.Controls.Add(new Label { Text = field, AutoSize = true });
                TextBox box = new TextBox();
                // Formatting is on, so non-text properties such as dates, amounts and statuses are
                // converted to and from text.
                box.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, field, true));
                header.Controls.Add(box);
            }
            // DataMember names the order's line list, so the grid shows the lines of whichever
            // order the source holds.
            DataGridView lines = new DataGridView { Dock = DockStyle.Fill, DataSource = this.bindingSource, DataMember = "SalesOrderLines" };
            this.Controls.Add(lines);
            // Added after the grid, so under WinForms docking order the header takes the top and
            // the Fill grid gets the rest.
            this.Controls.Add(header);
        }

        /// <summary>
        /// 绑定界面
        /// </summary>
        public void BindUI(ISalesOrder EntityData)
        {
            // Rebinds every text box and the grid to this order at once.
            this.bindingSource.DataSource = EntityData;
        }
    }
}
