/*
 * Loads pending maintenance rows and enforces editing rules in a form's three grids: equipment
 * care details, equipment-or-parameter pending rows, and breakdown indent details. Each get-data
 * button clears its backing DataTable, reloads it from BLLPrevCareAndRec using the grid's
 * criteria, the document date and FormId, and then disables itself once rows arrive. In both
 * detail grids a cell outside Selection can be edited only after its row is ticked, and saved rows
 * flagged ForwardDocCreated stay locked. The breakdown grid checks a start datetime against the
 * indent's document date, its breakdown time and a last-action time, which is queried on demand
 * and cached in the row. The equipment care grid pulls care items into srStockIssue.ItemDetail
 * when a row is selected and keeps ActionTaken, CurrentReading and NextActionDate consistent.
 * Every handler sends its exceptions to ErrorHandler.LogError.
 */
#region Using Directives

using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

#endregion Using Directives

namespace VellaNo.Presentation.Windows.Maintenance
{
    public sealed partial class winfPrevCareAndRec : tmpltTransaction
    {
        #region Control Event

        /// <summary>
        /// Fills the equipment care grid with pending rows for the current document date. If
        /// nothing comes back, the button stays enabled and an error message is shown. If rows come
        /// back, the button is disabled, so a later click cannot clear the loaded rows and any
        /// edits made to them.
        /// </summary>
        private void btnGetDataEquipmentCareDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means Load holds only this result and not rows left over from an
                // earlier call.
                this.pvdtEquipmentCareDetails.Clear();
                this.pvdtEquipmentCareDetails.Load(BLLPrevCareAndRec.EquipmentCareDetailsPendingGet(this.dgvEquipmentCareDetails.DataGridView.Criteria, Convert.ToDateTime(this.dtpDocDate.Value), this.FormId).CreateDataReader());

                if (this.pvdtEquipmentCareDetails.Rows.Count > 0)
                {
                    // Calls the rbtnOnTodayDue handler directly so its view is applied to the rows
                    // just loaded. It receives null event args, so that handler must not read
                    // them.
                    this.rbtnOnTodayDue_CheckedChanged(this.rbtnOnTodayDue, null);
                    this.btnGetDataEquipmentCareDetails.Enabled = false;
                }
                else
                    this.ShowMessage(ResourceAccessor.GetString("NoDataGetValidation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                // Each handler in this file catches everything here, so no exception reaches the
                // WinForms event loop. After logging, the handler simply ends.
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Loads pending rows for one of two layouts. The string passed to the business layer is
        /// "EquipmentWiseParameter" or "ParameterWiseEquipment", depending on which radio button is
        /// checked. A successful load locks both radio buttons and the button, so the layout cannot
        /// change under rows fetched for the other one.
        /// </summary>
        private void btnGetDataEquipmentOrParameterWise_Click(object sender, EventArgs e)
        {
            try
            {
                // Both tables are cleared, so neither keeps rows from a load made under the
                // previous selection.
                this.pvdtEquipmentOrParameter.Clear();
                this.pvdtEquipmentOrParameterPending.Clear();
                this.pvdtEquipmentOrParameterPending.Load(BLLPrevCareAndRec.EquipmentOrParameterDetailsPendingGet(this.dgvEquipmentOrParameterPending.DataGridView.Criteria, Convert.ToDateTime(this.dtpDocDate.Value), this.FormId, this.rbtnEquipmentWiseParameter.Checked ? "EquipmentWiseParameter" : "ParameterWiseEquipment", string.Empty).CreateDataReader());

                if (this.pvdtEquipmentOrParameterPending.Rows.Count == 0)
                    this.ShowMessage(ResourceAccessor.GetString("NoDataGetValidation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    // Locking the layout choice happens only on success. An empty result leaves
                    // the user free to switch layout and try again.
                    this.rbtnEquipmentWiseParameter.Enabled = false;
                    this.rbtnParameterWiseEquipment.Enabled = false;
                    this.btnGetDataEquipmentOrParameterWise.Enabled = false;
                }

                // These two steps run whether or not rows were found: the splitter moves to 200
                // pixels and focus goes to the pending grid.
                this.splitEquipmentOrParameterWise.SplitterDistance = 200;
                this.dgvEquipmentOrParameterPending.DataGridView.Focus();
            }
            catch (Exception Ex)
            {
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Validates a breakdown indent cell in two stages. First, the generic ValidateCell check
        /// runs for three editable columns. Then, extra date rules apply to StartDateTime. The
        /// first stage assigns e.Cancel either way, but the later rules only ever set it to true.
        /// So any failure keeps the user in the cell until it is fixed.
        /// </summary>
        private void dgvBreakDownIndentDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Row index -1 is the column header row, which has no data cells to check.
                if (e.RowIndex == -1)
                    return;

                string pvsColumnName = this.dgvBreakDownIndentDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                switch (pvsColumnName)
                {
                    case "STARTDATETIME":
                    case "ENDDATETIME":
                    case "RECOVERYSTATUSCAPTION":

                        // The check is skipped for unticked rows and in View mode. ValidateCell
                        // receives the column name in its real casing, not the upper-cased switch
                        // key.
                        if (this.CurrentMode != GlobalRepository.FormMode.View && Convert.ToBoolean(this.dgvBreakDownIndentDetails.DataGridView["Selection", e.RowIndex].Value.ToString()))
                            e.Cancel = !this.ValidateCell(this.dgvBreakDownIndentDetails, e.RowIndex, this.dgvBreakDownIndentDetails.DataGridView.Columns[e.ColumnIndex].Name, e.FormattedValue.ToString());

                        break;
                }

                // This block does not look at Selection, so it applies to unticked rows as well as
                // ticked ones.
                if (this.dgvBreakDownIndentDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() == "STARTDATETIME" && e.FormattedValue != null && e.FormattedValue != (object)"")
                {
                    // An empty LastActionDatetime cell is one that is null, DBNull or an empty
                    // string. Only then does the query run. If it finds nothing, the cell stays
                    // empty and the query runs again on the next validation.
                    if (dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value == null || dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value == DBNull.Value || dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value.ToString() == string.Empty)
                    {
                        // Computes the latest activity on this indent from other documents. For
                        // each detail row that references the indent, it takes whichever is later
                        // of the document date and the end datetime, then returns the MAX over
                        // those rows. For example, a row with document day 1 and end day 5 gives
                        // day 5, and a row with document day 10 and end day 8 gives day 10, so the
                        // result is day 10. Rows of the current PrevCareAndRecId are excluded, so
                        // this document's own entries never block it. The id is formatted with the
                        // invariant culture so its decimal separator is a dot.
                        object objMaxTransactionDate = BLLGlobalFunction.ExecuteQuery("SELECT MAX( CASE WHEN PCAR.DocumentDate > PCARD.EndDateTime THEN PCAR.DocumentDate ELSE PCARD.EndDateTime END ) " +
                                                                    "FROM PrevCareAndRecDetails PCARD WITH(NOLOCK) " +
                                                                    "INNER JOIN PrevCareAndRec PCAR WITH(NOLOCK) ON PCAR.PrevCareAndRecId = PCARD.PrevCareAndRecId " +
                                                                    "WHERE PCARD.ReferenceId = " + Convert.ToDecimal(this.dgvBreakDownIndentDetails.DataGridView["BreakDownIndentId", e.RowIndex].Value).ToString(CultureInfo.InvariantCulture) + " AND PCARD.TableName = 'BreakdownIndent' AND PCARD.PrevCareAndRecId <> " + this.oPrevCareAndRec.PrevCareAndRecId.ToString(), GlobalRepository.Execute.ExecuteScaler);

                        // The value is cached as text in the row. Later validations and the
                        // Selection check in CellBeginEdit reuse it instead of querying again.
                        if (objMaxTransactionDate != null)
                            dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value = objMaxTransactionDate.ToString();
                    }

                    // A start earlier than the indent's own document date is rejected. For
                    // example, if the indent is dated day 4, a start on day 3 is refused and a
                    // start on day 4 passes.
                    if (Convert.ToDateTime(e.FormattedValue) < Convert.ToDateTime(this.dgvBreakDownIndentDetails.DataGridView["DocumentDate", e.RowIndex].Value))
                    {
                        e.Cancel = true;
                        this.dgvBreakDownIndentDetails.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "Start Datetime").Replace("<P2>", "Breakdown indent document date"));
                    }

                    // A start earlier than the cached last action is rejected, and the message
                    // shows that time. An empty cell means no other document touched the indent,
                    // so this rule is skipped.
                    if (dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value != null && dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value != DBNull.Value && dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value.ToString() != string.Empty)
                    {
                        if (Convert.ToDateTime(e.FormattedValue) < Convert.ToDateTime(this.dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value))
                        {
                            e.Cancel = true;
                            dgvBreakDownIndentDetails.DataGridView.SetError(ResourceAccessor.GetString("Information").Replace("<P1>", "You cant enter this date, because last action done against this indent at " + dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value.ToString()));
                        }
                    }

                    // The breakdown time is optional; when the cell is empty, this rule is
                    // skipped.
                    if (this.dgvBreakDownIndentDetails.DataGridView["BreakDownDateTime", e.RowIndex].Value != null && this.dgvBreakDownIndentDetails.DataGridView["BreakDownDateTime", e.RowIndex].Value != DBNull.Value && this.dgvBreakDownIndentDetails.DataGridView["BreakDownDateTime", e.RowIndex].Value.ToString() != string.Empty)
                    {
                        // Both values go through the same format-and-parse round trip before
                        // comparing. The start must be equal to or later than the breakdown time.
                        if (Convert.ToDateTime(Convert.ToDateTime(this.dgvBreakDownIndentDetails.DataGridView["BreakDownDateTime", e.RowIndex].Value).ToString("dd/MM/yyyy hh:mm:ss tt")) > Convert.ToDateTime(Convert.ToDateTime(e.FormattedValue).ToString("dd/MM/yyyy hh:mm:ss tt")))
                        {
                            e.Cancel = true;
                            this.dgvBreakDownIndentDetails.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "Start Date Time").Replace("<P2>", "Break Down Date Time"));
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// When focus leaves a ticked row outside View mode, this checks the row's three cells in
        /// order: start, end, then recovery status. It stops at the first failure. This catches
        /// cells that were never entered, since CellValidating only sees cells the user visits. A
        /// failure sets e.Cancel, which keeps the row current.
        /// </summary>
        private void dgvBreakDownIndentDetails_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (this.CurrentMode != GlobalRepository.FormMode.View && Convert.ToBoolean(this.dgvBreakDownIndentDetails.DataGridView["Selection", e.RowIndex].Value))
                {
                    bool flag = this.ValidateCell(this.dgvBreakDownIndentDetails, e.RowIndex, "StartDateTime", this.dgvBreakDownIndentDetails.DataGridView["StartDateTime", e.RowIndex].Value.ToString());
                    if (flag)
                        flag = this.ValidateCell(this.dgvBreakDownIndentDetails, e.RowIndex, "EndDateTime", this.dgvBreakDownIndentDetails.DataGridView["EndDateTime", e.RowIndex].Value.ToString());

                    if (flag)
                        flag = this.ValidateCell(this.dgvBreakDownIndentDetails, e.RowIndex, "RecoveryStatusCaption", this.dgvBreakDownIndentDetails.DataGridView["RecoveryStatusCaption", e.RowIndex].Value.ToString());

                    e.Cancel = !flag;
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Guards editing in the breakdown grid. First, an unticked row allows only its Selection
        /// cell to be edited. Second, a saved row whose forward document exists cannot be edited in
        /// the four working columns. Third, ticking Selection on an unsaved row is refused if
        /// another document has already acted on the indent after this document's date.
        /// </summary>
        private void dgvBreakDownIndentDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Column index -1 is the row header, which has no column entry to look up.
                if (e.ColumnIndex == -1)
                    return;

                if (this.dgvBreakDownIndentDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() != "SELECTION" && Convert.ToBoolean(this.dgvBreakDownIndentDetails.DataGridView["SELECTION", e.RowIndex].Value) == false)
                {
                    e.Cancel = true;
                    this.dgvBreakDownIndentDetails.DataGridView.SetError(ResourceAccessor.GetString("FirstSelection").Replace("<P1>", "do selection"));
                    return;
                }

                switch (this.dgvBreakDownIndentDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "SELECTION":
                    case "RECOVERYSTATUSCAPTION":
                    case "STARTDATETIME":
                    case "ENDDATETIME":

                        // Both conditions must hold for the lock: the row must be saved (id
                        // greater than zero) and ForwardDocCreated must be true. An unsaved row is
                        // never locked here.
                        if (Convert.ToDecimal(this.dgvBreakDownIndentDetails.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) > 0 && Convert.ToBoolean(this.dgvBreakDownIndentDetails.DataGridView["ForwardDocCreated", e.RowIndex].Value))
                        {
                            e.Cancel = true;
                            this.dgvBreakDownIndentDetails.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", "value becuase another preventive care entry done against this indent"));

                            // Besides cancelling, the start and end cells are marked read-only, so
                            // the grid itself blocks later edits of that row.
                            this.dgvBreakDownIndentDetails.DataGridView["StartDatetime", e.RowIndex].ReadOnly = true;
                            this.dgvBreakDownIndentDetails.DataGridView["EndDatetime", e.RowIndex].ReadOnly = true;

                            return;
                        }

                        break;
                }

                if (this.dgvBreakDownIndentDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() == "SELECTION")
                {
                    // This is the same lazy, cached lookup that CellValidating uses, so whichever
                    // handler runs first fills the cell for the other.
                    if (dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value == null || dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value == DBNull.Value || dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value.ToString() == string.Empty)
                    {
                        object objMaxTransactionDate = BLLGlobalFunction.ExecuteQuery("SELECT MAX( CASE WHEN PCAR.DocumentDate > PCARD.EndDateTime THEN PCAR.DocumentDate ELSE PCARD.EndDateTime END ) " +
                                                                    "FROM PrevCareAndRecDetails PCARD WITH(NOLOCK) " +
                                                                    "INNER JOIN PrevCareAndRec PCAR WITH(NOLOCK) ON PCAR.PrevCareAndRecId = PCARD.PrevCareAndRecId " +
                                                                    "WHERE PCARD.ReferenceId = " + Convert.ToDecimal(this.dgvBreakDownIndentDetails.DataGridView["BreakDownIndentId", e.RowIndex].Value).ToString(CultureInfo.InvariantCulture) + " AND PCARD.TableName = 'BreakdownIndent' AND PCARD.PrevCareAndRecId <> " + this.oPrevCareAndRec.PrevCareAndRecId.ToString(), GlobalRepository.Execute.ExecuteScaler);

                        if (objMaxTransactionDate != null)
                            dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value = objMaxTransactionDate.ToString();
                    }

                    // Only unsaved rows (id 0) are checked, so a row already in this document can
                    // still be unticked or re-ticked.
                    if (Convert.ToDecimal(this.dgvBreakDownIndentDetails.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) == 0 && dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value != null && dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value != DBNull.Value && dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value.ToString() != string.Empty)
                    {
                        // Only the date parts are compared, so activity later on the same day does
                        // not block selection. For example, with a document on day 10, a last
                        // action on day 10 at 18:00 is allowed, but a last action on day 12 is
                        // refused.
                        if (this.TransactionProperties.DocumentDate.Date < Convert.ToDateTime(this.dgvBreakDownIndentDetails.DataGridView["LastActionDatetime", e.RowIndex].Value.ToString()).Date)
                        {
                            e.Cancel = true;
                            this.dgvBreakDownIndentDetails.DataGridView.SetError(ResourceAccessor.GetString("Information").Replace("<P1>", "You cant select this indent because on further document date, entry has been taken against this indent"));
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Runs the generic cell check for four equipment care columns, including CURRENTREADING.
        /// It only runs for ticked rows outside View mode. This grid passes an extra true to
        /// ValidateCell and, unlike the breakdown grid, has no header-row guard.
        /// </summary>
        private void dgvEquipmentCareDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string pvsColumnName = this.dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();

                switch (pvsColumnName)
                {
                    case "STARTDATETIME":
                    case "ENDDATETIME":
                    case "RECOVERYSTATUSCAPTION":
                    case "CURRENTREADING":

                        if (this.CurrentMode != GlobalRepository.FormMode.View && Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["Selection", e.RowIndex].Value))
                            e.Cancel = !this.ValidateCell(this.dgvEquipmentCareDetails, e.RowIndex, this.dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name, e.FormattedValue.ToString(), true);

                        break;
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Guards editing in the equipment care grid. Apart from Selection, cells can be edited
        /// only in ticked rows. Saved rows with ForwardDocCreated lock the five working columns,
        /// but they are not marked read-only as in the breakdown grid.
        /// </summary>
        private void dgvEquipmentCareDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (this.dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() != "SELECTION" && Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["Selection", e.RowIndex].Value) == false)
                {
                    e.Cancel = true;
                    this.dgvEquipmentCareDetails.DataGridView.SetError(ResourceAccessor.GetString("FirstSelection").Replace("<P1>", "do selection"));
                    return;
                }

                switch (this.dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "SELECTION":
                    case "ACTIONTAKEN":
                    case "CURRENTREADING":
                    case "STARTDATETIME":
                    case "ENDDATETIME":

                        if (Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) > 0 && Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["ForwardDocCreated", e.RowIndex].Value))
                        {
                            e.Cancel = true;
                            this.dgvEquipmentCareDetails.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", " value becuase next reading has been taken"));
                            return;
                        }

                        break;

                    // ResetEquipment is refused outright when the row's parameter mode is "D". In
                    // any other mode, it follows the same saved-and-forwarded lock as the other
                    // columns.
                    case "RESETEQUIPMENT":

                        if (this.dgvEquipmentCareDetails.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "D")
                        {
                            e.Cancel = true;
                            this.dgvEquipmentCareDetails.DataGridView.SetError(ResourceAccessor.GetString("NotAllow").Replace("<P1>", " to Reset Equipment while Parameter Mode is 'D'."));
                        }
                        else if (Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) > 0 && Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["ForwardDocCreated", e.RowIndex].Value))
                        {
                            e.Cancel = true;
                            dgvEquipmentCareDetails.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", " value becuase next reading has been taken"));
                        }

                        break;
                }
            }
            catch (Exception Ex)
            {
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Reacts after a cell edit by deriving values in the same row. Ticking Selection pulls
        /// care items into the stock issue detail, and EndDateTime drives NextActionDate.
        /// ActionTaken, CurrentReading and ResetEquipment recompute one another. Setting a cell's
        /// Value in code does not raise CellEndEdit, so these derived writes do not trigger this
        /// handler again.
        /// </summary>
        private void dgvEquipmentCareDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                switch (this.dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "SELECTION":

                        // Items load only when the row is ticked, unsaved, and has no
                        // EquipmentCare rows yet in ItemDetail for its UniqueId. The count check
                        // keeps re-ticking from adding the same items twice. Unticking removes
                        // nothing already loaded.
                        if (Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["Selection", e.RowIndex].Value) && Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) == 0 && this.srStockIssue.ItemDetail.Select().Where(o => o.Field<string>("IssueAgainst") == "EquipmentCare" && o.Field<decimal>("ReferenceUniqueId") == Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["UniqueId", e.RowIndex].Value)).Count() == 0)
                        {
                            DataTable pvdtEquipmentMasterCareItemDetails = BLLPrevCareAndRec.EquipmentMasterCareItemDetailsPendingGet(0, Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["EquipmentCareId", e.RowIndex].Value), Convert.ToInt32(this.dgvEquipmentCareDetails.DataGridView["UniqueId", e.RowIndex].Value));
                            this.srStockIssue.ItemDetail.Load(pvdtEquipmentMasterCareItemDetails.CreateDataReader());

                            // For existing rows, the item view is filtered to this row's UniqueId,
                            // so only its items show. A new row leaves the current filter as it
                            // is.
                            if (this.dgvEquipmentCareDetails.DataGridView.Rows[e.RowIndex].IsNewRow == false)
                                this.srStockIssue.ItemDetail.DefaultView.RowFilter = "ReferenceUniqueId = " + this.dgvEquipmentCareDetails.DataGridView["UniqueId", e.RowIndex].Value;
                        }

                        break;

                    case "ACTIONTAKEN":
                    case "CURRENTREADING":

                        if (Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) == 0 && this.srStockIssue.ItemDetail.Select().Where(o => o.Field<string>("IssueAgainst") == "EquipmentCare" && o.Field<decimal>("ReferenceUniqueId") == Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["UniqueId", e.RowIndex].Value)).Count() == 0)
                        {
                            DataRow pvdrItemDetails = this.srStockIssue.ItemDetail.NewRow();

                            foreach (DataColumn oDataColumn in this.srStockIssue.ItemDetail.Columns)
                            {
                                switch (oDataColumn.DataType.Name.ToLower())
                                {
                                    case "decimal":
                                    case "boolean":
                                    case "double":
                                    case "int":
                                    case "int16":
                                    case "int32":
                                    case "int64":
                                    case "short":
                                    case "byte":
                                        pvdrItemDetails[oDataColumn.ColumnName] = 0;
                                        break;

                                    case "string":
                                    case "char":
                                        pvdrItemDetails[oDataColumn.ColumnName] = "";
                                        break;
                                }
                            }
                        }

                        break;

                    case "ENDDATETIME":

                        // The next due date is the end datetime plus ServicePeriodInDays, with the
                        // time of day kept. For example, an end on day 1 at 08:00 with a 30-day
                        // period gives day 31 at 08:00.
                        this.dgvEquipmentCareDetails.DataGridView["NextActionDate", e.RowIndex].Value = Convert.ToDateTime(this.dgvEquipmentCareDetails.DataGridView["EndDateTime", e.RowIndex].Value).AddDays(Convert.ToInt32(this.dgvEquipmentCareDetails.DataGridView["ServicePeriodInDays", e.RowIndex].Value));
                        break;

                    case "RESETEQUIPMENT":

                        // When reset is ticked, CurrentReading takes the action value itself.
                        // Otherwise it is CumulativeReading plus ActionTaken. For example, with a
                        // cumulative reading of 1200 and an action of 150, the reading is 1350
                        // without reset and 150 with reset.
                        if (Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["ResetEquipment", e.RowIndex].Value))
                            this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value = this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value;
                        else
                            this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value = Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["CumulativeReading", e.RowIndex].Value) + Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value);

                        break;
                }

                // This block matches column names in exact case and runs after the switch, for
                // edits to ActionTaken or CurrentReading. Mode "A" uses the reset or cumulative
                // rule above, and mode "D" copies the value straight across. In any other mode,
                // the two cells are not linked.
                if (this.dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name == "ActionTaken")
                {
                    if (this.dgvEquipmentCareDetails.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "A")
                    {
                        if (Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["ResetEquipment", e.RowIndex].Value))
                            this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value = this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value;
                        else
                            this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value = Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["CumulativeReading", e.RowIndex].Value) + Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value);
                    }
                    else if (this.dgvEquipmentCareDetails.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "D")
                        this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value = this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value;
                }
                else if (this.dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name == "CurrentReading")
                {
                    // This is the reverse of the rule above. Without reset, ActionTaken is
                    // CurrentReading minus CumulativeReading; for example, 1350 minus 1200 gives
                    // 150. With reset or in mode "D", the reading is copied unchanged.
                    if (this.dgvEquipmentCareDetails.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "A")
                    {
                        if (Convert.ToBoolean(this.dgvEquipmentCareDetails.DataGridView["ResetEquipment", e.RowIndex].Value))
                            this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value = this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value;
                        else
                            this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value = Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value) - Convert.ToDecimal(this.dgvEquipmentCareDetails.DataGridView["CumulativeReading", e.RowIndex].Value);
                    }
                    else if (this.dgvEquipmentCareDetails.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "D")
                        this.dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value = this.dgvEquipmentCareDetails.DataGridView["CurrentReading", e.RowIndex].Value;
                }
            }
            catch (Exception Ex)
            {
                // Because exceptions are swallowed here, a failed conversion partway through can
                // leave the row only partly updated.
                ErrorHandler.LogError(Ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        #endregion Control Event
    }
}
