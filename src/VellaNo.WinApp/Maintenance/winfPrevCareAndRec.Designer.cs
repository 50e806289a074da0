using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows;
using System.Drawing;
using CM = VellaNo.Presentation.Windows;
using System.Windows.Forms;
using System.ComponentModel;
namespace VellaNo.Presentation.Windows.Maintenance
{
    public sealed partial class winfPrevCareAndRec : VellaNo.Presentation.Windows.Controls.tmpltTransaction
    {

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode1 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch1 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp14 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions1 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp15 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp16 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winfPrevCareAndRec));
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp17 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp18 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp19 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp20 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp21 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            this.tlPanRightHeader = new System.Windows.Forms.TableLayoutPanel();
            this.txtServiceEngineer = new VellaNo.Presentation.Windows.Controls.CMTextBox();
            this.lblServiceEngineer = new System.Windows.Forms.Label();
            this.rbtnEquipmentWiseParameter = new VellaNo.Presentation.Windows.Controls.CMRadioButton();
            this.rbtnParameterWiseEquipment = new VellaNo.Presentation.Windows.Controls.CMRadioButton();
            this.dgvBreakDownIndentDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.tabpgStockIssue = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.srStockIssue = new VellaNo.Presentation.Windows.Controls.CMStockDetails();
            this.lblEquipmentTitle = new System.Windows.Forms.Label();
            this.gbRecoveryDetail = new System.Windows.Forms.GroupBox();
            this.tlPanRecoveryDetail = new System.Windows.Forms.TableLayoutPanel();
            this.tabpgEquipmentCareDetails = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvEquipmentDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.dgvEquipmentCareDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.tlpanEquipmentCareDetails = new System.Windows.Forms.TableLayoutPanel();
            this.btnGetDataEquipmentCareDetails = new VellaNo.Presentation.Windows.Controls.CMButton();
            this.rbtnOnTodayDue = new VellaNo.Presentation.Windows.Controls.CMRadioButton();
            this.rbtnTillTodayDue = new VellaNo.Presentation.Windows.Controls.CMRadioButton();
            this.tabpgEquipmentOrParameterWise = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.splitEquipmentOrParameterWise = new System.Windows.Forms.SplitContainer();
            this.dgvEquipmentOrParameterPending = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.dgvEquipmentOrParameter = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.btnGetDataEquipmentOrParameterWise = new VellaNo.Presentation.Windows.Controls.CMButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnGetDataBreakDownIndent = new VellaNo.Presentation.Windows.Controls.CMButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtAuthorizedOrderIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtRefranceForAutoInterBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtOldAdjustmentDetails)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).BeginInit();
            this.panBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridSchemaDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtUserWiseControlRights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).BeginInit();
            this.tlPanRightHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreakDownIndentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreakDownIndentDetails.DataGridView)).BeginInit();
            this.dgvBreakDownIndentDetails.SuspendLayout();
            this.tabpgStockIssue.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.BatchSelectedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.BatchSelectedGrid.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.DetailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.DetailGrid.DataGridView)).BeginInit();
            this.tabpgEquipmentCareDetails.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails.DataGridView)).BeginInit();
            this.dgvEquipmentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentCareDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentCareDetails.DataGridView)).BeginInit();
            this.dgvEquipmentCareDetails.SuspendLayout();
            this.tlpanEquipmentCareDetails.SuspendLayout();
            this.tabpgEquipmentOrParameterWise.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitEquipmentOrParameterWise)).BeginInit();
            this.splitEquipmentOrParameterWise.Panel1.SuspendLayout();
            this.splitEquipmentOrParameterWise.Panel2.SuspendLayout();
            this.splitEquipmentOrParameterWise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameterPending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameterPending.DataGridView)).BeginInit();
            this.dgvEquipmentOrParameterPending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameter.DataGridView)).BeginInit();
            this.dgvEquipmentOrParameter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlTransactionTabs
            // 
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgEquipmentCareDetails);
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgEquipmentOrParameterWise);
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgStockIssue);
            this.tabctrlTransactionTabs.Size = new System.Drawing.Size(938, 266);
            this.tabctrlTransactionTabs.SelectedIndexChanged += new System.EventHandler(this.tabctrlTransactionTabs_SelectedIndexChanged);
            this.tabctrlTransactionTabs.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabctrlTransactionTabs_Deselecting);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgAdvanceTaxAdjustment, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgProvisionalExpense, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgEventDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgFinanceEffect, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTermsandCondition, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgPaymentTerm, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgItemSpecification, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransactionType, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransportDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgStockIssue, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgEquipmentOrParameterWise, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgEquipmentCareDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgGeneralDetails, 0);
            // 
            // splitHeader
            // 
            // 
            // splitHeader.Panel2
            // 
            this.splitHeader.Panel2.Controls.Add(this.tlPanRightHeader);
            this.splitHeader.Size = new System.Drawing.Size(938, 178);
            // 
            // tabpgGeneralDetails
            // 
            this.tabpgGeneralDetails.Controls.Add(this.tableLayoutPanel1);
            this.tabpgGeneralDetails.Size = new System.Drawing.Size(930, 243);
            this.tabpgGeneralDetails.Text = "Break Down Indent Details";
            // 
            // tabpgTransportDetails
            // 
            this.tabpgTransportDetails.Size = new System.Drawing.Size(907, 246);
            // 
            // tabpgTransactionType
            // 
            this.tabpgTransactionType.Size = new System.Drawing.Size(907, 246);
            // 
            // tabpgTermsandCondition
            // 
            this.tabpgTermsandCondition.Size = new System.Drawing.Size(907, 246);
            // 
            // splitAllControls
            // 
            this.splitAllControls.Size = new System.Drawing.Size(938, 448);
            this.splitAllControls.SplitterDistance = 178;
            // 
            // lblTransactionType
            // 
            this.lblTransactionType.Location = new System.Drawing.Point(3, 26);
            this.lblTransactionType.TabIndex = 5;
            this.lblTransactionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTransactionType.Visible = false;
            // 
            // txtTransactionType
            // 
            this.errpErrorProvider.SetIconPadding(this.txtTransactionType, 5);
            this.txtTransactionType.Location = new System.Drawing.Point(99, 29);
            this.txtTransactionType.Size = new System.Drawing.Size(137, 20);
            this.txtTransactionType.TabIndex = 0;
            this.txtTransactionType.Visible = false;
            // 
            // ttTaxStructure
            // 
            this.ttTaxStructure.Size = new System.Drawing.Size(907, 246);
            // 
            // ptPaymentTerms
            // 
            this.ptPaymentTerms.Size = new System.Drawing.Size(901, 240);
            this.tabpgPaymentTerm.Size = new System.Drawing.Size(907, 246);
            // 
            // tabpgItemSpecification
            // 
            this.tabpgItemSpecification.Size = new System.Drawing.Size(907, 246);
            // 
            // tabpgFinanceEffect
            // 
            this.tabpgFinanceEffect.Size = new System.Drawing.Size(907, 246);
            // 
            // splitcontMoreDetails
            // 
            this.splitcontMoreDetails.Size = new System.Drawing.Size(901, 240);
            this.splitcontMoreDetails.SplitterDistance = 144;
            // 
            // tabpgEventDetails
            // 
            this.tabpgEventDetails.Size = new System.Drawing.Size(907, 246);
            // 
            // dgvProvisionalExpenseDocumentLevel
            // 
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AvailableStockColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CalculateDetailsTaxStructure = false;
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
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Criteria = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CurrentlySelectedItem = null;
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
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ImportFilePath = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.IsSkipFormulaofExecution = false;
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
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Size = new System.Drawing.Size(903, 100);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseDocumentLevel.Size = new System.Drawing.Size(907, 101);
            // 
            // dgvProvisionalExpenseItemLevel
            // 
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseItemLevel.DataGridView.AvailableStockColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CalculateDetailsTaxStructure = false;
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
            this.dgvProvisionalExpenseItemLevel.DataGridView.Criteria = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.CurrentlySelectedItem = null;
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
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ImportFilePath = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.IsSkipFormulaofExecution = false;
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
            this.dgvProvisionalExpenseItemLevel.DataGridView.Size = new System.Drawing.Size(903, 117);
            this.dgvProvisionalExpenseItemLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseItemLevel.Size = new System.Drawing.Size(907, 141);
            // 
            // tabpgProvisionalExpense
            // 
            this.tabpgProvisionalExpense.Size = new System.Drawing.Size(907, 246);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(557, 85);
            // 
            // tabpgAdvanceTaxAdjustment
            // 
            this.tabpgAdvanceTaxAdjustment.Size = new System.Drawing.Size(907, 246);
            // 
            // panBody
            // 
            this.panBody.Size = new System.Drawing.Size(938, 448);
            // 
            // tlPanRightHeader
            // 
            this.tlPanRightHeader.ColumnCount = 2;
            this.tlPanRightHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanRightHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanRightHeader.Controls.Add(this.txtServiceEngineer, 1, 2);
            this.tlPanRightHeader.Controls.Add(this.lblServiceEngineer, 0, 2);
            this.tlPanRightHeader.Controls.Add(this.txtTransactionType, 1, 3);
            this.tlPanRightHeader.Controls.Add(this.lblTransactionType, 0, 3);
            this.tlPanRightHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPanRightHeader.Location = new System.Drawing.Point(0, 0);
            this.tlPanRightHeader.Name = "tlPanRightHeader";
            this.tlPanRightHeader.RowCount = 4;
            this.tlPanRightHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanRightHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanRightHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanRightHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPanRightHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlPanRightHeader.Size = new System.Drawing.Size(587, 178);
            this.tlPanRightHeader.TabIndex = 0;
            this.tlPanRightHeader.Controls.SetChildIndex(this.lblTransactionType, 0);
            this.tlPanRightHeader.Controls.SetChildIndex(this.txtTransactionType, 0);
            this.tlPanRightHeader.Controls.SetChildIndex(this.lblServiceEngineer, 0);
            this.tlPanRightHeader.Controls.SetChildIndex(this.txtServiceEngineer, 0);
            // 
            // txtServiceEngineer
            // 
            this.txtServiceEngineer.AllowAllWorkOrderProcess = false;
            this.txtServiceEngineer.AllowBlankInNumeric = false;
            this.txtServiceEngineer.AllowEmptyField = false;
            this.txtServiceEngineer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtServiceEngineer.ApplyRestriction = true;
            cmAutoGenerateCode1.Condition = "";
            this.txtServiceEngineer.AutoGenerateCode = cmAutoGenerateCode1;
            this.txtServiceEngineer.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtServiceEngineer.CodePrefix = "";
            this.txtServiceEngineer.ConsiderReProcess = false;
            this.txtServiceEngineer.ControlSettings = false;
            this.txtServiceEngineer.ControlWiseSettingId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.IsFirstProcess = false;
            this.txtServiceEngineer.IsProcessIssueWorkOrderGrid = false;
            this.txtServiceEngineer.ItemMasterIdForSearchBatchNo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.Location = new System.Drawing.Point(99, 3);
            this.txtServiceEngineer.MRSAgainstWorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.Name = "txtServiceEngineer";
            this.txtServiceEngineer.OtherBranchGodownMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.ReCalculateBasedOnDefaultValue = false;
            cmSearch1.AttendanceDate = null;
            cmSearch1.CompulsorySelection = true;
            cmSearch1.Condition = "";
            cmSearch1.EmployeeAccountMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cmSearch1.ImportFilePath = "";
            cmSearch1.IsDailyAttendance = false;
            cmSearch1.IsMultiSelect = false;
            cmSearch1.IsOpenSearch = true;
            cmSearch1.SearchOnlyLastNode = true;
            cmSearch1.ShiftSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cmSearch1.Source = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.SalesInvoiceForProcess;
            this.txtServiceEngineer.Search = cmSearch1;
            this.txtServiceEngineer.SearchCriteria = "";
            this.txtServiceEngineer.SearchForBatchNo = false;
            this.txtServiceEngineer.SearchProcessAsPerWorkOrder = false;
            this.txtServiceEngineer.ShowToolTip = false;
            this.txtServiceEngineer.Size = new System.Drawing.Size(213, 20);
            this.txtServiceEngineer.SqlQuery = "";
            cmStatusStripHelp14.Source = null;
            cmStatusStripHelp14.Text = "";
            this.txtServiceEngineer.StatusStripHelp = cmStatusStripHelp14;
            this.txtServiceEngineer.TabIndex = 4;
            this.txtServiceEngineer.ToolTipText = "";
            validationOptions1.Precision = ((short)(15));
            validationOptions1.RestictionKeysData = "";
            validationOptions1.Scale = ((short)(0));
            this.txtServiceEngineer.TypeOfEntry = validationOptions1;
            this.txtServiceEngineer.UserWiseDisabled = false;
            this.txtServiceEngineer.ValueChangedOfControl = false;
            this.txtServiceEngineer.WeighbridgeSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.WorkOrderDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.WorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.WorkOrderRaisedDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtServiceEngineer.Validating += new System.ComponentModel.CancelEventHandler(this.txtServiceEngineer_Validating);
            // 
            // lblServiceEngineer
            // 
            this.lblServiceEngineer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServiceEngineer.AutoSize = true;
            this.lblServiceEngineer.Location = new System.Drawing.Point(3, 6);
            this.lblServiceEngineer.Name = "lblServiceEngineer";
            this.lblServiceEngineer.Size = new System.Drawing.Size(90, 13);
            this.lblServiceEngineer.TabIndex = 3;
            this.lblServiceEngineer.Text = "Service Engineer";
            this.lblServiceEngineer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtnEquipmentWiseParameter
            // 
            this.rbtnEquipmentWiseParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.rbtnEquipmentWiseParameter.AutoSize = true;
            this.rbtnEquipmentWiseParameter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnEquipmentWiseParameter.GotoNextControlWithEnterKey = true;
            this.rbtnEquipmentWiseParameter.Location = new System.Drawing.Point(3, 3);
            this.rbtnEquipmentWiseParameter.Name = "rbtnEquipmentWiseParameter";
            this.rbtnEquipmentWiseParameter.Size = new System.Drawing.Size(152, 23);
            cmStatusStripHelp15.Source = null;
            cmStatusStripHelp15.Text = "";
            this.rbtnEquipmentWiseParameter.StatusStripHelp = cmStatusStripHelp15;
            this.rbtnEquipmentWiseParameter.TabIndex = 0;
            this.rbtnEquipmentWiseParameter.Text = "Equipment Wise Parameter";
            this.rbtnEquipmentWiseParameter.UserWiseDisabled = false;
            this.rbtnEquipmentWiseParameter.UseVisualStyleBackColor = true;
            this.rbtnEquipmentWiseParameter.CheckedChanged += new System.EventHandler(this.rbtnParameterWiseEquipment_CheckedChanged);
            // 
            // rbtnParameterWiseEquipment
            // 
            this.rbtnParameterWiseEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.rbtnParameterWiseEquipment.AutoSize = true;
            this.rbtnParameterWiseEquipment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnParameterWiseEquipment.GotoNextControlWithEnterKey = true;
            this.rbtnParameterWiseEquipment.Location = new System.Drawing.Point(161, 3);
            this.rbtnParameterWiseEquipment.Name = "rbtnParameterWiseEquipment";
            this.rbtnParameterWiseEquipment.Size = new System.Drawing.Size(152, 23);
            cmStatusStripHelp16.Source = null;
            cmStatusStripHelp16.Text = "";
            this.rbtnParameterWiseEquipment.StatusStripHelp = cmStatusStripHelp16;
            this.rbtnParameterWiseEquipment.TabIndex = 1;
            this.rbtnParameterWiseEquipment.Text = "Parameter Wise Equipment";
            this.rbtnParameterWiseEquipment.UserWiseDisabled = false;
            this.rbtnParameterWiseEquipment.UseVisualStyleBackColor = true;
            this.rbtnParameterWiseEquipment.CheckedChanged += new System.EventHandler(this.rbtnParameterWiseEquipment_CheckedChanged);
            // 
            // dgvBreakDownIndentDetails
            // 
            this.dgvBreakDownIndentDetails.BarCodeSearch = false;
            this.dgvBreakDownIndentDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvBreakDownIndentDetails.DataGridView
            // 
            this.dgvBreakDownIndentDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvBreakDownIndentDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvBreakDownIndentDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvBreakDownIndentDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvBreakDownIndentDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvBreakDownIndentDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvBreakDownIndentDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvBreakDownIndentDetails.DataGridView.BatchDetailGrid = null;
            this.dgvBreakDownIndentDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvBreakDownIndentDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBreakDownIndentDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvBreakDownIndentDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvBreakDownIndentDetails.DataGridView.ClickOnColumnHeader = false;
            this.dgvBreakDownIndentDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvBreakDownIndentDetails.DataGridView.Criteria = "";
            this.dgvBreakDownIndentDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvBreakDownIndentDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBreakDownIndentDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvBreakDownIndentDetails.DataGridView.GridSchemaDetails = null;
            this.dgvBreakDownIndentDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvBreakDownIndentDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvBreakDownIndentDetails.DataGridView.ImportFilePath = "";
            this.dgvBreakDownIndentDetails.DataGridView.IsLastRow = false;
            this.dgvBreakDownIndentDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvBreakDownIndentDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvBreakDownIndentDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvBreakDownIndentDetails.DataGridView.Name = "";
            this.dgvBreakDownIndentDetails.DataGridView.ParentGrid = null;
            this.dgvBreakDownIndentDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvBreakDownIndentDetails.DataGridView.ParentGridNames")));
            this.dgvBreakDownIndentDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvBreakDownIndentDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvBreakDownIndentDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvBreakDownIndentDetails.DataGridView.SelectedBatchTableList")));
            this.dgvBreakDownIndentDetails.DataGridView.Size = new System.Drawing.Size(914, 143);
            this.dgvBreakDownIndentDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.dgvBreakDownIndentDetails.DataGridView.SubParentGrid = null;
            this.dgvBreakDownIndentDetails.DataGridView.TabIndex = 0;
            this.dgvBreakDownIndentDetails.DataGridView.ValidateColumnName = "Selection";
            this.dgvBreakDownIndentDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.CheckBox;
            this.dgvBreakDownIndentDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvBreakDownIndentDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBreakDownIndentDetails_DataGridView_CellBeginEdit);
            this.dgvBreakDownIndentDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvBreakDownIndentDetails_DataGridView_CellValidating);
            this.dgvBreakDownIndentDetails.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvBreakDownIndentDetails_DataGridView_RowValidating);
            this.dgvBreakDownIndentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBreakDownIndentDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvBreakDownIndentDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvBreakDownIndentDetails.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvBreakDownIndentDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvBreakDownIndentDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvBreakDownIndentDetails.GridTitleText = "Break Down Indent &Details";
            this.dgvBreakDownIndentDetails.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvBreakDownIndentDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvBreakDownIndentDetails.Location = new System.Drawing.Point(3, 32);
            this.dgvBreakDownIndentDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvBreakDownIndentDetails.Name = "dgvBreakDownIndentDetails";
            this.dgvBreakDownIndentDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvBreakDownIndentDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvBreakDownIndentDetails.SelectedRecordCount = "";
            this.dgvBreakDownIndentDetails.SetSerachText = false;
            this.dgvBreakDownIndentDetails.Size = new System.Drawing.Size(918, 202);
            this.dgvBreakDownIndentDetails.SplitterDistance = 167;
            this.dgvBreakDownIndentDetails.TabIndex = 0;
            // 
            // tabpgStockIssue
            // 
            this.tabpgStockIssue.Controls.Add(this.tableLayoutPanel4);
            this.tabpgStockIssue.Location = new System.Drawing.Point(4, 19);
            this.tabpgStockIssue.Name = "tabpgStockIssue";
            this.tabpgStockIssue.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgStockIssue.Size = new System.Drawing.Size(907, 246);
            this.tabpgStockIssue.TabIndex = 6;
            this.tabpgStockIssue.Text = "Stock Issue";
            this.tabpgStockIssue.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.srStockIssue, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblEquipmentTitle, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(901, 240);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // srStockIssue
            // 
            this.srStockIssue.BatchDetails = null;
            this.srStockIssue.BatchGenerateWithPopup = false;
            this.srStockIssue.BatchSelectedGrid.BarCodeSearch = false;
            this.srStockIssue.BatchSelectedGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // srStockIssue.BatchSelectedGrid.DataGridView
            // 
            this.srStockIssue.BatchSelectedGrid.DataGridView.AllowIssueItemWithZero = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.AllowUserToAddRows = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.AllowUserToDeleteRows = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.AllowUserToOrderColumns = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.AmountColumnName = "ItemAmount";
            this.srStockIssue.BatchSelectedGrid.DataGridView.ApplicableFormId = ((short)(0));
            this.srStockIssue.BatchSelectedGrid.DataGridView.AvailableStockColumnName = "";
            this.srStockIssue.BatchSelectedGrid.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.srStockIssue.BatchSelectedGrid.DataGridView.BatchDetailGrid = null;
            this.srStockIssue.BatchSelectedGrid.DataGridView.BatchSelectionCriteriaObj = null;
            this.srStockIssue.BatchSelectedGrid.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.srStockIssue.BatchSelectedGrid.DataGridView.CalculateDetailsTaxStructure = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.CarryForwardProvisionalExpense = true;
            this.srStockIssue.BatchSelectedGrid.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.srStockIssue.BatchSelectedGrid.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.srStockIssue.BatchSelectedGrid.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srStockIssue.BatchSelectedGrid.DataGridView.Criteria = "";
            this.srStockIssue.BatchSelectedGrid.DataGridView.CurrentlySelectedItem = null;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.srStockIssue.BatchSelectedGrid.DataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.srStockIssue.BatchSelectedGrid.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.srStockIssue.BatchSelectedGrid.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.GridNo = ((byte)(1));
            this.srStockIssue.BatchSelectedGrid.DataGridView.GridSchemaDetails = null;
            this.srStockIssue.BatchSelectedGrid.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.srStockIssue.BatchSelectedGrid.DataGridView.HaveBatchDetailsTable = true;
            this.srStockIssue.BatchSelectedGrid.DataGridView.ImportFilePath = "";
            this.srStockIssue.BatchSelectedGrid.DataGridView.IsBatchDetail = true;
            this.srStockIssue.BatchSelectedGrid.DataGridView.IsLastRow = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.IsSkipFormulaofExecution = false;
            this.srStockIssue.BatchSelectedGrid.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.srStockIssue.BatchSelectedGrid.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.srStockIssue.BatchSelectedGrid.DataGridView.Name = "";
            this.srStockIssue.BatchSelectedGrid.DataGridView.ParentGrid = null;
            this.srStockIssue.BatchSelectedGrid.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("srStockIssue.BatchSelectedGrid.DataGridView.ParentGridNames")));
            this.srStockIssue.BatchSelectedGrid.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.srStockIssue.BatchSelectedGrid.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.srStockIssue.BatchSelectedGrid.DataGridView.SelectedBatchInViewMode = null;
            this.srStockIssue.BatchSelectedGrid.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("srStockIssue.BatchSelectedGrid.DataGridView.SelectedBatchTableList")));
            this.srStockIssue.BatchSelectedGrid.DataGridView.SetActiveGridNo = true;
            this.srStockIssue.BatchSelectedGrid.DataGridView.Size = new System.Drawing.Size(649, 100);
            this.srStockIssue.BatchSelectedGrid.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.srStockIssue.BatchSelectedGrid.DataGridView.SubParentGrid = null;
            this.srStockIssue.BatchSelectedGrid.DataGridView.TabIndex = 0;
            this.srStockIssue.BatchSelectedGrid.DataGridView.ValidateColumnName = "";
            this.srStockIssue.BatchSelectedGrid.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.srStockIssue.BatchSelectedGrid.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.srStockIssue.BatchSelectedGrid.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.srStockIssue_BatchSelectedGrid_DataGridView_CellBeginEdit);
            this.srStockIssue.BatchSelectedGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.srStockIssue.BatchSelectedGrid.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.srStockIssue.BatchSelectedGrid.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.srStockIssue.BatchSelectedGrid.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.srStockIssue.BatchSelectedGrid.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.srStockIssue.BatchSelectedGrid.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.srStockIssue.BatchSelectedGrid.GridTitleText = "&Batch Details";
            this.srStockIssue.BatchSelectedGrid.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.srStockIssue.BatchSelectedGrid.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.srStockIssue.BatchSelectedGrid.Location = new System.Drawing.Point(3, 3);
            this.srStockIssue.BatchSelectedGrid.MinimumSize = new System.Drawing.Size(150, 50);
            this.srStockIssue.BatchSelectedGrid.Name = "dgvBatchSelectedGrid";
            this.srStockIssue.BatchSelectedGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.srStockIssue.BatchSelectedGrid.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.srStockIssue.BatchSelectedGrid.SelectedRecordCount = "";
            this.srStockIssue.BatchSelectedGrid.SetSerachText = false;
            this.srStockIssue.BatchSelectedGrid.Size = new System.Drawing.Size(653, 208);
            this.srStockIssue.BatchSelectedGrid.SplitterDistance = 25;
            this.srStockIssue.BatchSelectedGrid.TabIndex = 0;
            // 
            // srStockIssue.DetailGrid
            // 
            this.srStockIssue.DetailGrid.BarCodeSearch = false;
            this.srStockIssue.DetailGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // srStockIssue.DetailGrid.DataGridView
            // 
            this.srStockIssue.DetailGrid.DataGridView.AllowIssueItemWithZero = true;
            this.srStockIssue.DetailGrid.DataGridView.AllowUserToDeleteRows = false;
            this.srStockIssue.DetailGrid.DataGridView.AllowUserToOrderColumns = false;
            this.srStockIssue.DetailGrid.DataGridView.AmountColumnName = "ItemAmount";
            this.srStockIssue.DetailGrid.DataGridView.ApplicableFormId = ((short)(0));
            this.srStockIssue.DetailGrid.DataGridView.AvailableStockColumnName = "";
            this.srStockIssue.DetailGrid.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.srStockIssue.DetailGrid.DataGridView.BatchDetailGrid = null;
            this.srStockIssue.DetailGrid.DataGridView.BatchSelectionCriteriaObj = null;
            this.srStockIssue.DetailGrid.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.srStockIssue.DetailGrid.DataGridView.CalculateDetailsTaxStructure = false;
            this.srStockIssue.DetailGrid.DataGridView.CarryForwardProvisionalExpense = true;
            this.srStockIssue.DetailGrid.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.srStockIssue.DetailGrid.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.srStockIssue.DetailGrid.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srStockIssue.DetailGrid.DataGridView.Criteria = "";
            this.srStockIssue.DetailGrid.DataGridView.CurrentlySelectedItem = null;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.srStockIssue.DetailGrid.DataGridView.DefaultCellStyle = dataGridViewCellStyle11;
            this.srStockIssue.DetailGrid.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.srStockIssue.DetailGrid.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.srStockIssue.DetailGrid.DataGridView.GridSchemaDetails = null;
            this.srStockIssue.DetailGrid.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.srStockIssue.DetailGrid.DataGridView.HaveBatchDetailsTable = true;
            this.srStockIssue.DetailGrid.DataGridView.ImportFilePath = "";
            this.srStockIssue.DetailGrid.DataGridView.IsLastRow = false;
            this.srStockIssue.DetailGrid.DataGridView.IsSkipFormulaofExecution = false;
            this.srStockIssue.DetailGrid.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.srStockIssue.DetailGrid.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.srStockIssue.DetailGrid.DataGridView.Name = "";
            this.srStockIssue.DetailGrid.DataGridView.ParentGrid = null;
            this.srStockIssue.DetailGrid.DataGridView.ParentGridNames = null;
            this.srStockIssue.DetailGrid.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.srStockIssue.DetailGrid.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.srStockIssue.DetailGrid.DataGridView.SelectedBatchInViewMode = null;
            this.srStockIssue.DetailGrid.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("srStockIssue.DetailGrid.DataGridView.SelectedBatchTableList")));
            this.srStockIssue.DetailGrid.DataGridView.Size = new System.Drawing.Size(255, 100);
            this.srStockIssue.DetailGrid.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Issue;
            this.srStockIssue.DetailGrid.DataGridView.SubParentGrid = null;
            this.srStockIssue.DetailGrid.DataGridView.TabIndex = 0;
            this.srStockIssue.DetailGrid.DataGridView.UniqueIdColumnName = "UniqueIssueDetailsId";
            this.srStockIssue.DetailGrid.DataGridView.ValidateColumnName = "";
            this.srStockIssue.DetailGrid.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.srStockIssue.DetailGrid.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.srStockIssue.DetailGrid.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.srStockIssue_DetailGrid_DataGridView_CellBeginEdit);
            this.srStockIssue.DetailGrid.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.srStockIssue_DetailGrid_DataGridView_CellEndEdit);
            this.srStockIssue.DetailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.srStockIssue.DetailGrid.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.srStockIssue.DetailGrid.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.srStockIssue.DetailGrid.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.srStockIssue.DetailGrid.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.srStockIssue.DetailGrid.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.srStockIssue.DetailGrid.GridTitleText = "&Issue Details";
            this.srStockIssue.DetailGrid.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.srStockIssue.DetailGrid.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.srStockIssue.DetailGrid.Location = new System.Drawing.Point(0, 0);
            this.srStockIssue.DetailGrid.MinimumSize = new System.Drawing.Size(150, 50);
            this.srStockIssue.DetailGrid.Name = "dgvDetailGrid";
            this.srStockIssue.DetailGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.srStockIssue.DetailGrid.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.srStockIssue.DetailGrid.SelectedRecordCount = "";
            this.srStockIssue.DetailGrid.SetSerachText = false;
            this.srStockIssue.DetailGrid.Size = new System.Drawing.Size(259, 214);
            this.srStockIssue.DetailGrid.SplitterDistance = 25;
            this.srStockIssue.DetailGrid.TabIndex = 0;
            this.srStockIssue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.srStockIssue.ItemDetail = null;
            this.srStockIssue.Location = new System.Drawing.Point(3, 23);
            this.srStockIssue.Name = "srStockIssue";
            this.srStockIssue.SetGrossAmountInTax = true;
            this.srStockIssue.ShowGenerateBatchControls = false;
            this.srStockIssue.Size = new System.Drawing.Size(918, 214);
            this.srStockIssue.TabIndex = 1;
            this.srStockIssue.TotalItemQuantityValidation = true;
            this.srStockIssue.ValidateBatchNo = false;
            this.srStockIssue.Validating += new System.ComponentModel.CancelEventHandler(this.srStockIssue_Validating);
            // 
            // lblEquipmentTitle
            // 
            this.lblEquipmentTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEquipmentTitle.AutoSize = true;
            this.lblEquipmentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEquipmentTitle.Location = new System.Drawing.Point(3, 3);
            this.lblEquipmentTitle.Name = "lblEquipmentTitle";
            this.lblEquipmentTitle.Size = new System.Drawing.Size(918, 13);
            this.lblEquipmentTitle.TabIndex = 2;
            this.lblEquipmentTitle.Text = "Equipment Name : ";
            // 
            // gbRecoveryDetail
            // 
            this.gbRecoveryDetail.Location = new System.Drawing.Point(0, 0);
            this.gbRecoveryDetail.Name = "gbRecoveryDetail";
            this.gbRecoveryDetail.Size = new System.Drawing.Size(200, 100);
            this.gbRecoveryDetail.TabIndex = 0;
            this.gbRecoveryDetail.TabStop = false;
            // 
            // tlPanRecoveryDetail
            // 
            this.tlPanRecoveryDetail.AutoScroll = true;
            this.tlPanRecoveryDetail.ColumnCount = 5;
            this.tlPanRecoveryDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanRecoveryDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanRecoveryDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanRecoveryDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanRecoveryDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlPanRecoveryDetail.Location = new System.Drawing.Point(0, 0);
            this.tlPanRecoveryDetail.Name = "tlPanRecoveryDetail";
            this.tlPanRecoveryDetail.RowCount = 1;
            this.tlPanRecoveryDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlPanRecoveryDetail.Size = new System.Drawing.Size(200, 100);
            this.tlPanRecoveryDetail.TabIndex = 0;
            // 
            // tabpgEquipmentCareDetails
            // 
            this.tabpgEquipmentCareDetails.Controls.Add(this.tableLayoutPanel2);
            this.tabpgEquipmentCareDetails.Location = new System.Drawing.Point(4, 19);
            this.tabpgEquipmentCareDetails.Name = "tabpgEquipmentCareDetails";
            this.tabpgEquipmentCareDetails.Size = new System.Drawing.Size(907, 246);
            this.tabpgEquipmentCareDetails.TabIndex = 8;
            this.tabpgEquipmentCareDetails.Text = "Equipment Care Details";
            this.tabpgEquipmentCareDetails.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tlpanEquipmentCareDetails, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(907, 246);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 40);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvEquipmentDetails);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvEquipmentCareDetails);
            this.splitContainer1.Size = new System.Drawing.Size(924, 208);
            this.splitContainer1.SplitterDistance = 284;
            this.splitContainer1.TabIndex = 2;
            // 
            // dgvEquipmentDetails
            // 
            this.dgvEquipmentDetails.BarCodeSearch = false;
            this.dgvEquipmentDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvEquipmentDetails.DataGridView
            // 
            this.dgvEquipmentDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEquipmentDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvEquipmentDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvEquipmentDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEquipmentDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvEquipmentDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvEquipmentDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEquipmentDetails.DataGridView.BatchDetailGrid = null;
            this.dgvEquipmentDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvEquipmentDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipmentDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvEquipmentDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEquipmentDetails.DataGridView.ClickOnColumnHeader = false;
            this.dgvEquipmentDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvEquipmentDetails.DataGridView.Criteria = "";
            this.dgvEquipmentDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvEquipmentDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEquipmentDetails.DataGridView.GridSchemaDetails = null;
            this.dgvEquipmentDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvEquipmentDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEquipmentDetails.DataGridView.ImportFilePath = "";
            this.dgvEquipmentDetails.DataGridView.IsLastRow = false;
            this.dgvEquipmentDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvEquipmentDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentDetails.DataGridView.Name = "";
            this.dgvEquipmentDetails.DataGridView.ParentGrid = null;
            this.dgvEquipmentDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEquipmentDetails.DataGridView.ParentGridNames")));
            this.dgvEquipmentDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEquipmentDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEquipmentDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvEquipmentDetails.DataGridView.SelectedBatchTableList")));
            this.dgvEquipmentDetails.DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEquipmentDetails.DataGridView.Size = new System.Drawing.Size(280, 152);
            this.dgvEquipmentDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.dgvEquipmentDetails.DataGridView.SubParentGrid = null;
            this.dgvEquipmentDetails.DataGridView.TabIndex = 0;
            this.dgvEquipmentDetails.DataGridView.ValidateColumnName = "";
            this.dgvEquipmentDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.dgvEquipmentDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvEquipmentDetails.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentDetails_DataGridView_RowEnter);
            this.dgvEquipmentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEquipmentDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEquipmentDetails.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentDetails.GridTitleText = "Equipment Details";
            this.dgvEquipmentDetails.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEquipmentDetails.Name = "dgvEquipmentDetails";
            this.dgvEquipmentDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvEquipmentDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentDetails.SelectedRecordCount = "";
            this.dgvEquipmentDetails.SetSerachText = false;
            this.dgvEquipmentDetails.Size = new System.Drawing.Size(284, 208);
            this.dgvEquipmentDetails.SplitterDistance = 176;
            this.dgvEquipmentDetails.TabIndex = 1;
            // 
            // dgvEquipmentCareDetails
            // 
            this.dgvEquipmentCareDetails.BarCodeSearch = false;
            this.dgvEquipmentCareDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvEquipmentCareDetails.DataGridView
            // 
            this.dgvEquipmentCareDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEquipmentCareDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvEquipmentCareDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvEquipmentCareDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEquipmentCareDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvEquipmentCareDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvEquipmentCareDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEquipmentCareDetails.DataGridView.BatchDetailGrid = null;
            this.dgvEquipmentCareDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvEquipmentCareDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipmentCareDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvEquipmentCareDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEquipmentCareDetails.DataGridView.ClickOnColumnHeader = false;
            this.dgvEquipmentCareDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvEquipmentCareDetails.DataGridView.Criteria = "";
            this.dgvEquipmentCareDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvEquipmentCareDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentCareDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEquipmentCareDetails.DataGridView.GridSchemaDetails = null;
            this.dgvEquipmentCareDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvEquipmentCareDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEquipmentCareDetails.DataGridView.ImportFilePath = "";
            this.dgvEquipmentCareDetails.DataGridView.IsLastRow = false;
            this.dgvEquipmentCareDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvEquipmentCareDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentCareDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentCareDetails.DataGridView.Name = "";
            this.dgvEquipmentCareDetails.DataGridView.ParentGrid = null;
            this.dgvEquipmentCareDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEquipmentCareDetails.DataGridView.ParentGridNames")));
            this.dgvEquipmentCareDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEquipmentCareDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEquipmentCareDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvEquipmentCareDetails.DataGridView.SelectedBatchTableList")));
            this.dgvEquipmentCareDetails.DataGridView.Size = new System.Drawing.Size(632, 151);
            this.dgvEquipmentCareDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.dgvEquipmentCareDetails.DataGridView.SubParentGrid = null;
            this.dgvEquipmentCareDetails.DataGridView.TabIndex = 0;
            this.dgvEquipmentCareDetails.DataGridView.ValidateColumnName = "ActionTaken";
            this.dgvEquipmentCareDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.dgvEquipmentCareDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = false;
            this.dgvEquipmentCareDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentCareDetails_DataGridView_CellBeginEdit);
            this.dgvEquipmentCareDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentCareDetails_DataGridView_CellEndEdit);
            this.dgvEquipmentCareDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvEquipmentCareDetails_DataGridView_CellValidating);
            this.dgvEquipmentCareDetails.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentCareDetails_DataGridView_RowValidating);
            this.dgvEquipmentCareDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentCareDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEquipmentCareDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEquipmentCareDetails.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentCareDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentCareDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentCareDetails.GridTitleText = "Equipment Care &Details";
            this.dgvEquipmentCareDetails.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentCareDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentCareDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentCareDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEquipmentCareDetails.Name = "dgvEquipmentCareDetails";
            this.dgvEquipmentCareDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvEquipmentCareDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentCareDetails.SelectedRecordCount = "";
            this.dgvEquipmentCareDetails.SetSerachText = false;
            this.dgvEquipmentCareDetails.Size = new System.Drawing.Size(636, 208);
            this.dgvEquipmentCareDetails.SplitterDistance = 175;
            this.dgvEquipmentCareDetails.TabIndex = 0;
            // 
            // tlpanEquipmentCareDetails
            // 
            this.tlpanEquipmentCareDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpanEquipmentCareDetails.ColumnCount = 3;
            this.tlpanEquipmentCareDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpanEquipmentCareDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpanEquipmentCareDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpanEquipmentCareDetails.Controls.Add(this.btnGetDataEquipmentCareDetails, 0, 0);
            this.tlpanEquipmentCareDetails.Controls.Add(this.rbtnOnTodayDue, 1, 0);
            this.tlpanEquipmentCareDetails.Controls.Add(this.rbtnTillTodayDue, 2, 0);
            this.tlpanEquipmentCareDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpanEquipmentCareDetails.Location = new System.Drawing.Point(3, 3);
            this.tlpanEquipmentCareDetails.Name = "tlpanEquipmentCareDetails";
            this.tlpanEquipmentCareDetails.RowCount = 1;
            this.tlpanEquipmentCareDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpanEquipmentCareDetails.Size = new System.Drawing.Size(924, 31);
            this.tlpanEquipmentCareDetails.TabIndex = 3;
            // 
            // btnGetDataEquipmentCareDetails
            // 
            this.btnGetDataEquipmentCareDetails.Condition = "";
            this.btnGetDataEquipmentCareDetails.DatasourceForOtherInfo = null;
            this.btnGetDataEquipmentCareDetails.Location = new System.Drawing.Point(3, 3);
            this.btnGetDataEquipmentCareDetails.Name = "btnGetDataEquipmentCareDetails";
            this.btnGetDataEquipmentCareDetails.Size = new System.Drawing.Size(75, 25);
            cmStatusStripHelp17.Source = null;
            cmStatusStripHelp17.Text = "";
            this.btnGetDataEquipmentCareDetails.StatusStripHelp = cmStatusStripHelp17;
            this.btnGetDataEquipmentCareDetails.TabIndex = 1;
            this.btnGetDataEquipmentCareDetails.TableName = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.Location;
            this.btnGetDataEquipmentCareDetails.Text = "&Get Data";
            this.btnGetDataEquipmentCareDetails.UseVisualStyleBackColor = true;
            this.btnGetDataEquipmentCareDetails.Click += new System.EventHandler(this.btnGetDataEquipmentCareDetails_Click);
            // 
            // rbtnOnTodayDue
            // 
            this.rbtnOnTodayDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnOnTodayDue.AutoSize = true;
            this.rbtnOnTodayDue.Checked = true;
            this.rbtnOnTodayDue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnOnTodayDue.GotoNextControlWithEnterKey = true;
            this.rbtnOnTodayDue.Location = new System.Drawing.Point(103, 7);
            this.rbtnOnTodayDue.Name = "rbtnOnTodayDue";
            this.rbtnOnTodayDue.Size = new System.Drawing.Size(94, 17);
            cmStatusStripHelp18.Source = null;
            cmStatusStripHelp18.Text = "";
            this.rbtnOnTodayDue.StatusStripHelp = cmStatusStripHelp18;
            this.rbtnOnTodayDue.TabIndex = 2;
            this.rbtnOnTodayDue.TabStop = true;
            this.rbtnOnTodayDue.Text = "On Today &Due";
            this.rbtnOnTodayDue.UserWiseDisabled = false;
            this.rbtnOnTodayDue.UseVisualStyleBackColor = true;
            this.rbtnOnTodayDue.CheckedChanged += new System.EventHandler(this.rbtnOnTodayDue_CheckedChanged);
            // 
            // rbtnTillTodayDue
            // 
            this.rbtnTillTodayDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnTillTodayDue.AutoSize = true;
            this.rbtnTillTodayDue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbtnTillTodayDue.GotoNextControlWithEnterKey = true;
            this.rbtnTillTodayDue.Location = new System.Drawing.Point(203, 7);
            this.rbtnTillTodayDue.Name = "rbtnTillTodayDue";
            this.rbtnTillTodayDue.Size = new System.Drawing.Size(718, 17);
            cmStatusStripHelp19.Source = null;
            cmStatusStripHelp19.Text = "";
            this.rbtnTillTodayDue.StatusStripHelp = cmStatusStripHelp19;
            this.rbtnTillTodayDue.TabIndex = 3;
            this.rbtnTillTodayDue.Text = "&Till Today Due";
            this.rbtnTillTodayDue.UserWiseDisabled = false;
            this.rbtnTillTodayDue.UseVisualStyleBackColor = true;
            this.rbtnTillTodayDue.CheckedChanged += new System.EventHandler(this.rbtnOnTodayDue_CheckedChanged);
            // 
            // tabpgEquipmentOrParameterWise
            // 
            this.tabpgEquipmentOrParameterWise.Controls.Add(this.tableLayoutPanel3);
            this.tabpgEquipmentOrParameterWise.Location = new System.Drawing.Point(4, 19);
            this.tabpgEquipmentOrParameterWise.Name = "tabpgEquipmentOrParameterWise";
            this.tabpgEquipmentOrParameterWise.Size = new System.Drawing.Size(907, 246);
            this.tabpgEquipmentOrParameterWise.TabIndex = 9;
            this.tabpgEquipmentOrParameterWise.Text = "Equipment or Parameter Wise";
            this.tabpgEquipmentOrParameterWise.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.splitEquipmentOrParameterWise, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.rbtnParameterWiseEquipment, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.rbtnEquipmentWiseParameter, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnGetDataEquipmentOrParameterWise, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(907, 246);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // splitEquipmentOrParameterWise
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.splitEquipmentOrParameterWise, 3);
            this.splitEquipmentOrParameterWise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitEquipmentOrParameterWise.Location = new System.Drawing.Point(3, 32);
            this.splitEquipmentOrParameterWise.Name = "splitEquipmentOrParameterWise";
            // 
            // splitEquipmentOrParameterWise.Panel1
            // 
            this.splitEquipmentOrParameterWise.Panel1.Controls.Add(this.dgvEquipmentOrParameterPending);
            // 
            // splitEquipmentOrParameterWise.Panel2
            // 
            this.splitEquipmentOrParameterWise.Panel2.Controls.Add(this.dgvEquipmentOrParameter);
            this.splitEquipmentOrParameterWise.Size = new System.Drawing.Size(924, 211);
            this.splitEquipmentOrParameterWise.SplitterDistance = 261;
            this.splitEquipmentOrParameterWise.TabIndex = 0;
            // 
            // dgvEquipmentOrParameterPending
            // 
            this.dgvEquipmentOrParameterPending.BarCodeSearch = false;
            this.dgvEquipmentOrParameterPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvEquipmentOrParameterPending.DataGridView
            // 
            this.dgvEquipmentOrParameterPending.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEquipmentOrParameterPending.DataGridView.AllowUserToAddRows = false;
            this.dgvEquipmentOrParameterPending.DataGridView.AllowUserToDeleteRows = false;
            this.dgvEquipmentOrParameterPending.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEquipmentOrParameterPending.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvEquipmentOrParameterPending.DataGridView.AvailableStockColumnName = "";
            this.dgvEquipmentOrParameterPending.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEquipmentOrParameterPending.DataGridView.BatchDetailGrid = null;
            this.dgvEquipmentOrParameterPending.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvEquipmentOrParameterPending.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipmentOrParameterPending.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvEquipmentOrParameterPending.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEquipmentOrParameterPending.DataGridView.ClickOnColumnHeader = false;
            this.dgvEquipmentOrParameterPending.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvEquipmentOrParameterPending.DataGridView.Criteria = "";
            this.dgvEquipmentOrParameterPending.DataGridView.CurrentlySelectedItem = null;
            this.dgvEquipmentOrParameterPending.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentOrParameterPending.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEquipmentOrParameterPending.DataGridView.GridSchemaDetails = null;
            this.dgvEquipmentOrParameterPending.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvEquipmentOrParameterPending.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEquipmentOrParameterPending.DataGridView.ImportFilePath = "";
            this.dgvEquipmentOrParameterPending.DataGridView.IsLastRow = false;
            this.dgvEquipmentOrParameterPending.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvEquipmentOrParameterPending.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentOrParameterPending.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentOrParameterPending.DataGridView.Name = "";
            this.dgvEquipmentOrParameterPending.DataGridView.ParentGrid = null;
            this.dgvEquipmentOrParameterPending.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEquipmentOrParameterPending.DataGridView.ParentGridNames")));
            this.dgvEquipmentOrParameterPending.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEquipmentOrParameterPending.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEquipmentOrParameterPending.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvEquipmentOrParameterPending.DataGridView.SelectedBatchTableList")));
            this.dgvEquipmentOrParameterPending.DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEquipmentOrParameterPending.DataGridView.Size = new System.Drawing.Size(281, 155);
            this.dgvEquipmentOrParameterPending.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.dgvEquipmentOrParameterPending.DataGridView.SubParentGrid = null;
            this.dgvEquipmentOrParameterPending.DataGridView.TabIndex = 0;
            this.dgvEquipmentOrParameterPending.DataGridView.ValidateColumnName = "";
            this.dgvEquipmentOrParameterPending.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.dgvEquipmentOrParameterPending.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvEquipmentOrParameterPending.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentOrParameterPending_DataGridView_RowEnter);
            this.dgvEquipmentOrParameterPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentOrParameterPending.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEquipmentOrParameterPending.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEquipmentOrParameterPending.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentOrParameterPending.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentOrParameterPending.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentOrParameterPending.GridTitleText = "Equipment Or Parameter Wise Pending Details";
            this.dgvEquipmentOrParameterPending.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentOrParameterPending.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentOrParameterPending.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentOrParameterPending.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEquipmentOrParameterPending.Name = "dgvEquipmentOrParameterPending";
            this.dgvEquipmentOrParameterPending.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvEquipmentOrParameterPending.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentOrParameterPending.SelectedRecordCount = "";
            this.dgvEquipmentOrParameterPending.SetSerachText = false;
            this.dgvEquipmentOrParameterPending.Size = new System.Drawing.Size(261, 211);
            this.dgvEquipmentOrParameterPending.SplitterDistance = 179;
            this.dgvEquipmentOrParameterPending.TabIndex = 0;
            this.dgvEquipmentOrParameterPending.Enter += new System.EventHandler(this.dgvEquipmentOrParameterPending_Enter);
            // 
            // dgvEquipmentOrParameter
            // 
            this.dgvEquipmentOrParameter.BarCodeSearch = false;
            this.dgvEquipmentOrParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvEquipmentOrParameter.DataGridView
            // 
            this.dgvEquipmentOrParameter.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEquipmentOrParameter.DataGridView.AllowUserToAddRows = false;
            this.dgvEquipmentOrParameter.DataGridView.AllowUserToDeleteRows = false;
            this.dgvEquipmentOrParameter.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEquipmentOrParameter.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvEquipmentOrParameter.DataGridView.AvailableStockColumnName = "";
            this.dgvEquipmentOrParameter.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEquipmentOrParameter.DataGridView.BatchDetailGrid = null;
            this.dgvEquipmentOrParameter.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvEquipmentOrParameter.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipmentOrParameter.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvEquipmentOrParameter.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEquipmentOrParameter.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEquipmentOrParameter.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvEquipmentOrParameter.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvEquipmentOrParameter.DataGridView.Criteria = "";
            this.dgvEquipmentOrParameter.DataGridView.CurrentlySelectedItem = null;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEquipmentOrParameter.DataGridView.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvEquipmentOrParameter.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentOrParameter.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEquipmentOrParameter.DataGridView.GridSchemaDetails = null;
            this.dgvEquipmentOrParameter.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvEquipmentOrParameter.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEquipmentOrParameter.DataGridView.ImportFilePath = "";
            this.dgvEquipmentOrParameter.DataGridView.IsLastRow = false;
            this.dgvEquipmentOrParameter.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvEquipmentOrParameter.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentOrParameter.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentOrParameter.DataGridView.Name = "";
            this.dgvEquipmentOrParameter.DataGridView.ParentGrid = null;
            this.dgvEquipmentOrParameter.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEquipmentOrParameter.DataGridView.ParentGridNames")));
            this.dgvEquipmentOrParameter.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEquipmentOrParameter.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvEquipmentOrParameter.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEquipmentOrParameter.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvEquipmentOrParameter.DataGridView.SelectedBatchTableList")));
            this.dgvEquipmentOrParameter.DataGridView.Size = new System.Drawing.Size(655, 155);
            this.dgvEquipmentOrParameter.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.None;
            this.dgvEquipmentOrParameter.DataGridView.SubParentGrid = null;
            this.dgvEquipmentOrParameter.DataGridView.TabIndex = 0;
            this.dgvEquipmentOrParameter.DataGridView.ValidateColumnName = "ActionTaken";
            this.dgvEquipmentOrParameter.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Ledger;
            this.dgvEquipmentOrParameter.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvEquipmentOrParameter.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentOrParameter_DataGridView_CellBeginEdit);
            this.dgvEquipmentOrParameter.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentOrParameter_DataGridView_CellEndEdit);
            this.dgvEquipmentOrParameter.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvEquipmentOrParameter_DataGridView_CellValidating);
            this.dgvEquipmentOrParameter.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentOrParameter_DataGridView_RowValidating);
            this.dgvEquipmentOrParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentOrParameter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEquipmentOrParameter.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEquipmentOrParameter.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentOrParameter.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentOrParameter.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentOrParameter.GridTitleText = "Equipment Or Parameter List";
            this.dgvEquipmentOrParameter.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentOrParameter.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentOrParameter.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentOrParameter.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEquipmentOrParameter.Name = "dgvEquipmentOrParameter";
            this.dgvEquipmentOrParameter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvEquipmentOrParameter.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentOrParameter.SelectedRecordCount = "";
            this.dgvEquipmentOrParameter.SetSerachText = false;
            this.dgvEquipmentOrParameter.Size = new System.Drawing.Size(659, 211);
            this.dgvEquipmentOrParameter.SplitterDistance = 179;
            this.dgvEquipmentOrParameter.TabIndex = 0;
            this.dgvEquipmentOrParameter.Enter += new System.EventHandler(this.dgvEquipmentOrParameter_Enter);
            // 
            // btnGetDataEquipmentOrParameterWise
            // 
            this.btnGetDataEquipmentOrParameterWise.Condition = "";
            this.btnGetDataEquipmentOrParameterWise.DatasourceForOtherInfo = null;
            this.btnGetDataEquipmentOrParameterWise.Location = new System.Drawing.Point(361, 3);
            this.btnGetDataEquipmentOrParameterWise.Name = "btnGetDataEquipmentOrParameterWise";
            this.btnGetDataEquipmentOrParameterWise.Size = new System.Drawing.Size(75, 23);
            cmStatusStripHelp20.Source = null;
            cmStatusStripHelp20.Text = "";
            this.btnGetDataEquipmentOrParameterWise.StatusStripHelp = cmStatusStripHelp20;
            this.btnGetDataEquipmentOrParameterWise.TabIndex = 0;
            this.btnGetDataEquipmentOrParameterWise.TableName = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.Location;
            this.btnGetDataEquipmentOrParameterWise.Text = "&Get Data";
            this.btnGetDataEquipmentOrParameterWise.UseVisualStyleBackColor = true;
            this.btnGetDataEquipmentOrParameterWise.Click += new System.EventHandler(this.btnGetDataEquipmentOrParameterWise_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnGetDataBreakDownIndent, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvBreakDownIndentDetails, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(924, 237);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnGetDataBreakDownIndent
            // 
            this.btnGetDataBreakDownIndent.Condition = "";
            this.btnGetDataBreakDownIndent.DatasourceForOtherInfo = null;
            this.btnGetDataBreakDownIndent.Location = new System.Drawing.Point(3, 3);
            this.btnGetDataBreakDownIndent.Name = "btnGetDataBreakDownIndent";
            this.btnGetDataBreakDownIndent.Size = new System.Drawing.Size(75, 23);
            cmStatusStripHelp21.Source = null;
            cmStatusStripHelp21.Text = "";
            this.btnGetDataBreakDownIndent.StatusStripHelp = cmStatusStripHelp21;
            this.btnGetDataBreakDownIndent.TabIndex = 0;
            this.btnGetDataBreakDownIndent.TableName = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.Location;
            this.btnGetDataBreakDownIndent.Text = "&Get Data";
            this.btnGetDataBreakDownIndent.UseVisualStyleBackColor = true;
            this.btnGetDataBreakDownIndent.Click += new System.EventHandler(this.btnGetDataBreakDownIndent_Click);
            // 
            // winfPrevCareAndRec
            // 
            this.ActiveGridNo = ((byte)(1));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 509);
            this.FormName = "winfPrevCareAndRec";
            this.Name = "winfPrevCareAndRec";
            this.ProjectName = "Maintenance";
            this.TableName = "PrevCareAndRec";
            this.Text = "Preventive Care And Recovery";
            ((System.ComponentModel.ISupportInitialize)(this.dtAuthorizedOrderIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtRefranceForAutoInterBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtOldAdjustmentDetails)).EndInit();
            this.tabctrlTransactionTabs.ResumeLayout(false);
            this.splitHeader.Panel2.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).EndInit();
            this.panBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridSchemaDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtUserWiseControlRights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).EndInit();
            this.tlPanRightHeader.ResumeLayout(false);
            this.tlPanRightHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreakDownIndentDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreakDownIndentDetails)).EndInit();
            this.dgvBreakDownIndentDetails.ResumeLayout(false);
            this.tabpgStockIssue.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.BatchSelectedGrid.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.BatchSelectedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.DetailGrid.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.srStockIssue.DetailGrid)).EndInit();
            this.tabpgEquipmentCareDetails.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails)).EndInit();
            this.dgvEquipmentDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentCareDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentCareDetails)).EndInit();
            this.dgvEquipmentCareDetails.ResumeLayout(false);
            this.tlpanEquipmentCareDetails.ResumeLayout(false);
            this.tlpanEquipmentCareDetails.PerformLayout();
            this.tabpgEquipmentOrParameterWise.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.splitEquipmentOrParameterWise.Panel1.ResumeLayout(false);
            this.splitEquipmentOrParameterWise.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitEquipmentOrParameterWise)).EndInit();
            this.splitEquipmentOrParameterWise.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameterPending.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameterPending)).EndInit();
            this.dgvEquipmentOrParameterPending.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameter.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentOrParameter)).EndInit();
            this.dgvEquipmentOrParameter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
