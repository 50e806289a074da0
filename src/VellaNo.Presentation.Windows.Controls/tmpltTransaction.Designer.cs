using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace VellaNo.Presentation.Windows.Controls
{
    partial class tmpltTransaction
    {
        #region Controls
        protected CMButton btnAdd, btnSave, btnRetrieve, btnEdit, btnDelete, btnCopy, btnOptions, btnAttachments, btnRefresh, btnClose;
        protected Panel panBody;
        protected SplitContainer splitAllControls, splitHeader, splitcontMoreDetails;
        protected ComboBox cboCompany, cboBranch, cboDivision, cboCategory, cboCurrency;
        protected CMTextBox txtDocNo, txtSerialNo, txtRefNo, txtTransactionType, txtCompanyConversion, txtBranchConversion, txtBaseTransporterName;
        protected DateTimePicker dtpDocDate, dtpRefDate;
        protected Label lblTransactionType, lblCurrency, lblBaseCurrencyValue, lblCompanyConversion, lblCompnayCurrency, lblBranchConversion, lblBranchCurrency;
        protected TabControl tabctrlTransactionTabs;
        protected TabPage tabpgGeneralDetails, tabpgTransportDetails, tabpgTransactionType, tabpgItemSpecification, tabpgPaymentTerm,
            tabpgTermsandCondition, tabpgFinanceEffect, tabpgEventDetails, tabpgProvisionalExpense, tabpgAdvanceTaxAdjustment;
        protected CMTaxStructure ttTaxStructure;
        protected CMPaymentTerms ptPaymentTerms;
        protected CMRichTextBox rchtxtTerms1, rchtxtTerms2;
        protected CMDataGridViewDescriptive dgvFinanceEffect, dgvProvisionalExpenseDocumentLevel, dgvProvisionalExpenseItemLevel;
        protected ErrorProvider errpErrorProvider;
        protected DataTable dtEmailTracking, dtAuthorizedOrderIds, pvdtGridCriteria, pvdtGridSchemaDetails, pvdtUserWiseControlRights,
            pvdtOldAdjustmentDetails, pvdtRefranceForAutoInterBranch;
        private FlowLayoutPanel panToolbar;
        private TableLayoutPanel tlpanHeader;
        private TabPage tabpgUserDefinedFields;
        private CMDataGridView dgvUserDefinedFields;
        private CMButton btnTermsAndConditionView;
        private Label lblFinanceTotals;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the toolbar, the header, the tabs and their controls.
        /// </summary>
        private void InitializeComponent()
        {
            errpErrorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            dtEmailTracking = new DataTable("EmailTracking");
            dtAuthorizedOrderIds = new DataTable("AuthorizedOrderIds");
            pvdtGridCriteria = new DataTable("GridCriteria");
            pvdtGridSchemaDetails = new DataTable("GridSchemaDetails");
            pvdtUserWiseControlRights = new DataTable("UserWiseControlRights");
            pvdtOldAdjustmentDetails = new DataTable("OldAdjustmentDetails");
            pvdtRefranceForAutoInterBranch = new DataTable("RefranceForAutoInterBranch");
            SuspendLayout();

            // toolbar
            panToolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(2), Name = "panToolbar" };
            btnAdd = ToolbarButton("btnAdd", "&Add", btnAdd_Click);
            btnSave = ToolbarButton("btnSave", "&Save", btnSave_Click);
            btnRetrieve = ToolbarButton("btnRetrieve", "&Retrieve", btnRetrieve_Click);
            btnEdit = ToolbarButton("btnEdit", "&Edit", btnEdit_Click);
            btnDelete = ToolbarButton("btnDelete", "&Delete", btnDelete_Click);
            btnCopy = ToolbarButton("btnCopy", "Cop&y", null);
            btnCopy.Visible = false;
            btnOptions = ToolbarButton("btnOptions", "&Options", btnOptions_Click);
            btnAttachments = ToolbarButton("btnAttachments", "Attach&ments", btnAttachments_Click);
            btnRefresh = ToolbarButton("btnRefresh", "Re&fresh", btnRefresh_Click);
            btnClose = ToolbarButton("btnClose", "&Close", btnClose_Click);

            // header
            cboCompany = HeaderCombo("cboCompany");
            cboBranch = HeaderCombo("cboBranch");
            cboDivision = HeaderCombo("cboDivision");
            cboCategory = HeaderCombo("cboCategory");
            cboCurrency = HeaderCombo("cboCurrency");
            txtDocNo = HeaderText("txtDocNo");
            txtSerialNo = HeaderText("txtSerialNo");
            txtRefNo = HeaderText("txtRefNo");
            txtTransactionType = HeaderText("txtTransactionType");
            txtTransactionType.Search.Source = PresentationRepository.SearchFor.TaxMaster;
            txtTransactionType.TextChanged += txtTransactionType_TextChanged;
            txtCompanyConversion = HeaderText("txtCompanyConversion");
            txtBranchConversion = HeaderText("txtBranchConversion");
            dtpDocDate = new DateTimePicker { Name = "dtpDocDate", Format = DateTimePickerFormat.Short, Dock = DockStyle.Fill, Margin = new Padding(1) };
            dtpRefDate = new DateTimePicker { Name = "dtpRefDate", Format = DateTimePickerFormat.Short, Dock = DockStyle.Fill, Margin = new Padding(1), ShowCheckBox = true, Checked = false };
            dtpDocDate.ValueChanged += HeaderControl_Changed;
            dtpRefDate.ValueChanged += HeaderControl_Changed;
            cboCompany.SelectedIndexChanged += cboCompany_SelectedIndexChanged;
            cboBranch.SelectedIndexChanged += cboCurrency_SelectedIndexChanged;
            cboDivision.SelectedIndexChanged += HeaderControl_Changed;
            cboCategory.SelectedIndexChanged += HeaderControl_Changed;
            cboCurrency.SelectedIndexChanged += cboCurrency_SelectedIndexChanged;
            lblTransactionType = HeaderLabel("lblTransactionType", "Trans. Type");
            lblCurrency = HeaderLabel("lblCurrency", "Currency");
            lblBaseCurrencyValue = HeaderLabel("lblBaseCurrencyValue", string.Empty);
            lblCompanyConversion = HeaderLabel("lblCompanyConversion", "Comp. Conv.");
            lblCompnayCurrency = HeaderLabel("lblCompnayCurrency", string.Empty);
            lblBranchConversion = HeaderLabel("lblBranchConversion", "Branch Conv.");
            lblBranchCurrency = HeaderLabel("lblBranchCurrency", string.Empty);
            tlpanHeader = new TableLayoutPanel { Name = "tlpanHeader", Dock = DockStyle.Fill, ColumnCount = 5, AutoScroll = true };
            tlpanHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85));
            tlpanHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tlpanHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            tlpanHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tlpanHeader.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            HeaderRow(0, HeaderLabel("lblCompany", "Company"), cboCompany, HeaderLabel("lblBranch", "Branch"), cboBranch);
            HeaderRow(1, HeaderLabel("lblDivision", "Division"), cboDivision, HeaderLabel("lblCategory", "Category"), cboCategory);
            HeaderRow(2, HeaderLabel("lblDocNo", "Doc. No"), txtDocNo, HeaderLabel("lblSerialNo", "Serial No"), txtSerialNo);
            HeaderRow(3, HeaderLabel("lblDocDate", "Doc. Date"), dtpDocDate, HeaderLabel("lblRefNo", "Ref. No"), txtRefNo);
            HeaderRow(4, lblTransactionType, txtTransactionType, HeaderLabel("lblRefDate", "Ref. Date"), dtpRefDate);
            HeaderRow(5, lblCurrency, cboCurrency, lblCompanyConversion, txtCompanyConversion, lblCompnayCurrency);
            HeaderRow(6, null, lblBaseCurrencyValue, lblBranchConversion, txtBranchConversion, lblBranchCurrency);

            // tabs
            tabctrlTransactionTabs = new TabControl { Name = "tabctrlTransactionTabs", Dock = DockStyle.Fill };
            tabpgGeneralDetails = NewTabPage("tabpgGeneralDetails", "General Details");
            tabpgTransportDetails = NewTabPage("tabpgTransportDetails", "Transport Details");
            tabpgTransactionType = NewTabPage("tabpgTransactionType", "Transaction Type");
            tabpgItemSpecification = NewTabPage("tabpgItemSpecification", "Item Specification");
            tabpgPaymentTerm = NewTabPage("tabpgPaymentTerm", "Payment Terms");
            tabpgTermsandCondition = NewTabPage("tabpgTermsandCondition", "Terms And Conditions");
            tabpgFinanceEffect = NewTabPage("tabpgFinanceEffect", "Finance Effect");
            tabpgEventDetails = NewTabPage("tabpgEventDetails", "Event Details");
            tabpgProvisionalExpense = NewTabPage("tabpgProvisionalExpense", "Provisional Expense");
            tabpgAdvanceTaxAdjustment = NewTabPage("tabpgAdvanceTaxAdjustment", "Advance Tax Adjustment");
            tabpgUserDefinedFields = new TabPage("User Defined Fields") { Name = "tabpgUserDefinedFields", Padding = new Padding(3) };

            txtBaseTransporterName = new CMTextBox { Name = "txtBaseTransporterName", Location = new Point(110, 8), Width = 250 };
            txtBaseTransporterName.Search.Source = PresentationRepository.SearchFor.Transporter;
            tabpgTransportDetails.Controls.Add(txtBaseTransporterName);
            tabpgTransportDetails.Controls.Add(new Label { Text = "Transporter", Location = new Point(6, 11), AutoSize = true });

            ttTaxStructure = new CMTaxStructure { Name = "ttTaxStructure", Dock = DockStyle.Fill };
            ttTaxStructure.AmountChanged += ttTaxStructure_AmountChanged;
            tabpgTransactionType.Controls.Add(ttTaxStructure);

            ptPaymentTerms = new CMPaymentTerms { Name = "ptPaymentTerms", Dock = DockStyle.Fill };
            tabpgPaymentTerm.Controls.Add(ptPaymentTerms);

            rchtxtTerms1 = new CMRichTextBox { Name = "rchtxtTerms1", Dock = DockStyle.Fill };
            rchtxtTerms2 = new CMRichTextBox { Name = "rchtxtTerms2", Dock = DockStyle.Fill };
            btnTermsAndConditionView = new CMButton { Name = "btnTermsAndConditionView", Text = "&Get Terms...", AutoSize = true };
            btnTermsAndConditionView.Click += btnTermsAndConditionView_Click;
            TableLayoutPanel lvtlpanTerms = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            lvtlpanTerms.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            lvtlpanTerms.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            lvtlpanTerms.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            lvtlpanTerms.Controls.AddRange(new Control[] { rchtxtTerms1, rchtxtTerms2, btnTermsAndConditionView });
            tabpgTermsandCondition.Controls.Add(lvtlpanTerms);

            dgvFinanceEffect = new CMDataGridViewDescriptive { Name = "dgvFinanceEffect", Dock = DockStyle.Fill, GridTitleText = "Finance Effect" };
            dgvFinanceEffect.DataGridView.ReadOnly = true;
            dgvFinanceEffect.DataGridView.AllowUserToAddRows = false;
            dgvFinanceEffect.DataGridView.AutoGenerateColumns = true;
            dgvFinanceEffect.DataGridView.DataBindingComplete += dgvFinanceEffect_DataBindingComplete;
            lblFinanceTotals = new Label { Name = "lblFinanceTotals", Dock = DockStyle.Fill };
            splitcontMoreDetails = new SplitContainer { Name = "splitcontMoreDetails", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            splitcontMoreDetails.Panel1.Controls.Add(dgvFinanceEffect);
            splitcontMoreDetails.Panel2.Controls.Add(lblFinanceTotals);
            tabpgFinanceEffect.Controls.Add(splitcontMoreDetails);

            dgvProvisionalExpenseDocumentLevel = new CMDataGridViewDescriptive { Name = "dgvProvisionalExpenseDocumentLevel", Dock = DockStyle.Top, Height = 116, GridTitleText = "Document Level" };
            dgvProvisionalExpenseItemLevel = new CMDataGridViewDescriptive { Name = "dgvProvisionalExpenseItemLevel", Dock = DockStyle.Fill, GridTitleText = "Item Level" };
            tabpgProvisionalExpense.Controls.Add(dgvProvisionalExpenseItemLevel);
            tabpgProvisionalExpense.Controls.Add(dgvProvisionalExpenseDocumentLevel);

            dgvUserDefinedFields = new CMDataGridView { Name = "dgvUserDefinedFields", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false };
            dgvUserDefinedFields.DataBindingComplete += dgvUserDefinedFields_DataBindingComplete;
            tabpgUserDefinedFields.Controls.Add(dgvUserDefinedFields);

            tabctrlTransactionTabs.Controls.AddRange(new Control[] { tabpgGeneralDetails, tabpgTransportDetails, tabpgTransactionType, tabpgItemSpecification,
                tabpgPaymentTerm, tabpgTermsandCondition, tabpgFinanceEffect, tabpgEventDetails, tabpgProvisionalExpense, tabpgAdvanceTaxAdjustment });

            // body: the header (left: common fields, right: the screen's own) over the tabs
            splitHeader = new SplitContainer { Name = "splitHeader", Dock = DockStyle.Fill, Size = new Size(930, 200), SplitterDistance = 396, FixedPanel = FixedPanel.Panel1 };
            splitHeader.Panel1.Controls.Add(tlpanHeader);
            splitAllControls = new SplitContainer { Name = "splitAllControls", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel1, Size = new Size(930, 486) };
            splitAllControls.SplitterDistance = 200;
            splitAllControls.Panel1.Controls.Add(splitHeader);
            splitAllControls.Panel2.Controls.Add(tabctrlTransactionTabs);
            panBody = new Panel { Name = "panBody", Dock = DockStyle.Fill };
            panBody.Controls.Add(splitAllControls);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(930, 517);
            Controls.Add(panBody);
            Controls.Add(panToolbar);
            Name = "tmpltTransaction";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        private CMButton ToolbarButton(string name, string text, System.EventHandler click)
        {
            CMButton lvButton = new CMButton { Name = name, Text = text, Size = new Size(80, 25), Margin = new Padding(1) };
            if (click != null)
                lvButton.Click += click;
            panToolbar.Controls.Add(lvButton);
            return lvButton;
        }

        private void HeaderRow(int row, params Control[] cells)
        {
            for (int lvColumn = 0; lvColumn < cells.Length; lvColumn++)
                if (cells[lvColumn] != null)
                    tlpanHeader.Controls.Add(cells[lvColumn], lvColumn, row);
        }

        private static ComboBox HeaderCombo(string name)
        {
            return new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Margin = new Padding(1) };
        }

        private CMTextBox HeaderText(string name)
        {
            CMTextBox lvText = new CMTextBox { Name = name, Dock = DockStyle.Fill, Margin = new Padding(1) };
            lvText.TextChanged += HeaderControl_Changed;
            return lvText;
        }

        private static Label HeaderLabel(string name, string text)
        {
            return new Label { Name = name, Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        private static TabPage NewTabPage(string name, string text)
        {
            return new TabPage(text) { Name = name, Padding = new Padding(3), UseVisualStyleBackColor = true };
        }
        #endregion
    }
}
