/*
 * Loading, editing and validation logic for the preventive care and recording maintenance form.
 * RetrieveEntry loads a saved document: the breakdown indent, equipment care and
 * equipment/parameter detail tables, the stock issue items and batches, and the finance effect. It
 * also keeps copies as trace snapshots and blocks deletion when later documents depend on this
 * one. The tab handlers record which detail row the stock issue tab is working against, in
 * tabpgStockIssue.Tag and lblEquipmentTitle.Tag, and filter the stock issue grids to that row. New
 * item rows are stamped with that link when editing starts. Validating checks each item quantity
 * against the purity-weighted total of its batches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Data;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;

namespace VellaNo.Presentation.Windows.Maintenance
{
    public sealed partial class winfPrevCareAndRec
    {
        /// <summary>
        /// Fills the form from the already loaded oPrevCareAndRec header. Each detail table is kept
        /// as the same bound instance and refilled, and a copy of each is stored for trace
        /// information. Item and batch rows are linked back to their detail rows, and delete is
        /// locked when forward documents or later readings exist. Each step depends on tables
        /// filled by earlier steps, so the order matters.
        /// </summary>
        protected override void RetrieveEntry()
        {
            try
            {
                base.RetrieveCommonControl(this.oPrevCareAndRec);
                // A new trace dataset is created on every retrieve, so the snapshot holds only the
                // tables added below for this document.
                pvdsPrevCareAndRecTraceInformation = new DataSet();
                this.DisableHeaderControls();
                this.EnableDisableDetailControl(false);

                // The text box shows the engineer's name, and its Tag holds the engineer id as a
                // string.
                this.txtServiceEngineer.Text = this.oPrevCareAndRec.ServiceEngineerAccountMasterName.ToString();
                this.txtServiceEngineer.Tag = this.oPrevCareAndRec.ServiceEngineerAccountMasterId.ToString();

                // The party for the transaction is the service engineer, so base-level transaction
                // logic uses the same account shown in the header.
                base.TransactionProperties.PartyAccountMasterId = this.oPrevCareAndRec.ServiceEngineerAccountMasterId;

                // One call returns a dataset whose tables are read by name below. Each of the
                // detail tables comes from this single result.
                DataSet lvdsPrevCareAndRecDetails = BLLPrevCareAndRecDetails.Get(this.oPrevCareAndRec.PrevCareAndRecId, base.FormId);
                // Clear followed by Load replaces the rows while keeping the same DataTable
                // object. The Copy added to the trace dataset holds the rows as loaded, apart from
                // the live table.
                this.pvdtBreakDownIndentDetails.Clear();
                this.pvdtBreakDownIndentDetails.Load(lvdsPrevCareAndRecDetails.Tables["PrvCareAndRcvBreakDownIndentDetails"].CreateDataReader());
                this.pvdsPrevCareAndRecTraceInformation.Tables.Add(this.pvdtBreakDownIndentDetails.Copy());

                this.pvdtEquipmentCareDetails.Clear();
                this.pvdtEquipmentCareDetails.Load(lvdsPrevCareAndRecDetails.Tables["PrvCareAndRcvEquipmentCareDetails"].CreateDataReader());
                this.pvdsPrevCareAndRecTraceInformation.Tables.Add(this.pvdtEquipmentCareDetails.Copy());

                this.pvdtEquipmentCareEquipmentDetails.Clear();
                // Builds the distinct equipment list from the care rows. ToTable(true, ...) keeps
                // one row per distinct id/name/code combination. For example, three care rows for
                // equipment 7 and two for equipment 9 give two rows.
                this.pvdtEquipmentCareEquipmentDetails.Load(this.pvdtEquipmentCareDetails.DefaultView.ToTable(true, "EquipmentMasterId", "EquipmentName", "EquipmentCode").CreateDataReader());

                this.pvdtEquipmentOrParameterPending.Clear();
                // Pending rows are loaded for display and for choosing the radio button below, but
                // are not added to the trace dataset.
                this.pvdtEquipmentOrParameterPending.Load(lvdsPrevCareAndRecDetails.Tables["PrvCareAndRcvEquipmentOrParameterPending"].CreateDataReader());

                this.pvdtEquipmentOrParameter.Clear();
                this.pvdtEquipmentOrParameter.Load(lvdsPrevCareAndRecDetails.Tables["PrvCareAndRcvEquipmentOrParameter"].CreateDataReader());
                this.pvdsPrevCareAndRecTraceInformation.Tables.Add(this.pvdtEquipmentOrParameter.Copy());

                // The radio buttons are set only when pending rows exist. Equipment-wise is chosen
                // if at least one pending row has TableName "EquipmentWise"; otherwise
                // parameter-wise is chosen. With no pending rows, both buttons keep their current
                // state.
                if (lvdsPrevCareAndRecDetails.Tables["PrvCareAndRcvEquipmentOrParameterPending"].Rows.Count > 0)
                {
                    this.rbtnEquipmentWiseParameter.Checked = lvdsPrevCareAndRecDetails.Tables["PrvCareAndRcvEquipmentOrParameterPending"].AsEnumerable().Where<DataRow>(o => o.Field<string>("TableName") == "EquipmentWise").Count() > 0;
                    this.rbtnParameterWiseEquipment.Checked = !this.rbtnEquipmentWiseParameter.Checked;
                }

                // The column expressions are saved before Load and put back afterwards, so the
                // item table's computed columns have their expressions again once the rows are
                // loaded.
                Hashtable lvhtExpression = GlobalRepository.GetExpressions(this.srStockIssue.ItemDetail.Columns);
                this.srStockIssue.ItemDetail.Load(BLLPrevCareAndRecStockIssueDetails.Get(this.oPrevCareAndRec.PrevCareAndRecId, base.FormId).CreateDataReader());
                GlobalRepository.SetExpressions(lvhtExpression, this.srStockIssue.ItemDetail.Columns);
                this.pvdsPrevCareAndRecTraceInformation.Tables.Add(this.srStockIssue.ItemDetail.Copy());

                // The same hashtable is cleared and reused to hold the batch table's expressions.
                lvhtExpression.Clear();
                lvhtExpression = GlobalRepository.GetExpressions(this.srStockIssue.BatchDetails.Columns);
                this.srStockIssue.BatchDetails.Load(BLLPrevCareAndRecStockIssueBatchDetails.Get(this.oPrevCareAndRec.PrevCareAndRecId, base.FormId).CreateDataReader());
                GlobalRepository.SetExpressions(lvhtExpression, this.srStockIssue.BatchDetails.Columns);
                this.pvdsPrevCareAndRecTraceInformation.Tables.Add(this.srStockIssue.BatchDetails.Copy());

                // Links each item row to the detail row it was issued against. IssueAgainst
                // selects the source table, and the row with the same PrevCareAndRecDetailsId
                // supplies its UniqueId as ReferenceUniqueId. The default branch covers every
                // other IssueAgainst value, such as "EquipmentOrParameter". If no row matches,
                // First() throws and the catch below ends the retrieve.
                foreach (DataRow dr in this.srStockIssue.ItemDetail.Rows)
                {
                    DataRow[] ldrsBatchSelected;

                    switch (dr["IssueAgainst"].ToString())
                    {
                        case "BreakDownIndent":
                            dr["ReferenceUniqueId"] = this.pvdtBreakDownIndentDetails.AsEnumerable()
                                .Where(o => o.Field<decimal>("PrevCareAndRecDetailsId") == Convert.ToDecimal(dr["PrevCareAndRecDetailsId"])).First().Field<int>("UniqueId");
                            break;
                        case "EquipmentCare":
                            dr["ReferenceUniqueId"] = this.pvdtEquipmentCareDetails.AsEnumerable()
                                .Where(o => o.Field<decimal>("PrevCareAndRecDetailsId") == Convert.ToDecimal(dr["PrevCareAndRecDetailsId"])).First().Field<int>("UniqueId");
                            break;
                        default:
                            dr["ReferenceUniqueId"] = this.pvdtEquipmentOrParameter.AsEnumerable()
                                .Where(o => o.Field<decimal>("PrevCareAndRecDetailsId") == Convert.ToDecimal(dr["PrevCareAndRecDetailsId"])).First().Field<int>("UniqueId");
                            break;
                    }


                    // Batches are linked one level lower: each batch of this item takes the item's
                    // UniqueId as its ReferenceUniqueId. The tab filter and the Validating sum
                    // both rely on this item-to-detail and batch-to-item chain.
                    ldrsBatchSelected = this.srStockIssue.BatchDetails.Select("UniqueIssueDetailsId = " + dr["UniqueIssueDetailsId"]?.ToString());
                    foreach (DataRow dr1 in ldrsBatchSelected) dr1["ReferenceUniqueId"] = dr["UniqueId"];
                }

                this.srStockIssue.DetailGrid.DataGridView.SelectedBatchInViewMode = this.srStockIssue.BatchDetails;

                // Finance rows are loaded only when a posting option is set. They are read with
                // FinancialEffectFormWiseId rather than FormId, and the column expressions are
                // saved and restored as for the stock tables.
                if (this.oPrevCareAndRec.FinancialPostingOption != 0)
                {
                    lvhtExpression.Clear();
                    lvhtExpression = GlobalRepository.GetExpressions(base.FinanceEffect.Columns);
                    base.FinanceEffect.Clear();
                    base.FinanceEffect.Load(BLLPrevCareAndRecFinanceDetails.Get(this.oPrevCareAndRec.PrevCareAndRecId, base.TransactionProperties.FinancialEffectFormWiseId).CreateDataReader());
                    GlobalRepository.SetExpressions(lvhtExpression, base.FinanceEffect.Columns);
                    this.pvdsPrevCareAndRecTraceInformation.Tables.Add(base.FinanceEffect.Copy());
                }

                // Runs after all item, batch and finance rows are in place, so the totals cover
                // the whole document.
                base.CalculateFinanceAmount();

                //For TraceInformation
                this.oPrevCareAndRecTraceInformation = new PrevCareAndRec();
                // Header values are copied into a separate PrevCareAndRec object kept for trace
                // information.
                this.oPrevCareAndRec.CopyTo(this.oPrevCareAndRecTraceInformation);

                this.pvdsPrevCareAndRecUDFTraceInformation = new DataSet();
                // The stored UDF values are written into the base UDF table, which is renamed
                // "OldHeaderUDF" before its copy goes into the UDF trace dataset.
                BLLUserDefFields.IterateUdfValue(base.UserDefinedFields, this.oPrevCareAndRec.UserDefinedFields);
                base.UserDefinedFields.TableName = "OldHeaderUDF";
                this.pvdsPrevCareAndRecUDFTraceInformation.Tables.Add(base.UserDefinedFields.Copy());


                // Delete is disabled if any row in any of the three detail tables has
                // ForwardDocCreated set. Each later check runs only when the earlier ones found
                // nothing.
                bool forwardDocCreated = this.pvdtEquipmentCareDetails.AsEnumerable().Where<DataRow>(o => o.Field<bool>("ForwardDocCreated") == true).Count() > 0 ? true : false;

                if (!forwardDocCreated)
                    forwardDocCreated = this.pvdtEquipmentOrParameter.AsEnumerable().Where<DataRow>(o => o.Field<bool>("ForwardDocCreated") == true).Count() > 0 ? true : false;

                if (!forwardDocCreated)
                    forwardDocCreated = this.pvdtBreakDownIndentDetails.AsEnumerable().Where<DataRow>(o => o.Field<bool>("ForwardDocCreated") == true).Count() > 0 ? true : false;

                if (forwardDocCreated)
                    this.btnDelete.Enabled = false;

                // Once equipment care rows exist, the due-date choice that produced them can no
                // longer be switched.
                if (this.pvdtEquipmentCareDetails.Rows.Count > 0)
                {
                    this.rbtnOnTodayDue.Enabled = false;
                    this.rbtnTillTodayDue.Enabled = false;
                }

                // Counts detail rows of later documents (higher PrevCareAndRecId) that share an
                // equipment with this document's details. For example, if this document is 40 with
                // equipment 7 and document 52 also lists equipment 7, the count is at least 1.
                // Delete is then disabled, and isNextReadingTaken is set for
                // SetGeneralDisableControlReasons.
                if (this.pvdtEquipmentOrParameter.AsEnumerable().Count() > 0)
                {
                    String lvsQuery = " SELECT COUNT(1) FROM PrevCareAndRecDetails PCD";
                    lvsQuery = lvsQuery + " INNER JOIN PrevCareAndRecDetails PCD1";
                    lvsQuery = lvsQuery + " ON PCD1.EquipmentMasterId = PCD.EquipmentMasterId";
                    lvsQuery = lvsQuery + " WHERE PCD.PrevCareAndRecId = " + this.oPrevCareAndRec.PrevCareAndRecId.ToString();
                    lvsQuery = lvsQuery + " AND PCD.PrevCareAndRecId < PCD1.PrevCareAndRecId";

                    object lvoGetCount = BLLGlobalFunction.ExecuteQuery(lvsQuery, VellaNo.Global.GlobalRepository.Execute.Scaler);
                    if (Convert.ToInt16(lvoGetCount) > 0)
                    {
                        this.btnDelete.Enabled = false;
                        this.isNextReadingTaken = true;
                    }
                }
                // Focus Transaction Tab
                base.tabctrlTransactionTabs.Focus();
            }
            catch (Exception ex)
            {
                // Any failure is logged with the assembly name, and the remaining retrieve steps
                // are skipped.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Registers the reasons shown for disabled actions, using the tables loaded by
        /// RetrieveEntry. A forward document in a detail table adds a "Specific" reason.
        /// isNextReadingTaken, which only RetrieveEntry sets here, adds a "Delete" reason. The same
        /// three ForwardDocCreated checks drive the delete lock in RetrieveEntry.
        /// </summary>
        protected override void SetGeneralDisableControlReasons()
        {
            try
            {
                Boolean lblnValidationStatus = this.pvdtBreakDownIndentDetails.AsEnumerable().Where<DataRow>(o => o.Field<bool>("ForwardDocCreated") == true).Count() > 0 ? true : false;
                // The <P1> and <P2> placeholders in the resource text are replaced with the
                // wording for this case.
                if (lblnValidationStatus)
                    base.SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonAgainst").Replace("<P1>", "another preventive care entry done").Replace("<P2>", "breakdown indent"), false, false, true, "Specific", false);

                lblnValidationStatus = this.pvdtEquipmentCareDetails.AsEnumerable().Where<DataRow>(o => o.Field<bool>("ForwardDocCreated") == true).Count() > 0 ? true : false;
                if (lblnValidationStatus)
                    base.SetDisableReason(ResourceAccessor.GetString("EditValidation").Replace("<P1>", "value becuase next reading has been taken, Equipment Care"), false, false, true, "Specific", false);

                lblnValidationStatus = this.pvdtEquipmentOrParameter.AsEnumerable().Where<DataRow>(o => o.Field<bool>("ForwardDocCreated") == true).Count() > 0 ? true : false;
                if (lblnValidationStatus)
                    base.SetDisableReason(ResourceAccessor.GetString("EditValidation").Replace("<P1>", "value becuase next reading has been taken, Equipment Or Parameter Wise"), false, false, true, "Specific", false);

                if (this.isNextReadingTaken)
                    base.SetDisableReason(ResourceAccessor.GetString("DeleteCancellation").Replace("<P1>", "this document becuase next reading has been taken, Equipment Or Parameter Wise"), false, false, true, "Delete", false);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Both overrides are empty, so the form applies and removes no item-level tax structure.
        /// </summary>
        protected override void RemoveItemLevelTaxStructure() { }
        protected override void SetItemLevelTaxStructure() { }

        /// <summary>
        /// Before leaving the stock issue control, each item's quantity must match the
        /// purity-weighted total of its batches. For example, batches of 10 at purity 90 and 2 at
        /// purity 100 give 9 + 2 = 11. An item quantity of 11 passes and 11.5 fails; differences up
        /// to 0.001 are allowed.
        /// </summary>
        private void srStockIssue_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Commits the edit in progress so the value just typed is already in ItemDetail
                // when it is compared.
                this.srStockIssue.DetailGrid.DataGridView.BindingContext[this.srStockIssue.DetailGrid.DataGridView.DataSource].EndCurrentEdit();
                // Select() with no filter returns every row, not just those visible under the
                // tab's RowFilter, so items for all detail rows are checked.
                foreach (DataRow dr in this.srStockIssue.ItemDetail.Select())
                {
                    // Batches are matched to the item through ReferenceUniqueId, which
                    // RetrieveEntry sets to the item's UniqueId. An item with no batches sums to
                    // 0.
                    Decimal lvdcReferenceQuantity = this.srStockIssue.BatchDetails.AsEnumerable().Where<DataRow>(o => o.Field<int>("ReferenceUniqueId") == Convert.ToInt32(dr["UniqueId"])).Sum(o => o.Field<Decimal>("Quantity") * o.Field<Decimal>("Purity") / 100);
                    if (!Convert.IsDBNull(lvdcReferenceQuantity) && Convert.ToDecimal(dr["Quantity"]) != lvdcReferenceQuantity && Math.Abs(lvdcReferenceQuantity - Convert.ToDecimal(dr["Quantity"])) > Decimal.Parse("0.001"))
                    {
                        // Only the first mismatching item is reported, and cancelling keeps focus
                        // on the control.
                        base.ShowMessage(ResourceAccessor.GetString("QuantityMisMatch").Replace("<P1>", dr["ItemName"].ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// When leaving a detail tab, records what the stock issue tab will work against.
        /// tabpgStockIssue.Tag holds the source name, used as the IssueAgainst value.
        /// lblEquipmentTitle.Tag holds the current row's UniqueId. With no current row, both Tags
        /// are set to "", which makes SelectedIndexChanged hide all stock rows and CellBeginEdit
        /// refuse edits.
        /// </summary>
        private void tabctrlTransactionTabs_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                if (e.TabPage != null)
                {
                    // this will be used for GeneralDetails to StockIssue
                    switch (e.TabPage.Name)
                    {
                        case "tabpgGeneralDetails":
                            if (dgvBreakDownIndentDetails.DataGridView.CurrentRow != null)
                            {
                                this.tabpgStockIssue.Tag = "BreakDownIndent";
                                this.lblEquipmentTitle.Text = "Equipment Name : " + dgvBreakDownIndentDetails.DataGridView.CurrentRow.Cells["EquipmentName"].Value.ToString();
                                this.lblEquipmentTitle.Tag = dgvBreakDownIndentDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value;
                            }
                            else
                            {
                                this.tabpgStockIssue.Tag = "";
                                this.lblEquipmentTitle.Text = "Equipment Name : ";
                                this.lblEquipmentTitle.Tag = "";
                            }
                            break;
                        case "tabpgEquipmentCareDetails":
                            if (dgvEquipmentCareDetails.DataGridView.CurrentRow != null)
                            {
                                this.tabpgStockIssue.Tag = "EquipmentCare";
                                this.lblEquipmentTitle.Text = "Equipment Name : " + dgvEquipmentCareDetails.DataGridView.CurrentRow.Cells["EquipmentName"].Value.ToString();
                                this.lblEquipmentTitle.Text = this.lblEquipmentTitle.Text + "   PreventCare Desc : " + dgvEquipmentCareDetails.DataGridView.CurrentRow.Cells["Description"].Value.ToString() + "  Parametere Name : " + dgvEquipmentCareDetails.DataGridView.CurrentRow.Cells["ParameterName"].Value.ToString();
                                this.lblEquipmentTitle.Tag = dgvEquipmentCareDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value;
                            }
                            else
                            {
                                this.tabpgStockIssue.Tag = "";
                                this.lblEquipmentTitle.Text = "Equipment Name : ";
                                this.lblEquipmentTitle.Tag = "";
                            }
                            break;
                        case "tabpgEquipmentOrParameterWise":
                            if (dgvEquipmentOrParameter.DataGridView.CurrentRow != null)
                            {
                                this.tabpgStockIssue.Tag = "EquipmentOrParameter";
                                this.lblEquipmentTitle.Text = "Equipment Name : " + dgvEquipmentOrParameter.DataGridView.CurrentRow.Cells["EquipmentName"].Value.ToString();
                                this.lblEquipmentTitle.Text = this.lblEquipmentTitle.Text + "          Parametere Name : " + dgvEquipmentOrParameter.DataGridView.CurrentRow.Cells["ParameterName"].Value.ToString();
                                this.lblEquipmentTitle.Tag = dgvEquipmentOrParameter.DataGridView.CurrentRow.Cells["UniqueId"].Value;
                            }
                            else
                            {
                                this.tabpgStockIssue.Tag = "";
                                this.lblEquipmentTitle.Text = "Equipment Name : ";
                                this.lblEquipmentTitle.Tag = "";
                            }
                            break;
                        case "tabpgStockIssue":
                            // Leaving the stock issue tab recalculates finance outside Retrieve
                            // mode, so edited quantities and rates reach the finance effect.
                            if (this.CurrentMode != GlobalRepository.FormMode.Retrieve) base.CalculateFinanceAmount();
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// On entering the stock issue tab, filters the item grid to the source and row recorded by
        /// Deselecting. For example, Tag "EquipmentCare" with a current row UniqueId of 3 gives
        /// "IssueAgainst = 'EquipmentCare' AND ReferenceUniqueId = 3". The row id is read again
        /// from the source grid's current row rather than from lblEquipmentTitle.Tag.
        /// </summary>
        private void tabctrlTransactionTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tabctrlTransactionTabs.SelectedTab != null)
                {
                    String lvsTabName = this.tabctrlTransactionTabs.SelectedTab.Name;
                    if (lvsTabName == "tabpgStockIssue")
                    {
                        if (tabpgStockIssue.Tag != null && tabpgStockIssue.Tag.ToString() != "")
                        {
                            switch (tabpgStockIssue.Tag.ToString())
                            {
                                case "BreakDownIndent":
                                    srStockIssue.ItemDetail.DefaultView.RowFilter = "IssueAgainst = '" + this.tabpgStockIssue.Tag.ToString() + "' AND ReferenceUniqueId = " + this.dgvBreakDownIndentDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value.ToString() + "";
                                    // With no items visible, the batch grid is filtered to
                                    // ReferenceUniqueId -1, which hides the batches as long as no
                                    // row carries that id.
                                    if (srStockIssue.ItemDetail.DefaultView.Count == 0)
                                        srStockIssue.BatchDetails.DefaultView.RowFilter = "ReferenceUniqueId = -1";
                                    break;
                                case "EquipmentCare":
                                    srStockIssue.ItemDetail.DefaultView.RowFilter = "IssueAgainst = '" + this.tabpgStockIssue.Tag.ToString() + "' AND ReferenceUniqueId = " + this.dgvEquipmentCareDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value.ToString() + "";
                                    if (srStockIssue.ItemDetail.DefaultView.Count == 0)
                                        srStockIssue.BatchDetails.DefaultView.RowFilter = "ReferenceUniqueId = -1";
                                    break;
                                case "EquipmentOrParameter":
                                    srStockIssue.ItemDetail.DefaultView.RowFilter = "IssueAgainst = '" + this.tabpgStockIssue.Tag.ToString() + "' AND ReferenceUniqueId = " + this.dgvEquipmentOrParameter.DataGridView.CurrentRow.Cells["UniqueId"].Value.ToString() + "";
                                    if (srStockIssue.ItemDetail.DefaultView.Count == 0)
                                        srStockIssue.BatchDetails.DefaultView.RowFilter = "ReferenceUniqueId = -1";
                                    break;
                                default:
                                    srStockIssue.ItemDetail.DefaultView.RowFilter = "ReferenceUniqueId = -1";
                                    if (srStockIssue.ItemDetail.DefaultView.Count == 0)
                                        srStockIssue.BatchDetails.DefaultView.RowFilter = "ReferenceUniqueId = -1";
                                    break;
                            }
                            // Each visible item that has no batch with a quantity above zero gets
                            // a batch through InsertBatchOfItemWithoutBatch. The grid's new-row
                            // placeholder is skipped.
                            foreach (DataGridViewRow lvdgvrItem in srStockIssue.DetailGrid.DataGridView.Rows)
                                if (!lvdgvrItem.IsNewRow && srStockIssue.BatchDetails.Select("ReferenceUniqueId = " + lvdgvrItem.Cells["UniqueId"].Value + " AND Quantity > 0").Length == 0)
                                    this.InsertBatchOfItemWithoutBatch(lvdgvrItem.Index);
                        }
                        else
                        {
                            // No source recorded, so both grids are filtered to -1 and nothing can
                            // be seen against an unselected detail row.
                            srStockIssue.ItemDetail.DefaultView.RowFilter = "ReferenceUniqueId = -1";
                            srStockIssue.BatchDetails.DefaultView.RowFilter = "ReferenceUniqueId = -1";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// After Rate or Quantity is edited, the item's batch is inserted and finance is
        /// recalculated. The edit is then committed and AcceptChanges marks all ItemDetail rows as
        /// unchanged.
        /// </summary>
        private void srStockIssue_DetailGrid_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                switch (this.srStockIssue.DetailGrid.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case ("RATE"):
                    case ("QUANTITY"):
                        this.InsertBatchOfItemWithoutBatch(e.RowIndex);
                        base.CalculateFinanceAmount();
                        break;
                }
                this.srStockIssue.DetailGrid.DataGridView.BindingContext[this.srStockIssue.DetailGrid.DataGridView.DataSource].EndCurrentEdit();
                this.srStockIssue.ItemDetail.AcceptChanges();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Editing an item is allowed only after a source detail row has been recorded; otherwise
        /// the edit is cancelled. A row whose ReferenceUniqueId is 0 is stamped with the source
        /// name and row UniqueId from the two Tags. Rows that are already linked keep their link.
        /// </summary>
        private void srStockIssue_DetailGrid_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (this.tabpgStockIssue.Tag != "" && this.tabpgStockIssue.Tag != null)
                {
                    if (Convert.ToDecimal(this.srStockIssue.DetailGrid.DataGridView["ReferenceUniqueId", e.RowIndex].Value) == 0)
                    {
                        this.srStockIssue.DetailGrid.DataGridView["IssueAgainst", e.RowIndex].Value = this.tabpgStockIssue.Tag.ToString();
                        this.srStockIssue.DetailGrid.DataGridView["ReferenceUniqueId", e.RowIndex].Value = Convert.ToDecimal(this.lblEquipmentTitle.Tag);
                    }
                }
                else
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Editing Rate in the batch grid recalculates finance. For GodownName outside Retrieve
        /// mode, the current item's StockMaintain cell is made editable only when that item is
        /// batch-maintained, and read-only otherwise.
        /// </summary>
        private void srStockIssue_BatchSelectedGrid_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                switch (this.srStockIssue.BatchSelectedGrid.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case ("RATE"):
                        base.CalculateFinanceAmount();
                        break;
                    case ("GODOWNNAME"):
                        if (this.CurrentMode != GlobalRepository.FormMode.Retrieve)
                            if (Convert.ToInt16(this.srStockIssue.DetailGrid.DataGridView["StockMaintain", this.srStockIssue.DetailGrid.DataGridView.CurrentRow.Index].Value) == Convert.ToInt16(GlobalRepository.StockMaintain.Batch))
                                this.srStockIssue.DetailGrid.DataGridView["StockMaintain", this.srStockIssue.DetailGrid.DataGridView.CurrentRow.Index].ReadOnly = false;
                            else
                                this.srStockIssue.DetailGrid.DataGridView["StockMaintain", this.srStockIssue.DetailGrid.DataGridView.CurrentRow.Index].ReadOnly = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Replaces the breakdown indent rows with pending indents that match the grid criteria and
        /// the document date. When rows are found, the button is disabled so the same list is not
        /// fetched again. An empty result shows a message and leaves the button enabled.
        /// </summary>
        private void btnGetDataBreakDownIndent_Click(object sender, EventArgs e)
        {
            try
            {
                this.pvdtBreakDownIndentDetails.Clear();
                this.pvdtBreakDownIndentDetails.Load(BLLPrevCareAndRec.BreakDownIndentDetailsPendingGet(this.dgvBreakDownIndentDetails.DataGridView.Criteria, Convert.ToDateTime(this.dtpDocDate.Value), this.FormId).CreateDataReader());
                if (this.pvdtBreakDownIndentDetails.Rows.Count > 0)
                {
                    this.btnGetDataBreakDownIndent.Enabled = false;
                }
                else
                {
                    base.ShowMessage(ResourceAccessor.GetString("NoDataGetValidation"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

    }
}
