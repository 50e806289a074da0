/*
 * Runs the equipment transfer document form on top of the tmpltTransaction template, overriding
 * its hooks for loading, saving, deleting and validating. In a new entry the user picks equipment
 * in a multi-select search that is limited to the document's branch, division and date. Go then
 * loads each item's current details into pvdtEquipmentTransferDetails. Edits to division, branch,
 * location or group set the row's Check flag whenever any value differs from its Previous column.
 * SaveEntry sends only checked, changed rows to BLLEquipmentTransfer. In Edit or Copy it also
 * collects unchecked rows as deletions and passes trace data gathered by RetrieveEntry.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using ResourceAccessor = VellaNo.Presentation.Windows.Resources.ResourceAccessor;

namespace VellaNo.Presentation.Windows.Maintenance
{
    public sealed partial class winfEquipmentTransfer : tmpltTransaction
    {
        /// <summary>
        /// Header entity for the current document: replaced by GetObject, sent to
        /// BLLEquipmentTransfer by SaveEntry, and read for its id by SetDocumentId and DeleteEntry.
        /// </summary>
        private EquipmentTransfer oEquipmentTransfer;
        /// <summary>
        /// Snapshot of the header taken with CopyTo in GetObject and again in EditEntry; the
        /// Edit/Copy save passes it to InsertOrUpdate next to the edited header.
        /// </summary>
        private EquipmentTransfer oEquipmentTransferForTraceInformation;
        /// <summary>
        /// Detail rows behind the grid. It is handed by ref to GenerateColumns and is never
        /// assigned anywhere else here, so that call must supply it before Go, RetrieveEntry or
        /// SaveEntry touch it.
        /// </summary>
        private DataTable pvdtEquipmentTransferDetails;
        /// <summary>
        /// Trace data set, created only in RetrieveEntry with a copy of the loaded details and an
        /// "OldHeaderUDF" table. The Edit/Copy save adds "NewHeaderUDF" to it, so that branch
        /// depends on RetrieveEntry having run first.
        /// </summary>
        private DataSet pvdsEquipmentTransferDetailsTraceInformation;

        /// <summary>
        /// The order matters: InitializeComponent must create the designer controls before the
        /// later steps use them, and the grid columns must exist before their combo lists are
        /// filled. The splitter is then moved from the designer's 110 to 125.
        /// </summary>
        public winfEquipmentTransfer(GlobalRepository.FormMode formMode, int transactionCode, short formId)
            : base(formMode, transactionCode, formId)
        {
            try
            {
                this.InitializeComponent();
                this.InitializeObjectAndDataTables();
                this.SetTabPages();
                this.GenerateColumnsInGrids();
                this.RemoveExtraHeaderControls(false);
                // Tells the template to accept zero gross and net amounts on this document.
                this.AllowGrossAmountZero = true;
                this.AllowNetAmountZero = true;
                this.splitAllControls.SplitterDistance = 125;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so a failed setup reaches whoever
                // creates the form.
                throw;
            }
        }

        /// <summary>
        /// Loads the current details of every piece of equipment chosen in the search box. It
        /// replaces any rows already in the grid and locks the header fields that the search
        /// condition depends on.
        /// </summary>
        private void cmbtnGo_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtEquipmentName.Text != string.Empty)
                {
                    // The search stores its selection as a DataTable in the text box's Tag; only
                    // its UniqueMasterId column is read.
                    DataTable dtSelectedEquipment = (DataTable)this.txtEquipmentName.Tag;

                    string numbers = string.Empty;
                    foreach (DataRow dr in dtSelectedEquipment.Rows)
                    {
                        // Builds a comma-separated id list: selected ids 4, 7 and 9 give "4,7,9,",
                        // and the trailing comma is then cut to leave "4,7,9".
                        numbers = numbers + dr["UniqueMasterId"].ToString() + ",";
                    }
                    //remove the last comma
                    numbers = numbers.Substring(0, numbers.Length - 1);

                    DataTable dtCurrentDetails = BLLEquipmentTransfer.GetEquipmentCurrentDetails(numbers);
                    // Clearing first means pressing Go again replaces the previous selection
                    // instead of adding to it.
                    this.pvdtEquipmentTransferDetails.Clear();
                    this.pvdtEquipmentTransferDetails.Load(dtCurrentDetails.CreateDataReader());

                    // Once rows exist, company, branch, division and document date are disabled.
                    // The loaded rows were found with those values, so changing them afterwards
                    // would leave the rows out of step with the header.
                    if (this.pvdtEquipmentTransferDetails.Rows.Count > 0)
                    {
                        this.cboCompany.Enabled = false;
                        this.cboBranch.Enabled = false;
                        this.cboDivision.Enabled = false;
                        this.dtpDocDate.Enabled = false;
                    }
                }
                else
                {
                    // A blank box sets an error on the text box with the NotBlank message, its
                    // <P1> placeholder replaced by the field name.
                    this.txtEquipmentName.SetError(ResourceAccessor.GetString("NotBlank").Replace("<P1>", "Equipment Name"));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are passed to ErrorHandler.LogError and not rethrown, so the handler
                // never lets one escape to the message loop.
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// Rebuilds the search filter each time the box gets focus, so it always uses the current
        /// branch, division and document date.
        /// </summary>
        private void txtEquipmentName_Enter(object sender, EventArgs e)
        {
            try
            {
                // Keeps equipment at this branch godown and division that was purchased on or
                // before the document date. It drops any equipment that appears on a transfer
                // dated after the document date: the subquery yields 1 when such a row exists and
                // NULL otherwise, which ISNULL turns into 0. Dates are written as yyyy/MM/dd
                // literals.
                this.txtEquipmentName.Search.Condition = "EM.BranchGodownMasterId = " + this.TransactionProperties.BranchGodownMasterId + " AND EM.DivisionMasterId = " +
                                                        this.TransactionProperties.DivisionMasterId +
                                                        " AND EM.PurchaseDate <= '" + TransactionProperties.DocumentDate.Date.ToString("yyyy/MM/dd") + "' AND ISNULL( ( SELECT TOP 1 1 FROM EquipmentTransferDetails ETD " +
                                                        "INNER JOIN EquipmentTransfer ET ON ET.EquipmentTransferId = ETD.EquipmentTransferId WHERE ETD.EquipmentMasterId = EM.EquipmentMasterId " +
                                                        "AND ET.DocumentDate > '" + TransactionProperties.DocumentDate.Date.ToString("yyyy/MM/dd") + "'), 0 ) != 1 ";
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// After a division, branch, location or group cell is edited, re-evaluates the row's Check
        /// flag. Index -1 means a header cell and is ignored.
        /// </summary>
        private void dgvEquipmentTransferDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    // Column names are upper-cased, so the comparisons below match regardless of
                    // the case used in the grid definition.
                    string colName = this.dgvEquipmentTransferDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                    if (colName == "DIVISIONNAME" || colName == "BRANCHNAME" || colName == "LOCATION" || colName == "EQUIPMENTGROUP")
                    {
                        this.checkLocationChanged(e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// Records the Close action for this form's login details transaction id when the window
        /// closes.
        /// </summary>
        private void winfEquipmentTransfer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                BLLGlobalFunction.InsertorUpdateInLoginDetailsTransaction(this.FormId, this.LoginDetailsTransactionId, GlobalRepository.FormAction.Close);
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// Entering the tab area locks the header fields through DisableHeaderControls.
        /// </summary>
        private void tabctrlTransactionTabs_Enter(object sender, EventArgs e)
        {
            try
            {
                this.DisableHeaderControls();
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// Clicking a location or group cell also re-evaluates Check. Unlike CellEndEdit, this
        /// handler ignores division and branch.
        /// </summary>
        private void dgvEquipmentTransferDetails_DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    string colName = this.dgvEquipmentTransferDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                    if (colName == "LOCATION" || colName == "EQUIPMENTGROUP")
                    {
                        this.checkLocationChanged(e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// In Edit or Copy mode, cancels editing of the key columns and Check on any row whose
        /// EquipmentTransfered flag is true, and shows a grid error. New mode skips this check.
        /// </summary>
        private void dgvEquipmentTransferDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Copy)
                {
                    if (e.ColumnIndex != -1 && e.RowIndex != -1)
                    {
                        string colName = this.dgvEquipmentTransferDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                        if (colName == "EQUIPMENTNAME" || colName == "BRANCHNAME" || colName == "DIVISIONNAME" || colName == "LOCATION" ||
                            colName == "EQUIPMENTGROUP" || colName == "CHECK")
                        {
                            if (Convert.ToBoolean(this.dgvEquipmentTransferDetails.DataGridView["EquipmentTransfered", e.RowIndex].Value))
                            {
                                this.dgvEquipmentTransferDetails.DataGridView.SetError(ResourceAccessor.GetString("NotAllowChange").Replace("<P1>", "value becuase equipment transfered again in further date"));
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// In Edit or Copy mode, marks the Location and EquipmentGroup cells read-only on rows
        /// whose EquipmentTransfered flag is true. This adds to the edit cancel in CellBeginEdit.
        /// </summary>
        private void dgvEquipmentTransferDetails_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Copy)
                {
                    if (e.ColumnIndex != -1 && e.RowIndex != -1)
                    {
                        if (Convert.ToBoolean(this.dgvEquipmentTransferDetails.DataGridView["EquipmentTransfered", e.RowIndex].Value))
                        {
                            dgvEquipmentTransferDetails.DataGridView["Location", e.RowIndex].ReadOnly = true;
                            dgvEquipmentTransferDetails.DataGridView["EquipmentGroup", e.RowIndex].ReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
            }
        }

        /// <summary>
        /// To initialize object and DataTables
        /// </summary>
        private void InitializeObjectAndDataTables()
        {
            try
            {
                // Gives both header fields empty objects, so code that reads them before GetObject
                // runs does not meet null.
                this.oEquipmentTransfer = new EquipmentTransfer();
                this.oEquipmentTransferForTraceInformation = new EquipmentTransfer();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To show only the general details tab page in transaction tab control
        /// </summary>
        private void SetTabPages()
        {
            try
            {
                // Removes every designer tab page and adds back only General Details, which holds
                // the equipment grid.
                this.tabctrlTransactionTabs.TabPages.Clear();
                this.tabctrlTransactionTabs.TabPages.AddRange(new TabPage[] { this.tabpgGeneralDetails });
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To generate columns in the equipment transfer details grid
        /// </summary>
        private void GenerateColumnsInGrids()
        {
            try
            {
                // Builds the grid columns for this form id and the EquipmentTransfer grid
                // definition.
                this.dgvEquipmentTransferDetails.DataGridView.GenerateColumns(ref this.pvdtEquipmentTransferDetails, this.FormId, GlobalRepository.GridNames.EquipmentTransfer, "SerialNo",
                                                                              false);
                // Check starts read-only, so in a new entry it changes only through
                // checkLocationChanged. EditEntry unlocks it.
                this.dgvEquipmentTransferDetails.DataGridView.Columns["Check"].ReadOnly = true;
                // Fills the Location and EquipmentGroup combo columns. This must follow
                // GenerateColumns because it looks the columns up by name.
                this.FetchColunmFromEquipmentMaster("Location");
                this.FetchColunmFromEquipmentMaster("EquipmentGroup");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  To check whether the transaction can be deleted
        /// </summary>
        private bool DeleteValidationCheck()
        {
            try
            {
                // Places no condition on deletion, so DeleteValidations passes. Deleting is
                // blocked instead by RetrieveEntry disabling btnDelete.
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// To Disable some of the header controls if user enter into transaction tab
        /// </summary>
        private void DisableHeaderControls()
        {
            try
            {
                // Locks the identifying header fields. The reference number stays editable except
                // in Delete mode.
                this.cboCompany.Enabled = false;
                this.cboBranch.Enabled = false;
                this.cboDivision.Enabled = false;
                this.cboCategory.Enabled = false;
                this.txtDocNo.Enabled = false;
                this.txtSerialNo.Enabled = false;
                this.dtpDocDate.Enabled = false;
                this.dtpRefDate.Enabled = false;

                if (this.CurrentMode != GlobalRepository.FormMode.Delete)
                {
                    this.txtRefNo.Enabled = true;
                }
                else
                {
                    this.txtRefNo.Enabled = false;
                }
                this.tabctrlTransactionTabs.Focus();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To show or hide the currency and conversion header controls
        /// </summary>
        /// <param name="enable"></param>
        private void RemoveExtraHeaderControls(bool enable)
        {
            try
            {
                // Sets the visibility of the currency and conversion controls as a group; the
                // constructor passes false to hide them all.
                this.cboCurrency.Visible = enable;
                this.txtBranchConversion.Visible = enable;
                this.txtCompanyConversion.Visible = enable;
                this.lblBaseCurrencyValue.Visible = enable;
                this.lblCurrency.Visible = enable;
                this.lblCompanyConversion.Visible = enable;
                this.lblBranchConversion.Visible = enable;
                this.lblCompnayCurrency.Visible = enable;
                this.lblBranchCurrency.Visible = enable;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passing true makes the grid editable and disables the search box and Go; passing false
        /// does the reverse. EditEntry passes true, while RetrieveEntry and AddValidations pass
        /// false.
        /// </summary>
        private void EnableDisableDetailControl(bool enable)
        {
            try
            {
                this.dgvEquipmentTransferDetails.DataGridView.ReadOnly = !enable;
                this.txtEquipmentName.Enabled = !enable;
                this.cmbtnGo.Enabled = !enable;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches the value list for one column from BLLEquipmentTransferDetails and binds it to
        /// the grid's combo column of the same name. That column serves as both value and display
        /// member. An empty result leaves the column without a list.
        /// </summary>
        private void FetchColunmFromEquipmentMaster(string colunmName)
        {
            try
            {
                DataTable dt = BLLEquipmentTransferDetails.GetColunmValues(this.FormId, colunmName);
                DataColumn dc = dt.Columns[colunmName];

                if (dc.Table.Rows.Count > 0)
                {
                    ((CMDataGridViewCMComboBoxColumn)this.dgvEquipmentTransferDetails.DataGridView.Columns[colunmName]).DataSource = dc.Table;
                    ((CMDataGridViewCMComboBoxColumn)this.dgvEquipmentTransferDetails.DataGridView.Columns[colunmName]).ValueMember = colunmName;
                    ((CMDataGridViewCMComboBoxColumn)this.dgvEquipmentTransferDetails.DataGridView.Columns[colunmName]).DisplayMember = colunmName;

                }


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets Check on a row when any current value differs from its Previous copy. Division and
        /// branch ids are compared as decimals, location and group as strings, in that order,
        /// stopping at the first difference. If all four match, Check is cleared. Example: same
        /// division and branch, PreviousLocation "Store A", Location "Store B" gives true.
        /// </summary>
        private void checkLocationChanged(int rowIndex)
        {
            try
            {
                if (Convert.ToDecimal(this.dgvEquipmentTransferDetails.DataGridView["PreviousDivisionMasterId", rowIndex].Value) !=
                    Convert.ToDecimal(this.dgvEquipmentTransferDetails.DataGridView["DivisionMasterId", rowIndex].Value))
                {
                    this.dgvEquipmentTransferDetails.DataGridView["Check", rowIndex].Value = true;
                    return;
                }

                if (Convert.ToDecimal(this.dgvEquipmentTransferDetails.DataGridView["PreviousBranchGodownMasterId", rowIndex].Value) !=
                    Convert.ToDecimal(this.dgvEquipmentTransferDetails.DataGridView["BranchGodownMasterId", rowIndex].Value))
                {
                    this.dgvEquipmentTransferDetails.DataGridView["Check", rowIndex].Value = true;
                    return;
                }

                if (this.dgvEquipmentTransferDetails.DataGridView["PreviousLocation", rowIndex].Value.ToString() !=
                    this.dgvEquipmentTransferDetails.DataGridView["Location", rowIndex].Value.ToString())
                {
                    this.dgvEquipmentTransferDetails.DataGridView["Check", rowIndex].Value = true;
                    return;
                }

                if (this.dgvEquipmentTransferDetails.DataGridView["PreviousEquipmentGroup", rowIndex].Value.ToString() !=
                    this.dgvEquipmentTransferDetails.DataGridView["EquipmentGroup", rowIndex].Value.ToString())
                {
                    this.dgvEquipmentTransferDetails.DataGridView["Check", rowIndex].Value = true;
                    return;
                }

                // Reached only when all four pairs match, so the row no longer counts as a
                // transfer.
                this.dgvEquipmentTransferDetails.DataGridView["Check", rowIndex].Value = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To set the id of form and retrieved form to MultimediaExplorer
        /// </summary>
        protected override void SetDocumentId()
        {
            try
            {
                // Passes the header's transfer id to the multimedia explorer as its document id.
                if (this.oEquipmentTransfer != null)
                {
                    this.MultimediaExplorerParameters.DocumentId = this.oEquipmentTransfer.EquipmentTransferId;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void SetOptions()
        {
            try
            {
                // Opens the options dialog modally for this form and disposes it once it closes.
                winfOptions ofrmOptions = new winfOptions(null, this.FormId, this, 0, 0);
                ofrmOptions.ShowDialog();
                ofrmOptions.Dispose();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To Clear Login Details Transaction Id
        /// </summary>
        protected override void ClearLoginDetailsTransactionId()
        {
            try
            {
                // Clears this form's login details transaction id against the EquipmentTransfer
                // table.
                BLLGlobalFunction.ClearLoginDetailsTransactionId("EquipmentTransfer", this.LoginDetailsTransactionId, null, 0);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To validate the header part for done the further process
        /// </summary>
        /// <returns>True -In success case that denotes form is success to go in next stage<br></br>
        /// In failure case that denotes form is failed in validate and stopped to go further process</returns>
        protected override bool HeaderValidation()
        {
            try
            {
                // Locks the same four header fields as the Go button when detail rows exist. It
                // returns true unless an exception is logged.
                if (this.pvdtEquipmentTransferDetails.Rows.Count > 0)
                {
                    this.cboCompany.Enabled = false;
                    this.cboBranch.Enabled = false;
                    this.cboDivision.Enabled = false;
                    this.dtpDocDate.Enabled = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
                return false;
            }
        }

        /// <summary>
        /// To retrieve the equipment transfer object from database based on the document details
        /// </summary>
        protected override bool GetObject()
        {
            try
            {
                // Looks up the document by number, company, branch, category and year. An id above
                // zero counts as found.
                this.oEquipmentTransfer = BLLEquipmentTransfer.GetObject(this.TransactionProperties.DocumentNo, this.TransactionProperties.CompanyMasterId,
                                                                        this.TransactionProperties.BranchGodownMasterId, this.TransactionProperties.CategoryMasterId,
                                                                        this.YearId);

                if (this.oEquipmentTransfer.EquipmentTransferId > 0)
                {
                    this.oEquipmentTransferForTraceInformation = new EquipmentTransfer();
                    // Keeps a separate copy of the loaded header for the later update call, and
                    // exposes the id to the template through TransactionId.
                    this.oEquipmentTransfer.CopyTo(this.oEquipmentTransferForTraceInformation);

                    this.TransactionId = this.oEquipmentTransfer.EquipmentTransferId;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override bool SaveEntry()
        {
            try
            {
                // The column list starts with EquipmentTransferId, followed by the header's user
                // defined field columns.
                this.oEquipmentTransfer.UDFColumnNames = "EquipmentTransferId," + BLLGlobalFunction.GetUdfColumnForHeader(this.UserDefinedFields);
                this.oEquipmentTransfer.UDFString = string.Empty;

                base.SaveCommonControls(this.oEquipmentTransfer);

                // Selects rows that are checked, not transferred again later, and differ in
                // branch, division, location or group. For example, a checked row whose only
                // change is its location is included; a checked row with no change is not. The
                // query is evaluated when AsDataView is called.
                EnumerableRowCollection<DataRow> dr = this.pvdtEquipmentTransferDetails.AsEnumerable().Where(
                    o => o.Field<bool>("Check") == true && o.Field<bool>("EquipmentTransfered") == false &&
                        (o.Field<decimal>("BranchGodownMasterId") != o.Field<decimal>("PreviousBranchGodownMasterId") ||
                        o.Field<decimal>("DivisionMasterId") != o.Field<decimal>("PreviousDivisionMasterId") ||
                        o.Field<string>("Location") != o.Field<string>("PreviousLocation") ||
                        o.Field<string>("EquipmentGroup") != o.Field<string>("PreviousEquipmentGroup")));

                if (this.CurrentMode == GlobalRepository.FormMode.New)
                {
                    this.oEquipmentTransfer.UDFString = BLLGlobalFunction.GetUdfString(this.UserDefinedFields, GlobalRepository.Mode.Insert);
                    // Inserts the header and the selected rows. Afterwards the document number is
                    // read back from the header object, and the returned flag is stored in
                    // DocumentNoExistsOrNot.
                    bool documentNoExistOrNot = BLLEquipmentTransfer.InsertOrUpdate(this.oEquipmentTransfer, dr.AsDataView().ToTable(), GlobalRepository.Mode.Insert,
                        this.CurrentMode, !this.DeletedNumber, this.FormId);
                    this.TransactionProperties.DocumentNo = this.oEquipmentTransfer.DocumentNo;
                    this.DocumentNoExistsOrNot = documentNoExistOrNot;
                }
                else if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Copy)
                {
                    this.oEquipmentTransfer.UDFString = BLLGlobalFunction.GetUdfString(this.UserDefinedFields, GlobalRepository.Mode.Update);
                    // An earlier save may have left a NewHeaderUDF table; it is removed first
                    // because a DataSet rejects a second table with the same name.
                    if (this.pvdsEquipmentTransferDetailsTraceInformation.Tables.Contains("NewHeaderUDF"))
                    {
                        this.pvdsEquipmentTransferDetailsTraceInformation.Tables.Remove("NewHeaderUDF");
                    }
                    // Renames the shared user defined field table before copying it, so the copy
                    // is stored under NewHeaderUDF.
                    this.UserDefinedFields.TableName = "NewHeaderUDF";
                    this.pvdsEquipmentTransferDetailsTraceInformation.Tables.Add(this.UserDefinedFields.Copy());

                    // Unchecked rows are the ones the user dropped. Their detail ids are joined,
                    // e.g. 12 and 15 give "12,15", and appended to the grid's own deleted ids for
                    // the update.
                    this.pvdtEquipmentTransferDetails.DefaultView.RowFilter = "Check = False";

                    string deletedUniqueids = string.Empty;                 

                    if (this.pvdtEquipmentTransferDetails.DefaultView.ToTable().Rows.Count > 0)
                    {
                        foreach (DataRow dr1 in this.pvdtEquipmentTransferDetails.DefaultView.ToTable().Rows)
                        {
                            deletedUniqueids = deletedUniqueids + dr1["EquipmentTransferDetailsId"].ToString() + ",";
                        }
                        deletedUniqueids = deletedUniqueids.Substring(0, deletedUniqueids.Length - 1);
                    }

                    this.pvdtEquipmentTransferDetails.DefaultView.RowFilter = "Check = True AND (DivisionMasterId <> PreviousDivisionMasterId OR BranchGodownMasterId <> PreviousBranchGodownMasterId OR Location <> PreviousLocation OR EquipmentGroup <> PreviousEquipmentGroup)";

                    this.oEquipmentTransfer.LoginDetailsTransactionId = 0;

                    // Updates with the edited header, its snapshot, the selected rows, the trace
                    // data set and the combined deleted ids.
                    BLLEquipmentTransfer.InsertOrUpdate(this.oEquipmentTransfer, this.oEquipmentTransferForTraceInformation, dr.AsDataView().ToTable(),
                                   this.pvdsEquipmentTransferDetailsTraceInformation, this.FormId, GlobalRepository.Mode.Update, this.CurrentMode, this.dgvEquipmentTransferDetails.DataGridView.DeletedUniqueIds + deletedUniqueids, this.SetupRow);
                    // Clears the default view's filter after the update so the view covers all
                    // rows again.
                    this.pvdtEquipmentTransferDetails.DefaultView.RowFilter = string.Empty;
                }

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To check weather common validation pass or not
        /// </summary>
        /// <returns>
        /// True if common validations all validations are succeed else function will determine false
        /// </returns>
        protected override bool AddValidations()
        {
            try
            {
                // In a new entry the grid is editable and the search box and Go are enabled; the
                // explicit ReadOnly = false keeps the grid editable after the helper call.
                this.EnableDisableDetailControl(false);
                this.dgvEquipmentTransferDetails.DataGridView.ReadOnly = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// To retrive the transaction from database for execute the further process ie., View, Edit, Copy, Delete and Print  
        /// </summary>
        protected override void RetrieveEntry()
        {
            try
            {
                // A fresh trace set for each retrieve, so tables from an earlier document are not
                // carried over.
                this.pvdsEquipmentTransferDetailsTraceInformation = new DataSet();
                this.DisableHeaderControls();
                this.EnableDisableDetailControl(false);
                // The header controls are locked and the detail controls set before the document's
                // values are loaded into the properties and controls.
                this.TransactionProperties.Set(this.oEquipmentTransfer);

                base.RetrieveCommonControl(this.oEquipmentTransfer);
                this.pvdtEquipmentTransferDetails.Load(BLLEquipmentTransferDetails.Get(this.oEquipmentTransfer.EquipmentTransferId, this.FormId).CreateDataReader());
                // Copies the loaded details into the trace set before any edit, keeping the values
                // as they were when retrieved.
                this.pvdsEquipmentTransferDetailsTraceInformation.Tables.Add(this.pvdtEquipmentTransferDetails.Copy());

                // The shared user defined field table is named OldHeaderUDF for this copy;
                // SaveEntry later renames it NewHeaderUDF for the edited copy.
                this.UserDefinedFields.TableName = "OldHeaderUDF";
                this.pvdsEquipmentTransferDetailsTraceInformation.Tables.Add(this.UserDefinedFields.Copy());

                // If any row was transferred again on a later document, Delete is disabled.
                if (this.pvdtEquipmentTransferDetails.AsEnumerable().Where(o => o.Field<bool>("EquipmentTransfered") == true).Count() > 0)
                {
                    this.btnDelete.Enabled = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To Delete the equipment transfer from database
        /// </summary>
        /// <returns></returns>
        protected override bool DeleteEntry()
        {
            try
            {
                // Deletes by transfer id; a failure is logged and reported as false.
                BLLEquipmentTransfer.Delete(this.oEquipmentTransfer.EquipmentTransferId);
                return true;
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                         true, this);
                return false;
            }
        }

        /// <summary>
        /// To validate the transaction before delete it from database
        /// </summary>
        /// <returns>True -In success case that denotes transaction is success to go in next stage<br></br>
        /// In failure case that denotes transaction is failed in validate and stopped to go further process</returns>
        protected override bool DeleteValidations()
        {
            try
            {
                return this.DeleteValidationCheck();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// To set the header control for Edit 
        /// </summary>
        protected override void EditEntry()
        {
            try
            {
                // Refreshes the snapshot so the update compares against the header as it stood
                // when editing began.
                this.oEquipmentTransfer.CopyTo(this.oEquipmentTransferForTraceInformation);
                this.DisableHeaderControls();
                this.EnableDisableDetailControl(true);
                // Check becomes editable only in Edit mode, so the user can untick rows; SaveEntry
                // sends unticked rows as deletions.
                this.dgvEquipmentTransferDetails.DataGridView.Columns["Check"].ReadOnly = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To do the some validation before go to edit the transaction
        /// </summary>
        /// <returns>True -In success case that denotes transaction can be go to edit<br></br>
        /// In failure case that denotes transaction is stopped to go in 'Edit' mode</returns> 
        protected override bool EditValidations()
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Common validations need to be done before new, edit
        /// </summary>
        /// <returns>
        /// True if common validations all validations are succeed else function will determine false
        /// </returns>
        protected override bool CommonValidations()
        {
            try
            {
                // Requires at least one checked row with a changed branch, division, location or
                // group. Unlike SaveEntry, this test does not exclude rows marked
                // EquipmentTransfered.
                bool validateFlag = false;


                EnumerableRowCollection<DataRow> dr = this.pvdtEquipmentTransferDetails.AsEnumerable().Where(
                    o => o.Field<bool>("Check") == true &&
                        (o.Field<decimal>("BranchGodownMasterId") != o.Field<decimal>("PreviousBranchGodownMasterId") ||
                        o.Field<decimal>("DivisionMasterId") != o.Field<decimal>("PreviousDivisionMasterId") ||
                        o.Field<string>("Location") != o.Field<string>("PreviousLocation") ||
                        o.Field<string>("EquipmentGroup") != o.Field<string>("PreviousEquipmentGroup")));

                // With no such row, shows the NoRecord message and stops before the template's own
                // checks run.
                if (dr.Count() == 0)
                {
                    this.ShowMessage(ResourceAccessor.GetString("NoRecord"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1, false);
                    validateFlag = false;
                    return false;
                }
                else
                {
                    validateFlag = true;
                }

                if (validateFlag)
                {
                    // The result then depends on the template's common validations.
                    if (base.CommonValidations())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                                                   true, this);
                return false;
            }
        }

        /// <summary>
        /// To Set the General Disable Control Reason if any restriction is there
        /// </summary>
        protected override void SetGeneralDisableControlReasons()
        {
            try
            {
                // Uses the same condition as the delete lock in RetrieveEntry. It fills the
                // ValidateUnadjustAmount message's <P1> and <P2> placeholders and registers the
                // result as a disable reason.
                if (this.pvdtEquipmentTransferDetails.AsEnumerable().Where(o => o.Field<bool>("EquipmentTransfered") == true).Count() > 0)
                {
                    this.SetDisableReason(ResourceAccessor.GetString("ValidateUnadjustAmount").Replace("<P1>", "Equipment has been transfered again in ").Replace("<P2>", "date"), false,
                        false, true, "Specific", false);
                }
            }
            catch (Exception ex)
            {
                VellaNo.Presentation.Windows.Controls.ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                                                   true, this);
            }
        }
    }
}
