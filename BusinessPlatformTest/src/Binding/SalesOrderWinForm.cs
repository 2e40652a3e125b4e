namespace BusinessPlatform.Test.Binding
{
    using BusinessPlatform.Test.SalesOrder;
    using System.Windows.Forms;
    using static BusinessPlatform.Data.Enumerator;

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
            // A box is checked for Yes, and for a closed document status.
            foreach (CheckBox box in new[] { this.Canceled, this.Closed, this.IsPartDelivery })
            {
                box.DataBindings[0].Format += (sender, e) => e.Value = BOYesOrNo.Yes.Equals(e.Value);
                box.DataBindings[0].Parse += (sender, e) => e.Value = (bool)e.Value ? BOYesOrNo.Yes : BOYesOrNo.No;
            }
            this.DocumentStatus.DataBindings[0].Format += (sender, e) => e.Value = BODocStatus.Close.Equals(e.Value);
            this.DocumentStatus.DataBindings[0].Parse += (sender, e) => e.Value = (bool)e.Value ? BODocStatus.Close : BODocStatus.Open;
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
            // Closing this window ends the whole application, not only this form. Exit closes
            // this form again, and that second closing does not call Exit once more.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }
    }
}
