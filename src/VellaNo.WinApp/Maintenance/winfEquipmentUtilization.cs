/*
 * Backs the equipment utilization transaction form: a single grid of equipment rows, each
 * recording an output quantity or a start/end date-time span, saved under one document header. The
 * base transaction template drives the workflow and calls the overrides here to fetch (GetObject),
 * display (RetrieveEntry), unlock (EditEntry), validate (CommonValidations) and persist
 * (SaveEntry) a document. The grid's backing table pvdtEquipmentUtilizationDetails is the shared
 * state: it is filled on retrieve, edited through the grid, filtered on save and checked by the
 * validations and grid event handlers. RetrieveEntry also snapshots the loaded header, details and
 * user-defined fields into separate objects. An edit save passes those snapshots to the business
 * layer next to the new values.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using VellaNo.Global;
using VellaNo.Business;
using VellaNo.Business.Logic;
using VellaNo.Business.Entitites;
using VellaNo.Presentation.Windows.Resources;
using VellaNo.Presentation.Windows.Controls;

#endregion Using Directives

namespace VellaNo.Presentation.Windows.Maintenance
{
    /// <summary>
    /// Represents the Equipment Utilization form.
    /// </summary>
    public sealed partial class winfEquipmentUtilization : tmpltTransaction
    {
        #region Private  Data Members
        /// <summary>
        /// Current document entity. GetObject replaces it, RetrieveEntry reads it,
        /// SaveCommonControls fills its header values before saving, and DeleteEntry and
        /// SetDocumentId read its id.
        /// </summary>
        EquipmentUtilization oEquipmentUtilization = new EquipmentUtilization();
        /// <summary>
        /// Copy of the header taken by RetrieveEntry when it loads a saved document. An Edit or
        /// Revision save passes it as the old values next to the changed entity.
        /// </summary>
        EquipmentUtilization oEquipmentutilizationForTraceInformation = new EquipmentUtilization();

        /// <summary>
        /// Grid's backing table. GenerateColumns receives it by ref to build its columns, and
        /// RetrieveEntry loads saved rows into it.
        /// </summary>
        DataTable pvdtEquipmentUtilizationDetails = new DataTable();
        /// <summary>
        /// Holds the snapshot tables for an update: a copy of the loaded detail rows,
        /// "OldHeaderUDF" from retrieve and "NewHeaderUDF" from save. RetrieveEntry recreates it
        /// each time a document is loaded.
        /// </summary>
        DataSet pvdsEquipmentUtilizationDetailsTraceInformation = new DataSet();
        #endregion Private  Data Members

        #region Constructor

        /// <summary>
        /// Intializes a new instance of <see cref="winfEquipmentUtilization"/>
        /// </summary>
        public winfEquipmentUtilization()
        {
            // Designer-only construction; no tabs, grid columns or header options are set up here.
            InitializeComponent();
        }

        /// <summary>
        /// Intializes a new instance of <see cref="winfEquipmentUtilization"/>.
        /// </summary>
        /// <param name="formMode">The Form Mode.</param>
        /// <param name="transactionCode">The Transaction Code.</param>
        /// <param name="formId">The Form Id.</param>
        public winfEquipmentUtilization(GlobalRepository.FormMode formMode, int transactionCode, short formId)
            : base(formMode, transactionCode, formId)
        {

            // Base-class and designer setup must run first so the tab pages and grid used below
            // exist.
            InitializeComponent();
            // Only the general details tab and the terms tab stay; the other template tabs are
            // dropped from the tab control.
            tabctrlTransactionTabs.TabPages.Clear();
            this.tabctrlTransactionTabs.TabPages.AddRange(new System.Windows.Forms.TabPage[] { tabpgGeneralDetails, tabpgTermsandCondition });
            // Builds the grid columns into pvdtEquipmentUtilizationDetails for this form and the
            // equipment utilization grid layout. This is why the rest of the class can index both
            // the table and the grid by column names such as "EquipmentMasterId" and
            // "OutputQuantity".
            dgvEquipmentUtilization.DataGridView.GenerateColumns(ref pvdtEquipmentUtilizationDetails, this.FormId, GlobalRepository.GridNames.EquipmentUtilizationGrid, "SerialNo", false, "", 0, null);
            // Overrides the designer's false, so users may reorder columns on this grid.
            dgvEquipmentUtilization.DataGridView.AllowUserToOrderColumns = true;
            // Passing false hides the currency and conversion rate fields and their labels in the
            // header.
            RemoveExtraHeaderControls(false);
            // These splitter positions replace the designer values (179 and 163) at run time.
            dgvEquipmentUtilization.SplitterDistance = 230;
            splitAllControls.SplitterDistance = 125;
            // Lets documents with a zero gross or net amount through the base checks.
            AllowGrossAmountZero = true;
            AllowNetAmountZero = true;
            this.ApplicableRate = false;
        }
        #endregion Constructor

        #region Virtual  Methods
        /// <summary>
        /// Validates the Add User Operation.
        /// </summary>
        /// <returns>Returns True If the Validation Success.</returns>
        protected override bool AddValidations()
        {
            try
            {
                // The form has no add-specific rule, so this always returns true and the shared
                // checks in CommonValidations do the work.
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Some common validations.
        /// </summary>
        /// <returns>Returns True if the validation is SuccesS.</returns>
        protected override bool CommonValidations()
        {
            try
            {
                //Remove Deleted Record from Data Table of DGV
                for (int i = 0; i <= pvdtEquipmentUtilizationDetails.Rows.Count - 1; i++)
                {
                    // Purges rows the grid marked Deleted, so the row loop below sees only live
                    // rows.
                    if (pvdtEquipmentUtilizationDetails.Rows[i].RowState == DataRowState.Deleted)
                    {
                        pvdtEquipmentUtilizationDetails.Rows.RemoveAt(i);
                    }
                }
                //For validation of grid as well for adding those data row to list if all column are blank and only equipment is selected
                for (int dgvRowIndex = 0; dgvRowIndex < pvdtEquipmentUtilizationDetails.Rows.Count; dgvRowIndex++)
                {
                    // Rows without a selected equipment are skipped here. SaveEntry drops them the
                    // same way.
                    if (Convert.ToDecimal(pvdtEquipmentUtilizationDetails.Rows[dgvRowIndex]["EquipmentMasterId"]) > 0)
                    {
                        // The row index is used for both the table and the grid, so this relies on
                        // grid row i showing table row i. A row with a null or zero output
                        // quantity needs both dates, checked next.
                        if (Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["OutputQuantity", dgvRowIndex].Value) || Convert.ToDecimal(dgvEquipmentUtilization.DataGridView["OutputQuantity", dgvRowIndex].Value) == 0)
                        {
                            // Example: quantity 0, start set, end blank reaches this error.
                            // Quantity 0 with both dates passes.
                            if (Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["StartDateTime", dgvRowIndex].Value) || Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["EndDateTime", dgvRowIndex].Value))
                            {
                                dgvEquipmentUtilization.DataGridView.SetError(ResourceAccessor.GetString("ValidateEither").Replace("<P1>", " Output Quantity").Replace("<P2>", "Start and End Date."));
                                return false;
                            }
                        }

                        //if Output quantity is blank then ValidateCell will check the two fields that is StartDateTime and EndDateTime .
                        if (Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["OutputQuantity", dgvRowIndex].Value))
                        {
                            // With a blank quantity the row's dates get the full date checks. End
                            // is checked only if start passed, and the first failure stops the
                            // save.
                            bool flag = ValidateCell(dgvEquipmentUtilization, dgvRowIndex, "StartDateTime", dgvEquipmentUtilization.DataGridView["StartDateTime", dgvRowIndex].Value.ToString());
                            if (flag)
                                flag = ValidateCell(dgvEquipmentUtilization, dgvRowIndex, "EndDateTime", dgvEquipmentUtilization.DataGridView["EndDateTime", dgvRowIndex].Value.ToString());
                            if (!flag) return false;
                        }

                    }
                }
                // Save needs at least one row with an equipment id > 0 and either a positive
                // quantity or both dates present. && binds tighter than ||, so the test reads
                // quantity > 0 OR (start AND end). A null quantity makes the lifted comparison
                // false.
                if (pvdtEquipmentUtilizationDetails.AsEnumerable().Where(o =>
                                                                       o.Field<decimal>("EquipmentMasterId") > 0 &&
                                                                       (o.Field<decimal?>("OutputQuantity") > 0 || !o.IsNull("StartDateTime") && !o.IsNull("EndDateTime"))
                                                                  ).Count() == 0)
                {
                    // Reached when the grid is empty or every row fails the test above, e.g. a
                    // single row with an equipment but no quantity and only a start date.
                    dgvEquipmentUtilization.DataGridView.SetError(ResourceAccessor.GetString("NoDataSaveValidation"));
                    return false;
                }

                // Template-wide checks run only after all grid checks have passed.
                return base.CommonValidations();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Performs the delete operation.
        /// </summary>
        /// <returns>Returns True if the delete Operation succeeds.</returns>
        protected override bool DeleteEntry()
        {
            try
            {
                // Deletes by the id of the entity GetObject loaded. A business-layer exception is
                // logged and reported as failure.
                BLLEquipmentUtilization.Delete(oEquipmentUtilization.EquipmentUtilizationId);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }

        }

        /// <summary>
        /// Validates the Delete Operation. 
        /// </summary>
        /// <returns>Returns True if the Validation sucess</returns>
        protected override bool DeleteValidations()
        {
            try
            {
                // No delete-specific rule is applied here, so this always returns true.
                return (true);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return (false);
            }
        }

        /// <summary>
        /// Validates the Edit Operation. 
        /// </summary>
        /// <returns>Returns True if the Validation sucess</returns>
        protected override bool EditValidations()
        {
            try
            {
                // No edit-specific rule is applied here, so this always returns true.
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        ///SaveEntry the Add OR EditMode. 
        /// </summary>
        /// <returns>Returns True If the Operation Succeess</returns>
        protected override bool SaveEntry()
        {
            try
            {
                // The header's key column name goes first, followed by the header user-defined
                // field columns.
                oEquipmentUtilization.UDFColumnNames = "EquipmentUtilizationId," + BLLGlobalFunction.GetUdfColumnForHeader(this.UserDefinedFields);
                // A DataSet rejects a second table with the same name, and a DataTable can belong
                // to only one DataSet, so a renamed copy is added and only when the name is
                // missing.
                if (!pvdsEquipmentUtilizationDetailsTraceInformation.Tables.Contains("NewHeaderUDF"))
                {
                    this.UserDefinedFields.TableName = "NewHeaderUDF";
                    pvdsEquipmentUtilizationDetailsTraceInformation.Tables.Add(this.UserDefinedFields.Copy());
                }

                // Copies the common header values (company, branch, dates and so on) from the form
                // controls into the entity before it is sent.
                base.SaveCommonControls(oEquipmentUtilization);

                // Only rows with a chosen equipment reach the business layer. Blank trailing grid
                // rows are left out.
                EnumerableRowCollection<DataRow> lvEquipmentUtilizationRow = pvdtEquipmentUtilizationDetails.AsEnumerable().Where(o =>
                    o.Field<decimal>("EquipmentMasterId") > 0);
                // New documents are inserted. Edit and Revision are updated with trace data. Any
                // other mode saves nothing but still returns true.
                if (this.CurrentMode == GlobalRepository.FormMode.AddNew)
                {
                    oEquipmentUtilization.UDFString = BLLGlobalFunction.GetUdfString(UserDefinedFields, GlobalRepository.Mode.Insert);
                    // The filtered rows are turned into a new table for the call. The result says
                    // whether the document number already existed and is handed to the base form.
                    bool docNoExistsOrNot = BLLEquipmentUtilization.InsertOrUpdate(oEquipmentUtilization, lvEquipmentUtilizationRow.AsDataView<DataRow>().ToTable(), GlobalRepository.Mode.Insert, this.CurrentMode, !this.DeletedNumber, this.FormId);
                    // DocumentNo is read back from the entity after the insert so the form's
                    // transaction properties carry it.
                    TransactionProperties.DocumentNo = oEquipmentUtilization.DocumentNo;
                    this.DocumentNoExistsOrNot = docNoExistsOrNot;
                }
                else if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Revision)
                {
                    // Edit and Revision share this path. The UDF string is built for update rather
                    // than insert.
                    oEquipmentUtilization.UDFString = BLLGlobalFunction.GetUdfString(UserDefinedFields, GlobalRepository.Mode.Update);
                    #region For Trace Information
                    // The "NewHeaderUDF" copy is always replaced here, so the snapshot holds the
                    // field values as they are at this save.
                    if (pvdsEquipmentUtilizationDetailsTraceInformation.Tables.Contains("NewHeaderUDF"))
                    {
                        pvdsEquipmentUtilizationDetailsTraceInformation.Tables.Remove("NewHeaderUDF");
                    }
                    this.UserDefinedFields.TableName = "NewHeaderUDF";
                    pvdsEquipmentUtilizationDetailsTraceInformation.Tables.Add(this.UserDefinedFields.Copy());
                    // Ids of grid rows the user deleted go in under the
                    // "EquipmentUtilizationdetails" key, so the update call receives them.
                    Hashtable hshDeleteUniqueId = new Hashtable();
                    hshDeleteUniqueId.Add("EquipmentUtilizationdetails", dgvEquipmentUtilization.DataGridView.DeletedUniqueIds);
                    // LoginDetailsTransactionId is reset on the entity before it is passed to the
                    // update.
                    oEquipmentUtilization.LoginDetailsTransactionId = 0;
                    // The update receives the new header and rows, plus the header copy and the
                    // dataset of old and new values from RetrieveEntry and above.
                    BLLEquipmentUtilization.InsertOrUpdate(oEquipmentUtilization, lvEquipmentUtilizationRow.AsDataView<DataRow>().ToTable(), oEquipmentutilizationForTraceInformation, pvdsEquipmentUtilizationDetailsTraceInformation, this.FormId, GlobalRepository.Mode.Update, this.CurrentMode, hshDeleteUniqueId, this.SetupRow);
                    #endregion For Trace Information
                }
                // Any business-layer exception skips this and goes to the catch, which logs it and
                // returns false.
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Gets the Parent Entity From The Database.
        /// </summary>
        /// <returns>Returns True If the Object is Gotten Successfully.</returns>
        protected override bool GetObject()
        {
            try
            {
                // The document is looked up by number within company, branch, category and year,
                // all read from the transaction properties.
                oEquipmentUtilization = BLLEquipmentUtilization.GetObject(TransactionProperties.DocumentNo, TransactionProperties.CompanyMasterId, TransactionProperties.BranchGodownMasterId, TransactionProperties.CategoryMasterId, YearId);
                // An id of 0 or less means no document matched. False is returned and
                // TransactionId is left unchanged.
                if (oEquipmentUtilization.EquipmentUtilizationId > 0)
                {
                    TransactionId = oEquipmentUtilization.EquipmentUtilizationId;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Performs RetrieveEntry Operation.
        /// </summary>
        protected override void RetrieveEntry()
        {
            try
            {
                // A new dataset per retrieve keeps tables from an earlier document out of the next
                // update's trace data.
                pvdsEquipmentUtilizationDetailsTraceInformation = new DataSet();
                // The grid is read-only while viewing. EditEntry turns editing back on.
                EnableDisableDetailControl(false);
                DisableFormControl();
                //Gets the Transaction Propeties.
                TransactionProperties.Set(oEquipmentUtilization);
                // Header controls are filled from the loaded entity.
                RetrieveCommonControl(oEquipmentUtilization);
                // The header snapshot is taken only for a saved document (id > 0). It becomes the
                // old values for an Edit or Revision save.
                if (oEquipmentUtilization.EquipmentUtilizationId > 0)
                {
                    oEquipmentutilizationForTraceInformation = new EquipmentUtilization();
                    oEquipmentUtilization.CopyTo(oEquipmentutilizationForTraceInformation);
                }
                //Gets the Details
                pvdtEquipmentUtilizationDetails.Load(BLLEquipmentUtilizationDetails.Get(oEquipmentUtilization.EquipmentUtilizationId, FormId).CreateDataReader());
                // Copies of the loaded detail rows and of the user-defined fields named
                // "OldHeaderUDF" go into the dataset, so later grid edits do not change them.
                pvdsEquipmentUtilizationDetailsTraceInformation.Tables.Add(pvdtEquipmentUtilizationDetails.Copy());
                this.UserDefinedFields.TableName = "OldHeaderUDF";
                pvdsEquipmentUtilizationDetailsTraceInformation.Tables.Add(this.UserDefinedFields.Copy());
                // A row with InvoiceDone > 0 has been invoiced. One such row is enough to block
                // deleting the whole document. Field<int> requires the column to hold int values.
                int invoicecount = pvdtEquipmentUtilizationDetails.AsEnumerable().Where(o => o.Field<int>("InvoiceDone") > 0).Count();
                if (invoicecount > 0)
                {
                    this.btnDelete.Enabled = false;
                }
                // No blank new row is offered in view mode. EditEntry restores it.
                dgvEquipmentUtilization.DataGridView.AllowUserToAddRows = false;

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Enables the Editing for the Form Records.
        /// </summary>
        protected override void EditEntry()
        {
            try
            {
                // Unlocks the grid and its new-row line, undoing the view-mode settings from
                // RetrieveEntry.
                EnableDisableDetailControl(true);
                dgvEquipmentUtilization.DataGridView.AllowUserToAddRows = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Clears Login Detail Opening For this Transaction.
        /// </summary>
        protected override void ClearLoginDetailsTransactionId()
        {
            try
            {
                // Clears the open login-detail marker for this document's table and
                // LoginDetailsTransactionId. Failures are rethrown to the caller.
                BLLGlobalFunction.ClearLoginDetailsTransactionId("EquipmentUtilization", this.LoginDetailsTransactionId, null, 0);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        ///Open Options Form.
        /// </summary>
        protected override void SetOptions()
        {
            try
            {
                // Opens the options dialog for this form id with this form as its owner argument.
                Controls.winfOptions childForm = new Controls.winfOptions(null, this.FormId, this, 0, 0);
                childForm.ShowDialog();
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here.
                childForm.Dispose();
            }
            catch (Exception)
            {
                throw ;
            }
        }

        /// <summary>
        /// Sets the Document Id.
        /// </summary>
        protected override void SetDocumentId()
        {
            try
            {
                // A null entity leaves the multimedia explorer's document id untouched.
                if (oEquipmentUtilization != null)
                {
                    MultimediaExplorerParameters.DocumentId = oEquipmentUtilization.EquipmentUtilizationId;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Function to handle the Header Form validations.
        /// </summary>
        protected override bool HeaderValidation()
        {
            try
            {
                // This form has no header-specific validation, so it returns true.
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
            return true;
        }

        /// <summary>
        /// Sets Disable Reason For the Documents.
        /// </summary>
        protected override void SetGeneralDisableControlReasons()
        {
            try
            {
                // Same invoice test as RetrieveEntry. One invoiced row marks the whole document
                // with a disable reason.
                int invoicecount = pvdtEquipmentUtilizationDetails.AsEnumerable().Where(o => o.Field<int>("InvoiceDone") > 0).Count();
                if (invoicecount > 0)
                {
                    // The reason text is built by putting "Invoice Done" and "This Document" into
                    // the resource template.
                    SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonAgainst").Replace("<P1>", "Invoice Done").Replace("<P2>", "This Document"), false, false, true, "static", false);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Handles Open Terms and Condition View
        /// </summary>
        protected override void OpenTermsAndConditionView()
        {
            // Empty as No Term & Condition
        }
        #endregion Virtual  Methods

        #region Private  Methods
        /// <summary>
        /// Removers the Extra Header Controls For Menu Records Based on Controls visiblity.
        /// </summary>
        /// <param name="enable">The flag to indicate the control's show/Hide State.</param>
        private void RemoveExtraHeaderControls(bool enable)
        {
            try
            {
                // Each listed currency and conversion control takes the same visibility, so false
                // hides them all together.
                cboCurrency.Visible = enable;
                txtBranchConversion.Visible = enable;
                txtCompanyConversion.Visible = enable;
                lblBaseCurrencyValue.Visible = enable;
                lblCurrency.Visible = enable;
                lblCompanyConversion.Visible = enable;
                lblBranchConversion.Visible = enable;
                lblCompnayCurrency.Visible = enable;
                lblBranchCurrency.Visible = enable;
            }
            catch (Exception)
            {
                throw ;
            }
        }

        /// <summary>
        /// Enables Or Disables the Controls
        /// </summary>
        /// <param name="enable">The Control Visibility Flag.</param>
        private void EnableDisableDetailControl(bool enable)
        {
            try
            {
                // Editing is controlled only through ReadOnly, the inverse of the flag.
                dgvEquipmentUtilization.DataGridView.ReadOnly = !enable;
            }
            catch (Exception)
            {
                throw ;
            }
        }
        /// <summary>
        /// Validate Cells with Date time Validation.
        /// </summary>
        /// <param name="dgv">The datagrid view.</param>
        /// <param name="rowIndex">The current row index.</param>
        /// <param name="cellCaption">The current cell caption.</param>
        /// <param name="validateValue">The string value to validate.</param>
        /// <returns>Returns True If the Validation Success.</returns>
        private bool ValidateCell(CMDataGridViewDescriptive dgv, int rowIndex, string cellCaption, string validateValue)
        {
            bool isvalidate;
            try
            {
                // A row without an equipment name fails before any date check, whichever column is
                // asked for.
                if (!string.IsNullOrEmpty(dgv.DataGridView["EquipmentName", rowIndex].Value.ToString()))
                {
                    switch (cellCaption)
                    {
                        case "StartDateTime":
                            {
                                // A blank start is accepted only when the output quantity is
                                // positive and the end is also blank. Example: quantity 5 with
                                // both dates blank passes; quantity 5 with only an end set fails
                                // here.
                                if (string.IsNullOrEmpty(validateValue))
                                {
                                    // DataGridView column lookup by name ignores case, so
                                    // "OutPutQuantity" finds the same column as "OutputQuantity".
                                    if (Convert.IsDBNull(dgv.DataGridView["OutPutQuantity", rowIndex].Value) || Convert.ToDecimal(dgv.DataGridView["OutPutQuantity", rowIndex].Value) == 0 || !string.IsNullOrEmpty(dgv.DataGridView["EndDateTime", rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "Start DateTime"));
                                        isvalidate = false;
                                        return isvalidate;
                                    }
                                }
                                else if (Convert.ToDateTime(Convert.ToDateTime(validateValue).ToShortDateString()) > Convert.ToDateTime(TransactionProperties.DocumentDate.Date.ToShortDateString()))
                                {
                                    // Dates are compared by day only: the ToShortDateString round
                                    // trip drops the time. A start late on the document day
                                    // passes, and any time on the next day fails.
                                    dgv.DataGridView.SetError(ResourceAccessor.GetString("MinValidation").Replace("<P1>", "Start DateTime").Replace("<P2>", "Document Date"));
                                    isvalidate = false;
                                    return isvalidate;
                                }
                                // These checks run only when both start and end are filled.
                                if (!string.IsNullOrEmpty(dgv.DataGridView["EndDateTime", rowIndex].Value.ToString()) && !string.IsNullOrEmpty(validateValue))
                                {
                                    // Only a start strictly later than the end fails. Equal times
                                    // pass here; RowValidating rejects them with its minutes test.
                                    if (Convert.ToDateTime(validateValue) > Convert.ToDateTime(dgv.DataGridView["EndDateTime", rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView.SetError(ResourceAccessor.GetString("MinValidation").Replace("<P1>", "Start DateTime").Replace("<P2>", "End DateTime"));
                                        isvalidate = false;
                                        return isvalidate;
                                    }
                                    // Same day-only document date check as above, repeated for the
                                    // case where both dates are filled.
                                    if (Convert.ToDateTime(Convert.ToDateTime(validateValue).ToShortDateString()) > Convert.ToDateTime(TransactionProperties.DocumentDate.Date.ToShortDateString()))
                                    {
                                        dgv.DataGridView.SetError(ResourceAccessor.GetString("MinValidation").Replace("<P1>", "Start DateTime").Replace("<P2>", "Document Date"));
                                        isvalidate = false;
                                        return isvalidate;
                                    }
                                }
                            }
                            break;

                        case "EndDateTime":
                            {
                                // A blank end is accepted only when the quantity is positive and
                                // the start is blank too, mirroring the start rule.
                                if (string.IsNullOrEmpty(validateValue))
                                {
                                    // Example: quantity 0 with a blank end fails, because the
                                    // "null or zero quantity" branch already holds.
                                    if (Convert.IsDBNull(dgv.DataGridView["OutPutQuantity", rowIndex].Value) || Convert.ToDecimal(dgv.DataGridView["OutPutQuantity", rowIndex].Value) == 0 || !string.IsNullOrEmpty(dgv.DataGridView["StartDateTime", rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "End DateTime"));
                                        isvalidate = false;
                                        return isvalidate;
                                    }
                                }
                                // A non-empty end earlier than the start fails. Equal values pass
                                // here.
                                if (!string.IsNullOrEmpty(dgv.DataGridView["StartDateTime", rowIndex].Value.ToString()) && !string.IsNullOrEmpty(validateValue))
                                {
                                    if (Convert.ToDateTime(validateValue) < Convert.ToDateTime(dgv.DataGridView["StartDateTime", rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView.SetError(ResourceAccessor.GetString("MaxValidation").Replace("<P1>", "End DateTime").Replace("<P2>", "Start DateTime"));
                                        isvalidate = false;
                                        return isvalidate;
                                    }
                                }
                                if (!string.IsNullOrEmpty(validateValue))
                                {
                                    // The end also may not fall on a day after the document date.
                                    // The time of day is ignored, as for the start.
                                    if (Convert.ToDateTime(Convert.ToDateTime(validateValue).ToShortDateString()) > Convert.ToDateTime(TransactionProperties.DocumentDate.Date.ToShortDateString()))
                                    {
                                        dgv.DataGridView.SetError(ResourceAccessor.GetString("MinValidation").Replace("<P1>", "End DateTime").Replace("<P2>", "Document Date"));
                                        isvalidate = false;
                                        return isvalidate;
                                    }
                                }
                            }
                            break;

                    }

                }
                else
                {
                    // The equipment must be picked before its date columns are checked.
                    dgv.DataGridView.SetError(ResourceAccessor.GetString("SelectionFirst").Replace("<P1>", "Equipment Name"));
                    isvalidate = false;
                    return isvalidate;
                }
                // Reached only when no check failed; an unknown column name falls through the
                // switch and is accepted.
                isvalidate = true;
            }
            catch (Exception)
            {
                // Exceptions such as an unparsable date string go to the caller, whose own catch
                // logs them.
                throw ;
            }
            return isvalidate;
        }

        /// <summary>
        /// Disables the Transaction Controls.
        /// </summary>
        private void DisableHeaderControls()
        {
            try
            {
                // Company, branch, division, category, document number, serial number, dates and
                // transaction type all become read-only. This class has no call that enables them
                // again, so they stay locked once any grid cell is edited.
                this.cboCompany.Enabled = false;
                this.cboBranch.Enabled = false;
                this.cboDivision.Enabled = false;
                this.cboCategory.Enabled = false;
                this.txtDocNo.Enabled = false;
                this.txtSerialNo.Enabled = false;
                this.dtpDocDate.Enabled = false;
                this.dtpRefDate.Enabled = false;
                this.txtTransactionType.Enabled = false;
            }
            catch (Exception)
            {
                throw ;
            }
        }

        #endregion Private  Methods

        #region Event  Handlers

        /// <summary>
        /// Handles the Row Validation in Data grid View.
        /// </summary>
        /// <param name="sender">Represents the object raising the event.</param>
        /// <param name="e">Argument for the event.</param>
        private void dgvEquipmentUtilization_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Rows without an equipment skip all checks, so blank rows can be left without an
                // error.
                if (Convert.ToDecimal(dgvEquipmentUtilization.DataGridView["EquipmentMasterId", e.RowIndex].Value) > 0)
                {
                    // Unlike CommonValidations, the row is rejected here only when the quantity is
                    // null or zero and both dates are blank. A single missing date is left to
                    // ValidateCell below.
                    if (Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["OutputQuantity", e.RowIndex].Value) || Convert.ToDecimal(dgvEquipmentUtilization.DataGridView["OutputQuantity", e.RowIndex].Value) == 0)
                    {
                        if (Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["StartDateTime", e.RowIndex].Value) && Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["EndDateTime", e.RowIndex].Value))
                        {
                            dgvEquipmentUtilization.DataGridView.SetError(ResourceAccessor.GetString("ValidateEither").Replace("<P1>", " Output Quantity").Replace("<P2>", "Start and End Date."));
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Start is checked first and end only if start passed, so only the first
                    // failing message is shown.
                    bool flag = ValidateCell(dgvEquipmentUtilization, e.RowIndex, "StartDateTime", dgvEquipmentUtilization.DataGridView["StartDateTime", e.RowIndex].Value.ToString());
                    if (flag)
                        flag = ValidateCell(dgvEquipmentUtilization, e.RowIndex, "EndDateTime", dgvEquipmentUtilization.DataGridView["EndDateTime", e.RowIndex].Value.ToString());
                    // Setting Cancel keeps focus on the row until it is fixed.
                    e.Cancel = !flag;
                    // When both dates are present the end must be at least one minute past the
                    // start.
                    if (!Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["StartDateTime", e.RowIndex].Value) && !Convert.IsDBNull(dgvEquipmentUtilization.DataGridView["EndDateTime", e.RowIndex].Value))
                    {
                        DateTime startDateTime = Convert.ToDateTime(dgvEquipmentUtilization.DataGridView["StartDateTime", e.RowIndex].Value);
                        // Example: start 10:00, end 10:00 gives 0 minutes and is rejected, though
                        // ValidateCell accepted equal values. End 10:01 gives 1 minute and passes.
                        if (Convert.ToDateTime(dgvEquipmentUtilization.DataGridView["EndDateTime", e.RowIndex].Value).Subtract(startDateTime).TotalMinutes <= 0)
                        {
                            dgvEquipmentUtilization.DataGridView.SetError(ResourceAccessor.GetString("MaxValidation").Replace("<P1>", "End Date Time").Replace("<P2>", "Start Date Time"));
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Handles the Cell validation for the data grid view.
        /// </summary>
        /// <param name="sender">Represents the object rasing the event.</param>
        /// <param name="e">Argument for the event.</param>
        private void dgvEquipmentUtilization_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Rows without an equipment skip the hour limit.
                if (Convert.ToDecimal(dgvEquipmentUtilization.DataGridView["EquipmentMasterId", e.RowIndex].Value) > 0)
                {
                    // Column names are compared in upper case, so the check does not depend on the
                    // name's casing.
                    string columnName = dgvEquipmentUtilization.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                    if (columnName == "MANPOWERSKILLEDHOUR" || columnName == "MANPOWERUNSKILLEDHOUR")
                    {
                        // A single space counts as blank. Any other value above 255 is refused,
                        // e.g. 256 is rejected and 255 is accepted. A value that cannot be
                        // converted throws and is logged by the catch.
                        if (e.FormattedValue.ToString() != " " && Convert.ToDecimal(e.FormattedValue) > 255)
                        {
                            dgvEquipmentUtilization.DataGridView.SetError(ResourceAccessor.GetString("MinValidation").Replace("<P1>", " hour").Replace("<P2>", "255"));
                            e.Cancel = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Handles the Cell Begin Edit for the Records.
        /// </summary>
        /// <param name="sender">Represents the object rasing the event.</param>
        /// <param name="e">Argument for the event.</param>
        private void dgvEquipmentUtilization_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                ////Prevent user from cahnage its important header value such as company ,branch and division.
                DisableHeaderControls();
                // The equipment lookup is limited each time its cell enters edit mode.
                string name = dgvEquipmentUtilization.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (name == "EQUIPMENTNAME")
                {
                    // Numbers are formatted with the invariant culture so the condition always
                    // uses '.' for decimals. Example: company 1, branch 2, division 3 gives "
                    // EM.CompanyMasterId = 1 AND EM.BranchgodownMasterId = 2 AND
                    // EM.DivisionMasterId = 3".
                    string conditionstring = " EM.CompanyMasterId = " + Convert.ToDecimal(cboCompany.SelectedValue).ToString(CultureInfo.InvariantCulture) + " AND EM.BranchgodownMasterId = " + Convert.ToDecimal(cboBranch.SelectedValue).ToString(CultureInfo.InvariantCulture) + " AND EM.DivisionMasterId = " + Convert.ToDecimal(cboDivision.SelectedValue).ToString(CultureInfo.InvariantCulture);
                    ((CMDataGridViewCMTextBoxColumn)dgvEquipmentUtilization.DataGridView.Columns["EquipmentName"]).Search.Condition = conditionstring;
                }
                // A saved row (details id > 0) that has been invoiced cannot be edited. New rows
                // have id 0 and are never blocked.
                if (Convert.ToDecimal(dgvEquipmentUtilization.DataGridView["EquipmentUtilizationDetailsId", e.RowIndex].Value) > 0 && Convert.ToInt16(dgvEquipmentUtilization.DataGridView["InvoiceDone", e.RowIndex].Value) > 0)
                {
                    dgvEquipmentUtilization.DataGridView.SetError(ResourceAccessor.GetString("FurtherTransactionRestriction"));
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Handles the User Deleting Row for the Grid.
        /// </summary>
        /// <param name="sender">Represents the object rasing the event.</param>
        /// <param name="e">Argument for the event.</param>
        private void dgvEquipmentUtilization_DataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // Same rule as cell editing: a saved and invoiced row cannot be deleted.
                if (Convert.ToDecimal(dgvEquipmentUtilization.DataGridView["EquipmentUtilizationDetailsId", e.Row.Index].Value) > 0 && Convert.ToInt16(dgvEquipmentUtilization.DataGridView["InvoiceDone", e.Row.Index].Value) > 0)
                {
                    dgvEquipmentUtilization.DataGridView.SetError(ResourceAccessor.GetString("FurtherTransactionRestriction"));
                    e.Cancel = true;
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Handles the User Deleted Row for the Grid.
        /// </summary>
        /// <param name="sender">Represents the object rasing the event.</param>
        /// <param name="e">Argument for the event.</param>
        private void dgvEquipmentUtilization_DataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                //Remove Deleted Record from Data Table of DGV
                for (int i = 0; i <= pvdtEquipmentUtilizationDetails.Rows.Count - 1; i++)
                {
                    // After the grid deletes a row, this loop purges rows marked Deleted from the
                    // backing table.
                    if (pvdtEquipmentUtilizationDetails.Rows[i].RowState == DataRowState.Deleted)
                    {
                        pvdtEquipmentUtilizationDetails.Rows.RemoveAt(i);
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion Event  Handlers
    }
}
