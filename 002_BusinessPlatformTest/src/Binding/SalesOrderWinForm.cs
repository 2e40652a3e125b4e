namespace BusinessPlatform.Test.Binding
{
    using BusinessPlatform.Test.SalesOrder;
    using System.Windows.Forms;

    /// <summary>
    /// 销售订单-窗体
    /// </summary>
    public partial class SalesOrderWinForm : Form
    {
        /// <summary>
        /// 初始化SalesOrderWinForm对象
        /// </summary>
        public SalesOrderWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定界面
        /// </summary>
        public void BindUI(ISalesOrder EntityData)
        {
            // The grid binds SalesOrderLines through this same source, so header fields and lines
            // both follow this object.
            this.bindingSource.DataSource = EntityData;
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void SalesOrderWinForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing this window ends the whole application, not only this form.
            Application.Exit();
        }
    }
}
