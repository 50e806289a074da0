namespace VellaNo.Presentation.Windows.Maintenance
{
    partial class winfEquipmentUtilization
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winfEquipmentUtilization));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpanEquipmentUtilization = new System.Windows.Forms.TableLayoutPanel();
            this.dgvEquipmentUtilization = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).BeginInit();
            this.tabctrlTransactionTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).BeginInit();
            this.splitHeader.Panel2.SuspendLayout();
            this.splitHeader.SuspendLayout();
            this.tabpgGeneralDetails.SuspendLayout();
            this.tabpgTransportDetails.SuspendLayout();
            this.tabpgTransactionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllControls)).BeginInit();
            this.splitAllControls.Panel1.SuspendLayout();
            this.splitAllControls.Panel2.SuspendLayout();
            this.splitAllControls.SuspendLayout();
            this.tabpgPaymentTerm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontMoreDetails)).BeginInit();
            this.splitcontMoreDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinanceEffect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinanceEffect.DataGridView)).BeginInit();
            this.dgvFinanceEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseDocumentLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseItemLevel.SuspendLayout();
            this.panBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).BeginInit();
            this.tlpanEquipmentUtilization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentUtilization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentUtilization.DataGridView)).BeginInit();
            this.dgvEquipmentUtilization.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlTransactionTabs
            // 
            this.tabctrlTransactionTabs.Size = new System.Drawing.Size(930, 289);
            // 
            // splitHeader
            // 
            this.splitHeader.Size = new System.Drawing.Size(930, 163);
            this.splitHeader.SplitterDistance = 396;
            // 
            // tabpgGeneralDetails
            // 
            this.tabpgGeneralDetails.Controls.Add(this.tlpanEquipmentUtilization);
            this.tabpgGeneralDetails.Size = new System.Drawing.Size(922, 266);
            // 
            // tabpgTransportDetails
            // 
            this.tabpgTransportDetails.Size = new System.Drawing.Size(930, 264);
            // 
            // tabpgTransactionType
            // 
            this.tabpgTransactionType.Size = new System.Drawing.Size(930, 264);
            // 
            // tabpgTermsandCondition
            // 
            this.tabpgTermsandCondition.Size = new System.Drawing.Size(930, 264);
            // 
            // splitAllControls
            // 
            this.splitAllControls.Size = new System.Drawing.Size(930, 456);
            this.splitAllControls.SplitterDistance = 163;
            // 
            // errpErrorProvider
            // 
            this.errpErrorProvider.SetIconPadding(this.txtTransactionType, 5);
            // 
            // ttTaxStructure
            // 
            this.ttTaxStructure.Size = new System.Drawing.Size(930, 264);
            // 
            // ptPaymentTerms
            // 
            this.ptPaymentTerms.Size = new System.Drawing.Size(924, 258);
            // 
            // tabpgPaymentTerm
            // 
            this.tabpgPaymentTerm.Size = new System.Drawing.Size(930, 264);
            // 
            // tabpgItemSpecification
            // 
            this.tabpgItemSpecification.Size = new System.Drawing.Size(930, 264);
            // 
            // tabpgFinanceEffect
            // 
            this.tabpgFinanceEffect.Size = new System.Drawing.Size(930, 264);
            // 
            // splitcontMoreDetails
            // 
            this.splitcontMoreDetails.Size = new System.Drawing.Size(924, 258);
            this.splitcontMoreDetails.SplitterDistance = 185;
            // 
            // dgvFinanceEffect
            // 
            this.dgvFinanceEffect.DataGridView.AllowIssueItemWithZero = false;
            this.dgvFinanceEffect.DataGridView.AllowUserToDeleteRows = false;
            this.dgvFinanceEffect.DataGridView.AllowUserToOrderColumns = false;
            this.dgvFinanceEffect.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvFinanceEffect.DataGridView.BatchDetailGrid = null;
            this.dgvFinanceEffect.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFinanceEffect.DataGridView.CarryForwardProvisionalExpense = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFinanceEffect.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFinanceEffect.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFinanceEffect.DataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFinanceEffect.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFinanceEffect.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvFinanceEffect.DataGridView.GridSchemaDetails = null;
            this.dgvFinanceEffect.DataGridView.GridType = default(VellaNo.Global.GlobalRepository.GridNames);
            this.dgvFinanceEffect.DataGridView.HaveBatchDetailsTable = true;
            this.dgvFinanceEffect.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvFinanceEffect.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFinanceEffect.DataGridView.Name = "";
            this.dgvFinanceEffect.DataGridView.ParentGrid = null;
            this.dgvFinanceEffect.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvFinanceEffect.DataGridView.ParentGridNames")));
            this.dgvFinanceEffect.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFinanceEffect.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFinanceEffect.DataGridView.SelectedBatchInViewMode = null;
            this.dgvFinanceEffect.DataGridView.ShowContextMenuStrip = false;
            this.dgvFinanceEffect.DataGridView.Size = new System.Drawing.Size(926, 100);
            this.dgvFinanceEffect.DataGridView.StockType = default(VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock);
            this.dgvFinanceEffect.DataGridView.SubParentGrid = null;
            this.dgvFinanceEffect.DataGridView.TabIndex = 0;
            this.dgvFinanceEffect.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvFinanceEffect.DataGridView.ValidateColumnName = "";
            this.dgvFinanceEffect.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.String;
            // 
            // tabpgEventDetails
            // 
            this.tabpgEventDetails.Size = new System.Drawing.Size(930, 264);
            // 
            // dgvProvisionalExpenseDocumentLevel
            // 
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CarryForwardProvisionalExpense = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridType = default(VellaNo.Global.GlobalRepository.GridNames);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Size = new System.Drawing.Size(926, 100);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.StockType = default(VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.String;
            this.dgvProvisionalExpenseDocumentLevel.Size = new System.Drawing.Size(930, 116);
            // 
            // dgvProvisionalExpenseItemLevel
            // 
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CarryForwardProvisionalExpense = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseItemLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridType = default(VellaNo.Global.GlobalRepository.GridNames);
            this.dgvProvisionalExpenseItemLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Size = new System.Drawing.Size(926, 119);
            this.dgvProvisionalExpenseItemLevel.DataGridView.StockType = default(VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock);
            this.dgvProvisionalExpenseItemLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.String;
            this.dgvProvisionalExpenseItemLevel.Size = new System.Drawing.Size(930, 144);
            // 
            // tabpgProvisionalExpense
            // 
            this.tabpgProvisionalExpense.Size = new System.Drawing.Size(930, 264);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(183, 85);
            // 
            // panBody
            // 
            this.panBody.Size = new System.Drawing.Size(930, 456);
            // 
            // tlpanEquipmentUtilization
            // 
            this.tlpanEquipmentUtilization.AutoSize = true;
            this.tlpanEquipmentUtilization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpanEquipmentUtilization.ColumnCount = 2;
            this.tlpanEquipmentUtilization.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpanEquipmentUtilization.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpanEquipmentUtilization.Controls.Add(this.dgvEquipmentUtilization, 0, 0);
            this.tlpanEquipmentUtilization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpanEquipmentUtilization.Location = new System.Drawing.Point(3, 3);
            this.tlpanEquipmentUtilization.Name = "tlpanEquipmentUtilization";
            this.tlpanEquipmentUtilization.RowCount = 1;
            this.tlpanEquipmentUtilization.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpanEquipmentUtilization.Size = new System.Drawing.Size(916, 260);
            this.tlpanEquipmentUtilization.TabIndex = 1;
            // 
            // dgvEquipmentUtilization
            // 
            this.dgvEquipmentUtilization.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // 
            // 
            this.dgvEquipmentUtilization.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEquipmentUtilization.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEquipmentUtilization.DataGridView.AmountColumnName = "ItemAmount";
            this.dgvEquipmentUtilization.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEquipmentUtilization.DataGridView.BatchDetailGrid = null;
            this.dgvEquipmentUtilization.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipmentUtilization.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEquipmentUtilization.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvEquipmentUtilization.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentUtilization.DataGridView.FillItemSpecification = true;
            this.dgvEquipmentUtilization.DataGridView.FurtherTransactionDetailsId = "AllowEditCurrency";
            this.dgvEquipmentUtilization.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEquipmentUtilization.DataGridView.GridNo = ((byte)(1));
            this.dgvEquipmentUtilization.DataGridView.GridSchemaDetails = null;
            this.dgvEquipmentUtilization.DataGridView.GridType = default(VellaNo.Global.GlobalRepository.GridNames);
            this.dgvEquipmentUtilization.DataGridView.HaveBatchDetailsTable = false;
            this.dgvEquipmentUtilization.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentUtilization.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentUtilization.DataGridView.Name = "";
            this.dgvEquipmentUtilization.DataGridView.ParentGrid = null;
            this.dgvEquipmentUtilization.DataGridView.ParentGridNames = null;
            this.dgvEquipmentUtilization.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEquipmentUtilization.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEquipmentUtilization.DataGridView.Size = new System.Drawing.Size(906, 154);
            this.dgvEquipmentUtilization.DataGridView.StockType = default(VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock);
            this.dgvEquipmentUtilization.DataGridView.SubParentGrid = null;
            this.dgvEquipmentUtilization.DataGridView.TabIndex = 0;
            this.dgvEquipmentUtilization.DataGridView.UniqueIdColumnName = "EquipmentUtilizationDetailsId";
            this.dgvEquipmentUtilization.DataGridView.ValidateColumnName = "";
            this.dgvEquipmentUtilization.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.String;
            this.dgvEquipmentUtilization.DataGridView.ValidatePendingQuantity = false;
            this.dgvEquipmentUtilization.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentUtilization_DataGridView_CellBeginEdit);
            this.dgvEquipmentUtilization.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvEquipmentUtilization_DataGridView_CellValidating);
            this.dgvEquipmentUtilization.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentUtilization_DataGridView_RowValidating);
            this.dgvEquipmentUtilization.DataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvEquipmentUtilization_DataGridView_UserDeletedRow);
            this.dgvEquipmentUtilization.DataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvEquipmentUtilization_DataGridView_UserDeletingRow);
            this.dgvEquipmentUtilization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentUtilization.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEquipmentUtilization.GridTitleAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.dgvEquipmentUtilization.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentUtilization.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentUtilization.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentUtilization.GridTitleText = "Equipment &Utilization";
            this.dgvEquipmentUtilization.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentUtilization.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentUtilization.Location = new System.Drawing.Point(3, 3);
            this.dgvEquipmentUtilization.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEquipmentUtilization.Name = "dgvEquipmentUtilization";
            this.dgvEquipmentUtilization.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // dgvEquipmentUtilization.Panel2
            // 
            this.dgvEquipmentUtilization.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentUtilization.Size = new System.Drawing.Size(910, 261);
            this.dgvEquipmentUtilization.SplitterDistance = 179;
            this.dgvEquipmentUtilization.TabIndex = 0;
            // 
            // winfEquipmentUtilization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 517);
            this.Name = "winfEquipmentUtilization";
            this.TableName = "EquipmentUtilization";
            this.Text = "winfEquipmentUtilization";
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).EndInit();
            this.tabctrlTransactionTabs.ResumeLayout(false);
            this.splitHeader.Panel2.ResumeLayout(false);
            this.splitHeader.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).EndInit();
            this.splitHeader.ResumeLayout(false);
            this.tabpgGeneralDetails.ResumeLayout(false);
            this.tabpgGeneralDetails.PerformLayout();
            this.tabpgTransportDetails.ResumeLayout(false);
            this.tabpgTransactionType.ResumeLayout(false);
            this.splitAllControls.Panel1.ResumeLayout(false);
            this.splitAllControls.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAllControls)).EndInit();
            this.splitAllControls.ResumeLayout(false);
            this.tabpgPaymentTerm.ResumeLayout(false);
            this.tabpgPaymentTerm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontMoreDetails)).EndInit();
            this.splitcontMoreDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinanceEffect.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinanceEffect)).EndInit();
            this.dgvFinanceEffect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).EndInit();
            this.dgvProvisionalExpenseDocumentLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).EndInit();
            this.dgvProvisionalExpenseItemLevel.ResumeLayout(false);
            this.panBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).EndInit();
            this.tlpanEquipmentUtilization.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentUtilization.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentUtilization)).EndInit();
            this.dgvEquipmentUtilization.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpanEquipmentUtilization;
        protected internal VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive dgvEquipmentUtilization;
    }
}
