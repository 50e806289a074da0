/*
 * A base Windows Forms screen for entering, retrieving, editing and deleting a transaction
 * document, with virtual hooks that derived screens override. The toolbar handlers run in a fixed
 * order. Add clears the screen and fetches the next document number. Save reads the header,
 * rebuilds the finance rows, validates and calls SaveEntry. Retrieve clears the screen, calls
 * GetObject and RetrieveEntry, then collects the disable reasons. Edit takes a record lock through
 * the screen's LoginDetailsTransactionId before calling EditEntry. The flags pvIdle and pvLoading
 * are shared by every handler: pvIdle drives the toolbar state, and pvLoading stops change
 * handlers from reacting while code fills the controls.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Resources;

#endregion Using Directives

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The template of every transaction screen: the toolbar, the header, the tabs, the tax structure, the finance
    /// effect, the payment terms and the user-defined fields. The screens derive from it and override its virtual
    /// methods, which the toolbar runs in a fixed order.
    /// </summary>
    public partial class tmpltTransaction : Form
    {
        #region Enumerations
        /// <summary>
        /// The kind of document a screen makes.
        /// </summary>
        public enum TypeofDocument { Maintenance }
        #endregion

        #region Private Data Members
        /// <summary>
        /// The form's finance setup rows. Each row carries AmountOn, AccountMasterId, AccountName,
        /// CreditDebit and FinancialEffectFormWiseDetailsId, and the first row also gives
        /// FinancialEffectFormWiseId and the default FinancialPostingOption. When the table has no
        /// rows, FinanceEffect stays null.
        /// </summary>
        DataTable pvdtFinanceSetup;
        /// <summary>
        /// All currencies with their ConversionRate, kept so the currency handler can look up the
        /// company's and the branch's currency rows.
        /// </summary>
        DataTable pvdtCurrencies;
        /// <summary>
        /// Refusal reasons of the retrieved document, filled by SetDisableReason, read by
        /// ShowDisableReasons and emptied by ClearScreen on every clear.
        /// </summary>
        readonly List<(string Reason, bool RestrictEdit, bool RestrictDelete)> pvDisableReasons = new List<(string, bool, bool)>();
        /// <summary>
        /// True while no entry is open (after ResetScreen); Add and a successful Retrieve set it
        /// false, and SetToolbar reads it.
        /// </summary>
        bool pvIdle = true;
        /// <summary>
        /// Set while code fills controls, so that HeaderControl_Changed,
        /// txtTransactionType_TextChanged and the conversion recalculation ignore the changes that
        /// follow.
        /// </summary>
        bool pvLoading;
        /// <summary>The options (radio buttons) of the screen as it opened; a new entry starts from them.</summary>
        readonly Dictionary<RadioButton, bool> pvOptionDefaults = new Dictionary<RadioButton, bool>();
        /// <summary>The stock issue whose issued amount is the document's gross amount (SetGrossAmountInTax); null when none.</summary>
        CMStockDetails oGrossStockIssue;
        #endregion Private Data Members

        #region Constructors
        /// <summary>
        /// Intializes a new instance of <see cref="tmpltTransaction"/> (the designers' constructor).
        /// </summary>
        public tmpltTransaction()
        {
            // The parameterless path stops here, so the data tables and the session stay unset.
            InitializeComponent();
        }

        /// <summary>
        /// Intializes a new instance of <see cref="tmpltTransaction"/> for a form: its setup, options, user-defined
        /// fields, finance setup and header masters, and a session (LoginDetailsTransactionId) of its own.
        /// </summary>
        /// <param name="formMode">The mode the screen opens in.</param>
        /// <param name="transactionCode">The transaction code of the form (FormMaster).</param>
        /// <param name="formId">The form id (FormMaster).</param>
        public tmpltTransaction(GlobalRepository.FormMode formMode, int transactionCode, short formId)
            : this()
        {
            // The order below matters: ResetScreen at the end reads UserDefinedFields,
            // MultimediaExplorerParameters and pvdtFinanceSetup, so each must be assigned before
            // it runs.
            CurrentMode = formMode;
            FormId = formId;
            YearId = SessionInformation.YearId;
            MultimediaExplorerParameters = new MultimediaExplorerParameters { FormId = formId };
            SetupRow = BLLTransactionTemplate.GetFormMaster(formId);
            // With no FormMaster row, TableName stays null, and ClearLoginDetailsTransactionId
            // then frees nothing.
            if (SetupRow != null)
            {
                FormName = SetupRow["FormName"].ToString();
                TableName = SetupRow["TableName"].ToString();
                Text = FormName;
            }
            TransactionFormWiseOptionData = BLLTransactionTemplate.GetFormOptions(formId);
            UserDefinedFields = BLLUserDefFields.Get(formId);
            dgvUserDefinedFields.DataSource = UserDefinedFields;
            pvdtFinanceSetup = BLLTransactionTemplate.GetFinanceSetup(formId);
            // Only forms with a finance setup get a FinanceEffect table. Every finance path tests
            // FinanceEffect for null and skips the ledger when it is null.
            if (pvdtFinanceSetup.Rows.Count > 0)
            {
                FinanceEffect = new DataTable("FinanceEffect");
                FinanceEffect.Columns.Add("FinancialEffectFormWiseDetailsId", typeof(decimal));
                FinanceEffect.Columns.Add("AccountMasterId", typeof(decimal));
                FinanceEffect.Columns.Add("AccountName", typeof(string));
                FinanceEffect.Columns.Add("CreditDebit", typeof(string));
                FinanceEffect.Columns.Add("Amount", typeof(decimal));
                // The grid binds to the same table that CalculateFinanceAmount rebuilds, so new
                // rows show without rebinding.
                dgvFinanceEffect.DataGridView.DataSource = FinanceEffect;
                TransactionProperties.FinancialEffectFormWiseId = Convert.ToDecimal(pvdtFinanceSetup.Rows[0]["FinancialEffectFormWiseId"]);
            }
            // Fills the combos before the session and reset, so ReadHeader in ResetScreen sees the
            // session's company and branch selected.
            FillHeaderMasters();
            // Opens the screen's session; OnFormClosed closes it only when the id is above zero.
            LoginDetailsTransactionId = BLLGlobalFunction.InsertorUpdateInLoginDetailsTransaction(formId, 0, GlobalRepository.FormAction.Open);
            ResetScreen();
        }
        #endregion Constructors

        #region Properties
        public GlobalRepository.FormMode CurrentMode { get; protected set; }
        public short FormId { get; protected set; }
        public string FormName { get; set; }
        public string TableName { get; set; }
        public string ProjectName { get; set; }
        public TypeofDocument DocumentType { get; set; }
        public decimal YearId { get; protected set; }

        /// <summary>The header of the transaction on the screen.</summary>
        public TransactionProperties TransactionProperties { get; } = new TransactionProperties();

        /// <summary>The id of the document on the screen (set by GetObject).</summary>
        public decimal TransactionId { get; protected set; }

        /// <summary>The FormMaster row of the form.</summary>
        public DataRow SetupRow { get; private set; }

        /// <summary>The options of the form (FormId, OptionDetails, OptionValue).</summary>
        public DataTable TransactionFormWiseOptionData { get; private set; }

        /// <summary>The header user-defined fields of the form (ColumnName, Caption, DataType, Value), entered on their tab.</summary>
        public DataTable UserDefinedFields { get; private set; }

        /// <summary>The ledger rows of the document (FinancialEffectFormWiseDetailsId, AccountMasterId, AccountName, CreditDebit, Amount); null when the form has no finance setup.</summary>
        public DataTable FinanceEffect { get; private set; }

        public DataTable CostCenterWiseFinance { get; } = new DataTable("CostCenterWiseFinance");
        public DataTable FixedAssetAllocation { get; } = new DataTable("FixedAssetAllocation");
        public List<DataGridView> CostCenterGridList { get; } = new List<DataGridView>();

        /// <summary>The screen's session: rows it opens for change carry this id (the record lock).</summary>
        public decimal LoginDetailsTransactionId { get; private set; }

        /// <summary>Who holds the record that the screen could not take (ShowLoginDetailsTransactionIdMessage shows it).</summary>
        public string OtherUserLock { get; set; }

        public MultimediaExplorerParameters MultimediaExplorerParameters { get; private set; }
        /// <summary>
        /// Reset from the first setup row in ClearScreen, taken from the entity on retrieve, and
        /// written back by SaveCommonControls.
        /// </summary>
        public byte FinancialPostingOption { get; set; }
        public byte TransactionStage { get; set; }
        public byte ActiveGridNo { get; set; }
        /// <summary>
        /// With this false, CommonValidations refuses a save whose tax structure gross amount is
        /// zero.
        /// </summary>
        public bool AllowGrossAmountZero { get; set; }
        /// <summary>
        /// With this false, CommonValidations refuses a save whose net amount is zero.
        /// </summary>
        public bool AllowNetAmountZero { get; set; }
        public bool ApplicableRate { get; set; } = true;
        public bool DeletedNumber { get; set; }
        /// <summary>
        /// btnSave_Click clears this before SaveEntry. A SaveEntry that sets it makes the success
        /// message report both the number shown and the number saved.
        /// </summary>
        public bool DocumentNoExistsOrNot { get; set; }
        public bool DoNotEffectInventorialAccounts { get; set; }
        public bool FromSaveEntry { get; set; }
        public bool QcRequired { get; set; }
        public bool SetItemAccountInFinanceGrid { get; set; } = true;

        /// <summary>Whether the transaction type may be changed when an entry is edited.</summary>
        public bool IsTransactionTypeisEditableInEditMode { get; set; } = true;
        #endregion Properties

        #region Virtual Methods
        /// <summary>
        /// Run first by btnAdd_Click; false leaves the screen as it is.
        /// </summary>
        protected virtual bool AddValidations() { return true; }
        protected virtual bool EditValidations() { return true; }
        protected virtual bool DeleteValidations() { return true; }
        /// <summary>
        /// Run by btnSave_Click after the finance rows are rebuilt and before CommonValidations.
        /// </summary>
        protected virtual bool HeaderValidation() { return true; }
        /// <summary>
        /// Must store the document and return true for the success message and reset to follow;
        /// false stops the save silently.
        /// </summary>
        protected virtual bool SaveEntry() { return true; }
        /// <summary>
        /// Must load the document named by the header (TransactionProperties) and set
        /// TransactionId; the default false makes Retrieve report no record.
        /// </summary>
        protected virtual bool GetObject() { return false; }
        /// <summary>
        /// Called after the mode is View and the header is disabled, so it can fill the grids
        /// read-only.
        /// </summary>
        protected virtual void RetrieveEntry() { }
        protected virtual void EditEntry() { }
        protected virtual bool DeleteEntry() { return true; }
        /// <summary>
        /// btnOptions_Click reloads TransactionFormWiseOptionData after this returns, so an
        /// override needs no reload of its own.
        /// </summary>
        protected virtual void SetOptions() { using (winfOptions lvfrmOptions = new winfOptions(null, FormId, this)) lvfrmOptions.ShowDialog(); }
        protected virtual void SetDocumentId() { }
        /// <summary>
        /// Runs after RetrieveEntry; it is the place to call SetDisableReason for the loaded
        /// document.
        /// </summary>
        protected virtual void SetGeneralDisableControlReasons() { }
        protected virtual void RemoveItemLevelTaxStructure() { }
        protected virtual void SetItemLevelTaxStructure() { }
        protected virtual void OpenTermsAndConditionView() { }

        /// <summary>
        /// The checks of every screen before a save: the amounts (unless allowed zero) and a balanced finance effect.
        /// </summary>
        protected virtual bool CommonValidations()
        {
            // The gross check runs before the net check, so a screen with both at zero only hears
            // about the gross amount.
            if (!AllowGrossAmountZero && ttTaxStructure.GrossAmount == 0)
            {
                ShowMessage(ResourceAccessor.GetString("ZeroAmount").Replace("<P1>", "Gross Amount"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!AllowNetAmountZero && ttTaxStructure.NetAmount == 0)
            {
                ShowMessage(ResourceAccessor.GetString("ZeroAmount").Replace("<P1>", "Net Amount"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (FinanceEffect != null)
            {
                // Example: setup rows give a debit of 1180.00 and credits of 1000.00 and 170.00.
                // The totals 1180.00 and 1170.00 differ, so the message shows both and the save
                // stops.
                decimal lvDebit = FinanceTotal(GlobalRepository.CreditorDebit.Debit), lvCredit = FinanceTotal(GlobalRepository.CreditorDebit.Credit);
                if (lvDebit != lvCredit)
                {
                    ShowMessage(ResourceAccessor.GetString("FinanceNotBalanced").Replace("<P1>", lvDebit.ToString("0.00")).Replace("<P2>", lvCredit.ToString("0.00")), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Frees the rows that the screen's session holds in the form's table.
        /// </summary>
        protected virtual void ClearLoginDetailsTransactionId()
        {
            // Tied to the form's table, so a form without TableName holds no rows to free.
            if (!string.IsNullOrEmpty(TableName))
                BLLGlobalFunction.ClearLoginDetailsTransactionId(TableName, LoginDetailsTransactionId);
        }
        #endregion Virtual Methods

        #region Protected Methods
        /// <summary>
        /// Shows a message over the screen.
        /// </summary>
        /// <param name="displayHelpButton">Kept for the callers: the screens have no help file, so no help button is shown.</param>
        protected DialogResult ShowMessage(string message, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, bool displayHelpButton = false)
        {
            // The form's Text is the caption, so every message carries the screen's title.
            return MessageBox.Show(this, message, Text, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Tells the user that another session holds the record (OtherUserLock).
        /// </summary>
        protected void ShowLoginDetailsTransactionIdMessage()
        {
            ShowMessage(ResourceAccessor.GetString("RecordLocked").Replace("<P1>", OtherUserLock), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Records why an action on the retrieved document is refused; the reason is shown when the user tries it.
        /// </summary>
        /// <param name="reason">The message.</param>
        /// <param name="restrictEdit">True to refuse Edit.</param>
        /// <param name="restrictCopy">True to refuse a copy (the maintenance screens have none).</param>
        /// <param name="restrictDelete">True to refuse Delete.</param>
        /// <param name="reasonType">What the reason concerns: "static" (the document), "Specific" (some rows), "Delete".</param>
        /// <param name="restrictView">True to refuse viewing (the maintenance screens never do).</param>
        protected void SetDisableReason(string reason, bool restrictEdit, bool restrictCopy, bool restrictDelete, string reasonType, bool restrictView)
        {
            pvDisableReasons.Add((reason, restrictEdit, restrictDelete));
        }

        /// <summary>
        /// Disables the header controls (a retrieved document is shown as it is).
        /// </summary>
        protected void DisableFormControl()
        {
            EnableHeader(false);
        }

        /// <summary>
        /// Puts the header into a document entity: the header fields, the transaction type, terms and posting option.
        /// </summary>
        protected void SaveCommonControls(TransactionEntity entity)
        {
            // Reads the controls first, so the entity gets what is on screen and not a stale
            // TransactionProperties.
            ReadHeader();
            TransactionProperties.CopyTo(entity);
            // An empty box becomes null; otherwise the RTF is stored, which SetTerms later
            // recognises by its RTF prefix.
            entity.Terms1 = GetTerms(rchtxtTerms1);
            entity.Terms2 = GetTerms(rchtxtTerms2);
            entity.FinancialPostingOption = FinancialPostingOption;
        }

        /// <summary>
        /// Shows the header of a retrieved document: the header fields, transporter, terms and user-defined field values.
        /// </summary>
        protected void RetrieveCommonControl(TransactionEntity entity)
        {
            // The finally block ensures pvLoading is cleared even when a value fails to set, so
            // the change handlers are not left muted.
            pvLoading = true;
            try
            {
                // Company goes first because its change handler rebinds branch and division for
                // that company; setting branch or division earlier would select from the old
                // lists.
                cboCompany.SelectedValue = entity.CompanyMasterId;
                cboBranch.SelectedValue = entity.BranchGodownMasterId;
                cboDivision.SelectedValue = entity.DivisionMasterId;
                cboCategory.SelectedValue = entity.CategoryMasterId;
                // Under pvLoading the company handler does not replace the currency, and the
                // currency handler does not recompute conversions, so the stored ones set below
                // are kept.
                cboCurrency.SelectedValue = entity.CurrencyMasterId;
                txtDocNo.Text = entity.DocumentNo.ToString(CultureInfo.InvariantCulture);
                txtSerialNo.Text = entity.SerialNo;
                dtpDocDate.Value = entity.DocumentDate;
                txtRefNo.Text = entity.RefNo;
                // Checked follows whether a date is stored; the value is set only when one exists.
                dtpRefDate.Checked = entity.RefDate.HasValue;
                if (entity.RefDate.HasValue)
                    dtpRefDate.Value = entity.RefDate.Value;
                txtCompanyConversion.Text = entity.CompanyConversion.ToString(CultureInfo.CurrentCulture);
                txtBranchConversion.Text = entity.BranchConversion.ToString(CultureInfo.CurrentCulture);
                txtBaseTransporterName.Text = entity.TransporterName;
                txtBaseTransporterName.Tag = entity.TransporterMasterId;
                SetTerms(rchtxtTerms1, entity.Terms1);
                SetTerms(rchtxtTerms2, entity.Terms2);
                FinancialPostingOption = entity.FinancialPostingOption;
                BLLUserDefFields.IterateUdfValue(UserDefinedFields, entity.UserDefinedFields);
            }
            finally
            {
                pvLoading = false;
            }
            // The handlers were muted while loading, so TransactionProperties is brought up to
            // date from the controls once here.
            ReadHeader();
        }

        /// <summary>
        /// Builds the ledger rows of the document from the form's finance setup and the tax structure's amounts:
        /// each setup row on the gross or net amount (account 0: the party), or one row per tax on its account.
        /// While an entry is made, the gross amount of a screen issuing stock follows the items issued; a retrieved document keeps the ledger rows loaded.
        /// </summary>
        protected void CalculateFinanceAmount()
        {
            // Forms without a finance setup have no ledger to build.
            if (FinanceEffect == null)
                return;
            // When a stock-issue control feeds the gross amount and the tax structure disagrees,
            // only the gross amount is corrected; the rows are built on a later call in which the
            // amounts match.
            if (oGrossStockIssue != null && CurrentMode != GlobalRepository.FormMode.View && ttTaxStructure.GrossAmount != oGrossStockIssue.IssuedAmount)
            {
                ttTaxStructure.GrossAmount = oGrossStockIssue.IssuedAmount;
                return;
            }
            // A retrieved document shows the ledger rows it was loaded with; they are rebuilt only
            // when it has none.
            if (CurrentMode == GlobalRepository.FormMode.View && FinanceEffect.Rows.Count > 0)
            {
                ShowFinanceTotals();
                return;
            }
            // Rows are rebuilt from nothing on each call, so repeated calls do not pile up rows.
            FinanceEffect.Clear();
            // Example: setup rows Gross (credit, account 5), Tax (credit) and NetAmount (debit,
            // account 0). With gross 1000, one tax of 180 and net 1180, this gives credit 1000 on
            // 5, credit 180 on the tax account and debit 1180 on the party, which balances.
            foreach (DataRow lvdrSetup in pvdtFinanceSetup.Rows)
            {
                string lvAmountOn = lvdrSetup["AmountOn"].ToString();
                // A Tax setup row expands to one ledger row per tax line, on that tax line's own
                // account and amount, all with the setup row's side.
                if (lvAmountOn == "Tax")
                {
                    foreach (DataRow lvdrTax in ttTaxStructure.GridSource.Rows)
                        AddFinanceRow(lvdrSetup, lvdrTax.Field<decimal>("AccountMasterId"), lvdrTax["AccountName"].ToString(), lvdrTax.Field<decimal>("Amount"));
                    continue;
                }
                decimal lvAccountMasterId = Convert.ToDecimal(lvdrSetup["AccountMasterId"]);
                string lvAccountName = lvdrSetup["AccountName"].ToString();
                // Account 0 stands for the party. When no party is chosen, the id stays 0 and the
                // name is empty.
                if (lvAccountMasterId == 0)
                {
                    lvAccountMasterId = TransactionProperties.PartyAccountMasterId;
                    AccountMaster oParty = lvAccountMasterId > 0 ? BLLAccountMaster.GetObject(lvAccountMasterId, null) : null;
                    lvAccountName = oParty == null ? string.Empty : oParty.AccountName;
                }
                // Any AmountOn other than "Tax" or "NetAmount" is taken on the gross amount.
                AddFinanceRow(lvdrSetup, lvAccountMasterId, lvAccountName, lvAmountOn == "NetAmount" ? ttTaxStructure.NetAmount : ttTaxStructure.GrossAmount);
            }
            ShowFinanceTotals();
        }

        /// <summary>
        /// Checks the tax deducted at source on a party's amount: once the party's credits of the financial year holding the
        /// document date, with the amount, pass the party's TDS limit, the transaction type must carry a TDS row.
        /// </summary>
        protected bool TDSValidation(decimal accountMasterId, decimal companyMasterId, decimal amount, DateTime documentDate, TaxMaster taxMaster)
        {
            // Passes when the party is unknown, has no limit, stays within the limit, or the
            // transaction type carries a TDS row.
            AccountMaster oParty = BLLAccountMaster.GetObject(accountMasterId, null);
            // Example: limit 30000, credits so far 25000 and amount 6000 give 31000, which is
            // above 30000. Without a TDS row on the type, the message shows and false is returned.
            // At exactly 30000 it passes.
            if (oParty == null || oParty.TDSLimit == 0 || BLLAccountMaster.GetCreditAmount(accountMasterId, companyMasterId, documentDate) + amount <= oParty.TDSLimit
                || (taxMaster != null && BLLTaxMaster.HasTDS(taxMaster.TaxMasterId)))
                return true;
            ShowMessage(ResourceAccessor.GetString("TDSValidation").Replace("<P1>", oParty.AccountName).Replace("<P2>", oParty.TDSLimit.ToString("0.00")), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        #endregion Protected Methods

        #region Internal Methods
        /// <summary>
        /// Shows stored terms in a rich text box: RTF as such, anything else as plain text.
        /// </summary>
        internal static void SetTerms(RichTextBox richTextBox, string terms)
        {
            // The ordinal prefix test decides the format; null shows as an empty box.
            if (terms != null && terms.StartsWith(@"{\rtf", StringComparison.Ordinal))
                richTextBox.Rtf = terms;
            else
                richTextBox.Text = terms ?? string.Empty;
        }
        #endregion Internal Methods

        #region Private Methods
        private static string GetTerms(RichTextBox richTextBox)
        {
            // TextLength counts the visible text, so a box holding only formatting is saved as
            // null.
            return richTextBox.TextLength == 0 ? null : richTextBox.Rtf;
        }

        private void ShowFinanceTotals()
        {
            // Two decimals in both totals, matching the balance message of CommonValidations.
            lblFinanceTotals.Text = "Debit: " + FinanceTotal(GlobalRepository.CreditorDebit.Debit).ToString("0.00") +
                "    Credit: " + FinanceTotal(GlobalRepository.CreditorDebit.Credit).ToString("0.00");
        }

        private decimal FinanceTotal(GlobalRepository.CreditorDebit creditDebit)
        {
            // Compares the stored CreditDebit text with the enum's name, so setup values must read
            // exactly "Debit" or "Credit" to be counted.
            return FinanceEffect.AsEnumerable().Where(o => o.Field<string>("CreditDebit") == creditDebit.ToString()).Sum(o => o.Field<decimal>("Amount"));
        }

        private void AddFinanceRow(DataRow setupRow, decimal accountMasterId, string accountName, decimal amount)
        {
            // Zero amounts add no row, so a tax of zero or an empty party amount leaves no empty
            // ledger line.
            if (amount != 0)
                FinanceEffect.Rows.Add(setupRow["FinancialEffectFormWiseDetailsId"], accountMasterId, accountName, setupRow["CreditDebit"], amount);
        }

        /// <summary>
        /// Fills the header combos from the masters and selects the session's company and branch.
        /// </summary>
        private void FillHeaderMasters()
        {
            pvdtCurrencies = BLLTransactionTemplate.GetCurrencies();
            // Selection 0 is applied only if a row has id 0, so currency and category start with
            // the list's default choice.
            BindCombo(cboCurrency, pvdtCurrencies, "CurrencyMasterId", "CurrencyCode", 0);
            BindCombo(cboCategory, BLLTransactionTemplate.GetCategories(), "CategoryMasterId", "CategoryName", 0);
            BindCombo(cboCompany, BLLTransactionTemplate.GetCompanies(), "CompanyMasterId", "CompanyName", SessionInformation.CompanyMasterId);
            // cboBranch is bound by the company change handler; the session's branch is selected
            // only once that list exists.
            if (cboBranch.DataSource != null)
                cboBranch.SelectedValue = SessionInformation.BranchGodownMasterId;
        }

        private static void BindCombo(ComboBox combo, DataTable source, string valueMember, string displayMember, decimal selectedValue)
        {
            // Clearing the source first makes the member names take effect on the new table and
            // not on the old one.
            combo.DataSource = null;
            combo.DisplayMember = displayMember;
            combo.ValueMember = valueMember;
            combo.DataSource = source;
            // The value column must hold decimal, because Field<decimal> reads it. A value that is
            // not in the list leaves the combo's own selection.
            if (source.AsEnumerable().Any(o => o.Field<decimal>(valueMember) == selectedValue))
                combo.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Reads the header controls into TransactionProperties.
        /// </summary>
        private void ReadHeader()
        {
            // An empty combo (null SelectedValue) is read as id 0.
            TransactionProperties.CompanyMasterId = Convert.ToDecimal(cboCompany.SelectedValue ?? 0m);
            TransactionProperties.BranchGodownMasterId = Convert.ToDecimal(cboBranch.SelectedValue ?? 0m);
            TransactionProperties.DivisionMasterId = Convert.ToDecimal(cboDivision.SelectedValue ?? 0m);
            TransactionProperties.CategoryMasterId = Convert.ToDecimal(cboCategory.SelectedValue ?? 0m);
            TransactionProperties.CurrencyMasterId = Convert.ToDecimal(cboCurrency.SelectedValue ?? 0m);
            TransactionProperties.YearId = YearId;
            int lvDocumentNo;
            // A blank or non-numeric document number reads as 0; btnRetrieve_Click refuses that
            // before fetching.
            TransactionProperties.DocumentNo = int.TryParse(txtDocNo.Text, out lvDocumentNo) ? lvDocumentNo : 0;
            TransactionProperties.SerialNo = txtSerialNo.Text;
            TransactionProperties.DocumentDate = dtpDocDate.Value.Date;
            TransactionProperties.RefNo = txtRefNo.Text;
            TransactionProperties.RefDate = dtpRefDate.Checked ? dtpRefDate.Value.Date : (DateTime?)null;
            decimal lvConversion;
            // Example: a conversion text of "abc" or empty reads as 1, so the document is valued
            // one-to-one rather than at zero.
            TransactionProperties.CompanyConversion = decimal.TryParse(txtCompanyConversion.Text, out lvConversion) ? lvConversion : 1;
            TransactionProperties.BranchConversion = decimal.TryParse(txtBranchConversion.Text, out lvConversion) ? lvConversion : 1;
        }

        private void EnableHeader(bool enable)
        {
            foreach (Control lvControl in new Control[] { cboCompany, cboBranch, cboDivision, cboCategory, cboCurrency, txtDocNo, txtSerialNo, dtpDocDate,
                txtRefNo, dtpRefDate, txtTransactionType, txtCompanyConversion, txtBranchConversion })
                lvControl.Enabled = enable;
        }

        /// <summary>
        /// Sets the toolbar and the editable parts for the screen's state (idle: no entry open).
        /// </summary>
        private void SetToolbar()
        {
            // Four states: idle; Add or Edit entry (lvEntry); a retrieved document in View
            // (lvView); and Delete, which is neither.
            bool lvEntry = !pvIdle && CurrentMode != GlobalRepository.FormMode.View, lvView = !pvIdle && CurrentMode == GlobalRepository.FormMode.View;
            // Add stays on everywhere except during Edit, so an entry being added can be restarted
            // but an edit must be saved or refreshed first.
            btnAdd.Enabled = pvIdle || CurrentMode != GlobalRepository.FormMode.Edit;
            btnSave.Enabled = lvEntry;
            btnRetrieve.Enabled = pvIdle;
            btnEdit.Enabled = btnDelete.Enabled = lvView;
            // Attachments need a stored document, so an Add entry (TransactionId 0) cannot open
            // them.
            btnAttachments.Enabled = !pvIdle && TransactionId > 0;
            btnTermsAndConditionView.Enabled = lvEntry;
            // Terms and user-defined values are editable during an entry and read-only on a viewed
            // document.
            rchtxtTerms1.ReadOnly = rchtxtTerms2.ReadOnly = dgvUserDefinedFields.ReadOnly = lvView;
        }

        /// <summary>
        /// Empties the screen: every grid's rows and row filter, every lookup box, the options as the screen opened, the user-defined field values, terms, tax structure, payment terms and finance effect.
        /// </summary>
        private void ClearScreen()
        {
            // Muted so that clearing grids and lookup boxes does not run the header and type
            // handlers halfway through.
            pvLoading = true;
            ClearGrids(this);
            foreach (DataRow lvdrField in UserDefinedFields.Rows)
                lvdrField["Value"] = DBNull.Value;
            rchtxtTerms1.Text = rchtxtTerms2.Text = string.Empty;
            pvLoading = false;
            // Reset after pvLoading is off, on the tax structure directly; the transaction type
            // box is cleared by ClearGrids when it is a lookup box.
            ttTaxStructure.SetTransactionType(null, 0, string.Empty);
            ttTaxStructure.GrossAmount = 0;
            ptPaymentTerms.GridSource = null;
            TransactionProperties.PartyAccountMasterId = TransactionProperties.TaxMasterId = 0;
            TransactionProperties.TransactionName = null;
            // The posting option returns to the setup's default, or 0 for forms without a finance
            // setup.
            FinancialPostingOption = FinanceEffect == null ? (byte)0 : Convert.ToByte(pvdtFinanceSetup.Rows[0]["FinancialPostingOption"]);
            if (FinanceEffect != null)
                FinanceEffect.Clear();
            errpErrorProvider.Clear();
            pvDisableReasons.Clear();
            // Zero marks no stored document, which SetToolbar uses to keep Attachments off.
            TransactionId = 0;
            MultimediaExplorerParameters.DocumentId = 0;
        }

        private void ClearGrids(Control parent)
        {
            foreach (Control lvControl in parent.Controls)
            {
                // These controls are cleared on their own in ClearScreen. The continue also skips
                // their child controls, whose recursion below is never reached.
                if (lvControl is CMTaxStructure || lvControl is CMPaymentTerms || lvControl == dgvUserDefinedFields || lvControl == dgvFinanceEffect)
                    continue;
                DataGridView lvGrid = lvControl as DataGridView;
                // Accepts a grid bound to a DataView or a DataTable; for a table its DefaultView
                // is used.
                DataView lvdvSource = lvGrid == null ? null : lvGrid.DataSource as DataView ?? (lvGrid.DataSource as DataTable)?.DefaultView;
                if (lvdvSource != null)
                {
                    // Clearing the underlying table also empties any other view or grid bound to
                    // it, and dropping the filter makes the next entry see all its rows.
                    lvdvSource.Table.Clear();
                    lvdvSource.RowFilter = string.Empty;
                }
                RadioButton lvOption = lvControl as RadioButton;
                // Radio buttons go back to how they stood when the form loaded, not to their last
                // state.
                if (lvOption != null && pvOptionDefaults.ContainsKey(lvOption))
                    lvOption.Checked = pvOptionDefaults[lvOption];
                CMTextBox lvLookup = lvControl as CMTextBox;
                // Only lookup boxes tied to a search source are emptied, Tag (the picked object or
                // id) included.
                if (lvLookup != null && lvLookup.Search != null && lvLookup.Search.Source != PresentationRepository.SearchFor.None)
                {
                    lvLookup.Text = string.Empty;
                    lvLookup.Tag = null;
                }
                if (lvControl is CMDataGridViewDescriptive)
                    ((CMDataGridViewDescriptive)lvControl).HelpText = string.Empty;
                // Recursing covers controls inside panels, tabs and group boxes.
                ClearGrids(lvControl);
            }
        }

        /// <summary>
        /// Remembers the screen's options as it opens and the stock issue that gives the gross amount.
        /// </summary>
        private void RememberOptions(Control parent)
        {
            foreach (Control lvControl in parent.Controls)
            {
                // Runs once from OnLoad, so the defaults are the states after the derived screen
                // set them up.
                if (lvControl is RadioButton)
                    pvOptionDefaults[(RadioButton)lvControl] = ((RadioButton)lvControl).Checked;
                // If several stock-issue controls set this flag, the last one found in the control
                // tree is used.
                if (lvControl is CMStockDetails && ((CMStockDetails)lvControl).SetGrossAmountInTax)
                    oGrossStockIssue = (CMStockDetails)lvControl;
                RememberOptions(lvControl);
            }
        }

        /// <summary>
        /// Brings the screen back to idle: empty, header open, ready for Add or Retrieve.
        /// </summary>
        private void ResetScreen()
        {
            // Clears first so the header read below reflects the emptied screen.
            ClearScreen();
            pvIdle = true;
            EnableHeader(true);
            // Document number is emptied so the user can type one to retrieve.
            txtDocNo.Text = string.Empty;
            ReadHeader();
            SetToolbar();
        }

        private void ShowNextDocumentNo()
        {
            // The next number depends on the header (company, branch, category and so on), so the
            // controls are read first.
            ReadHeader();
            txtDocNo.Text = BLLTransactionTemplate.GetNextDocumentNo(TableName, TransactionProperties).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shows the recorded reasons that refuse an action; false when there is none.
        /// </summary>
        private bool ShowDisableReasons(Func<(string Reason, bool RestrictEdit, bool RestrictDelete), bool> refuses)
        {
            // Example: reasons "Posted" with RestrictEdit and "Paid" with RestrictDelete. Edit
            // shows only "Posted" and Delete only "Paid", each on its own line.
            string[] lvReasons = pvDisableReasons.Where(refuses).Select(o => o.Reason).ToArray();
            if (lvReasons.Length > 0)
                ShowMessage(string.Join(Environment.NewLine, lvReasons), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // True tells the caller to stop the action.
            return lvReasons.Length > 0;
        }
        #endregion Private Methods

        #region Overridden Methods
        /// <summary>
        /// Shows the form name as the title (the designers set their class name), adds the tab of the user-defined fields after the screen has chosen its tabs
        /// and remembers the screen's options as it opens.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Runs after the derived constructors, so their tab choices are in place before the
            // user-defined tab is added.
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(FormName))
                Text = FormName;
            // The tab is added only for forms with fields and only once, even if the form loads
            // again.
            if (UserDefinedFields != null && UserDefinedFields.Rows.Count > 0 && !tabctrlTransactionTabs.TabPages.Contains(tabpgUserDefinedFields))
                tabctrlTransactionTabs.TabPages.Add(tabpgUserDefinedFields);
            // Options are remembered here, after the designer and the derived screen have set
            // them, so ClearGrids restores these states.
            RememberOptions(this);
            ActiveControl = txtDocNo;
        }

        /// <summary>
        /// Frees the records and the session of the screen.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                // Only a screen that opened a session frees its rows and closes the session.
                if (LoginDetailsTransactionId > 0)
                {
                    ClearLoginDetailsTransactionId();
                    BLLGlobalFunction.InsertorUpdateInLoginDetailsTransaction(FormId, LoginDetailsTransactionId, GlobalRepository.FormAction.Close);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and closing continues, so a failed release never keeps the
                // window open.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, false, this);
            }
            base.OnFormClosed(e);
        }
        #endregion Overridden Methods

        #region Event Handlers
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The hook can refuse before anything is cleared.
                if (!AddValidations())
                    return;
                // Leaving an open entry frees whatever it held.
                if (!pvIdle)
                    ClearLoginDetailsTransactionId();
                ClearScreen();
                CurrentMode = GlobalRepository.FormMode.Add;
                pvIdle = false;
                EnableHeader(true);
                // The number is generated by ShowNextDocumentNo, so the user cannot type one.
                txtDocNo.Enabled = false;
                // The form's default terms fill both boxes of a new entry when the form has any.
                DataRow lvdrTerms = BLLTransactionTemplate.GetFormTerms(FormId);
                if (lvdrTerms != null)
                {
                    SetTerms(rchtxtTerms1, lvdrTerms["Terms1"] as string);
                    SetTerms(rchtxtTerms2, lvdrTerms["Terms2"] as string);
                }
                ShowNextDocumentNo();
                SetToolbar();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a user-defined value still being edited in its cell before the save
                // reads the table.
                dgvUserDefinedFields.EndEdit();
                ReadHeader();
                // Rebuilds the ledger from the current amounts, so CommonValidations checks the
                // balance of what will be saved.
                CalculateFinanceAmount();
                if (!HeaderValidation() || !CommonValidations())
                    return;
                bool lvInsert = CurrentMode == GlobalRepository.FormMode.Add;
                // Kept to report the shown number when SaveEntry stores under another one.
                int lvShownNo = TransactionProperties.DocumentNo;
                DocumentNoExistsOrNot = false;
                Cursor = Cursors.WaitCursor;
                bool lvSaved = SaveEntry();
                // The cursor is restored before checking the result, so a refused save does not
                // leave the wait cursor.
                Cursor = Cursors.Default;
                if (!lvSaved)
                    return;
                int lvSavedNo = TransactionProperties.DocumentNo;
                // Example: a new entry shown as 15 but saved as 16 with DocumentNoExistsOrNot set
                // gives DocumentNoChanged with P1 15 and P2 16. Otherwise P1 is the saved number.
                string lvMessage = !lvInsert ? ResourceAccessor.GetString("UpdateSuccess") :
                    DocumentNoExistsOrNot ? ResourceAccessor.GetString("DocumentNoChanged").Replace("<P2>", lvSavedNo.ToString(CultureInfo.InvariantCulture)) : ResourceAccessor.GetString("SaveSuccess");
                ShowMessage(lvMessage.Replace("<P1>", (DocumentNoExistsOrNot ? lvShownNo : lvSavedNo).ToString(CultureInfo.InvariantCulture)));
                ClearLoginDetailsTransactionId();
                ResetScreen();
                // After the reset, the saved number is put back so Retrieve can reopen the
                // document at once.
                txtDocNo.Text = lvSavedNo.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnRetrieve_Click(object sender, EventArgs e)
        {
            try
            {
                int lvDocumentNo;
                // Zero, negative or non-numeric numbers are refused before the screen is touched.
                if (!int.TryParse(txtDocNo.Text, out lvDocumentNo) || lvDocumentNo <= 0)
                {
                    ShowMessage(ResourceAccessor.GetString("NotBlank").Replace("<P1>", "Document No"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ClearScreen();
                // GetObject looks the document up by the header, so the typed number and the
                // current combos are read after clearing.
                ReadHeader();
                if (!GetObject())
                {
                    ShowMessage(ResourceAccessor.GetString("NoRecord"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // View mode and the toolbar are set before RetrieveEntry, so the hook fills a
                // read-only screen.
                CurrentMode = GlobalRepository.FormMode.View;
                pvIdle = false;
                SetToolbar();
                EnableHeader(false);
                RetrieveEntry();
                if (TransactionProperties.TaxMasterId > 0)
                {
                    // Set under pvLoading so the text change does not reset the tax structure that
                    // RetrieveEntry loaded.
                    pvLoading = true;
                    txtTransactionType.Text = TransactionProperties.TransactionName;
                    txtTransactionType.Tag = TransactionProperties.TaxMasterId;
                    pvLoading = false;
                }
                SetGeneralDisableControlReasons();
                // A restricted action stays clickable, so clicking it shows the reason instead of
                // leaving a disabled button unexplained.
                if (pvDisableReasons.Any(o => o.RestrictEdit))
                    btnEdit.Enabled = true;
                if (pvDisableReasons.Any(o => o.RestrictDelete))
                    btnDelete.Enabled = true;
                MultimediaExplorerParameters.DocumentId = TransactionId;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Reasons are checked before the hook, and either one stops the edit.
                if (ShowDisableReasons(o => o.RestrictEdit) || !EditValidations())
                    return;
                // Tries to mark the document as held by this session; a non-empty result names the
                // session that already holds it.
                OtherUserLock = BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId(TableName, TransactionId.ToString(CultureInfo.InvariantCulture), LoginDetailsTransactionId, 1, FormId);
                if (!string.IsNullOrEmpty(OtherUserLock))
                {
                    ShowLoginDetailsTransactionIdMessage();
                    return;
                }
                CurrentMode = GlobalRepository.FormMode.Edit;
                SetToolbar();
                // Reference number and date become editable in every edit, whatever the rest of
                // the header.
                txtRefNo.Enabled = dtpRefDate.Enabled = true;
                EditEntry();
                // Set after EditEntry, so the property decides over anything the hook did to this
                // box.
                txtTransactionType.Enabled = IsTransactionTypeisEditableInEditMode;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ShowDisableReasons(o => o.RestrictDelete))
                    return;
                // Delete mode is set before the hooks run, so DeleteValidations and DeleteEntry
                // can see it.
                CurrentMode = GlobalRepository.FormMode.Delete;
                // Runs in order: validations, a confirmation defaulting to No, then DeleteEntry. A
                // failure or a No returns the screen to View.
                if (!DeleteValidations() || ShowMessage(ResourceAccessor.GetString("DeleteConfirmation").Replace("<P1>", txtDocNo.Text),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes || !DeleteEntry())
                {
                    CurrentMode = GlobalRepository.FormMode.View;
                    return;
                }
                // The number is read before ResetScreen empties the box.
                ShowMessage(ResourceAccessor.GetString("DeleteSuccess").Replace("<P1>", txtDocNo.Text));
                ClearLoginDetailsTransactionId();
                ResetScreen();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            try
            {
                SetOptions();
                // Reloaded after the dialog, so option changes apply without reopening the form.
                TransactionFormWiseOptionData = BLLTransactionTemplate.GetFormOptions(FormId);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnAttachments_Click(object sender, EventArgs e)
        {
            try
            {
                // The hook can set the document id on the parameters before the explorer opens.
                SetDocumentId();
                using (winfMultimediaExplorer lvfrmAttachments = new winfMultimediaExplorer(MultimediaExplorerParameters))
                    lvfrmAttachments.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Frees any rows held by an open entry, then empties the screen without saving.
                ClearLoginDetailsTransactionId();
                ResetScreen();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnTermsAndConditionView_Click(object sender, EventArgs e)
        {
            try
            {
                OpenTermsAndConditionView();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void HeaderControl_Changed(object sender, EventArgs e)
        {
            try
            {
                if (pvLoading)
                    return;
                // A category change during Add fetches a new document number, which reads the
                // header itself; other changes only read the header.
                if (!pvIdle && CurrentMode == GlobalRepository.FormMode.Add && sender == cboCategory)
                    ShowNextDocumentNo();
                else
                    ReadHeader();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void cboCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty company is read as 0, which loads the lists for id 0.
                decimal lvCompanyMasterId = Convert.ToDecimal(cboCompany.SelectedValue ?? 0m);
                // Branch and division lists follow the company. The selection 0 is applied only if
                // such a row exists, so a retrieve sets the stored values after this.
                BindCombo(cboBranch, BLLTransactionTemplate.GetBranches(lvCompanyMasterId), "BranchGodownMasterId", "BranchName", 0);
                BindCombo(cboDivision, BLLTransactionTemplate.GetDivisions(lvCompanyMasterId), "DivisionMasterId", "DivisionName", 0);
                // On a user change the currency follows the company's currency. During a load the
                // stored currency is kept.
                if (!pvLoading && cboCompany.SelectedItem != null)
                    cboCurrency.SelectedValue = ((DataRowView)cboCompany.SelectedItem)["CurrencyMasterId"];
                HeaderControl_Changed(sender, e);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Shows the currencies and conversions of the document against the company's and the branch's currency.
        /// </summary>
        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Also handles branch changes (see sender == cboBranch below); nothing is shown
                // until currency, company and branch are all selected.
                DataRowView lvCurrency = cboCurrency.SelectedItem as DataRowView, lvCompany = cboCompany.SelectedItem as DataRowView, lvBranch = cboBranch.SelectedItem as DataRowView;
                if (lvCurrency != null && lvCompany != null && lvBranch != null)
                {
                    DataRow lvdrCompanyCurrency = pvdtCurrencies.AsEnumerable().First(o => o.Field<decimal>("CurrencyMasterId") == Convert.ToDecimal(lvCompany["CurrencyMasterId"]));
                    DataRow lvdrBranchCurrency = pvdtCurrencies.AsEnumerable().First(o => o.Field<decimal>("CurrencyMasterId") == Convert.ToDecimal(lvBranch["CurrencyMasterId"]));
                    // Rates are relative: the document currency's rate is divided by the company's
                    // and the branch's rate.
                    decimal lvRate = Convert.ToDecimal(lvCurrency["ConversionRate"]);
                    lblBaseCurrencyValue.Text = "1 " + lvCurrency["CurrencyCode"] + " =";
                    lblCompnayCurrency.Text = lvdrCompanyCurrency["CurrencyCode"].ToString();
                    lblBranchCurrency.Text = lvdrBranchCurrency["CurrencyCode"].ToString();
                    if (!pvLoading)
                    {
                        // Example: document rate 83 with company rate 1 gives 83; with branch rate
                        // 83 it gives 1. Values are rounded to six places, and loads keep the
                        // stored values.
                        txtCompanyConversion.Text = Math.Round(lvRate / lvdrCompanyCurrency.Field<decimal>("ConversionRate"), 6).ToString(CultureInfo.CurrentCulture);
                        txtBranchConversion.Text = Math.Round(lvRate / lvdrBranchCurrency.Field<decimal>("ConversionRate"), 6).ToString(CultureInfo.CurrentCulture);
                    }
                }
                // During Add, a branch change fetches a new document number, since numbering
                // depends on the header.
                if (!pvLoading && !pvIdle && CurrentMode == GlobalRepository.FormMode.Add && sender == cboBranch)
                    ShowNextDocumentNo();
                HeaderControl_Changed(sender, e);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Takes the transaction type picked in txtTransactionType into the tax structure.
        /// </summary>
        private void txtTransactionType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (pvLoading)
                    return;
                // The lookup's Tag holds either a TaxMaster object or a decimal id; anything else
                // counts as no type (0).
                TaxMaster oTaxMaster = txtTransactionType.Tag as TaxMaster;
                decimal lvTaxMasterId = oTaxMaster != null ? oTaxMaster.TaxMasterId : txtTransactionType.Tag is decimal ? (decimal)txtTransactionType.Tag : 0;
                // Unchanged ids return early, so editing the text alone does not reset the tax
                // structure.
                if (lvTaxMasterId == ttTaxStructure.TaxMasterId)
                    return;
                ttTaxStructure.SetTransactionType(null, lvTaxMasterId, txtTransactionType.Text);
                TransactionProperties.TaxMasterId = lvTaxMasterId;
                // A cleared type (id 0) also clears the stored name.
                TransactionProperties.TransactionName = lvTaxMasterId > 0 ? txtTransactionType.Text : null;
                // Any tax row allowing item-level taxes makes the screen add them; otherwise the
                // hook removes them.
                if (ttTaxStructure.ItemLevelTaxStructure.AsEnumerable().Any(o => o.Field<bool>("AllowItemLevelTaxStructure")))
                    SetItemLevelTaxStructure();
                else
                    RemoveItemLevelTaxStructure();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void ttTaxStructure_AmountChanged(object sender, EventArgs e)
        {
            try
            {
                // Each amount change rebuilds the ledger and passes the new net amount to the
                // payment terms.
                CalculateFinanceAmount();
                ptPaymentTerms.NetAmount = ttTaxStructure.NetAmount;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        private void dgvFinanceEffect_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn lvColumn in dgvFinanceEffect.DataGridView.Columns)
                lvColumn.Visible = !lvColumn.Name.EndsWith("Id", StringComparison.Ordinal);
        }

        private void dgvUserDefinedFields_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn lvColumn in dgvUserDefinedFields.Columns)
            {
                // Only Caption and Value are shown, and only Value can be typed in.
                lvColumn.Visible = lvColumn.Name == "Caption" || lvColumn.Name == "Value";
                lvColumn.ReadOnly = lvColumn.Name != "Value";
            }
        }
        #endregion Event Handlers
    }
}
