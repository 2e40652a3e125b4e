namespace BusinessPlatform.Test.Binding
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 设计界面部分
    /// </summary>
    public partial class SalesOrderWinForm
    {
        #region 属性

        /// <summary>
        /// 绑定源
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;

        private System.Windows.Forms.Label lblDocumentEntry;

        /// <summary>
        /// 单据编号
        /// </summary>
        private System.Windows.Forms.TextBox DocumentEntry;

        private System.Windows.Forms.Label lblDocumentNumber;

        /// <summary>
        /// 单据编码
        /// </summary>
        private System.Windows.Forms.TextBox DocumentNumber;

        private System.Windows.Forms.Label lblObjectType;

        /// <summary>
        /// 对象
        /// </summary>
        private System.Windows.Forms.TextBox ObjectType;

        /// <summary>
        /// 已取消
        /// </summary>
        private System.Windows.Forms.CheckBox Canceled;

        /// <summary>
        /// 已关闭
        /// </summary>
        private System.Windows.Forms.CheckBox Closed;

        private System.Windows.Forms.Label lblCreator;

        /// <summary>
        /// 创建人
        /// </summary>
        private System.Windows.Forms.TextBox Creator;

        private System.Windows.Forms.Label lblCreateDate;

        /// <summary>
        /// 创建时间
        /// </summary>
        private System.Windows.Forms.DateTimePicker CreateDate;

        private System.Windows.Forms.Label lblUpdator;

        /// <summary>
        /// 更新人
        /// </summary>
        private System.Windows.Forms.TextBox Updator;

        private System.Windows.Forms.Label lblUpdateDate;

        /// <summary>
        /// 更新时间
        /// </summary>
        private System.Windows.Forms.DateTimePicker UpdateDate;

        private System.Windows.Forms.Label lblRemarks;

        /// <summary>
        /// 备注
        /// </summary>
        private System.Windows.Forms.TextBox Remarks;

        /// <summary>
        /// 单据状态
        /// </summary>
        private System.Windows.Forms.CheckBox DocumentStatus;

        private System.Windows.Forms.Label lblCardCode;

        /// <summary>
        /// 客户编码
        /// </summary>
        private System.Windows.Forms.TextBox CardCode;

        private System.Windows.Forms.Label lblCardName;

        /// <summary>
        /// 客户名称
        /// </summary>
        private System.Windows.Forms.TextBox CardName;

        private System.Windows.Forms.Label lblDocDate;

        /// <summary>
        /// 单据日期
        /// </summary>
        private System.Windows.Forms.DateTimePicker DocDate;

        private System.Windows.Forms.Label lblDocTotal;

        /// <summary>
        /// 单据总计
        /// </summary>
        private System.Windows.Forms.TextBox DocTotal;

        /// <summary>
        /// 部分交货
        /// </summary>
        private System.Windows.Forms.CheckBox IsPartDelivery;

        private System.Windows.Forms.DataGridView SalesOrderLineDataGridView;

        /// <summary>
        /// 单据编号
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineDocumentEntry;

        /// <summary>
        /// 行号
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineLineNumber;

        /// <summary>
        /// 顺序号
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineVisilbeOrder;

        /// <summary>
        /// 对象
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineObjectType;

        /// <summary>
        /// 行状态
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn SalesOrderLineLineStatus;

        /// <summary>
        /// 已取消
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn SalesOrderLineCanceled;

        /// <summary>
        /// 已关闭
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn SalesOrderLineClosed;

        /// <summary>
        /// 创建人
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineCreator;

        /// <summary>
        /// 创建时间
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineCreateDate;

        /// <summary>
        /// 更新人
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineUpdator;

        /// <summary>
        /// 更新时间
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineUpdateDate;

        /// <summary>
        /// 备注
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineRemarks;

        /// <summary>
        /// 物料编码
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineItemCode;

        /// <summary>
        /// 物料描述
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineItemName;

        /// <summary>
        /// 价格
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLinePrice;

        /// <summary>
        /// 数量
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineQuantity;

        /// <summary>
        /// 行总计
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderLineLineTotal;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDocumentEntry = new System.Windows.Forms.Label();
            this.DocumentEntry = new System.Windows.Forms.TextBox();
            this.lblDocumentNumber = new System.Windows.Forms.Label();
            this.DocumentNumber = new System.Windows.Forms.TextBox();
            this.lblObjectType = new System.Windows.Forms.Label();
            this.ObjectType = new System.Windows.Forms.TextBox();
            this.Canceled = new System.Windows.Forms.CheckBox();
            this.Closed = new System.Windows.Forms.CheckBox();
            this.lblCreator = new System.Windows.Forms.Label();
            this.Creator = new System.Windows.Forms.TextBox();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.CreateDate = new System.Windows.Forms.DateTimePicker();
            this.lblUpdator = new System.Windows.Forms.Label();
            this.Updator = new System.Windows.Forms.TextBox();
            this.lblUpdateDate = new System.Windows.Forms.Label();
            this.UpdateDate = new System.Windows.Forms.DateTimePicker();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.Remarks = new System.Windows.Forms.TextBox();
            this.DocumentStatus = new System.Windows.Forms.CheckBox();
            this.lblCardCode = new System.Windows.Forms.Label();
            this.CardCode = new System.Windows.Forms.TextBox();
            this.lblCardName = new System.Windows.Forms.Label();
            this.CardName = new System.Windows.Forms.TextBox();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.DocDate = new System.Windows.Forms.DateTimePicker();
            this.lblDocTotal = new System.Windows.Forms.Label();
            this.DocTotal = new System.Windows.Forms.TextBox();
            this.IsPartDelivery = new System.Windows.Forms.CheckBox();
            this.SalesOrderLineDataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.SalesOrderLineDataGridView)).BeginInit();
            this.SalesOrderLineDocumentEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineLineNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineVisilbeOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineLineStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SalesOrderLineCanceled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SalesOrderLineClosed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SalesOrderLineCreator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineUpdator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineUpdateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLinePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderLineLineTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDocumentEntry
            // 
            this.lblDocumentEntry.AutoSize = true;
            this.lblDocumentEntry.Location = new System.Drawing.Point(24, 19);
            this.lblDocumentEntry.Name = "lblDocumentEntry";
            this.lblDocumentEntry.TabIndex = 1;
            this.lblDocumentEntry.Text = "单据编号";
            // 
            // DocumentEntry
            // 
            this.DocumentEntry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "DocumentEntry", true));
            this.DocumentEntry.Location = new System.Drawing.Point(84, 16);
            this.DocumentEntry.Name = "DocumentEntry";
            this.DocumentEntry.Size = new System.Drawing.Size(110, 21);
            this.DocumentEntry.TabIndex = 1;
            // 
            // lblDocumentNumber
            // 
            this.lblDocumentNumber.AutoSize = true;
            this.lblDocumentNumber.Location = new System.Drawing.Point(24, 46);
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            this.lblDocumentNumber.TabIndex = 1;
            this.lblDocumentNumber.Text = "单据编码";
            // 
            // DocumentNumber
            // 
            this.DocumentNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "DocumentNumber", true));
            this.DocumentNumber.Location = new System.Drawing.Point(84, 43);
            this.DocumentNumber.Name = "DocumentNumber";
            this.DocumentNumber.Size = new System.Drawing.Size(110, 21);
            this.DocumentNumber.TabIndex = 1;
            // 
            // lblObjectType
            // 
            this.lblObjectType.AutoSize = true;
            this.lblObjectType.Location = new System.Drawing.Point(24, 73);
            this.lblObjectType.Name = "lblObjectType";
            this.lblObjectType.TabIndex = 1;
            this.lblObjectType.Text = "对象";
            // 
            // ObjectType
            // 
            this.ObjectType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ObjectType", true));
            this.ObjectType.Location = new System.Drawing.Point(84, 70);
            this.ObjectType.Name = "ObjectType";
            this.ObjectType.Size = new System.Drawing.Size(110, 21);
            this.ObjectType.TabIndex = 1;
            // 
            // Canceled
            // 
            this.Canceled.AutoSize = true;
            this.Canceled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "Canceled", true));
            this.Canceled.Location = new System.Drawing.Point(24, 100);
            this.Canceled.Name = "Canceled";
            this.Canceled.TabIndex = 1;
            this.Canceled.Text = "已取消";
            this.Canceled.UseVisualStyleBackColor = true;
            // 
            // Closed
            // 
            this.Closed.AutoSize = true;
            this.Closed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "Closed", true));
            this.Closed.Location = new System.Drawing.Point(24, 127);
            this.Closed.Name = "Closed";
            this.Closed.TabIndex = 1;
            this.Closed.Text = "已关闭";
            this.Closed.UseVisualStyleBackColor = true;
            // 
            // lblCreator
            // 
            this.lblCreator.AutoSize = true;
            this.lblCreator.Location = new System.Drawing.Point(24, 154);
            this.lblCreator.Name = "lblCreator";
            this.lblCreator.TabIndex = 1;
            this.lblCreator.Text = "创建人";
            // 
            // Creator
            // 
            this.Creator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Creator", true));
            this.Creator.Location = new System.Drawing.Point(84, 151);
            this.Creator.Name = "Creator";
            this.Creator.Size = new System.Drawing.Size(110, 21);
            this.Creator.TabIndex = 1;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Location = new System.Drawing.Point(24, 181);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.TabIndex = 1;
            this.lblCreateDate.Text = "创建时间";
            // 
            // CreateDate
            // 
            this.CreateDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "CreateDate", true));
            this.CreateDate.Location = new System.Drawing.Point(84, 178);
            this.CreateDate.Name = "CreateDate";
            this.CreateDate.Size = new System.Drawing.Size(110, 21);
            this.CreateDate.TabIndex = 1;
            // 
            // lblUpdator
            // 
            this.lblUpdator.AutoSize = true;
            this.lblUpdator.Location = new System.Drawing.Point(24, 208);
            this.lblUpdator.Name = "lblUpdator";
            this.lblUpdator.TabIndex = 1;
            this.lblUpdator.Text = "更新人";
            // 
            // Updator
            // 
            this.Updator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Updator", true));
            this.Updator.Location = new System.Drawing.Point(84, 205);
            this.Updator.Name = "Updator";
            this.Updator.Size = new System.Drawing.Size(110, 21);
            this.Updator.TabIndex = 1;
            // 
            // lblUpdateDate
            // 
            this.lblUpdateDate.AutoSize = true;
            this.lblUpdateDate.Location = new System.Drawing.Point(24, 235);
            this.lblUpdateDate.Name = "lblUpdateDate";
            this.lblUpdateDate.TabIndex = 1;
            this.lblUpdateDate.Text = "更新时间";
            // 
            // UpdateDate
            // 
            this.UpdateDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "UpdateDate", true));
            this.UpdateDate.Location = new System.Drawing.Point(84, 232);
            this.UpdateDate.Name = "UpdateDate";
            this.UpdateDate.Size = new System.Drawing.Size(110, 21);
            this.UpdateDate.TabIndex = 1;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(24, 262);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.TabIndex = 1;
            this.lblRemarks.Text = "备注";
            // 
            // Remarks
            // 
            this.Remarks.Multiline = true;
            this.Remarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Remarks", true));
            this.Remarks.Location = new System.Drawing.Point(84, 259);
            this.Remarks.Name = "Remarks";
            this.Remarks.Size = new System.Drawing.Size(110, 21);
            this.Remarks.TabIndex = 1;
            // 
            // DocumentStatus
            // 
            this.DocumentStatus.AutoSize = true;
            this.DocumentStatus.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "DocumentStatus", true));
            this.DocumentStatus.Location = new System.Drawing.Point(24, 289);
            this.DocumentStatus.Name = "DocumentStatus";
            this.DocumentStatus.TabIndex = 1;
            this.DocumentStatus.Text = "单据状态";
            this.DocumentStatus.UseVisualStyleBackColor = true;
            // 
            // lblCardCode
            // 
            this.lblCardCode.AutoSize = true;
            this.lblCardCode.Location = new System.Drawing.Point(24, 316);
            this.lblCardCode.Name = "lblCardCode";
            this.lblCardCode.TabIndex = 1;
            this.lblCardCode.Text = "客户编码";
            // 
            // CardCode
            // 
            this.CardCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CardCode", true));
            this.CardCode.Location = new System.Drawing.Point(84, 313);
            this.CardCode.Name = "CardCode";
            this.CardCode.Size = new System.Drawing.Size(110, 21);
            this.CardCode.TabIndex = 1;
            // 
            // lblCardName
            // 
            this.lblCardName.AutoSize = true;
            this.lblCardName.Location = new System.Drawing.Point(24, 343);
            this.lblCardName.Name = "lblCardName";
            this.lblCardName.TabIndex = 1;
            this.lblCardName.Text = "客户名称";
            // 
            // CardName
            // 
            this.CardName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CardName", true));
            this.CardName.Location = new System.Drawing.Point(84, 340);
            this.CardName.Name = "CardName";
            this.CardName.Size = new System.Drawing.Size(110, 21);
            this.CardName.TabIndex = 1;
            // 
            // lblDocDate
            // 
            this.lblDocDate.AutoSize = true;
            this.lblDocDate.Location = new System.Drawing.Point(24, 370);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.TabIndex = 1;
            this.lblDocDate.Text = "单据日期";
            // 
            // DocDate
            // 
            this.DocDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "DocDate", true));
            this.DocDate.Location = new System.Drawing.Point(84, 367);
            this.DocDate.Name = "DocDate";
            this.DocDate.Size = new System.Drawing.Size(110, 21);
            this.DocDate.TabIndex = 1;
            // 
            // lblDocTotal
            // 
            this.lblDocTotal.AutoSize = true;
            this.lblDocTotal.Location = new System.Drawing.Point(24, 397);
            this.lblDocTotal.Name = "lblDocTotal";
            this.lblDocTotal.TabIndex = 1;
            this.lblDocTotal.Text = "单据总计";
            // 
            // DocTotal
            // 
            this.DocTotal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "DocTotal", true));
            this.DocTotal.Location = new System.Drawing.Point(84, 394);
            this.DocTotal.Name = "DocTotal";
            this.DocTotal.Size = new System.Drawing.Size(110, 21);
            this.DocTotal.TabIndex = 1;
            // 
            // IsPartDelivery
            // 
            this.IsPartDelivery.AutoSize = true;
            this.IsPartDelivery.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "IsPartDelivery", true));
            this.IsPartDelivery.Location = new System.Drawing.Point(24, 424);
            this.IsPartDelivery.Name = "IsPartDelivery";
            this.IsPartDelivery.TabIndex = 1;
            this.IsPartDelivery.Text = "部分交货";
            this.IsPartDelivery.UseVisualStyleBackColor = true;
            // 
            // SalesOrderLineDataGridView
            // 
            this.SalesOrderLineDataGridView.AutoGenerateColumns = false;
            this.SalesOrderLineDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SalesOrderLineDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SalesOrderLineDocumentEntry,
            this.SalesOrderLineLineNumber,
            this.SalesOrderLineVisilbeOrder,
            this.SalesOrderLineObjectType,
            this.SalesOrderLineLineStatus,
            this.SalesOrderLineCanceled,
            this.SalesOrderLineClosed,
            this.SalesOrderLineCreator,
            this.SalesOrderLineCreateDate,
            this.SalesOrderLineUpdator,
            this.SalesOrderLineUpdateDate,
            this.SalesOrderLineRemarks,
            this.SalesOrderLineItemCode,
            this.SalesOrderLineItemName,
            this.SalesOrderLinePrice,
            this.SalesOrderLineQuantity,
            this.SalesOrderLineLineTotal});
            this.SalesOrderLineDataGridView.DataMember = "SalesOrderLines";
            this.SalesOrderLineDataGridView.DataSource = this.bindingSource;
            this.SalesOrderLineDataGridView.Location = new System.Drawing.Point(12, 135);
            this.SalesOrderLineDataGridView.Name = "SalesOrderLineDataGridView";
            this.SalesOrderLineDataGridView.RowTemplate.Height = 23;
            this.SalesOrderLineDataGridView.Size = new System.Drawing.Size(577, 215);
            this.SalesOrderLineDataGridView.TabIndex = 7;
            // 
            // SalesOrderLineDocumentEntry
            // 
            this.SalesOrderLineDocumentEntry.DataPropertyName = "DocumentEntry";
            this.SalesOrderLineDocumentEntry.HeaderText = "单据编号";
            this.SalesOrderLineDocumentEntry.Name = "SalesOrderLineDocumentEntry";
            // 
            // SalesOrderLineLineNumber
            // 
            this.SalesOrderLineLineNumber.DataPropertyName = "LineNumber";
            this.SalesOrderLineLineNumber.HeaderText = "行号";
            this.SalesOrderLineLineNumber.Name = "SalesOrderLineLineNumber";
            // 
            // SalesOrderLineVisilbeOrder
            // 
            this.SalesOrderLineVisilbeOrder.DataPropertyName = "VisilbeOrder";
            this.SalesOrderLineVisilbeOrder.HeaderText = "顺序号";
            this.SalesOrderLineVisilbeOrder.Name = "SalesOrderLineVisilbeOrder";
            // 
            // SalesOrderLineObjectType
            // 
            this.SalesOrderLineObjectType.DataPropertyName = "ObjectType";
            this.SalesOrderLineObjectType.HeaderText = "对象";
            this.SalesOrderLineObjectType.Name = "SalesOrderLineObjectType";
            // 
            // SalesOrderLineLineStatus
            // 
            this.SalesOrderLineLineStatus.DataPropertyName = "LineStatus";
            this.SalesOrderLineLineStatus.HeaderText = "行状态";
            this.SalesOrderLineLineStatus.Name = "SalesOrderLineLineStatus";
            // 
            // SalesOrderLineCanceled
            // 
            this.SalesOrderLineCanceled.DataPropertyName = "Canceled";
            this.SalesOrderLineCanceled.HeaderText = "已取消";
            this.SalesOrderLineCanceled.Name = "SalesOrderLineCanceled";
            // 
            // SalesOrderLineClosed
            // 
            this.SalesOrderLineClosed.DataPropertyName = "Closed";
            this.SalesOrderLineClosed.HeaderText = "已关闭";
            this.SalesOrderLineClosed.Name = "SalesOrderLineClosed";
            // 
            // SalesOrderLineCreator
            // 
            this.SalesOrderLineCreator.DataPropertyName = "Creator";
            this.SalesOrderLineCreator.HeaderText = "创建人";
            this.SalesOrderLineCreator.Name = "SalesOrderLineCreator";
            // 
            // SalesOrderLineCreateDate
            // 
            this.SalesOrderLineCreateDate.DataPropertyName = "CreateDate";
            this.SalesOrderLineCreateDate.HeaderText = "创建时间";
            this.SalesOrderLineCreateDate.Name = "SalesOrderLineCreateDate";
            // 
            // SalesOrderLineUpdator
            // 
            this.SalesOrderLineUpdator.DataPropertyName = "Updator";
            this.SalesOrderLineUpdator.HeaderText = "更新人";
            this.SalesOrderLineUpdator.Name = "SalesOrderLineUpdator";
            // 
            // SalesOrderLineUpdateDate
            // 
            this.SalesOrderLineUpdateDate.DataPropertyName = "UpdateDate";
            this.SalesOrderLineUpdateDate.HeaderText = "更新时间";
            this.SalesOrderLineUpdateDate.Name = "SalesOrderLineUpdateDate";
            // 
            // SalesOrderLineRemarks
            // 
            this.SalesOrderLineRemarks.DataPropertyName = "Remarks";
            this.SalesOrderLineRemarks.HeaderText = "备注";
            this.SalesOrderLineRemarks.Name = "SalesOrderLineRemarks";
            // 
            // SalesOrderLineItemCode
            // 
            this.SalesOrderLineItemCode.DataPropertyName = "ItemCode";
            this.SalesOrderLineItemCode.HeaderText = "物料编码";
            this.SalesOrderLineItemCode.Name = "SalesOrderLineItemCode";
            // 
            // SalesOrderLineItemName
            // 
            this.SalesOrderLineItemName.DataPropertyName = "ItemName";
            this.SalesOrderLineItemName.HeaderText = "物料描述";
            this.SalesOrderLineItemName.Name = "SalesOrderLineItemName";
            // 
            // SalesOrderLinePrice
            // 
            this.SalesOrderLinePrice.DataPropertyName = "Price";
            this.SalesOrderLinePrice.HeaderText = "价格";
            this.SalesOrderLinePrice.Name = "SalesOrderLinePrice";
            // 
            // SalesOrderLineQuantity
            // 
            this.SalesOrderLineQuantity.DataPropertyName = "Quantity";
            this.SalesOrderLineQuantity.HeaderText = "数据";
            this.SalesOrderLineQuantity.Name = "SalesOrderLineQuantity";
            // 
            // SalesOrderLineLineTotal
            // 
            this.SalesOrderLineLineTotal.DataPropertyName = "LineTotal";
            this.SalesOrderLineLineTotal.HeaderText = "行总计";
            this.SalesOrderLineLineTotal.Name = "SalesOrderLineLineTotal";
            // 
            // SalesOrderWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 520);
            this.Controls.Add(this.lblDocumentEntry);
            this.Controls.Add(this.DocumentEntry);
            this.Controls.Add(this.lblDocumentNumber);
            this.Controls.Add(this.DocumentNumber);
            this.Controls.Add(this.lblObjectType);
            this.Controls.Add(this.ObjectType);
            this.Controls.Add(this.Canceled);
            this.Controls.Add(this.Closed);
            this.Controls.Add(this.lblCreator);
            this.Controls.Add(this.Creator);
            this.Controls.Add(this.lblCreateDate);
            this.Controls.Add(this.CreateDate);
            this.Controls.Add(this.lblUpdator);
            this.Controls.Add(this.Updator);
            this.Controls.Add(this.lblUpdateDate);
            this.Controls.Add(this.UpdateDate);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.Remarks);
            this.Controls.Add(this.DocumentStatus);
            this.Controls.Add(this.lblCardCode);
            this.Controls.Add(this.CardCode);
            this.Controls.Add(this.lblCardName);
            this.Controls.Add(this.CardName);
            this.Controls.Add(this.lblDocDate);
            this.Controls.Add(this.DocDate);
            this.Controls.Add(this.lblDocTotal);
            this.Controls.Add(this.DocTotal);
            this.Controls.Add(this.IsPartDelivery);
            this.Controls.Add(this.SalesOrderLineDataGridView);
            this.Name = "SalesOrderWinForm";
            this.Text = "销售订单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SalesOrderWinForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.SalesOrderLineDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
