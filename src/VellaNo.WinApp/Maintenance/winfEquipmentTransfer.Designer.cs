namespace VellaNo.Presentation.Windows.Maintenance
{
    partial class winfEquipmentTransfer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblEquipmentName;
        private Controls.CMButton cmbtnGo;
        private Controls.CMTextBox txtEquipmentName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Controls.CMDataGridViewDescriptive dgvEquipmentTransferDetails;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp1 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode1 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch1 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp2 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions1 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winfEquipmentTransfer));
            this.lblEquipmentName = new System.Windows.Forms.Label();
            this.cmbtnGo = new VellaNo.Presentation.Windows.Controls.CMButton();
            this.txtEquipmentName = new VellaNo.Presentation.Windows.Controls.CMTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvEquipmentTransferDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseDocumentLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseItemLevel.SuspendLayout();
            this.panBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentTransferDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentTransferDetails.DataGridView)).BeginInit();
            this.dgvEquipmentTransferDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlTransactionTabs
            // 
            this.tabctrlTransactionTabs.Size = new System.Drawing.Size(938, 338);
            this.tabctrlTransactionTabs.Enter += new System.EventHandler(this.tabctrlTransactionTabs_Enter);
            // 
            // splitHeader.Panel2
            // 
            this.splitHeader.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitHeader.Size = new System.Drawing.Size(938, 110);
            // 
            // tabpgGeneralDetails
            // 
            this.tabpgGeneralDetails.Controls.Add(this.dgvEquipmentTransferDetails);
            this.tabpgGeneralDetails.Size = new System.Drawing.Size(930, 315);
            // 
            // tabpgTransportDetails
            // 
            this.tabpgTransportDetails.Size = new System.Drawing.Size(907, 315);
            // 
            // tabpgTransactionType
            // 
            this.tabpgTransactionType.Size = new System.Drawing.Size(907, 315);
            // 
            // tabpgTermsandCondition
            // 
            this.tabpgTermsandCondition.Size = new System.Drawing.Size(907, 315);
            // 
            // splitAllControls
            // 
            this.splitAllControls.Size = new System.Drawing.Size(938, 452);
            this.splitAllControls.SplitterDistance = 110;
            // 
            // lblTransactionType
            // 
            this.lblTransactionType.Location = new System.Drawing.Point(31, 41);
            // 
            // txtTransactionType
            // 
            this.errpErrorProvider.SetIconPadding(this.txtTransactionType, 5);
            this.txtTransactionType.Location = new System.Drawing.Point(108, 34);
            // 
            // ttTaxStructure
            // 
            this.ttTaxStructure.Size = new System.Drawing.Size(907, 315);
            // 
            // ptPaymentTerms
            // 
            this.ptPaymentTerms.Size = new System.Drawing.Size(901, 309);
            // 
            // tabpgPaymentTerm
            // 
            this.tabpgPaymentTerm.Size = new System.Drawing.Size(907, 315);
            // 
            // tabpgItemSpecification
            // 
            this.tabpgItemSpecification.Size = new System.Drawing.Size(907, 315);
            // 
            // tabpgFinanceEffect
            // 
            this.tabpgFinanceEffect.Size = new System.Drawing.Size(907, 315);
            // 
            // splitcontMoreDetails
            // 
            this.splitcontMoreDetails.Size = new System.Drawing.Size(901, 309);
            this.splitcontMoreDetails.SplitterDistance = 223;
            // 
            // tabpgEventDetails
            // 
            this.tabpgEventDetails.Size = new System.Drawing.Size(907, 315);
            // 
            // dgvProvisionalExpenseDocumentLevel.DataGridView
            // 
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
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
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.Default;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchTableList")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Size = new System.Drawing.Size(903, 110);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Normal;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Blank;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseDocumentLevel.Size = new System.Drawing.Size(907, 135);
            // 
            // dgvProvisionalExpenseItemLevel.DataGridView
            // 
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseItemLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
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
            this.dgvProvisionalExpenseItemLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.Default;
            this.dgvProvisionalExpenseItemLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchTableList")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Size = new System.Drawing.Size(903, 151);
            this.dgvProvisionalExpenseItemLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Normal;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Blank;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseItemLevel.Size = new System.Drawing.Size(907, 176);
            // 
            // tabpgProvisionalExpense
            // 
            this.tabpgProvisionalExpense.Size = new System.Drawing.Size(907, 315);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(373, 51);
            // 
            // panBody
            // 
            this.panBody.Size = new System.Drawing.Size(938, 452);
            // 
            // lblEquipmentName
            // 
            this.lblEquipmentName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEquipmentName.AutoSize = true;
            this.lblEquipmentName.Location = new System.Drawing.Point(3, 7);
            this.lblEquipmentName.Name = "lblEquipmentName";
            this.lblEquipmentName.Size = new System.Drawing.Size(88, 13);
            this.lblEquipmentName.TabIndex = 2;
            this.lblEquipmentName.Text = "Equipment Name";
            // 
            // cmbtnGo
            // 
            this.cmbtnGo.Condition = "";
            this.cmbtnGo.DatasourceForOtherInfo = null;
            this.cmbtnGo.Location = new System.Drawing.Point(356, 3);
            this.cmbtnGo.Name = "cmbtnGo";
            this.cmbtnGo.Size = new System.Drawing.Size(33, 22);
            cmStatusStripHelp1.Source = null;
            cmStatusStripHelp1.Text = "";
            this.cmbtnGo.StatusStripHelp = cmStatusStripHelp1;
            this.cmbtnGo.TabIndex = 1;
            this.cmbtnGo.TableName = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.CMGrid;
            this.cmbtnGo.Text = "Go";
            this.cmbtnGo.UseVisualStyleBackColor = true;
            this.cmbtnGo.Click += new System.EventHandler(this.cmbtnGo_Click);
            // 
            // txtEquipmentName
            // 
            this.txtEquipmentName.AllowAllWorkOrderProcess = false;
            this.txtEquipmentName.ApplyRestriction = true;
            cmAutoGenerateCode1.Condition = "";
            this.txtEquipmentName.AutoGenerateCode = cmAutoGenerateCode1;
            this.txtEquipmentName.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtEquipmentName.ConsiderReProcess = false;
            this.txtEquipmentName.ItemMasterIdForSearchBatchNo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEquipmentName.Location = new System.Drawing.Point(97, 3);
            this.txtEquipmentName.MRSAgainstWorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEquipmentName.Name = "txtEquipmentName";
            this.txtEquipmentName.OtherBranchGodownMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEquipmentName.ReCalculateBasedOnDefaultValue = false;
            cmSearch1.CompulsorySelection = true;
            cmSearch1.Condition = "";
            cmSearch1.IsMultiSelect = true;
            cmSearch1.SearchOnlyLastNode = true;
            cmSearch1.Source = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.EquipmentMaster;
            this.txtEquipmentName.Search = cmSearch1;
            this.txtEquipmentName.SearchForBatchNo = false;
            this.txtEquipmentName.SearchProcessAsPerWorkOrder = false;
            this.txtEquipmentName.ShowToolTip = false;
            this.txtEquipmentName.Size = new System.Drawing.Size(253, 20);
            cmStatusStripHelp2.Source = null;
            cmStatusStripHelp2.Text = "";
            this.txtEquipmentName.StatusStripHelp = cmStatusStripHelp2;
            this.txtEquipmentName.TabIndex = 0;
            this.txtEquipmentName.ToolTipText = "";
            validationOptions1.Precision = ((short)(15));
            validationOptions1.Scale = ((short)(0));
            this.txtEquipmentName.TypeOfEntry = validationOptions1;
            this.txtEquipmentName.ValueChangedOfControl = false;
            this.txtEquipmentName.WorkOrderRaisedDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEquipmentName.Enter += new System.EventHandler(this.txtEquipmentName_Enter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.txtEquipmentName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbtnGo, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEquipmentName, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.42857F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(590, 100);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // dgvEquipmentTransferDetails
            // 
            this.dgvEquipmentTransferDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvEquipmentTransferDetails.DataGridView
            // 
            this.dgvEquipmentTransferDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEquipmentTransferDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvEquipmentTransferDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvEquipmentTransferDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEquipmentTransferDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvEquipmentTransferDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEquipmentTransferDetails.DataGridView.BatchDetailGrid = null;
            this.dgvEquipmentTransferDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipmentTransferDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEquipmentTransferDetails.DataGridView.ClickOnColumnHeader = false;
            this.dgvEquipmentTransferDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvEquipmentTransferDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentTransferDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEquipmentTransferDetails.DataGridView.GridSchemaDetails = null;
            this.dgvEquipmentTransferDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.Default;
            this.dgvEquipmentTransferDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEquipmentTransferDetails.DataGridView.IsLastRow = false;
            this.dgvEquipmentTransferDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentTransferDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentTransferDetails.DataGridView.Name = "";
            this.dgvEquipmentTransferDetails.DataGridView.ParentGrid = null;
            this.dgvEquipmentTransferDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEquipmentTransferDetails.DataGridView.ParentGridNames")));
            this.dgvEquipmentTransferDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEquipmentTransferDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEquipmentTransferDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvEquipmentTransferDetails.DataGridView.SelectedBatchTableList")));
            this.dgvEquipmentTransferDetails.DataGridView.Size = new System.Drawing.Size(920, 234);
            this.dgvEquipmentTransferDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Normal;
            this.dgvEquipmentTransferDetails.DataGridView.SubParentGrid = null;
            this.dgvEquipmentTransferDetails.DataGridView.TabIndex = 0;
            this.dgvEquipmentTransferDetails.DataGridView.ValidateColumnName = "";
            this.dgvEquipmentTransferDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Blank;
            this.dgvEquipmentTransferDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvEquipmentTransferDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentTransferDetails_DataGridView_CellBeginEdit);
            this.dgvEquipmentTransferDetails.DataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentTransferDetails_DataGridView_CellClick);
            this.dgvEquipmentTransferDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentTransferDetails_DataGridView_CellEndEdit);
            this.dgvEquipmentTransferDetails.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentTransferDetails_DataGridView_RowEnter);
            this.dgvEquipmentTransferDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentTransferDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEquipmentTransferDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEquipmentTransferDetails.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentTransferDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentTransferDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentTransferDetails.GridTitleText = "";
            this.dgvEquipmentTransferDetails.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentTransferDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentTransferDetails.Location = new System.Drawing.Point(3, 3);
            this.dgvEquipmentTransferDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEquipmentTransferDetails.Name = "dgvEquipmentTransferDetails";
            this.dgvEquipmentTransferDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // dgvEquipmentTransferDetails.Panel2
            // 
            this.dgvEquipmentTransferDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentTransferDetails.Size = new System.Drawing.Size(924, 309);
            this.dgvEquipmentTransferDetails.SplitterDistance = 259;
            this.dgvEquipmentTransferDetails.TabIndex = 0;
            // 
            // winfEquipmentTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 513);
            this.Name = "winfEquipmentTransfer";
            this.TableName = "EquipmentTransfer";
            this.Text = "winfEquipmentTransfer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.winfEquipmentTransfer_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).EndInit();
            this.tabctrlTransactionTabs.ResumeLayout(false);
            this.splitHeader.Panel2.ResumeLayout(false);
            this.splitHeader.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).EndInit();
            this.splitHeader.ResumeLayout(false);
            this.tabpgGeneralDetails.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).EndInit();
            this.dgvProvisionalExpenseDocumentLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).EndInit();
            this.dgvProvisionalExpenseItemLevel.ResumeLayout(false);
            this.panBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentTransferDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentTransferDetails)).EndInit();
            this.dgvEquipmentTransferDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion        
    }
}
