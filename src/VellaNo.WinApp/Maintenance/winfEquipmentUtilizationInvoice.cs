/*
 * Builds a Windows Forms screen that invoices equipment utilization for one party. The user picks
 * a party, lists equipment in a left grid, and for each equipment the pending utilization rows are
 * loaded into a right grid. Selected rows are priced by their rate unit, and their amounts are
 * summed into the tax structure's gross amount. The form overrides the transaction template's
 * hooks. GetObject loads the header entity, RetrieveEntry fills both detail tables and takes
 * before-image copies, CommonValidations collects the ids of deselected rows, and SaveEntry sends
 * the selected rows and those ids to the business layer. The right grid's events chain: immediate
 * commit, recalculation and total, with a per-row login lock taken before any utilization row is
 * edited.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using VellaNo.Business.Logic;
using VellaNo.Global;
namespace VellaNo.Presentation.Windows.Maintenance
{
    /// <summary>
    /// Inherited members such as ttTaxStructure, ptPaymentTerms, FinanceEffect, txtDocNo and the
    /// header combos are used alongside this form's own party box and two detail grids.
    /// </summary>
    public sealed class winfEquipmentUtilizationInvoice : tmpltTransaction
    {
        #region Private Fields
        /// <summary>
        /// Header entity of the document being worked on. GetObject replaces it, and SaveEntry,
        /// RetrieveEntry, DeleteEntry and SetDocumentId all read or write it. The transaction
        /// constructor creates it; the parameterless one leaves it null.
        /// </summary>
        private VellaNo.Business.Entitites.EquipmentUtilizationInvoice oEquipmentUtilizationInvoice;
        /// <summary>
        /// Before-image of the header as loaded, filled with CopyTo in GetObject and RetrieveEntry.
        /// SaveEntry passes it to the update call next to the edited entity.
        /// </summary>
        private VellaNo.Business.Entitites.EquipmentUtilizationInvoice oEquipmentUtilizationInvoiceTraceInformation = new Business.Entitites.EquipmentUtilizationInvoice();
        /// <summary>
        /// Receives a copy of the header user-defined fields as loaded, under the table name
        /// OldHeaderUDF; RetrieveEntry creates it anew for each retrieve.
        /// </summary>
        DataSet pvdsEquipmentUtilizationInvoiceUDFTraceInformation;
        /// <summary>
        /// Before-image set for updates. RetrieveEntry adds copies of both detail tables and, when
        /// it reloads finance, the finance table. SaveEntry adds the edited header fields as
        /// NewHeaderUDF if that table is not already there.
        /// </summary>
        DataSet pvdsEquipmentUtilizationInvoiceTraceInformation;
        /// <summary>
        /// Rows of the equipment grid. Each row's EquipmentMasterId decides which pending
        /// utilization rows get loaded into the utilization table.
        /// </summary>
        DataTable pvdtEquipmentUtilizationInvoiceEquipmentDetails;
        /// <summary>
        /// Utilization rows for every equipment in the document. The Selection column marks the
        /// rows being invoiced, and the grid shows one equipment at a time through
        /// DefaultView.RowFilter, while totals and saves read the whole table.
        /// </summary>
        DataTable pvdtEquipmentUtilizationInvoiceUtilizationDetails;
        /// <summary>
        /// Member names match the strings placed in the RatePer combo column. CellValidating
        /// compares the chosen text with RatePer.PerOutPut.ToString(), so renaming a member changes
        /// that check.
        /// </summary>
        enum RatePer
        {
            Minutes = 0, Hours = 1, HalfHours = 2, PerOutPut = 3
        }
        /// <summary>
        /// Comma-separated ids of invoice detail rows that were saved earlier but are now
        /// deselected. CommonValidations rebuilds it on each call and SaveEntry hands it to the
        /// update call.
        /// </summary>
        private string equipmentUtilizationInvoiceDeleteIds = string.Empty;
        #endregion
        #region Components
        /// <summary>
        /// Container released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPartyName;
        private CMTextBox txtPartyName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Left-hand grid of equipment; entering a row filters the right-hand grid to that
        /// equipment.
        /// </summary>
        private CMDataGridViewDescriptive dgvEquipmentDetails;
        /// <summary>
        /// Right-hand grid of utilization rows where selection, rate unit, rate and discounts are
        /// edited.
        /// </summary>
        private CMDataGridViewDescriptive dgvUtilizationDetails;
        #endregion

        #region Constructor
        /// <summary>
        /// Only builds the controls. The entity field stays null, no grid columns are generated and
        /// the tab pages are left as designed.
        /// </summary>
        public winfEquipmentUtilizationInvoice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets up the form for a transaction mode, code and form id, then shapes tabs, grid
        /// columns and the RatePer choices. Later hooks depend on the detail tables and the RatePer
        /// column created here.
        /// </summary>
        public winfEquipmentUtilizationInvoice(GlobalRepository.FormMode formMode, Int32 transactionCode, Int16 formId)
            : base(formMode, transactionCode, formId)
        {
            try
            {
                InitializeComponent();
                oEquipmentUtilizationInvoice = new Business.Entitites.EquipmentUtilizationInvoice();

                // Tab pages are rebuilt in a fixed order. The finance effect tab appears only when
                // the FinanceEffect table exists, and pages such as transport details and item
                // specification are not added back.
                tabctrlTransactionTabs.TabPages.Clear();
                if (FinanceEffect == null)
                {
                    tabctrlTransactionTabs.TabPages.AddRange(new System.Windows.Forms.TabPage[]{
                                                                                                       this.tabpgGeneralDetails,
                                                                                                       this.tabpgTransactionType,
                                                                                                       this.tabpgPaymentTerm,
                                                                                                       this.tabpgTermsandCondition});
                }
                else
                {
                    tabctrlTransactionTabs.TabPages.AddRange(new System.Windows.Forms.TabPage[]{
                                                                                                       this.tabpgGeneralDetails,
                                                                                                       this.tabpgTransactionType,
                                                                                                       this.tabpgFinanceEffect,
                                                                                                       this.tabpgPaymentTerm,
                                                                                                       this.tabpgTermsandCondition});
                }

                // The table field is passed by ref, so afterwards it refers to the table
                // GenerateColumns prepared for the grid. Every later read of the equipment table
                // depends on this call.
                dgvEquipmentDetails.DataGridView.GenerateColumns(ref pvdtEquipmentUtilizationInvoiceEquipmentDetails, FormId, GlobalRepository.GridNames.EquipmentUtilizationInvoiceEquipmentDetails, "SerialNo", false, "", 0, null);

                // Same set-up for the utilization grid. CalculateAmount, CommonValidations and the
                // UDF copy read column names this schema must supply, such as Selection, RatePer,
                // ReadingHour, OutputQuantity and EquipmentUtilizationInvoiceDetailsId.
                dgvUtilizationDetails.DataGridView.GenerateColumns(ref pvdtEquipmentUtilizationInvoiceUtilizationDetails, FormId, GlobalRepository.GridNames.EquipmentUtilizationInvoiceUtilizationDetails, "SerialNo", false, "", 0, null);

                // Payment-term stage for this document type. SaveEntry passes it to both insert
                // and update.
                TransactionStage = Convert.ToByte(GlobalRepository.PaymentTermsEvents.EquipmentUtilizationInvoice);
                // Payment-term rows come only from the account's terms or the stored document
                // terms, not from typing new rows.
                ptPaymentTerms.AllowUserToAddRows = false;

                dgvEquipmentDetails.DataGridView.ColumnHeadersHeight = 45;
                dgvUtilizationDetails.DataGridView.ColumnHeadersHeight = 45;

                // Registers the utilization grid in the base list of grids that take cost-center
                // handling.
                CostCenterGridList.Add(dgvUtilizationDetails.DataGridView);
                // Expects the RatePer column to be a CMDataGridViewCMComboBoxColumn. Any exception
                // here is caught below, which skips the remaining set-up steps.
                System.Windows.Forms.DataGridViewComboBoxCell.ObjectCollection cbItems = (dgvUtilizationDetails.DataGridView.Columns["RatePer"] as CMDataGridViewCMComboBoxColumn).Items;
                // These four texts are exactly what CalculateAmount and CellValidating compare the
                // RatePer cell with.
                object[] ratePerItems = new object[] { "Minutes", "Hours", "HalfHours", "PerOutPut" };
                cbItems.AddRange(ratePerItems);

                dgvEquipmentDetails.DataGridView.AllowUserToOrderColumns = true;
                dgvUtilizationDetails.DataGridView.AllowUserToOrderColumns = true;

                // Gives the header panel a fixed height of 150 above the tab pages.
                splitAllControls.SplitterDistance = 150;
                ApplicableRate = false;
            }
            catch (Exception oException)
            {
                // Construction errors are logged under the executing assembly's name and not
                // rethrown, so the form may open with only part of its set-up done.
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// Opens the terms view for the EquipmentUtilizationId of the current utilization row. Both
        /// rich-text terms are copied back only when the dialog returns OK, and nothing opens when
        /// no row is current.
        /// </summary>
        protected override void OpenTermsAndConditionView()
        {
            try
            {
                if (dgvUtilizationDetails.DataGridView.CurrentRow != null)
                {
                    winfTermsAndConditionView frmTermsAndCondition = new winfTermsAndConditionView("EquipmentUtilization", Convert.ToDecimal(dgvUtilizationDetails.DataGridView.CurrentRow.Cells["EquipmentUtilizationId"].Value));
                    System.Windows.Forms.DialogResult result = frmTermsAndCondition.ShowDialog();

                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        rchtxtTerms1.RichTextBoxControl.Rtf = frmTermsAndCondition.TermsAndCondition1;
                        rchtxtTerms2.RichTextBoxControl.Rtf = frmTermsAndCondition.TermsAndCondition2;
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Releases the login lock on both the invoice table and the EquipmentUtilization table.
        /// The latter is where dgvUtilizationDetails_DataGridView_CellBeginEdit takes row locks.
        /// </summary>
        protected override void ClearLoginDetailsTransactionId()
        {
            try
            {
                BLLGlobalFunction.ClearLoginDetailsTransactionId("EquipmentUtilizationInvoice, EquipmentUtilization", LoginDetailsTransactionId, null);
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Shows the options dialog modally for this form id and disposes it once it closes.
        /// </summary>
        protected override void SetOptions()
        {
            try
            {
                winfOptions frmOptions = new winfOptions(null, FormId, this);
                frmOptions.ShowDialog();
                frmOptions.Dispose();
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Hands the current invoice id to the multimedia explorer; nothing is set while the entity
        /// is null.
        /// </summary>
        protected override void SetDocumentId()
        {
            try
            {
                if (oEquipmentUtilizationInvoice != null)
                {
                    MultimediaExplorerParameters.DocumentId = oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId;
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        protected override bool AddValidations()
        {
            bool bContinue = true;

            try
            {

            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                bContinue = false;
            }
            return bContinue;
        }
        protected override bool DeleteValidations()
        {
            bool bContinue = true;

            try
            {

            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                bContinue = false;
            }
            return bContinue;
        }
        protected override bool EditValidations()
        {
            bool bContinue = true;

            try
            {

            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                bContinue = false;
            }
            return bContinue;
        }
        /// <summary>
        /// Requires a party chosen through the search box, which is detected by a non-null Tag. On
        /// success the header is locked, so company, branch, dates and party cannot change while
        /// detail rows depend on them.
        /// </summary>
        protected override bool HeaderValidation()
        {
            try
            {
                if (txtPartyName.Tag == null)
                {
                    txtPartyName.Focus();
                    // The resource text carries a <P1> placeholder that is replaced with the field
                    // label.
                    txtPartyName.SetError(ResourceAccessor.GetString("UserCompulsoryField").Replace("<P1>", "Party Name"));
                    return false;
                }
                DisableHeaderControls();
                return true;
            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }

        }
        /// <summary>
        /// Deletes by the loaded invoice id. A failure is logged and reported as false so the
        /// caller can tell the delete did not happen.
        /// </summary>
        protected override bool DeleteEntry()
        {
            try
            {
                BLLEquipmentUtilizationInvoice.Delete(oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId);
                return true;
            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Reopens the grids for editing and lets equipment rows be added again. For each equipment
        /// already on the invoice it then appends that equipment's still-pending utilization rows,
        /// so new usage can join an existing invoice.
        /// </summary>
        protected override void EditEntry()
        {
            try
            {
                EnableDisableDetailControl(true);

                // When deleting is disabled, the transaction type is also kept fixed in edit mode.
                if (!btnDelete.Enabled)
                    IsTransactionTypeisEditableInEditMode = false;

                dgvEquipmentDetails.DataGridView.AllowUserToAddRows = true;
                // The grid's Criteria string is forwarded to the pending-rows query unchanged.
                string sCriteria = dgvUtilizationDetails.DataGridView.Criteria;
                Decimal partyAccountMasterId = 0;

                // The party Tag holds an AccountMaster after a search but a Decimal id after
                // RetrieveEntry, so both are read. Any other value leaves the id at 0.
                if (txtPartyName.Tag is Business.Entitites.AccountMaster)
                    partyAccountMasterId = ((Business.Entitites.AccountMaster)txtPartyName.Tag).AccountMasterId;
                else if (txtPartyName.Tag is Decimal)
                    partyAccountMasterId = Convert.ToDecimal(txtPartyName.Tag);
                // Iterates the equipment table's rows; the pending rows for each are added with
                // DataTable.Load and an empty result is skipped.
                foreach (DataRow drTemp in pvdtEquipmentUtilizationInvoiceEquipmentDetails.Rows)
                {
                    DataTable dt = BLLEquipmentUtilizationInvoiceDetails.EquipmentUtilizationDetailsPendingGet
                                                                                                                (Convert.ToDecimal(drTemp["EquipmentMasterId"])
                                                                                                                , TransactionProperties.DocumentDate, sCriteria, partyAccountMasterId, FormId);
                    if (dt.Rows.Count > 0)
                    {
                        pvdtEquipmentUtilizationInvoiceUtilizationDetails.Load(dt.CreateDataReader());
                    }
                }
            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Looks the document up by the number in txtDocNo together with company, branch, category,
        /// year and form. An id above 0 means it was found. A non-numeric document number makes
        /// Convert.ToInt32 throw, which is logged and returns false.
        /// </summary>
        protected override bool GetObject()
        {

            try
            {
                oEquipmentUtilizationInvoice = BLLEquipmentUtilizationInvoice.GetObject(Convert.ToInt32(txtDocNo.Text), TransactionProperties.CompanyMasterId, TransactionProperties.BranchGodownMasterId, TransactionProperties.CategoryMasterId, YearId, FormId);
                if (oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId > 0)
                {
                    // Takes the before-image at load time so a later update can compare against
                    // it.
                    oEquipmentUtilizationInvoice.CopyTo(oEquipmentUtilizationInvoiceTraceInformation);
                    TransactionId = oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId;
                    FinancialPostingOption = oEquipmentUtilizationInvoice.FinancialPostingOption;
                    return true;
                }

                return false;
            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Runs the form's checks before the base checks in this order: at least one selected row,
        /// deleted-id list, payment terms, tax fields, then TDS in Add mode. The first failure
        /// returns false.
        /// </summary>
        protected override bool CommonValidations()
        {
            try
            {
                Boolean Bresult = false;
                // Counts selected rows over the whole table, not only the filtered equipment, so a
                // selection under any equipment satisfies the check.
                Int16 iRecords = Convert.ToInt16(pvdtEquipmentUtilizationInvoiceUtilizationDetails.AsEnumerable().Where(o => o.Field<Boolean>("Selection")).Count());
                if (iRecords == 0)
                {
                    ShowMessage(ResourceAccessor.GetString("NoDataSaveValidation"));
                    return false;
                }
                // Rows already saved on this invoice (detail id above 0) and now deselected are
                // the ones the update must remove.
                EnumerableRowCollection<DataRow> drowDeletedItem = pvdtEquipmentUtilizationInvoiceUtilizationDetails.AsEnumerable().Where(o => o.Field<Boolean>("Selection") == false && o.Field<Decimal>("EquipmentUtilizationInvoiceDetailsId") > 0);
                // Reset on each call so ids from an earlier, abandoned save do not carry over.
                equipmentUtilizationInvoiceDeleteIds = string.Empty;
                if (Convert.ToInt16(drowDeletedItem.Count()) > 0)
                {
                    foreach (DataRow drItem in drowDeletedItem)
                    {
                        // Each id gets a leading comma and the first one is cut off after the
                        // loop. For example, ids 12 and 15 give ",12,15", and Substring(1) leaves
                        // "12,15".
                        equipmentUtilizationInvoiceDeleteIds += "," + drItem["EquipmentUtilizationInvoiceDetailsId"].ToString();
                    }
                    if (equipmentUtilizationInvoiceDeleteIds != string.Empty)
                        equipmentUtilizationInvoiceDeleteIds = equipmentUtilizationInvoiceDeleteIds.Substring(1, equipmentUtilizationInvoiceDeleteIds.Length - 1);
                }

                // Checked only when payment terms exist. PaidAmountValidation fails when the total
                // paid exceeds the total amount.
                if (ptPaymentTerms.GridSource != null && ptPaymentTerms.GridSource.Rows.Count > 0)
                {
                    Boolean validate = PaidAmountValidation();
                    if (validate == false)
                    {
                        ShowMessage(ResourceAccessor.GetString("MaxValidation").Replace("<P1>", "GrossAmount").Replace("<P2>", "PaidAmount"));
                        return false;
                    }
                }
                if (txtTransactionType.Tag != null)
                {
                    // The transaction type Tag may be a TaxMaster object or a numeric id; in
                    // either case the party is checked against the tax structure rows that name a
                    // field.
                    if (txtTransactionType.Tag is Business.Entitites.TaxMaster || Convert.ToDecimal((txtTransactionType.Tag.ToString())) > 0)
                    {
                        // In Add mode the party Tag is cast as the AccountMaster set by the
                        // search. In trace and login modes it is the Decimal id set by
                        // RetrieveEntry, so the account is fetched by id.
                        if (CurrentMode == GlobalRepository.FormMode.Add)
                            Bresult = GlobalRepository.CheckTaxMasterFieldValues((Business.Entitites.AccountMaster)(txtPartyName.Tag), ttTaxStructure.GridSource.Select("FieldName <> ''"));
                        else if (CurrentMode == GlobalRepository.FormMode.TraceInfo || CurrentMode == GlobalRepository.FormMode.LoginDetails)
                            Bresult = GlobalRepository.CheckTaxMasterFieldValues(BLLAccountMaster.GetObject(Convert.ToDecimal(txtPartyName.Tag), null), ttTaxStructure.GridSource.Select("FieldName <> ''"));
                        if (!Bresult) return Bresult;
                    }
                }
                if (CurrentMode == GlobalRepository.FormMode.Add)
                {
                    // Sums the credit amounts posted to the party in the finance table, or 0 when
                    // there is no finance table. For example, party credit rows of 1000 and 250
                    // give 1250, which TDSValidation checks together with party, company, document
                    // date and tax master.
                    Decimal partyCreditAmount = FinanceEffect == null ? 0 : (FinanceEffect.AsEnumerable().Where(x => x.Field<Decimal>("AccountMasterId") == TransactionProperties.PartyAccountMasterId
                                                                             && x.Field<String>("CreditDebit") == GlobalRepository.CreditorDebit.Credit.ToString()).Select(x => x.Field<Decimal>("Amount"))).Sum();
                    Boolean isValid = TDSValidation(((Business.Entitites.AccountMaster)(txtPartyName.Tag)).AccountMasterId, TransactionProperties.CompanyMasterId, partyCreditAmount, dtpDocDate.Value, (Business.Entitites.TaxMaster)(this.txtTransactionType.Tag));
                    if (isValid == false)
                        return false;
                }

                // Base checks run only after every check of this form has passed.
                return base.CommonValidations();
            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }
        /// <summary>
        /// Copies the header values onto the entity, then inserts in Add mode or updates in trace
        /// and login modes. Only selected utilization rows are sent. Other modes save nothing and
        /// still return true.
        /// </summary>
        protected override bool SaveEntry()
        {
            try
            {
                // Amounts come from the tax structure, whose gross amount CalculateFinanceAmount
                // keeps in step with the selected rows.
                oEquipmentUtilizationInvoice.GrossAmount = ttTaxStructure.GrossAmount;
                oEquipmentUtilizationInvoice.NetAmount = ttTaxStructure.NetAmount;
                if (txtPartyName.Tag is Business.Entitites.AccountMaster)
                    oEquipmentUtilizationInvoice.PartyAccountMasterId = ((Business.Entitites.AccountMaster)this.txtPartyName.Tag).AccountMasterId;
                else if (txtPartyName.Tag is Decimal)
                    oEquipmentUtilizationInvoice.PartyAccountMasterId = Convert.ToDecimal(txtPartyName.Tag);

                // The UDF column list always starts with the invoice id column, followed by the
                // header UDF columns.
                oEquipmentUtilizationInvoice.UDFColumnNames = "EquipmentUtilizationInvoiceId," + BLLGlobalFunction.GetUdfColumnForHeader(this.UserDefinedFields);
                oEquipmentUtilizationInvoice.UDFString = string.Empty;
                SaveCommonControls(oEquipmentUtilizationInvoice);

                // The transporter Tag is a TransporterMaster, a numeric id (as set in
                // txtPartyName_Validating) or null. Null stores id 0 and keeps whatever name was
                // typed.
                if (txtBaseTransporterName.Tag is Business.Entitites.TransporterMaster)
                {
                    oEquipmentUtilizationInvoice.TransporterMasterId = ((Business.Entitites.TransporterMaster)txtBaseTransporterName.Tag).TransporterMasterId;
                    oEquipmentUtilizationInvoice.TransporterName = txtBaseTransporterName.Text;
                }
                else if (txtBaseTransporterName.Tag != null)
                {
                    oEquipmentUtilizationInvoice.TransporterMasterId = Convert.ToDecimal(txtBaseTransporterName.Tag);
                    oEquipmentUtilizationInvoice.TransporterName = txtBaseTransporterName.Text;
                }
                else if (txtBaseTransporterName.Tag == null)
                {
                    oEquipmentUtilizationInvoice.TransporterMasterId = 0;
                    oEquipmentUtilizationInvoice.TransporterName = txtBaseTransporterName.Text;
                }

                oEquipmentUtilizationInvoice.LoginDetailsTransactionId = LoginDetailsTransactionId;
                // The insert gets the selected rows as a new table and the negation of
                // DeletedNumber. Its result goes to DocumentNoExistsOrNot, and the document number
                // is read back from the entity after the insert.
                if (CurrentMode == GlobalRepository.FormMode.Add)
                {
                    oEquipmentUtilizationInvoice.UDFString = BLLGlobalFunction.GetUdfString(this.UserDefinedFields, GlobalRepository.Mode.Insert);

                    EnumerableRowCollection<DataRow> drAffect = pvdtEquipmentUtilizationInvoiceUtilizationDetails.AsEnumerable().Where(o => o.Field<Boolean>("Selection"));
                    Boolean result = BLLEquipmentUtilizationInvoice.InsertOrUpdate(oEquipmentUtilizationInvoice, GlobalRepository.Mode.Insert, CurrentMode, drAffect.AsDataView().ToTable(), !DeletedNumber, FinanceEffect, CostCenterWiseFinance, ptPaymentTerms.GridSource, TransactionStage, 0, FixedAssetAllocation, FormId);
                    TransactionProperties.DocumentNo = oEquipmentUtilizationInvoice.DocumentNo;
                    DocumentNoExistsOrNot = result;
                }
                else if (CurrentMode == GlobalRepository.FormMode.TraceInfo || CurrentMode == GlobalRepository.FormMode.LoginDetails)
                {
                    // The before-image set normally comes from RetrieveEntry; it is created here
                    // only when missing.
                    if (pvdsEquipmentUtilizationInvoiceTraceInformation == null)
                    {
                        pvdsEquipmentUtilizationInvoiceTraceInformation = new DataSet();
                    }
                    // Renames the shared UserDefinedFields table before copying it. RetrieveEntry
                    // names the same table OldHeaderUDF, so the copies keep their own names.
                    if (!pvdsEquipmentUtilizationInvoiceTraceInformation.Tables.Contains("NewHeaderUDF"))
                    {
                        UserDefinedFields.TableName = "NewHeaderUDF";
                        pvdsEquipmentUtilizationInvoiceTraceInformation.Tables.Add(UserDefinedFields.Copy());
                    }
                    oEquipmentUtilizationInvoice.UDFString = BLLGlobalFunction.GetUdfString(this.UserDefinedFields, GlobalRepository.Mode.Update);

                    EnumerableRowCollection<DataRow> drAffect = pvdtEquipmentUtilizationInvoiceUtilizationDetails.AsEnumerable().Where(o => o.Field<Boolean>("Selection"));
                    // The update needs the before-image entity and set, plus the delete-id list
                    // built in CommonValidations, so that method must have run before this save.
                    BLLEquipmentUtilizationInvoice.InsertOrUpdate(oEquipmentUtilizationInvoice, GlobalRepository.Mode.Update, CurrentMode, oEquipmentUtilizationInvoiceTraceInformation, FormId, drAffect.AsDataView().ToTable(), pvdsEquipmentUtilizationInvoiceTraceInformation, equipmentUtilizationInvoiceDeleteIds, SetupRow, FinanceEffect, CostCenterWiseFinance, ptPaymentTerms.GridSource, TransactionStage, 0, FixedAssetAllocation);
                }
                return true;
            }
            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }
        /// <summary>
        /// Fills the form from the loaded entity. It locks the header and grids, loads both detail
        /// tables and, when applicable, finance lines, and keeps copies of each as before-images.
        /// It then loads header UDFs and payment terms.
        /// </summary>
        protected override void RetrieveEntry()
        {
            try
            {
                RetrieveCommonControl(oEquipmentUtilizationInvoice);
                // A new set for each retrieve, so copies from a previously opened document are
                // dropped.
                pvdsEquipmentUtilizationInvoiceTraceInformation = new DataSet();
                dgvEquipmentDetails.DataGridView.AllowUserToAddRows = false;

                DisableHeaderControls();
                EnableDisableDetailControl(false);
                TransactionProperties.Set(oEquipmentUtilizationInvoice);

                // A transaction type is applied to the tax structure only when the invoice has
                // one.
                if (oEquipmentUtilizationInvoice.TaxMasterId > 0)
                {
                    ttTaxStructure.SetTransactionType(oEquipmentUtilizationInvoice, oEquipmentUtilizationInvoice.TaxMasterId, oEquipmentUtilizationInvoice.TransactionName);
                }
                IsTransactionTypeisEditableInEditMode = true;
                ttTaxStructure.GrossAmount = oEquipmentUtilizationInvoice.GrossAmount;

                txtPartyName.Text = oEquipmentUtilizationInvoice.PartyAccountName.ToString();
                // Stores the id as a Decimal rather than an AccountMaster. This is why SaveEntry,
                // EditEntry and CommonValidations accept both forms of Tag.
                txtPartyName.Tag = oEquipmentUtilizationInvoice.PartyAccountMasterId;

                // One call returns both detail tables, which are picked by table name.
                DataSet ds = BLLEquipmentUtilizationInvoiceDetails.Get(oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, FormId);

                // Each table is cleared before loading and copied into the before-image right
                // after, before any edit can change it.
                pvdtEquipmentUtilizationInvoiceEquipmentDetails.Clear();
                pvdtEquipmentUtilizationInvoiceEquipmentDetails.Load(ds.Tables["EquipmentUtilizationInvoiceEquipmentDetails"].CreateDataReader());
                pvdsEquipmentUtilizationInvoiceTraceInformation.Tables.Add(pvdtEquipmentUtilizationInvoiceEquipmentDetails.Copy());

                pvdtEquipmentUtilizationInvoiceUtilizationDetails.Clear();
                pvdtEquipmentUtilizationInvoiceUtilizationDetails.Load(ds.Tables["EquipmentUtilizationInvoiceUtilizationDetails"].CreateDataReader());
                pvdsEquipmentUtilizationInvoiceTraceInformation.Tables.Add(pvdtEquipmentUtilizationInvoiceUtilizationDetails.Copy());

                // Finance lines are reloaded only when the finance table exists and the posting
                // option is not Option1.
                if (FinanceEffect != null && oEquipmentUtilizationInvoice.FinancialPostingOption != (Byte)GlobalRepository.FinancialPostingOption.Option1)
                {
                    // Column expressions are saved before Clear and Load and then set back on the
                    // columns afterwards.
                    Hashtable htChildTableExpressions = GlobalRepository.GetExpressions(FinanceEffect.Columns);
                    FinanceEffect.Clear();
                    FinanceEffect.Load(BLLEquipmentUtilizationInvoiceFinanceDetails.Get(oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, TransactionProperties.FinancialEffectFormWiseId).CreateDataReader());
                    GlobalRepository.SetExpressions(htChildTableExpressions, FinanceEffect.Columns);
                    pvdsEquipmentUtilizationInvoiceTraceInformation.Tables.Add(FinanceEffect.Copy());
                }

                // A new before-image entity, so values of a previously opened invoice cannot
                // remain.
                oEquipmentUtilizationInvoiceTraceInformation = new Business.Entitites.EquipmentUtilizationInvoice();
                oEquipmentUtilizationInvoice.CopyTo(oEquipmentUtilizationInvoiceTraceInformation);

                pvdsEquipmentUtilizationInvoiceUDFTraceInformation = new DataSet();
                // Fills the header UDF table from the entity's values, then stores a renamed copy
                // as the old values for tracing.
                BLLUserDefFields.IterateUdfValue(UserDefinedFields, oEquipmentUtilizationInvoice.UserDefinedFields);
                UserDefinedFields.TableName = "OldHeaderUDF";
                pvdsEquipmentUtilizationInvoiceUDFTraceInformation.Tables.Add(UserDefinedFields.Copy());
                RetrievePaymentTerms();
                // The payment-term net amount is taken from the snapshot just copied.
                ptPaymentTerms.NetAmount = oEquipmentUtilizationInvoiceTraceInformation.NetAmount;
            }

            catch (Exception oException)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(oException, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        protected override void SetGeneralDisableControlReasons()
        {

        }

        /// <summary>
        /// Left empty. Item-level transaction types are rejected in txtTransactionType_Validating.
        /// </summary>
        protected override void RemoveItemLevelTaxStructure()
        {

        }

        protected override void SetItemLevelTaxStructure()
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Locks the header fields. HeaderValidation and RetrieveEntry call it, and nothing in this
        /// class enables them again.
        /// </summary>
        private void DisableHeaderControls()
        {
            try
            {
                this.cboCompany.Enabled = false;
                this.cboBranch.Enabled = false;
                this.cboDivision.Enabled = false;
                this.cboCategory.Enabled = false;
                this.cboCurrency.Enabled = false;
                this.txtDocNo.Enabled = false;
                this.txtSerialNo.Enabled = false;
                this.txtCompanyConversion.Enabled = false;
                this.txtBranchConversion.Enabled = false;
                this.dtpDocDate.Enabled = false;
                this.dtpRefDate.Enabled = false;
                this.txtPartyName.Enabled = false;
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Switches both detail grids between editable and read-only together.
        /// </summary>
        private void EnableDisableDetailControl(Boolean enable)
        {
            try
            {
                dgvEquipmentDetails.DataGridView.ReadOnly = !enable;
                dgvUtilizationDetails.DataGridView.ReadOnly = !enable;
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Loads the stored terms of this invoice with an empty filter. The party account is
        /// assigned to the payment-term control before the grid source, the same order
        /// txtPartyName_Validating uses.
        /// </summary>
        private void RetrievePaymentTerms()
        {
            try
            {

                DataTable dtblPaymentTermMaster = BLLEquipmentUtilizationInvoicePaymentTerm.Get(oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, string.Empty);
                ptPaymentTerms.AccountMasterObject = BLLAccountMaster.GetObject(oEquipmentUtilizationInvoice.PartyAccountMasterId, null);
                ptPaymentTerms.GridSource = dtblPaymentTermMaster;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Prices one utilization row when it is selected and has a rate. RatePer picks how
        /// Quantity is derived from OutputQuantity or ReadingHour. The stored amount then comes
        /// from CalculateItemAmount using that quantity, the rate, RatePerQuantity and the
        /// recomputed discount.
        /// </summary>
        private void CalculateAmount(int rowIndex)
        {
            try
            {
                decimal amount = 0, rate = 0, readingMinutes = 0, outputQuantity = 0, quantity = 0;

                // Unselected rows and rows with an empty Rate are left untouched. CellValueChanged
                // zeroes the amounts of deselected rows.
                if (dgvUtilizationDetails.DataGridView["Selection", rowIndex].Value != null && Convert.ToBoolean(dgvUtilizationDetails.DataGridView["Selection", rowIndex].Value)
                    && dgvUtilizationDetails.DataGridView["Rate", rowIndex].Value.ToString() != "")
                {
                    rate = Convert.ToDecimal(dgvUtilizationDetails.DataGridView["Rate", rowIndex].Value);

                    // For PerOutPut, quantity is the output quantity. For example, rate 40 and
                    // output 12 give quantity 12 and an amount of 480.
                    if (dgvUtilizationDetails.DataGridView["OutputQuantity", rowIndex].Value.ToString() != "")
                    {
                        outputQuantity = Convert.ToDecimal(dgvUtilizationDetails.DataGridView["OutputQuantity", rowIndex].Value);
                        if (dgvUtilizationDetails.DataGridView["RatePer", rowIndex].Value.ToString() == "PerOutPut")
                        {
                            amount = rate * outputQuantity;
                            quantity = outputQuantity;
                        }
                    }

                    // ReadingHour holds minutes. Time units round up to whole units with
                    // Math.Ceiling, so a RatePer of PerOutPut leaves the values from the block
                    // above, and an unmatched text leaves quantity 0.
                    if (dgvUtilizationDetails.DataGridView["ReadingHour", rowIndex].Value.ToString() != "")
                    {
                        readingMinutes = Convert.ToDecimal(dgvUtilizationDetails.DataGridView["ReadingHour", rowIndex].Value);
                        if (dgvUtilizationDetails.DataGridView["RatePer", rowIndex].Value.ToString() == "HalfHours")
                        {
                            // Half-hours: 95 minutes gives Ceiling(95 / 30) = Ceiling(3.17) = 4,
                            // so at rate 50 the amount is 200.00.
                            amount = Math.Round((rate * Math.Ceiling(readingMinutes / 30)), 2, MidpointRounding.AwayFromZero);
                            quantity = Math.Ceiling(readingMinutes / 30);
                        }
                        else if (dgvUtilizationDetails.DataGridView["RatePer", rowIndex].Value.ToString() == "Hours")
                        {
                            // Hours: 95 minutes gives Ceiling(1.58) = 2 hours; even 61 minutes
                            // bills as 2.
                            amount = Math.Round((rate * Math.Ceiling(readingMinutes / 60)), 2, MidpointRounding.AwayFromZero);
                            quantity = Math.Ceiling(readingMinutes / 60);
                        }
                        else if (dgvUtilizationDetails.DataGridView["RatePer", rowIndex].Value.ToString() == "Minutes")
                        {
                            // Minutes: whole minutes, so a reading of 95.5 becomes 96.
                            amount = Math.Round((rate * Math.Ceiling(readingMinutes / 1)), 2, MidpointRounding.AwayFromZero);
                            quantity = Math.Ceiling(readingMinutes / 1);
                        }
                    }

                    // Quantity is written into the row before the discount is recomputed, first
                    // from the DiscountRate column and then from the DiscountAmount column.
                    dgvUtilizationDetails.DataGridView["Quantity", rowIndex].Value = quantity;
                    dgvUtilizationDetails.DataGridView.CalculateDiscountAmount(dgvUtilizationDetails.DataGridView.Columns["DiscountRate"].Index, rowIndex);
                    dgvUtilizationDetails.DataGridView.CalculateDiscountAmount(dgvUtilizationDetails.DataGridView.Columns["DiscountAmount"].Index, rowIndex);

                    amount = dgvUtilizationDetails.DataGridView.CalculateItemAmount(quantity, rate
                                                        , Convert.ToDecimal(dgvUtilizationDetails.DataGridView["RatePerQuantity", rowIndex].Value)
                                                        , Convert.ToDecimal(dgvUtilizationDetails.DataGridView["DiscountAmount", rowIndex].Value)
                                                        , GlobalRepository.FormMode.Add);
                    // Amount and ItemAmount get the same value. CalculateFinanceAmount sums
                    // Amount.
                    dgvUtilizationDetails.DataGridView["Amount", rowIndex].Value = amount;
                    dgvUtilizationDetails.DataGridView["ItemAmount", rowIndex].Value = amount;
                }
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Sets the tax structure's gross amount to the sum of positive amounts of selected rows
        /// across the whole table, ignoring the grid's equipment filter. It rounds half away from
        /// zero to two places, so 680.125 becomes 680.13.
        /// </summary>
        private void CalculateFinanceAmount()
        {
            try
            {
                ttTaxStructure.GrossAmount = Math.Round(pvdtEquipmentUtilizationInvoiceUtilizationDetails.AsEnumerable().Where(o => o.Field<Boolean>("Selection") && o.Field<Decimal>("Amount") > 0).Select(o => o.Field<Decimal>("Amount")).Sum(), 2, MidpointRounding.AwayFromZero);
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Takes the login lock on one row. The first call returns who holds the lock; an empty
        /// result means free, and the second call, which adds the form id, claims it. A held lock
        /// is stored in OtherUserLock, shown to the user, and reported as false.
        /// </summary>
        private Boolean CheckUpdateLoginDetailsTransactionId(string tableName, string uniqueId)
        {
            try
            {
                string loginTransactionId = BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId(tableName, uniqueId, LoginDetailsTransactionId, 1);
                if (string.IsNullOrEmpty(loginTransactionId))
                {
                    BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId(tableName, uniqueId, LoginDetailsTransactionId, 1, FormId);
                }
                else
                {
                    OtherUserLock = loginTransactionId;
                    ShowLoginDetailsTransactionIdMessage();
                    return false;
                }
                return true;
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Compares the summed Amount with the summed PaidAmount of all payment-term rows. For
        /// example, 1000 against 1200 fails, while equal totals pass.
        /// </summary>
        private Boolean PaidAmountValidation()
        {
            try
            {
                Decimal totalAmount = ptPaymentTerms.GridSource.AsEnumerable().Sum(o => o.Field<Decimal>("Amount"));
                Decimal SpentAmount = ptPaymentTerms.GridSource.AsEnumerable().Sum(o => o.Field<Decimal>("PaidAmount"));
                if (totalAmount < SpentAmount)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            { throw; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Shows only the utilization rows of the entered equipment. A row without an equipment id,
        /// such as the new-row line, keeps the previous filter.
        /// </summary>
        private void dgvEquipmentDetails_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (Convert.ToString(dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value) != string.Empty)
                {
                    pvdtEquipmentUtilizationInvoiceUtilizationDetails.DefaultView.RowFilter = "EquipmentMasterId = " + dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value.ToString();

                }
            }

            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Stops the equipment name or code from being changed once utilization rows for that
        /// equipment are in the table. Rows loaded under the old id would otherwise stay attached
        /// to it.
        /// </summary>
        private void dgvEquipmentDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                String sColumnName = dgvEquipmentDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                if (sColumnName == "EQUIPMENTNAME" || sColumnName == "EQUIPMENTCODE")
                {
                    if (dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value.ToString() != "")
                    {
                        Decimal equipmentMasterId = Convert.ToDecimal(dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value);
                        if (Convert.ToInt16(pvdtEquipmentUtilizationInvoiceUtilizationDetails.AsEnumerable().Where(o => o.Field<Decimal>("EquipmentMasterId") == equipmentMasterId).Count()) > 0)
                        {
                            dgvEquipmentDetails.DataGridView.SetError(ResourceAccessor.GetString("NotAllow").Replace("<P1>", "Equipment Utilization Details Available Against this Equipment"));
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// After an equipment is chosen, appends its pending utilization rows and filters the grid
        /// to it. It then copies UDF values stored against each utilization row into the matching
        /// invoice UDF columns.
        /// </summary>
        private void dgvEquipmentDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                String sColumnName = dgvEquipmentDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                if (sColumnName == "EQUIPMENTNAME" || sColumnName == "EQUIPMENTCODE")
                {
                    Decimal equipmentMasterId = Convert.ToDecimal(dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value);
                    DateTime documentDate = TransactionProperties.DocumentDate;
                    string sCriteria = dgvUtilizationDetails.DataGridView.Criteria;
                    Decimal partyAccountMasterId = 0;

                    if (txtPartyName.Tag is Business.Entitites.AccountMaster)
                        partyAccountMasterId = ((Business.Entitites.AccountMaster)txtPartyName.Tag).AccountMasterId;
                    else if (txtPartyName.Tag is Decimal)
                        partyAccountMasterId = Convert.ToDecimal(txtPartyName.Tag);

                    // Pending rows depend on equipment, document date, the grid's criteria, party
                    // and form. With no party Tag, party id 0 is sent.
                    DataTable dt = BLLEquipmentUtilizationInvoiceDetails.EquipmentUtilizationDetailsPendingGet(equipmentMasterId, documentDate, sCriteria, partyAccountMasterId, FormId);

                    if (dt.Rows.Count > 0)
                    {
                        pvdtEquipmentUtilizationInvoiceUtilizationDetails.Load(dt.CreateDataReader());
                    }
                    if (dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value.ToString() != string.Empty)
                    {
                        pvdtEquipmentUtilizationInvoiceUtilizationDetails.DefaultView.RowFilter = "EquipmentMasterId = " + dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value.ToString();
                    }

                    // Walks every row in the table, not only the new equipment's rows, and runs
                    // one query per row each time this handler completes.
                    foreach (DataRow dr in pvdtEquipmentUtilizationInvoiceUtilizationDetails.Rows)
                    {
                        // Ids are formatted with the invariant culture because they are placed
                        // directly into the query's condition text.
                        string rowEquipmentMasterId = Convert.ToDecimal(dr["EquipmentMasterId"]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        string rowUtilizationDetailsId = Convert.ToDecimal(dr["EquipmentUtilizationDetailsId"]).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        // Only the first returned row's values are used. When no row comes back,
                        // the row keeps its current UDF values.
                        DataTable UDFAgainstDocument = (DataTable)BLLGlobalFunction.GetFieldValue("EUDU.*", "EquipmentUtilizationDetailsUDF EUDU LEFT JOIN EquipmentUtilizationDetails EUD ON EUD.EquipmentUtilizationDetailsId = EUDU.EquipmentUtilizationDetailsId", " EUD.EquipmentMasterId =" + rowEquipmentMasterId + " AND EUDU.EquipmentUtilizationDetailsId =" + rowUtilizationDetailsId, true, null);
                        if (UDFAgainstDocument.Rows.Count > 0)
                        {
                            foreach (DataColumn dtcol in UDFAgainstDocument.Columns)
                            {
                                if (dtcol.ColumnName.StartsWith("UDF_", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Source UDF column names are mapped to the invoice's column
                                    // names by this suffix substitution. Only columns the
                                    // utilization table actually has are copied.
                                    string Column = dtcol.ColumnName.Replace("_353", "_354");

                                    if (pvdtEquipmentUtilizationInvoiceUtilizationDetails.Columns.Contains(Column))
                                    {
                                        if (pvdtEquipmentUtilizationInvoiceUtilizationDetails.Columns[Column].DataType.Name == "String")
                                        {
                                            int MaxLength = pvdtEquipmentUtilizationInvoiceUtilizationDetails.Columns[Column].MaxLength;
                                            int Length = UDFAgainstDocument.Rows[0][dtcol.ColumnName].ToString().Length;
                                            // A MaxLength of -1 means no limit. Otherwise longer
                                            // text is cut, so a 60-character value into a
                                            // 50-character column keeps its first 50 characters.
                                            if (MaxLength >= 0 && Length > MaxLength)
                                            {
                                                dr[Column] = UDFAgainstDocument.Rows[0][dtcol.ColumnName].ToString().Substring(0, MaxLength);
                                            }
                                            else
                                            {
                                                dr[Column] = UDFAgainstDocument.Rows[0][dtcol.ColumnName];
                                            }
                                        }
                                        else if (pvdtEquipmentUtilizationInvoiceUtilizationDetails.Columns[Column].DataType.Name == "Double" || pvdtEquipmentUtilizationInvoiceUtilizationDetails.Columns[Column].DataType.Name == "Decimal")
                                        {
                                            dr[Column] = UDFAgainstDocument.Rows[0][dtcol.ColumnName];
                                        }
                                        else
                                        {
                                            dr[Column] = UDFAgainstDocument.Rows[0][dtcol.ColumnName];
                                        }
                                    }
                                }
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Before any cell of a utilization row is edited, its EquipmentUtilizationId row in
        /// EquipmentUtilization is locked for this login. If another login holds it, the edit is
        /// cancelled.
        /// </summary>
        private void dgvUtilizationDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (!CheckUpdateLoginDetailsTransactionId("EquipmentUtilization", dgvUtilizationDetails.DataGridView["EquipmentUtilizationId", e.RowIndex].Value.ToString()))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Commits Selection and RatePer edits at once so CellValueChanged fires while the cell is
        /// still current, instead of only when the user leaves it.
        /// </summary>
        private void dgvUtilizationDetails_DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentCell must be set when this handler runs; an exception here is logged and
                // the edit simply stays uncommitted.
                if (this.dgvUtilizationDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "SELECTION" || this.dgvUtilizationDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "RATEPER")
                    this.dgvUtilizationDetails.DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// On a Selection or RatePer change, a selected row is repriced and the gross total
        /// refreshed. A deselected row has Amount and ItemAmount set to 0, and the total is
        /// refreshed when CellEndEdit runs.
        /// </summary>
        private void dgvUtilizationDetails_DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                String sColumnName = dgvUtilizationDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                if (sColumnName == "SELECTION" || sColumnName == "RATEPER")
                {
                    // An empty or null Selection value is ignored, so neither branch runs.
                    if (dgvUtilizationDetails.DataGridView["Selection", e.RowIndex].Value != null && dgvUtilizationDetails.DataGridView["Selection", e.RowIndex].Value.ToString() != "")
                    {
                        if (Convert.ToBoolean(dgvUtilizationDetails.DataGridView["Selection", e.RowIndex].Value))
                        {
                            CalculateAmount(e.RowIndex);
                            CalculateFinanceAmount();
                        }
                        else if (!Convert.ToBoolean(dgvUtilizationDetails.DataGridView["Selection", e.RowIndex].Value))
                        {
                            dgvUtilizationDetails.DataGridView["Amount", e.RowIndex].Value = 0;
                            dgvUtilizationDetails.DataGridView["ItemAmount", e.RowIndex].Value = 0;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Rules for choosing RatePer. When only OutputQuantity is above zero, only PerOutPut is
        /// allowed; when only ReadingHour is above zero, PerOutPut is refused. When both are above
        /// zero, both are zero, or either is empty, any unit passes.
        /// </summary>
        private void dgvUtilizationDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                String columnName = dgvUtilizationDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                if (columnName == "RATEPER")
                {
                    if (dgvUtilizationDetails.DataGridView["OutputQuantity", e.RowIndex].Value != null && dgvUtilizationDetails.DataGridView["ReadingHour", e.RowIndex].Value != null
                        && dgvUtilizationDetails.DataGridView["OutputQuantity", e.RowIndex].Value.ToString() != "" && dgvUtilizationDetails.DataGridView["ReadingHour", e.RowIndex].Value.ToString() != ""
                        && Convert.ToDecimal(dgvUtilizationDetails.DataGridView["OutputQuantity", e.RowIndex].Value) > 0 && Convert.ToDecimal(dgvUtilizationDetails.DataGridView["ReadingHour", e.RowIndex].Value) == 0 && e.FormattedValue.ToString() != RatePer.PerOutPut.ToString())
                    {
                        dgvUtilizationDetails.DataGridView.SetError(ResourceAccessor.GetString("NotAllow").Replace("<P1>", "Other Unit When Only OutputQuantity is available"));
                        e.Cancel = true;
                        return;
                    }
                    if (dgvUtilizationDetails.DataGridView["OutputQuantity", e.RowIndex].Value != null && dgvUtilizationDetails.DataGridView["ReadingHour", e.RowIndex].Value != null
                        && dgvUtilizationDetails.DataGridView["OutputQuantity", e.RowIndex].Value.ToString() != "" && dgvUtilizationDetails.DataGridView["ReadingHour", e.RowIndex].Value.ToString() != ""
                        && Convert.ToDecimal(dgvUtilizationDetails.DataGridView["OutputQuantity", e.RowIndex].Value) == 0 && Convert.ToDecimal(dgvUtilizationDetails.DataGridView["ReadingHour", e.RowIndex].Value) > 0 && e.FormattedValue.ToString() == RatePer.PerOutPut.ToString())
                    {
                        dgvUtilizationDetails.DataGridView.SetError(ResourceAccessor.GetString("NotAllow").Replace("<P1>", "PerOutput Unit When Only ReadingMinutes is available"));
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Rate, unit and selection edits reprice the row and refresh the gross total.
        /// </summary>
        private void dgvUtilizationDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                String columnName = dgvUtilizationDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                switch (columnName)
                {
                    case "RATE":
                    case "RATEPER":
                    case "SELECTION":
                        CalculateAmount(e.RowIndex);
                        CalculateFinanceAmount();
                        break;
                    case "DISCOUNTRATE":
                    case "DISCOUNTAMOUNT":
                        // Discount edits copy the current Amount into ItemAmount without repricing
                        // the row, then refresh the gross total.
                        dgvUtilizationDetails.DataGridView["ItemAmount", e.RowIndex].Value = dgvUtilizationDetails.DataGridView["Amount", e.RowIndex].Value;
                        CalculateFinanceAmount();
                        break;
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Rejects the transaction type when any item-level tax structure row allows item-level
        /// taxes. Item-level tax handling is left empty in this form.
        /// </summary>
        private void txtTransactionType_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (Convert.ToInt16(ttTaxStructure.ItemLevelTaxStructure.AsEnumerable().Where(o => o.Field<Boolean>("AllowItemLevelTaxStructure")).Count()) > 0)
                {
                    txtTransactionType.SetError(ResourceAccessor.GetString("NotAllow").Replace("<P1>", "ItemLevel TransactionType"));
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Runs only when the Tag holds an AccountMaster, that is right after a search. It sets the
        /// party id, the payment-term account, the transporter and the default payment term from
        /// the account.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (txtPartyName.Tag is Business.Entitites.AccountMaster)
                {
                    Business.Entitites.AccountMaster oAccountMaster = (Business.Entitites.AccountMaster)txtPartyName.Tag;
                    TransactionProperties.PartyAccountMasterId = oAccountMaster.AccountMasterId;
                    ptPaymentTerms.AccountMasterObject = oAccountMaster;
                    DataTable paymentTerm = BLLAccountMasterPaymentTerm.Get(TransactionProperties.PartyAccountMasterId, false, 0, false, null);
                    // With a transporter id above 0 the name is fetched from the transporter
                    // master. Otherwise the account's own transporter name is used, with its id,
                    // which is 0 or below, as the Tag.
                    if (oAccountMaster.TransporterMasterId > 0)
                    {
                        txtBaseTransporterName.Text = BLLTranporterMaster.GetObject(oAccountMaster.TransporterMasterId).TransporterName;
                        txtBaseTransporterName.Tag = oAccountMaster.TransporterMasterId;
                    }
                    else
                    {
                        txtBaseTransporterName.Text = oAccountMaster.TransporterIdName;
                        txtBaseTransporterName.Tag = oAccountMaster.TransporterMasterId;
                    }
                    if (oAccountMaster.PaymentTermMasterId > 0)
                    {
                        ptPaymentTerms.cboPaymentTerm.SelectedValue = oAccountMaster.PaymentTermMasterId;

                    }
                    // The grid is filled from the account's terms only when there is exactly one
                    // term and its EventName is "Invoice".
                    if (paymentTerm.Rows.Count == 1)
                    {

                        if (Convert.ToInt16(paymentTerm.AsEnumerable().Where(o => o.Field<String>("EventName") == "Invoice").Count()) == 1)
                        {
                            ptPaymentTerms.FillPaymentTermFromAccountMaster = true;
                            ptPaymentTerms.AccountMasterObject = BLLAccountMaster.GetObject(TransactionProperties.PartyAccountMasterId, null);
                            ptPaymentTerms.GridSource = paymentTerm;

                        }

                    }
                    // Clears the flag for filling item accounts in the finance grid for this
                    // party.
                    SetItemAccountInFinanceGrid = false;
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Refreshes the gross total before the finance, transaction type or payment term tab
        /// opens, so those tabs see the current selection. View mode skips the refresh.
        /// </summary>
        private void tabctrlTransactionTabs_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                String tabPageName = e.TabPage.Name;
                if (tabPageName == "tabpgFinanceEffect" || tabPageName == "tabpgTransactionType" || tabPageName == "tabpgPaymentTerm")
                {
                    if (CurrentMode != GlobalRepository.FormMode.View)
                    {
                        CalculateFinanceAmount();
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion

        #region Windows Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base releases the inherited template controls.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Lays out the party and transaction type header and the two side-by-side detail grids,
        /// and wires every event handler of this form. Grid columns are not defined here; the
        /// transaction constructor generates them. Removing a handler wiring here quietly disables
        /// the matching calculation, lock or validation.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            CMAutoGenerateCode cmAutoGenerateCode11 = new CMAutoGenerateCode();
            CMSearch cmSearch11 = new CMSearch();
            CMStatusStripHelp cmStatusStripHelp11 = new CMStatusStripHelp();
            ValidationOptions validationOptions11 = new ValidationOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winfEquipmentUtilizationInvoice));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtPartyName = new CMTextBox();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvEquipmentDetails = new CMDataGridViewDescriptive();
            this.dgvUtilizationDetails = new CMDataGridViewDescriptive();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails.DataGridView)).BeginInit();
            this.dgvEquipmentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUtilizationDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUtilizationDetails.DataGridView)).BeginInit();
            this.dgvUtilizationDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlTransactionTabs
            // 
            this.tabctrlTransactionTabs.Size = new System.Drawing.Size(735, 260);
            this.tabctrlTransactionTabs.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabctrlTransactionTabs_Selecting);
            // 
            // splitHeader
            // 
            this.splitHeader.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitHeader.Size = new System.Drawing.Size(735, 146);
            // 
            // tabpgGeneralDetails
            // 
            this.tabpgGeneralDetails.Controls.Add(this.splitContainer1);
            this.tabpgGeneralDetails.Size = new System.Drawing.Size(727, 237);
            // 
            // tabpgTransportDetails
            // 
            this.tabpgTransportDetails.Size = new System.Drawing.Size(727, 237);
            // 
            // tabpgTransactionType
            // 
            this.tabpgTransactionType.Size = new System.Drawing.Size(930, 265);
            // 
            // tabpgTermsandCondition
            // 
            this.tabpgTermsandCondition.Size = new System.Drawing.Size(930, 265);
            // 
            // splitAllControls
            // 
            this.splitAllControls.Size = new System.Drawing.Size(735, 410);
            this.splitAllControls.SplitterDistance = 146;
            // 
            // lblTransactionType
            // 
            this.lblTransactionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransactionType.Location = new System.Drawing.Point(3, 126);
            this.lblTransactionType.TabIndex = 2;
            // 
            // txtTransactionType
            // 
            this.txtTransactionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.errpErrorProvider.SetIconPadding(this.txtTransactionType, 5);
            this.txtTransactionType.Location = new System.Drawing.Point(99, 123);
            this.txtTransactionType.TabIndex = 3;
            this.txtTransactionType.Validating += new System.ComponentModel.CancelEventHandler(this.txtTransactionType_Validating);
            // 
            // ttTaxStructure
            // 
            this.ttTaxStructure.Size = new System.Drawing.Size(930, 265);
            // 
            // ptPaymentTerms
            // 
            this.ptPaymentTerms.Size = new System.Drawing.Size(924, 259);
            // 
            // tabpgPaymentTerm
            // 
            this.tabpgPaymentTerm.Size = new System.Drawing.Size(930, 265);
            // 
            // tabpgItemSpecification
            // 
            this.tabpgItemSpecification.Size = new System.Drawing.Size(930, 265);
            // 
            // tabpgFinanceEffect
            // 
            this.tabpgFinanceEffect.Size = new System.Drawing.Size(930, 265);
            // 
            // splitcontMoreDetails
            // 
            this.splitcontMoreDetails.Size = new System.Drawing.Size(721, 231);
            this.splitcontMoreDetails.SplitterDistance = 166;
            // 
            // tabpgEventDetails
            // 
            this.tabpgEventDetails.Size = new System.Drawing.Size(930, 265);
            // 
            // dgvProvisionalExpenseDocumentLevel
            // 
            // 
            // dgvProvisionalExpenseDocumentLevel.DataGridView
            // 
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CarryForwardProvisionalExpense = true;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridType = default(GlobalRepository.GridNames);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Size = new System.Drawing.Size(926, 100);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.LocalInventory;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.AllowEmptyField;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseDocumentLevel.Size = new System.Drawing.Size(930, 117);
            // 
            // dgvProvisionalExpenseItemLevel
            // 
            // 
            // dgvProvisionalExpenseItemLevel.DataGridView
            // 
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToOrderColumns = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CarryForwardProvisionalExpense = true;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseItemLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle30;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridType = default(GlobalRepository.GridNames);
            this.dgvProvisionalExpenseItemLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle31;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Size = new System.Drawing.Size(926, 119);
            this.dgvProvisionalExpenseItemLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.LocalInventory;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.AllowEmptyField;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseItemLevel.Size = new System.Drawing.Size(930, 144);
            // 
            // tabpgProvisionalExpense
            // 
            this.tabpgProvisionalExpense.Size = new System.Drawing.Size(930, 265);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(-3834, -72);
            // 
            // panBody
            // 
            this.panBody.Size = new System.Drawing.Size(735, 410);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.txtPartyName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTransactionType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtTransactionType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPartyName, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 146);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Controls.SetChildIndex(this.lblPartyName, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.txtTransactionType, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.lblTransactionType, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.txtPartyName, 0);
            // 
            // txtPartyName
            // 
            this.txtPartyName.AllowAllWorkOrderProcess = false;
            this.txtPartyName.AllowEmptyField = false;
            this.txtPartyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cmAutoGenerateCode11.Condition = "";
            this.txtPartyName.AutoGenerateCode = cmAutoGenerateCode11;
            this.txtPartyName.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPartyName.ConsiderReProcess = false;
            this.txtPartyName.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Location = new System.Drawing.Point(99, 3);
            this.txtPartyName.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.PropertyName = "AccountMasterId";
            cmSearch11.CompulsorySelection = true;
            cmSearch11.Condition = "";
            cmSearch11.IsMultiSelect = false;
            cmSearch11.Source = PresentationRepository.SearchFor.Account;
            this.txtPartyName.Search = cmSearch11;
            this.txtPartyName.SearchForBatchNo = false;
            this.txtPartyName.SearchProcessAsPerWorkOrder = false;
            this.txtPartyName.ShowToolTip = false;
            this.txtPartyName.Size = new System.Drawing.Size(156, 20);
            cmStatusStripHelp11.Source = null;
            cmStatusStripHelp11.Text = "";
            this.txtPartyName.StatusStripHelp = cmStatusStripHelp11;
            this.txtPartyName.TabIndex = 1;
            this.txtPartyName.ToolTipText = "";
            this.txtPartyName.TransactionPropertyName = "PartyAccountMasterId";
            validationOptions11.Precision = ((short)(50));
            validationOptions11.Scale = ((short)(0));
            this.txtPartyName.TypeOfEntry = validationOptions11;
            this.txtPartyName.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // lblPartyName
            // 
            this.lblPartyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyName.AutoSize = true;
            this.lblPartyName.Location = new System.Drawing.Point(3, 6);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(90, 13);
            this.lblPartyName.TabIndex = 0;
            this.lblPartyName.Text = "Party &Name";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvEquipmentDetails);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvUtilizationDetails);
            this.splitContainer1.Size = new System.Drawing.Size(721, 231);
            this.splitContainer1.SplitterDistance = 239;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvEquipmentDetails
            // 
            this.dgvEquipmentDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvEquipmentDetails.DataGridView
            // 
            this.dgvEquipmentDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEquipmentDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvEquipmentDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvEquipmentDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEquipmentDetails.DataGridView.BatchDetailGrid = null;
            this.dgvEquipmentDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEquipmentDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEquipmentDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvEquipmentDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEquipmentDetails.DataGridView.GridSchemaDetails = null;
            this.dgvEquipmentDetails.DataGridView.GridType = default(GlobalRepository.GridNames);
            this.dgvEquipmentDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEquipmentDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentDetails.DataGridView.Name = "";
            this.dgvEquipmentDetails.DataGridView.ParentGrid = null;
            this.dgvEquipmentDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEquipmentDetails.DataGridView.ParentGridNames")));
            this.dgvEquipmentDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEquipmentDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEquipmentDetails.DataGridView.Size = new System.Drawing.Size(235, 156);
            this.dgvEquipmentDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.LocalInventory;
            this.dgvEquipmentDetails.DataGridView.SubParentGrid = null;
            this.dgvEquipmentDetails.DataGridView.TabIndex = 0;
            this.dgvEquipmentDetails.DataGridView.ValidateColumnName = "";
            this.dgvEquipmentDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.AllowEmptyField;
            this.dgvEquipmentDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvEquipmentDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEquipmentDetails_DataGridView_CellBeginEdit);
            this.dgvEquipmentDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentDetails_DataGridView_CellEndEdit);
            this.dgvEquipmentDetails.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEquipmentDetails_DataGridView_RowEnter);
            this.dgvEquipmentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEquipmentDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEquipmentDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEquipmentDetails.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEquipmentDetails.GridTitleText = "";
            this.dgvEquipmentDetails.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEquipmentDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvEquipmentDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEquipmentDetails.Name = "dgvEquipmentDetails";
            this.dgvEquipmentDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvEquipmentDetails.Panel1MinSize = 10;
            this.dgvEquipmentDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvEquipmentDetails.Size = new System.Drawing.Size(239, 231);
            this.dgvEquipmentDetails.SplitterDistance = 181;
            this.dgvEquipmentDetails.TabIndex = 0;
            // 
            // dgvUtilizationDetails
            // 
            this.dgvUtilizationDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // dgvUtilizationDetails.DataGridView
            // 
            this.dgvUtilizationDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvUtilizationDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvUtilizationDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvUtilizationDetails.DataGridView.AllowUserToOrderColumns = false;
            this.dgvUtilizationDetails.DataGridView.AmountColumnName = "Amount";
            this.dgvUtilizationDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvUtilizationDetails.DataGridView.BatchDetailGrid = null;
            this.dgvUtilizationDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUtilizationDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvUtilizationDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvUtilizationDetails.DataGridView.DiscountAmountColumnName = "DiscountAmount";
            this.dgvUtilizationDetails.DataGridView.DiscountRateColumnName = "DiscountRate";
            this.dgvUtilizationDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUtilizationDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvUtilizationDetails.DataGridView.GridSchemaDetails = null;
            this.dgvUtilizationDetails.DataGridView.GridType = default(GlobalRepository.GridNames);
            this.dgvUtilizationDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvUtilizationDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvUtilizationDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvUtilizationDetails.DataGridView.Name = "";
            this.dgvUtilizationDetails.DataGridView.ParentGrid = null;
            this.dgvUtilizationDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvUtilizationDetails.DataGridView.ParentGridNames")));
            this.dgvUtilizationDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvUtilizationDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvUtilizationDetails.DataGridView.Size = new System.Drawing.Size(474, 156);
            this.dgvUtilizationDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.LocalInventory;
            this.dgvUtilizationDetails.DataGridView.SubParentGrid = null;
            this.dgvUtilizationDetails.DataGridView.TabIndex = 0;
            this.dgvUtilizationDetails.DataGridView.ValidateColumnName = "";
            this.dgvUtilizationDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.AllowEmptyField;
            this.dgvUtilizationDetails.DataGridView.ValidatePendingQuantity = false;
            this.dgvUtilizationDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvUtilizationDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvUtilizationDetails_DataGridView_CellBeginEdit);
            this.dgvUtilizationDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUtilizationDetails_DataGridView_CellEndEdit);
            this.dgvUtilizationDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvUtilizationDetails_DataGridView_CellValidating);
            this.dgvUtilizationDetails.DataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUtilizationDetails_DataGridView_CellValueChanged);
            this.dgvUtilizationDetails.DataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvUtilizationDetails_DataGridView_CurrentCellDirtyStateChanged);
            this.dgvUtilizationDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUtilizationDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvUtilizationDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvUtilizationDetails.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvUtilizationDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvUtilizationDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvUtilizationDetails.GridTitleText = "";
            this.dgvUtilizationDetails.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvUtilizationDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvUtilizationDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvUtilizationDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvUtilizationDetails.Name = "dgvUtilizationDetails";
            this.dgvUtilizationDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvUtilizationDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvUtilizationDetails.Size = new System.Drawing.Size(478, 231);
            this.dgvUtilizationDetails.SplitterDistance = 181;
            this.dgvUtilizationDetails.TabIndex = 0;
            // 
            // winfEquipmentUtilizationInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 471);
            this.DocumentType = VellaNo.Presentation.Windows.Controls.tmpltTransaction.TypeofDocument.Maintenance;
            this.FormName = "winfEquipmentUtilizationInvoice";
            this.Name = "winfEquipmentUtilizationInvoice";
            this.ProjectName = "Maintenance";
            this.TableName = "EquipmentUtilizationInvoice";
            this.Text = "Equipment Utilization Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).EndInit();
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
            this.panBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEquipmentDetails)).EndInit();
            this.dgvEquipmentDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUtilizationDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUtilizationDetails)).EndInit();
            this.dgvUtilizationDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
