/*
 * Runs a preventive care and recovery transaction form on top of the tmpltTransaction template.
 * The constructor picks the tab pages, builds each grid's columns into its backing DataTable,
 * fills the status drop-downs and reads one per-form option. It then starts a background task that
 * records the form id globally. The helpers lock the detail and header controls, check edited grid
 * cells, and total the stock-issue lines into the tax structure's gross amount. They also give a
 * stock-issue line a default batch row; item lines and batch rows are linked by UniqueId =
 * ReferenceUniqueId, the key both the total and the batch helpers query. On clear or close,
 * transaction ids are released and, in editing modes, so are allotted batches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;

namespace VellaNo.Presentation.Windows.Maintenance
{
    /// <summary>
    /// Preventive care and recovery transaction form.
    /// </summary>
    public sealed partial class winfPrevCareAndRec : tmpltTransaction
    {
        #region Class Variables

        /// <summary>
        /// Backing table for dgvEquipmentDetails; the constructor passes it by ref to
        /// GenerateColumns, so that call can assign it.
        /// </summary>
        DataTable pvdtEquipmentCareEquipmentDetails;
        /// <summary>
        /// Backing table for dgvEquipmentOrParameterPending, assigned the same way through
        /// GenerateColumns in the constructor.
        /// </summary>
        DataTable pvdtEquipmentOrParameterPending;

        /// <summary>
        /// Holds the task that GetListOfInwardTableName starts from the constructor to set
        /// GlobalRepository.SchemeFormId in the background.
        /// </summary>
        System.Threading.Tasks.Task oTask;
        bool isNextReadingTaken;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tlPanRightHeader;
        private System.Windows.Forms.GroupBox gbRecoveryDetail;
        private System.Windows.Forms.TableLayoutPanel tlPanRecoveryDetail;
        /// <summary>
        /// The constructor checks the equipment-wise option by default, and
        /// EnableDisableDetailControl disables both radio buttons.
        /// </summary>
        private VellaNo.Presentation.Windows.Controls.CMRadioButton rbtnParameterWiseEquipment;
        private VellaNo.Presentation.Windows.Controls.CMTextBox txtServiceEngineer;
        private VellaNo.Presentation.Windows.Controls.CMRadioButton rbtnEquipmentWiseParameter;
        private System.Windows.Forms.Label lblServiceEngineer;
        /// <summary>
        /// Columns come from the breakdown_indent_details_grid layout and are backed by
        /// pvdtBreakDownIndentDetails.
        /// </summary>
        private VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive dgvBreakDownIndentDetails;
        private System.Windows.Forms.TabPage tabpgEquipmentCareDetails;
        private System.Windows.Forms.TabPage tabpgEquipmentOrParameterWise;
        private VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive dgvEquipmentCareDetails;
        private System.Windows.Forms.SplitContainer splitEquipmentOrParameterWise;
        private VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive dgvEquipmentOrParameterPending;
        private VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive dgvEquipmentOrParameter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VellaNo.Presentation.Windows.Controls.CMButton btnGetDataBreakDownIndent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private VellaNo.Presentation.Windows.Controls.CMButton btnGetDataEquipmentOrParameterWise;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblEquipmentTitle;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive dgvEquipmentDetails;
        private System.Windows.Forms.TableLayoutPanel tlpanEquipmentCareDetails;
        private VellaNo.Presentation.Windows.Controls.CMButton btnGetDataEquipmentCareDetails;
        private VellaNo.Presentation.Windows.Controls.CMRadioButton rbtnOnTodayDue;
        private VellaNo.Presentation.Windows.Controls.CMRadioButton rbtnTillTodayDue;

        #region Constructors

        /// <summary>
        /// Builds the controls only. Nothing else from the other constructor runs, so the business
        /// objects, tab pages and grid tables stay unset.
        /// </summary>
        public winfPrevCareAndRec()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor: the base template receives the mode, transaction code and form id. Any
        /// exception in the setup is logged through ErrorHandler and not rethrown, so the form can
        /// still open with only part of its setup done.
        /// </summary>
        public winfPrevCareAndRec(GlobalRepository.FormMode formMode,
            int transactionCode, short formId)
            : base(formMode, transactionCode, formId)
        {
            try
            {
                InitializeComponent();

                // Two separate PrevCareAndRec instances are created; the form keeps both.
                oPrevCareAndRec = new PrevCareAndRec();
                oPrevCareAndRecTraceInformation = new PrevCareAndRec();
                // Lets the template accept zero gross and net amounts, which
                // CalculateFinanceAmount yields when no stock-issue line qualifies.
                AllowGrossAmountZero = true;
                AllowNetAmountZero = true;
                // The designer's tab order is discarded and rebuilt here. The finance effect tab
                // is added last, and only when FinanceEffect is not null.
                tabctrlTransactionTabs.TabPages.Clear();
                if (FinanceEffect == null)
                { tabctrlTransactionTabs.TabPages.AddRange(new TabPage[] { tabpgGeneralDetails, tabpgEquipmentCareDetails, tabpgEquipmentOrParameterWise, tabpgStockIssue }); }
                else
                { tabctrlTransactionTabs.TabPages.AddRange(new TabPage[] { tabpgGeneralDetails, tabpgEquipmentCareDetails, tabpgEquipmentOrParameterWise, tabpgStockIssue, tabpgFinanceEffect }); }

                // Header columns for the stock-issue control's second and third grids, keyed on
                // SerialNo like every grid below.
                srStockIssue.GenerateColumn(CMStockDetails.GenerateFor.GridFrozenHeader,
                    GlobalRepository.GridNames.item_details_2nd_grid_header, "SerialNo");
                srStockIssue.GenerateColumn(CMStockDetails.GenerateFor.GridFrozenBatchHeader,
                    GlobalRepository.GridNames.item_details_3rd_grid_header, "SerialNo");
                // Each GenerateColumns call takes its table by ref, the form id, a grid layout
                // name and SerialNo as the key column.
                dgvBreakDownIndentDetails.DataGridView.GenerateColumns(ref pvdtBreakDownIndentDetails,
                    FormId, GlobalRepository.GridNames.breakdown_indent_details_grid, "SerialNo", false, "", 0);

                dgvEquipmentCareDetails.DataGridView.GenerateColumns(ref pvdtEquipmentCareDetails,
                    FormId, GlobalRepository.GridNames.equipment_care_details, "SerialNo", false, "", 0);

                dgvEquipmentDetails.DataGridView.GenerateColumns(ref pvdtEquipmentCareEquipmentDetails,
                    FormId, GlobalRepository.GridNames.equipment_details_grid_header, "SerialNo", false, "", 0);

                dgvEquipmentOrParameterPending.DataGridView.GenerateColumns(ref pvdtEquipmentOrParameterPending,
                    FormId, GlobalRepository.GridNames.pending_equipment_or_parameter_details, "SerialNo", false, "", 0);

                // These calls must come before the combo-box setup that follows. That code looks
                // up StockOptionSelection and RecoveryStatusCaption by column name and fills them
                // with the enum names of QualifiedOption and PreveiveCareOrRecoveryStatus, so the
                // columns must already exist.
                dgvEquipmentOrParameter.DataGridView.GenerateColumns(ref pvdtEquipmentOrParameter,
                    FormId, GlobalRepository.GridNames.equipment_or_parameter_details, "SerialNo", false, "", 0);

                ((CMDataGridViewCMComboBoxColumn)srStockIssue.DetailGrid.DataGridView.Columns["StockOptionSelection"])
                    .Items.AddRange(Enum.GetNames(typeof(GlobalRepository.QualifiedOption)));

                ((CMDataGridViewCMComboBoxColumn)dgvBreakDownIndentDetails.DataGridView.Columns["RecoveryStatusCaption"])
                    .Items.AddRange(Enum.GetNames(typeof(PreveiveCareOrRecoveryStatus)));

                ((CMDataGridViewCMComboBoxColumn)dgvEquipmentCareDetails.DataGridView.Columns["RecoveryStatusCaption"])
                   .Items.AddRange(Enum.GetNames(typeof(PreveiveCareOrRecoveryStatus)));

                ((CMDataGridViewCMComboBoxColumn)dgvEquipmentOrParameter.DataGridView.Columns["RecoveryStatusCaption"])
                    .Items.AddRange(Enum.GetNames(typeof(PreveiveCareOrRecoveryStatus)));

                // Registers the stock-issue detail grid in the template's CostCenterGridList.
                CostCenterGridList.Add(srStockIssue.DetailGrid.DataGridView);
                dgvBreakDownIndentDetails.DataGridView.AllowUserToOrderColumns = true;
                dgvEquipmentCareDetails.DataGridView.AllowUserToOrderColumns = true;
                dgvEquipmentOrParameter.DataGridView.AllowUserToOrderColumns = true;
                dgvEquipmentOrParameterPending.DataGridView.AllowUserToOrderColumns = true;
                srStockIssue.DetailGrid.DataGridView.AllowUserToOrderColumns = true;
                srStockIssue.BatchSelectedGrid.DataGridView.AllowUserToOrderColumns = true;
                // Fixed splitter positions in pixels for the stock-issue grids and the outer
                // split.
                srStockIssue.DetailGrid.SplitterDistance = 180;
                srStockIssue.BatchSelectedGrid.SplitterDistance = 200;
                splitAllControls.SplitterDistance = 168;
                rbtnEquipmentWiseParameter.Checked = true;
                // Finds this form's row for the option text below; the filter string is built from
                // FormId.
                DataRow[] dr = TransactionFormWiseOptionData.Select("FormId=" + FormId +
                    " AND OptionDetails = 'Do Not Required Inventorial Finance Effect'");
                // When no row matches, DoNotEffectInventorialAccounts keeps its current value.
                // OptionValue 0 sets it false and 1 sets it true; any other value, such as 2,
                // matches neither branch and leaves it unchanged. A non-numeric value makes
                // Convert.ToInt16 throw into the logging catch.
                if (dr.Length != 0)
                {
                    if (System.Convert.ToInt16(dr[0]["OptionValue"]) == 0)
                    {
                        DoNotEffectInventorialAccounts = false;
                    }
                    if (System.Convert.ToInt16(dr[0]["OptionValue"]) == 1)
                    {
                        DoNotEffectInventorialAccounts = true;
                    }
                }
                // Runs last, after all grids are built; the work itself finishes later on another
                // thread.
                GetListOfInwardTableName();
            }
            catch (Exception ex)
            {
                // Logs with the executing assembly's name instead of rethrowing, so a constructor
                // failure does not stop the form from being created.
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        #endregion

        /// <summary>
        /// Locks or unlocks the detail area. Every grid except dgvEquipmentOrParameterPending
        /// becomes read-only when enable is false, and stock-issue rows can be added or deleted
        /// only when it is true.
        /// </summary>
        private void EnableDisableDetailControl(bool enable)
        {
            try
            {
                dgvBreakDownIndentDetails.DataGridView.ReadOnly = !enable;
                dgvEquipmentCareDetails.DataGridView.ReadOnly = !enable;
                dgvEquipmentOrParameter.DataGridView.ReadOnly = !enable;
                srStockIssue.DetailGrid.DataGridView.ReadOnly = !enable;
                srStockIssue.BatchSelectedGrid.DataGridView.ReadOnly = !enable;
                srStockIssue.DetailGrid.DataGridView.AllowUserToAddRows = enable;
                srStockIssue.DetailGrid.DataGridView.AllowUserToDeleteRows = enable;


                // The service engineer box and the reference date follow enable. dtpRefDate is
                // also disabled by DisableHeaderControls, so its final state depends on which of
                // the two runs last.
                txtServiceEngineer.Enabled = enable;
                dtpRefDate.Enabled = enable;

                // The three get-data buttons are disabled whatever value enable has.
                btnGetDataBreakDownIndent.Enabled = false;
                btnGetDataEquipmentCareDetails.Enabled = false;
                btnGetDataEquipmentOrParameterWise.Enabled = false;

                // Both selection modes are disabled whatever value enable has, which fixes the
                // equipment-wise or parameter-wise choice once the details are loaded.
                rbtnEquipmentWiseParameter.Enabled = false;
                rbtnParameterWiseEquipment.Enabled = false;

            }
            catch (Exception ex)
            { throw; }
        }

        /// <summary>
        /// Disables the header fields: company, branch, division, category, currency, document and
        /// serial numbers, references, conversions and both dates.
        /// </summary>
        private void DisableHeaderControls()
        {
            try
            {
                cboCompany.Enabled = false;
                cboBranch.Enabled = false;
                cboDivision.Enabled = false;
                cboCategory.Enabled = false;
                cboCurrency.Enabled = false;
                txtDocNo.Enabled = false;
                txtSerialNo.Enabled = false;
                txtRefNo.Enabled = false;
                txtCompanyConversion.Enabled = false;
                txtBranchConversion.Enabled = false;
                dtpDocDate.Enabled = false;
                dtpRefDate.Enabled = false;
            }
            catch (Exception ex)
            { throw; }

        }

        /// <summary>
        /// Sets the tax structure's gross amount to the sum of ItemAmount over qualifying
        /// stock-issue lines, rounded to two places away from zero. Because &amp;&amp; binds
        /// tighter than ||, a line qualifies when it has UniqueIssueDetailsId &gt; 0 and Quantity
        /// &gt; 0. It also qualifies when it has ItemMasterId &gt; 0 and Quantity &gt; 0 and either
        /// has a batch row with ReferenceUniqueId equal to its UniqueId and Quantity &gt; 0, or has
        /// StockMaintain NONE. For example, qualifying amounts 10.125 and 5 give 15.125, stored as
        /// 15.13. A serial-tracked line with an item and quantity 3 but no batch rows adds nothing.
        /// </summary>
        private void CalculateFinanceAmount()
        {
            try
            {
                ttTaxStructure.GrossAmount = Math.Round((from issueItem in srStockIssue.ItemDetail.Select()
                                                         where issueItem.Field<decimal>("UniqueIssueDetailsId") > decimal.Zero && issueItem.Field<decimal>("Quantity") > decimal.Zero || issueItem.Field<decimal>("ItemMasterId") > decimal.Zero && issueItem.Field<decimal>("Quantity") > decimal.Zero && (srStockIssue.BatchDetails.Select("ReferenceUniqueId = " + issueItem["UniqueId"] + " AND Quantity > 0").Length > 0 || issueItem.Field<int>("StockMaintain") == System.Convert.ToInt16(GlobalRepository.StockMaintain.NONE))
                                                         select issueItem.Field<decimal>("ItemAmount")).Sum(), 2, MidpointRounding.AwayFromZero);
            }
            catch (Exception ex)
            { throw; }
        }

        /// <summary>
        /// Checks one edited cell by its column caption. On failure it shows a resource message on
        /// the grid, with &lt;P1&gt; and &lt;P2&gt; replaced by field names, and returns false.
        /// Captions not handled here return true. validateTime changes which equality is refused:
        /// when false, a value equal to LastActionDate fails; when true, a start equal to its end,
        /// or an end equal to its start, fails. Exceptions from conversions propagate to the
        /// caller.
        /// </summary>
        private bool ValidateCell(CMDataGridViewDescriptive dgv, int rowIndex,
            string cellCaption, string validateValue, bool validateTime = true)
        {
            try
            {
                switch (cellCaption)
                {
                    case "StartDateTime":
                        {
                            // A blank start is refused before any date conversion is tried.
                            if (string.IsNullOrEmpty(validateValue))
                            {
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "Start DateTime"));
                                return false;
                            }
                            else if (System.Convert.ToDateTime(System.Convert.ToDateTime(validateValue).Date.ToString("yyyy-MM-dd")) > System.Convert.ToDateTime(TransactionProperties.DocumentDate.Date
                                .ToString("yyyy-MM-dd")))
                            {
                                // Reached when the value's calendar day is after the document
                                // date. Both sides are cut to the date by formatting as yyyy-MM-dd
                                // and parsing back, so 23:00 on the document's own day passes
                                // while 00:30 the next day fails.
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("MinValidation")
                                    .Replace("<P1>", "Start DateTime").Replace  ("<P2>", "Document Date"));
                                return false;
                            }
                            else if (dgv.DataGridView.Columns.Contains("LastActionDate") &&
                                !string.IsNullOrEmpty(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()) &&
                                System.Convert.ToDateTime(validateValue) == System.Convert.ToDateTime(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()) &&
                                !validateTime)
                            {
                                // Applies only to grids that have a filled LastActionDate column,
                                // and only when validateTime is false.
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("EqualNotValidation").Replace("<P1>", "Start DateTime")
                                    .Replace("<P2>", "Last ActionDate"));
                                return false;
                            }
                            else if (dgv.DataGridView.Columns.Contains("LastActionDate") &&
                                !string.IsNullOrEmpty(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()) &&
                                System.Convert.ToDateTime(validateValue) < System.Convert.ToDateTime(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()))
                            {
                                // Being strictly earlier than LastActionDate fails in either mode,
                                // so with validateTime true a start equal to LastActionDate still
                                // passes.
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation")
                                    .Replace("<P1>", "Start DateTime").Replace("<P2>", "Last ActionDate"));
                                return false;
                            }
                            else if (!string.IsNullOrEmpty(dgv.DataGridView["EndDateTime", rowIndex].Value.ToString()) &&
                                System.Convert.ToDateTime(validateValue) == System.Convert.ToDateTime(dgv.DataGridView["EndDateTime", rowIndex].Value.ToString()) &&
                                validateTime)
                            {
                                // Reached only when EndDateTime is filled; an empty end skips both
                                // end checks, so a start can be entered before its end.
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("EqualNotValidation").Replace("<P1>", "Start DateTime")
                                    .Replace("<P2>", "End DateTime"));
                                return false;
                            }
                            else if (!string.IsNullOrEmpty(dgv.DataGridView["EndDateTime", rowIndex].Value.ToString()) &&
                                System.Convert.ToDateTime(validateValue) > System.Convert.ToDateTime(dgv.DataGridView["EndDateTime", rowIndex].Value.ToString()))
                            {
                                // A start later than the filled end fails regardless of
                                // validateTime.
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("MinValidation")
                                    .Replace("<P1>", "Start DateTime").Replace("<P2>", "End DateTime"));
                                return false;
                            }
                            // A start that passes every check leaves the switch and returns true.
                            break;
                        }

                    // Mirrors the start checks: blank, after the document date, against
                    // LastActionDate, then against StartDateTime.
                    case "EndDateTime":
                        {
                            if (string.IsNullOrEmpty(validateValue))
                            {
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "End DateTime"));
                                return false;
                            }
                            else if (System.Convert.ToDateTime(System.Convert.ToDateTime(validateValue).Date.ToString("yyyy-MM-dd")) >
                                System.Convert.ToDateTime(TransactionProperties.DocumentDate.Date.ToString("yyyy-MM-dd")))
                            {
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("MinValidation")
                                    .Replace("<P1>", "End DateTime").Replace("<P2>", "Document Date"));
                                return false;
                            }
                            else if (dgv.DataGridView.Columns.Contains("LastActionDate") &&
                               !string.IsNullOrEmpty(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()) &&
                               System.Convert.ToDateTime(validateValue) == System.Convert.ToDateTime(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()) &&
                               !validateTime)
                            {
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("EqualNotValidation").Replace("<P1>", "End DateTime")
                                    .Replace("<P2>", "Last ActionDate"));
                                return false;
                            }
                            else if (dgv.DataGridView.Columns.Contains("LastActionDate") &&
                               !string.IsNullOrEmpty(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()) &&
                               System.Convert.ToDateTime(validateValue) < System.Convert.ToDateTime(dgv.DataGridView["LastActionDate", rowIndex].Value.ToString()))
                            {
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("MaxEqualsValidation")
                                    .Replace("<P1>", "End DateTime").Replace("<P2>", "Last ActionDate"));
                                return false;
                            }
                            else if (!string.IsNullOrEmpty(dgv.DataGridView["StartDateTime", rowIndex].Value.ToString()) &&
                                System.Convert.ToDateTime(validateValue) == System.Convert.ToDateTime(dgv.DataGridView["StartDateTime", rowIndex].Value.ToString()) &&
                                validateTime)
                            {
                                // The equality message names Start DateTime as <P1>, the same
                                // wording the start-side check uses.
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("EqualNotValidation").Replace("<P1>", "Start DateTime")
                                    .Replace("<P2>", "End DateTime"));
                                return false;
                            }
                            else if (!string.IsNullOrEmpty(dgv.DataGridView["StartDateTime", rowIndex].Value.ToString()) &&
                                System.Convert.ToDateTime(validateValue) < System.Convert.ToDateTime(dgv.DataGridView["StartDateTime", rowIndex].Value.ToString()))
                            {
                                // An end earlier than the filled start fails in either mode.
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("MaxValidation")
                                    .Replace("<P1>", "End DateTime").Replace("<P2>", "Start DateTime"));
                                return false;
                            }
                            break;
                        }

                    // Only emptiness is checked; the value is not matched against the status names
                    // loaded into the combo column.
                    case "RecoveryStatusCaption":
                        {
                            if (string.IsNullOrEmpty(validateValue))
                            {
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "Recovery Status"));
                                return false;
                            }
                            break;
                        }

                    // A reading can only drop in parameter mode "A" when ResetEquipment is set.
                    // For example, with CumulativeReading 1500 and a current reading of 1200, the
                    // check fails in mode "A" without reset, but passes with reset or in any other
                    // mode. An empty value makes ToDecimal throw to the caller.
                    case "CurrentReading":
                        {
                            if (dgv.DataGridView["EquipmentParameterMode", rowIndex].Value.ToString() == "A" &&
                                !System.Convert.ToBoolean(dgv.DataGridView["ResetEquipment", rowIndex].Value) &&
                                System.Convert.ToDecimal(dgv.DataGridView["CumulativeReading", rowIndex].Value) > System.Convert.ToDecimal(validateValue))
                            {
                                dgv.DataGridView.SetError(ResourceAccessor.GetString("MaxValidation")
                                    .Replace("<P1>", "Current Reading").Replace("<P2>", "Cumulative Reading, while Parameter Mode is 'A'"));
                                return false;
                            }
                            break;
                        }
                }
                // Reached by passing checks and by captions the switch does not list.
                return true;
            }
            catch (Exception ex)
            { throw; }
        }

        /// <summary>
        /// Builds one default batch row for the stock-issue line at parentRowIndex and links it
        /// through ReferenceUniqueId to the line's UniqueId, the key CalculateFinanceAmount and
        /// InsertBatchOfItemWithoutBatch query. Columns the batch table may lack are written only
        /// after Columns.Contains confirms them.
        /// </summary>
        private void InsertBatch(CMStockDetails stockControl, int parentRowIndex)
        {
            try
            {
                DataRow drNewSingleBatchRow = stockControl.BatchDetails.NewRow();
                drNewSingleBatchRow["SerialNo"] = 1;
                drNewSingleBatchRow["ReferenceUniqueId"] = stockControl.DetailGrid.DataGridView["UniqueId", parentRowIndex].Value;
                drNewSingleBatchRow["ItemMasterId"] = stockControl.DetailGrid.DataGridView["ItemMasterId", parentRowIndex].Value;

                // Serial-numbered items get one unit per batch row; for example, a line quantity
                // of 5 still yields a batch quantity of 1. Other items take the line's full
                // quantity.
                if (System.Convert.ToByte(stockControl.DetailGrid.DataGridView[
                    "StockMaintain", parentRowIndex].Value) ==
                    System.Convert.ToByte(GlobalRepository.StockMaintain.SERIAL_NUMBER))
                { drNewSingleBatchRow["Quantity"] = 1; }
                else
                { drNewSingleBatchRow["Quantity"] = stockControl.DetailGrid.DataGridView["Quantity", parentRowIndex].Value; }
                // For mode 'U' the unit comes from ExtraUnit; for any other mode it comes from
                // AlternateUnit. BaseTransactionMode records 'U' or 'A' to match.
                if (System.Convert.ToChar(stockControl.DetailGrid.DataGridView["TransactionMode", parentRowIndex].Value) == 'U')
                {
                    if (drNewSingleBatchRow.Table.Columns.Contains("BaseTransactionMode")) { drNewSingleBatchRow["BaseTransactionMode"] = 'U'; }
                    drNewSingleBatchRow["Unit"] = stockControl.DetailGrid.DataGridView["ExtraUnit", parentRowIndex].Value;
                }
                else
                {
                    if (drNewSingleBatchRow.Table.Columns.Contains("BaseTransactionMode")) { drNewSingleBatchRow["BaseTransactionMode"] = 'A'; }
                    drNewSingleBatchRow["Unit"] = stockControl.DetailGrid.DataGridView["AlternateUnit", parentRowIndex].Value;
                }
                drNewSingleBatchRow["TransactionMode"] = stockControl.DetailGrid.DataGridView["TransactionMode", parentRowIndex].Value;
                drNewSingleBatchRow["BatchNo"] = string.Empty;
                drNewSingleBatchRow["PackingNo"] = string.Empty;
                drNewSingleBatchRow["StockMaintain"] = stockControl.DetailGrid.DataGridView["StockMaintain", parentRowIndex].Value;
                drNewSingleBatchRow["StockMaintainBaseServiceOrCapitalGoods"] = stockControl.DetailGrid.DataGridView["StockMaintainBaseServiceOrCapitalGoods", parentRowIndex].Value;
                // When the form's QcRequired is false the batch is marked "N" whatever the line
                // says; otherwise the line's own QCRequired value is copied.
                if (drNewSingleBatchRow.Table.Columns.Contains("QCRequired")) { drNewSingleBatchRow["QCRequired"] = QcRequired == false ? "N" : stockControl.DetailGrid.DataGridView["QCRequired", parentRowIndex].Value.ToString(); }
                drNewSingleBatchRow["Rate"] = stockControl.DetailGrid.DataGridView["Rate", parentRowIndex].Value;
                // The reference rate starts equal to the line rate copied just above.
                drNewSingleBatchRow["ReferenceRate"] = drNewSingleBatchRow["Rate"];
                drNewSingleBatchRow["RatePerQuantity"] = stockControl.DetailGrid.DataGridView["RatePerQuantity", parentRowIndex].Value;
                if (drNewSingleBatchRow.Table.Columns.Contains("LandedRate")) { drNewSingleBatchRow["LandedRate"] = decimal.Zero; }
                drNewSingleBatchRow["MRP"] = 0;
                drNewSingleBatchRow["DiscountAmount"] = decimal.Zero;
                drNewSingleBatchRow["ConversionFactor"] = stockControl.DetailGrid.DataGridView["ConversionFactor", parentRowIndex].Value;
                drNewSingleBatchRow["UnitQuantity"] = stockControl.DetailGrid.DataGridView["UnitQuantity", parentRowIndex].Value;
                drNewSingleBatchRow["AlternateUnitQuantity"] = stockControl.DetailGrid.DataGridView["AlternateUnitQuantity", parentRowIndex].Value;

                // Zeroed ids leave the new row unlinked from any saved issue, batch or
                // current-form record.
                if (drNewSingleBatchRow.Table.Columns.Contains("UniqueIssueBatchDetailsId")) { drNewSingleBatchRow["UniqueIssueBatchDetailsId"] = 0; }
                if (drNewSingleBatchRow.Table.Columns.Contains("UniqueIssueDetailsId")) { drNewSingleBatchRow["UniqueIssueDetailsId"] = 0; }
                if (drNewSingleBatchRow.Table.Columns.Contains("UniqueIssueId")) { drNewSingleBatchRow["UniqueIssueId"] = 0; }
                if (drNewSingleBatchRow.Table.Columns.Contains("CurrentFormBatchDetailsId")) { drNewSingleBatchRow["CurrentFormBatchDetailsId"] = 0; }
                if (drNewSingleBatchRow.Table.Columns.Contains("CurrentFormDetailsId")) { drNewSingleBatchRow["CurrentFormDetailsId"] = 0; }
                if (drNewSingleBatchRow.Table.Columns.Contains("CurrentFormId")) { drNewSingleBatchRow["CurrentFormId"] = 0; }

                // Looks up the item's branch-wise settings for the transaction's branch godown. If
                // none exist, a new ItemBranchWiseDetail is used, so the godown lookup runs with
                // whatever GodownMasterId that object carries.
                ItemBranchWiseDetail oItemBranchWiseDetail = BLLItemBranchWiseDetail.GetObject(System.Convert.ToDecimal(stockControl.DetailGrid.DataGridView["ItemMasterId", parentRowIndex].Value), TransactionProperties.BranchGodownMasterId);

                if (oItemBranchWiseDetail == null)
                {
                    oItemBranchWiseDetail = new ItemBranchWiseDetail();
                }

                GodownMaster oItemGodownMaster = BLLGodownMaster.GetObject(oItemBranchWiseDetail.GodownMasterId, 0);
                drNewSingleBatchRow["GodownMasterId"] = oItemGodownMaster.GodownMasterId;
                drNewSingleBatchRow["GodownName"] = oItemGodownMaster.GodownName;
                drNewSingleBatchRow["ManufacturingDate"] = DBNull.Value;
                drNewSingleBatchRow["ExpiryDate"] = DBNull.Value;
                // Batch defaults: full purity, zero weights and no manufacturing or expiry dates.
                drNewSingleBatchRow["Purity"] = 100;
                if (drNewSingleBatchRow.Table.Columns.Contains("ATRNo")) { drNewSingleBatchRow["ATRNo"] = string.Empty; }
                drNewSingleBatchRow["PackingDetails"] = string.Empty;
                drNewSingleBatchRow["NetWeight"] = 0;
                drNewSingleBatchRow["GrossWeight"] = 0;
                if (drNewSingleBatchRow.Table.Columns.Contains("StockOptionSelection")) { drNewSingleBatchRow["StockOptionSelection"] = stockControl.DetailGrid.DataGridView["StockOptionSelection", parentRowIndex].Value; }
                if (drNewSingleBatchRow.Table.Columns.Contains("FromCase")) { drNewSingleBatchRow["FromCase"] = 0; }
                if (drNewSingleBatchRow.Table.Columns.Contains("ToCase")) { drNewSingleBatchRow["ToCase"] = 0; }
                drNewSingleBatchRow["Remarks"] = string.Empty;

                if (drNewSingleBatchRow.Table.Columns.Contains("TableName")) { drNewSingleBatchRow["TableName"] = string.Empty; }
                if (drNewSingleBatchRow.Table.Columns.Contains("ReferenceId")) { drNewSingleBatchRow["ReferenceId"] = 0; }
                drNewSingleBatchRow["PreviousQuantity"] = 0;
                if (drNewSingleBatchRow.Table.Columns.Contains("PreviousUnitQuantity")) { drNewSingleBatchRow["PreviousUnitQuantity"] = 0; }
                if (drNewSingleBatchRow.Table.Columns.Contains("PreviousAlternateUnitQuantity")) { drNewSingleBatchRow["PreviousAlternateUnitQuantity"] = 0; }
                drNewSingleBatchRow["DesignNo"] = stockControl.DetailGrid.DataGridView["DesignNo", parentRowIndex].Value;

                // The row joins BatchDetails only after every field is set, so an exception midway
                // leaves the table unchanged before it is rethrown.
                stockControl.BatchDetails.Rows.Add(drNewSingleBatchRow);
            }
            catch (Exception ex)
            { throw; }
        }

        /// <summary>
        /// Gives an item kept without batches the one row of its godown for the quantity of its line.
        /// </summary>
        private void InsertBatchOfItemWithoutBatch(int rowIndex)
        {
            // Lines with any StockMaintain other than NONE are left untouched.
            if (System.Convert.ToInt32(srStockIssue.DetailGrid.DataGridView["StockMaintain", rowIndex].Value) != System.Convert.ToInt32(GlobalRepository.StockMaintain.NONE))
                return;
            // Select returns an array, so rows can be removed while looping. Clearing the line's
            // old batch rows first means repeated calls still leave exactly one batch row per
            // line.
            foreach (DataRow lvdrBatch in srStockIssue.BatchDetails.Select("ReferenceUniqueId = " + srStockIssue.DetailGrid.DataGridView["UniqueId", rowIndex].Value))
                srStockIssue.BatchDetails.Rows.Remove(lvdrBatch);
            InsertBatch(srStockIssue, rowIndex);
        }

        /// <summary>
        /// Only stores this form's id in GlobalRepository.SchemeFormId; any exception is swallowed.
        /// </summary>
        private void GetInwardTableName()
        {
            try
            {
                GlobalRepository.SchemeFormId = FormId;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Starts GetInwardTableName as a thread-pool task and returns at once, so SchemeFormId may
        /// not be set yet when the constructor finishes. A failure to start the task is swallowed,
        /// and failures inside it are swallowed by GetInwardTableName.
        /// </summary>
        private void GetListOfInwardTableName()
        {
            try
            {
                try
                {
                    oTask = new Task(() => GetInwardTableName());
                    oTask.Start();
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            { throw; }
        }

        #region Overridden

        /// <summary>
        /// Clears this login's transaction id against the comma-separated list of names. Allotted
        /// batches are released only when the stock-issue control exists, the form is not closing
        /// after a save, the mode is not View, and the session did not end abnormally.
        /// </summary>
        protected override void ClearLoginDetailsTransactionId()
        {
            try
            {
                BLLGlobalFunction.ClearLoginDetailsTransactionId("PrevCareAndRec, EquipmentMaster, BreakDownIndent", LoginDetailsTransactionId);
                if (srStockIssue != null && !FromSaveEntry && (CurrentMode != GlobalRepository.FormMode.View) &&
                    !SessionInformation.IsAbnormalTermination)
                {
                    BLLGlobalFunction.ClearAllotedBatchInRefreshOrClose(srStockIssue.ItemDetail, srStockIssue.BatchDetails, LoginDetailsTransactionId, FormId);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged rather than thrown, so clearing or closing goes on even if
                // the release fails.
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion
    }
}
