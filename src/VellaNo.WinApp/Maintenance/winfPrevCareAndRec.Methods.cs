/*
 * Implements the transaction-form hooks for a preventive care and recovery document: opening the
 * options dialog, pointing the attachment explorer at the loaded record, enabling detail controls,
 * loading a record by document number, validating before save, and deleting or saving through
 * BLLPrevCareAndRec. Data flows from the three selectable detail tables (breakdown indent,
 * equipment care, equipment or parameter) and the srStockIssue item and batch tables into
 * InsertOrUpdate, filtered by their Selection column. GetObject fills oPrevCareAndRec and its
 * trace copy, which the later hooks read. SaveEntry takes different paths for Add and for Edit or
 * Delete. DeleteEntry and SaveEntry set FromSaveEntry before calling the business layer and clear
 * it again if that call throws.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using VellaNo.Global;
using static VellaNo.Global.GlobalRepository;
namespace VellaNo.Presentation.Windows.Maintenance
{
    public sealed partial class winfPrevCareAndRec
    {
        #region Protected Functions
        /// <summary>
        /// To Set Options 
        /// </summary>
        /// <returns>void</returns>
        protected override void SetOptions()
        {
            // Shows the options dialog modally for this form's FormId and disposes it once the
            // user closes it.
            try
            {
                winfOptions wfrmOption = new winfOptions(null, FormId, this, 0, 0);
                wfrmOption.ShowDialog();
                wfrmOption.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// To set documentid for getting attachments.
        /// </summary>
        /// <returns>void</returns>
        protected override void SetDocumentId()
        {
            // Leaves the previous DocumentId untouched when no record is loaded, so attachments
            // are looked up only for a loaded document.
            try
            {
                if (oPrevCareAndRec != null) MultimediaExplorerParameters.DocumentId = oPrevCareAndRec.PrevCareAndRecId;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// To Perform Add Validations 
        /// </summary>
        /// <returns>bool</returns>
        protected override bool AddValidations()
        {
            // Opens the detail grids, the three fetch buttons and the four filter radio buttons
            // for a new entry, then always reports success.
            try
            {
                EnableDisableDetailControl(true);
                btnGetDataBreakDownIndent.Enabled = btnGetDataEquipmentCareDetails.Enabled = btnGetDataEquipmentOrParameterWise.Enabled = true;
                rbtnEquipmentWiseParameter.Enabled = rbtnParameterWiseEquipment.Enabled = rbtnOnTodayDue.Enabled = rbtnTillTodayDue.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// To Perform Delete Validations 
        /// </summary>
        /// <returns>bool</returns>
        protected override bool DeleteValidations()
        {
            // Nothing blocks a delete here; the method returns true unless an exception is logged.
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// To Perform Edit Validations 
        /// </summary>
        /// <returns>bool</returns>
        protected override bool EditValidations()
        {
            // Nothing blocks an edit here; the method returns true unless an exception is logged.
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// To Perform Header Validations 
        /// </summary>
        /// <returns>bool</returns>
        protected override bool HeaderValidation()
        {
            // Locks the header controls once the header is accepted, then reports success.
            try
            {
                DisableHeaderControls();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// To Delete the Current Entry 
        /// </summary>
        /// <returns>bool</returns>
        protected override bool DeleteEntry()
        {
            try
            {
                // Raised before the delete so it is already set while the business call runs; the
                // catch clears it, so it stays true only after a delete that did not throw.
                FromSaveEntry = true;
                // The stock issue batch rows are passed with the header so their stock effect can
                // be removed together with the document.
                BLLPrevCareAndRec.Delete(oPrevCareAndRec, srStockIssue.BatchDetails);
                return true;
            }
            catch (Exception ex)
            {
                FromSaveEntry = false;
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Edits the entry.
        /// </summary>
        protected override void EditEntry()
        {
            try
            {
                EnableDisableDetailControl(true);
                // A count above zero turns DoNotEffectInventorialAccounts off; for example 2 gives
                // false and 0 gives true.
                if (BLLGlobalFunction.CheckDoNotEffectInventorialAccounts(TableName, oPrevCareAndRec.PrevCareAndRecId) > 0)
                    DoNotEffectInventorialAccounts = false;
                else
                    DoNotEffectInventorialAccounts = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// To Get Object 
        /// </summary>
        /// <returns>bool</returns>
        protected override bool GetObject()
        {
            try
            {
                // Reset on every load so a reading flag from an earlier document does not carry
                // over.
                isNextReadingTaken = false;
                // The document number is parsed from the text box; a non-numeric value throws, and
                // the catch logs it and returns false.
                oPrevCareAndRec = BLLPrevCareAndRec.GetObject(Convert.ToInt32(txtDocNo.Text), TransactionProperties.CompanyMasterId, TransactionProperties.BranchGodownMasterId, TransactionProperties.CategoryMasterId, YearId);
                // A PrevCareAndRecId of zero or less is treated as no record found, and the method
                // returns false.
                if (oPrevCareAndRec.PrevCareAndRecId > 0)
                {
                    // The loaded values are copied into the trace object, which SaveEntry later
                    // passes to InsertOrUpdate in Edit and Delete mode.
                    oPrevCareAndRec.CopyTo(oPrevCareAndRecTraceInformation);
                    TransactionId = oPrevCareAndRec.PrevCareAndRecId;
                    FinancialPostingOption = oPrevCareAndRec.FinancialPostingOption;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }


        /// <summary>
        /// To Perform Common Validations
        /// </summary>
        /// <returns>bool</returns>
        protected override bool CommonValidations()
        {
            try
            {
                bool IsDataRow;

                // Save is allowed only if at least one of the three detail tables has a selected
                // row; the later tables are checked only while nothing has been found.
                IsDataRow = (pvdtBreakDownIndentDetails.AsEnumerable().Where(o => o.Field<bool>("Selection")).Count() > 0);
                if (!IsDataRow)
                    IsDataRow = (pvdtEquipmentCareDetails.AsEnumerable().Where(o => o.Field<bool>("Selection")).Count() > 0);
                if (!IsDataRow)
                    IsDataRow = (pvdtEquipmentOrParameter.AsEnumerable().Where(o => o.Field<bool>("Selection")).Count() > 0);

                if (!IsDataRow)
                {
                    ShowMessage(ResourceAccessor.GetString("NoDataSaveValidation"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }

                // A selected breakdown indent row whose status is still "None" stops the save with
                // an error on that grid.
                var varColEnum = pvdtBreakDownIndentDetails.AsEnumerable().Where(o => o.Field<bool>("Selection") == true);
                if (varColEnum.Where(o => o.Field<string>("RecoveryStatusCaption") == "None").Count() > 0)
                {
                    dgvBreakDownIndentDetails.DataGridView.SetError(ResourceAccessor.GetString("FirstSelection").Replace("<P1>", " Select Status"));
                    return false;
                }

                string StartUsingDate = "";
                string CareStartDate = "";
                int FilteredRowIndex = 0;
                bool blnCommon = true;
                // The current row filter is kept so it can be put back on each exit from the loop
                // below.
                string lvRowFilter = pvdtEquipmentCareDetails.DefaultView.RowFilter;
                if (pvdtEquipmentCareDetails.Select("Selection = true").Length != 0)
                {
                    var dataRowarr = pvdtEquipmentCareDetails.Select("Selection = true");
                    foreach (DataRow drw in dataRowarr)
                    {
                        if (drw.RowState != DataRowState.Deleted && drw.RowState != DataRowState.Detached)
                        {
                            StartUsingDate = drw["StartToUseFromDate"].ToString();
                            CareStartDate = drw["StartDateTime"].ToString();
                            // For example, a care start of 01 Jan against an equipment
                            // start-to-use date of 05 Jan fails and reports that date.
                            if (Convert.ToDateTime(CareStartDate) < Convert.ToDateTime(StartUsingDate))
                            {
                                dgvEquipmentCareDetails.DataGridView.SetError(ResourceAccessor.GetString("Information").Replace("<P1>", "Start Date Time should be greater then or equal to Equipment Start Using From Date " + Convert.ToDateTime(StartUsingDate).ToString("dd MMM yyy")));
                                pvdtEquipmentCareDetails.DefaultView.RowFilter = lvRowFilter;
                                return false;
                            }
                        }
                        // The view is narrowed to this one row, so in the filtered grid it always
                        // sits at index 0; that is why FilteredRowIndex stays 0.
                        pvdtEquipmentCareDetails.DefaultView.RowFilter = "UniqueId = " + drw["UniqueId"].ToString();
                        // Both the start and end date cells of the row must pass ValidateCell, and
                        // the first failure restores the filter and stops.
                        blnCommon = ValidateCell(dgvEquipmentCareDetails, FilteredRowIndex, "StartDateTime", drw["StartDateTime"].ToString(), true);
                        if (!blnCommon) { pvdtEquipmentCareDetails.DefaultView.RowFilter = lvRowFilter; return false; }
                        blnCommon = ValidateCell(dgvEquipmentCareDetails, FilteredRowIndex, "EndDateTime", drw["EndDateTime"].ToString(), true);
                        if (!blnCommon) { pvdtEquipmentCareDetails.DefaultView.RowFilter = lvRowFilter; return false; }
                    }
                    pvdtEquipmentCareDetails.DefaultView.RowFilter = lvRowFilter;
                }

                //Batch-wise Validation
                if (srStockIssue.ItemDetail.Rows.Count > 0)
                {
                    foreach (DataRow dr in srStockIssue.ItemDetail.Select())
                    {
                        // Only item rows with an item and a positive quantity are checked, and
                        // blank quantities are skipped.
                        if (!string.IsNullOrEmpty(dr["Quantity"].ToString()) && Convert.ToDecimal(dr["ItemMasterId"]) > 0 && Convert.ToDecimal(dr["Quantity"]) > 0)
                        {
                            // Items not maintained as WIP need at least one batch row that points
                            // to the item's UniqueId and has a positive quantity.
                            if ((StockMaintain)Enum.Parse(typeof(StockMaintain), dr["StockMaintain"].ToString(), true) != StockMaintain.WIP)
                            {
                                DataRow[] drIssueBatchDetails = srStockIssue.BatchDetails.Select("ReferenceUniqueId = " + dr["UniqueId"] + " AND Quantity > 0");
                                if (drIssueBatchDetails.Length == 0)
                                {
                                    tabctrlTransactionTabs.SelectedTab = tabpgStockIssue;
                                    srStockIssue.DetailGrid.DataGridView.Focus();
                                    ShowMessage(ResourceAccessor.GetString("SelectBatch") + "ItemCode : " + dr["ItemCode"].ToString() + ", ItemName : " + dr["ItemName"].ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                    return false;
                                }
                            }
                            // True when no batch row of this item has GodownMasterId 0, not
                            // counting rows flagged as Service, which need no godown.
                            bool boolIsGodownSelected = srStockIssue.BatchDetails.AsEnumerable().Where(o => o.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dr["UniqueId"]) && o.Field<decimal>("GodownMasterId") == 0 && Convert.ToByte(o.Field<object>("StockMaintainBaseServiceOrCapitalGoods")) != Convert.ToByte(StockMaintainBaseServiceOrCapitalGoods.Service)).Count() <= 0;

                            // A missing godown switches to the stock issue tab and flags the item
                            // by serial number, code and name.
                            if (!boolIsGodownSelected)
                            {
                                tabctrlTransactionTabs.SelectedTab = tabpgStockIssue;
                                srStockIssue.BatchSelectedGrid.DataGridView.Focus();
                                srStockIssue.BatchSelectedGrid.DataGridView.SetError(ResourceAccessor.GetString("BlankGodownNameValidation").Replace("<P1>", " Sr. No.: " + dr["SerialNo"].ToString() + ", Item Code : " + dr["ItemCode"].ToString() + ", Item Name : " + dr["ItemName"].ToString()));
                                return false;
                            }
                        }
                    }
                }
                // The base form's validations run only after every check here has passed.
                return base.CommonValidations();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// To Save the entry 
        /// </summary>
        /// <returns>bool</returns>
        protected override bool SaveEntry()
        {
            try
            {
                // Finance amounts are recalculated first so that the gross and net totals read
                // from ttTaxStructure are current.
                CalculateFinanceAmount();
                oPrevCareAndRec.GrossAmount = ttTaxStructure.GrossAmount;
                oPrevCareAndRec.NetAmount = ttTaxStructure.NetAmount;
                // The engineer's id comes from the AccountMaster object in the text box Tag, or
                // else from the Tag converted to a number.
                if (txtServiceEngineer.Tag is AccountMaster)
                {
                    oPrevCareAndRec.ServiceEngineerAccountMasterId = ((AccountMaster)txtServiceEngineer.Tag).AccountMasterId;
                }
                else if (txtServiceEngineer.Tag != (object)string.Empty || txtServiceEngineer.Tag == null)
                {
                    oPrevCareAndRec.ServiceEngineerAccountMasterId = Convert.ToDecimal(txtServiceEngineer.Tag);
                }
                // Set before the business call and cleared in the catch, as in DeleteEntry.
                FromSaveEntry = true;
                //Get Header Udf
                oPrevCareAndRec.UDFColumnNames = "PrevCareAndRecId," + BLLGlobalFunction.GetUdfColumnForHeader(this.UserDefinedFields);
                oPrevCareAndRec.UDFString = string.Empty;

                SaveCommonControls(oPrevCareAndRec);
                oPrevCareAndRec.LoginDetailsTransactionId = LoginDetailsTransactionId;
                if (this.CurrentMode == FormMode.Add)
                {
                    //Get Udf String
                    oPrevCareAndRec.UDFString = BLLGlobalFunction.GetUdfString(this.UserDefinedFields, Mode.Save);

                    // In Add mode only selected rows of each detail table are sent to the business
                    // layer.
                    EnumerableRowCollection<DataRow> varColObjBreakDownIndentDetails = pvdtBreakDownIndentDetails.AsEnumerable().Where(o => o.Field<bool>("Selection"));
                    EnumerableRowCollection<DataRow> varColEquipmentCareDetails = pvdtEquipmentCareDetails.AsEnumerable().Where(o => o.Field<bool>("Selection"));
                    EnumerableRowCollection<DataRow> varColEquipmentOrParameter = pvdtEquipmentOrParameter.AsEnumerable().Where(o => o.Field<bool>("Selection"));
                    // Issue rows are sent only if they are not deleted, have an item and a
                    // positive quantity, and have at least one batch row referencing their
                    // UniqueId.
                    EnumerableRowCollection<DataRow> varColIssueDetails = srStockIssue.ItemDetail.AsEnumerable().Where(i => i.RowState != DataRowState.Deleted).Where(i => i.Field<decimal>("ItemMasterId") > 0 && i.Field<decimal>("Quantity") > 0 && srStockIssue.BatchDetails.AsEnumerable().Where(b => b.Field<int>("ReferenceUniqueId") == i.Field<int>("UniqueId")).Count() > 0);

                    // The business call returns a flag that is stored in DocumentNoExistsOrNot,
                    // and the mode string is "EquipmentWise" when that radio button is checked,
                    // otherwise "ParameterWise".
                    bool DocumentNoExistsOrNot = BLLPrevCareAndRec.InsertOrUpdate(oPrevCareAndRec, varColObjBreakDownIndentDetails.AsDataView().ToTable(), varColEquipmentCareDetails.AsDataView().ToTable(), varColEquipmentOrParameter.AsDataView().ToTable(), varColIssueDetails.AsDataView().ToTable(), srStockIssue.BatchDetails,
                                                                                    FinanceEffect, CostCenterWiseFinance, Mode.Save, this.CurrentMode, !DeletedNumber, TransactionProperties,
                                                                                    FormId, ttTaxStructure.LandedAmountWithoutItemLevel, (rbtnEquipmentWiseParameter.Checked ? "EquipmentWise" : "ParameterWise"), TableName, DocumentType.ToString(), FixedAssetAllocation, DoNotEffectInventorialAccounts);
                    // The document number is read back from oPrevCareAndRec after the insert.
                    TransactionProperties.DocumentNo = oPrevCareAndRec.DocumentNo;
                    this.DocumentNoExistsOrNot = DocumentNoExistsOrNot;
                }
                else if (this.CurrentMode == FormMode.Edit || this.CurrentMode == FormMode.Delete)
                {
                    // The UDF trace dataset is created when needed, and the current UDF table is
                    // added to it once under the name NewHeaderUDF; this also renames
                    // this.UserDefinedFields.
                    if (pvdsPrevCareAndRecUDFTraceInformation == null)
                        pvdsPrevCareAndRecUDFTraceInformation = new System.Data.DataSet();
                    if (!pvdsPrevCareAndRecUDFTraceInformation.Tables.Contains("NewHeaderUDF"))
                    {
                        this.UserDefinedFields.TableName = "NewHeaderUDF";
                        pvdsPrevCareAndRecUDFTraceInformation.Tables.Add(this.UserDefinedFields.Copy());
                    }
                    //Get Udf String
                    oPrevCareAndRec.UDFString = BLLGlobalFunction.GetUdfString(this.UserDefinedFields, Mode.Update);
                    // Maps each detail table name to the unique ids of rows deleted in its grid,
                    // for batch details and finance details.
                    Hashtable ht = new Hashtable();
                    ht.Add("PrevCareAndRecStockIssueBatchDetails", srStockIssue.BatchSelectedGrid.DataGridView.DeletedUniqueIds);
                    ht.Add("PrevCareAndRecFinanceDetails", dgvFinanceEffect.DataGridView.DeletedUniqueIds);

                    //To Get Breakdown Indent Details
                    EnumerableRowCollection<DataRow> varColObjBreakDownIndentDetails = pvdtBreakDownIndentDetails.AsEnumerable().Where(o => o.Field<bool>("Selection") || o.Field<decimal>("PrevCareAndRecDetailsId") > 0);
                    EnumerableRowCollection<DataRow> varColEquipmentCareDetails = pvdtEquipmentCareDetails.AsEnumerable().Where(o => o.Field<bool>("Selection") || o.Field<decimal>("PrevCareAndRecDetailsId") > 0);
                    EnumerableRowCollection<DataRow> varColEquipmentOrParameter = pvdtEquipmentOrParameter.AsEnumerable().Where(o => o.Field<bool>("Selection") || o.Field<decimal>("PrevCareAndRecDetailsId") > 0);
                    // Issue rows that already carry a UniqueIssueDetailsId are kept whatever their
                    // quantity; new rows need an item, a positive quantity and a batch row.
                    EnumerableRowCollection<DataRow> varColItemDetails = srStockIssue.ItemDetail.AsEnumerable().Where(i => i.RowState != DataRowState.Deleted).Where(i => i.Field<decimal>("UniqueIssueDetailsId") > 0 || (i.Field<decimal>("ItemMasterId") > 0 && i.Field<decimal>("Quantity") > 0 && srStockIssue.BatchDetails.AsEnumerable().Where(b => b.Field<int>("ReferenceUniqueId") == i.Field<int>("UniqueId")).Count() > 0));

                    // This overload also receives the trace object, the trace datasets, SetupRow
                    // and the deleted-id map, which the Add call does not pass.
                    BLLPrevCareAndRec.InsertOrUpdate(oPrevCareAndRec, varColObjBreakDownIndentDetails.AsDataView().ToTable(), varColEquipmentCareDetails.AsDataView().ToTable(), varColEquipmentOrParameter.AsDataView().ToTable(), varColItemDetails.AsDataView().ToTable(), srStockIssue.BatchDetails,
                                        FinanceEffect, CostCenterWiseFinance, oPrevCareAndRecTraceInformation, pvdsPrevCareAndRecTraceInformation,
                                         pvdsPrevCareAndRecUDFTraceInformation, Mode.Update, this.CurrentMode, FormId, SetupRow,
                                         TransactionProperties, ht, ttTaxStructure.LandedAmountWithoutItemLevel, (rbtnEquipmentWiseParameter.Checked ? "EquipmentWise" : "ParameterWise"), TableName, DocumentType.ToString(), FixedAssetAllocation, DoNotEffectInventorialAccounts);
                }
                // Returning true means only that no exception was thrown; any failure from the
                // business layer is logged in the catch and returns false.
                return true;
            }
            catch (Exception ex)
            {
                FromSaveEntry = false;
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }
        #endregion
    }
}
