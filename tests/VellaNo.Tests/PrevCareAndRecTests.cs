/*
 * Drives the preventive care and recovery screen with FormDriver against the seed rows listed
 * below, covering the breakdown indent, equipment care, equipment or parameter wise, stock issue
 * and finance tabs. Helpers wrap each UI step in FormDriver.Run. Row finds a grid row by a
 * column's text, Enter makes a row current so the grid beside it follows, Edit types or picks a
 * value and reports whether the grid accepted it, and Save returns the saved number or 0. Tests
 * check the help line under a grid, the collected message boxes, and the saved rows through
 * DataAccess. Every test closes its form in finally, so a failing assert leaves no screen open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using Xunit;

namespace VellaNo.Tests
{
    /// <summary>
    /// The preventive care and recovery screen, driven as a user would, against the seed rows of db/prev_care_and_rec.sql:
    /// indents 701-704 and 705 (broke last month on a day above 12), cares 721 (EX-01, due today), 722 (DG-01, overdue), 724 (LD-01, due today), 726 (LD-01, overdue), parameter 714 (CR-01),
    /// entries 1 (every tab, equipment EX-02), 2 (a later reading of EX-02) and 3 (indent 704).
    /// </summary>
    public class PrevCareAndRecTests
    {
        #region Helpers
        /// <summary>
        /// Read once. The seed cares are due today, so every time the tests type is built from this
        /// date plus hours or days.
        /// </summary>
        static readonly DateTime pvToday = DateTime.Today;

        static Form NewEntry()
        {
            Form lvForm = FormDriver.Open("PrevCareAndRec");
            FormDriver.Click(lvForm, "btnAdd");
            return lvForm;
        }

        /// <summary>
        /// Opens a fresh screen and loads the given document without pressing btnAdd, so the
        /// document shows in its read-only retrieved state.
        /// </summary>
        static Form Retrieve(int documentNo)
        {
            Form lvForm = FormDriver.Open("PrevCareAndRec");
            FormDriver.Run(() => FormDriver.Find<TextBox>(lvForm, "txtDocNo").Text = documentNo.ToString());
            FormDriver.Click(lvForm, "btnRetrieve");
            return lvForm;
        }

        /// <summary>
        /// Looked up by name through FormDriver.Find, which runs on the UI thread.
        /// </summary>
        static CMDataGridView Grid(Form form, string name)
        {
            return FormDriver.Find<CMDataGridViewDescriptive>(form, name).DataGridView;
        }

        /// <summary>
        /// Selects a page by its key name, as a user clicking the tab would; tests show a page
        /// before working on its grid.
        /// </summary>
        static void ShowTab(Form form, string tabPage)
        {
            FormDriver.Run(() =>
            {
                TabControl lvTabs = FormDriver.Find<TabControl>(form, "tabctrlTransactionTabs");
                lvTabs.SelectedTab = lvTabs.TabPages[tabPage];
            });
        }

        /// <summary>
        /// Compares cells as strings, so an int such as 701 matches whatever numeric type the cell
        /// holds. The new row is skipped, and First throws when no row matches, which fails the
        /// test.
        /// </summary>
        static int Row(CMDataGridView grid, string column, object value)
        {
            return FormDriver.Run(() => grid.Rows.Cast<DataGridViewRow>().First(o => !o.IsNewRow && Convert.ToString(o.Cells[column].Value) == Convert.ToString(value)).Index);
        }

        /// <summary>Enters a row (as a click on it does).</summary>
        static void Enter(CMDataGridView grid, int row)
        {
            // The first visible cell is used because a hidden column's cell cannot become current.
            // Making an equipment or pending row current is what refills the grid beside it in the
            // tests below.
            FormDriver.Run(() => grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(o => o.Visible));
        }

        /// <summary>Edits a cell as a user would; false when the edit is refused (it is then undone).</summary>
        static bool Edit(CMDataGridView grid, int row, string column, object value)
        {
            // The input depends on the editing control. A combo gets the value as its selected
            // item. A text box gets the text, with a DateTime written in the current culture's
            // short date and time pattern ("g"). A cell without a control, such as a check box,
            // takes the value as its formatted value. On refusal, CancelEdit restores the old
            // value and EndEdit leaves edit mode, so the next edit starts from a clean cell.
            return FormDriver.Run(() =>
            {
                grid.Focus();
                grid.CurrentCell = grid[column, row];
                if (!grid.BeginEdit(true))
                    return false;
                if (grid.EditingControl is ComboBox)
                    ((ComboBox)grid.EditingControl).SelectedItem = value;
                else if (grid.EditingControl != null)
                    grid.EditingControl.Text = value is DateTime ? ((DateTime)value).ToString("g") : Convert.ToString(value);
                else
                {
                    ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = value;
                    grid.NotifyCurrentCellDirty(true);
                }
                if (grid.EndEdit())
                    return true;
                grid.CancelEdit();
                grid.EndEdit();
                return false;
            });
        }

        /// <summary>The message line below the grid.</summary>
        static string Help(CMDataGridView grid)
        {
            // The grid sits two levels below its CMDataGridViewDescriptive, which holds the help
            // line.
            return FormDriver.Run(() => ((CMDataGridViewDescriptive)grid.Parent.Parent).HelpText);
        }

        /// <summary>The cares that the care grid shows, by EquipmentCareId.</summary>
        static string[] Cares(CMDataGridView grid)
        {
            return FormDriver.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(o => Convert.ToString(o.Cells["EquipmentCareId"].Value)).ToArray());
        }

        static object Cell(CMDataGridView grid, int row, string column)
        {
            return FormDriver.Run(() => grid[column, row].Value);
        }

        /// <summary>Saves; the number saved (0 when refused) and the messages shown.</summary>
        static int Save(Form form)
        {
            // Messages are cleared so a test sees only those of this save. A refused save leaves
            // btnSave enabled, which gives 0; after a save the button is off and txtDocNo holds
            // the number.
            FormDriver.Messages.Clear();
            FormDriver.Click(form, "btnSave");
            return FormDriver.Run(() => FormDriver.Find<CMButton>(form, "btnSave").Enabled ? 0 : int.Parse(FormDriver.Find<TextBox>(form, "txtDocNo").Text));
        }

        static object Scalar(string sql, params object[] values)
        {
            return DataAccess.ExecuteScalar(sql, values);
        }
        #endregion

        [Fact]
        public void BreakdownIndentRecoveryIsSavedAndShowsItsLastAction()
        {
            Form lvForm = NewEntry();
            try
            {
                // Indent 701 is selected, marked InProcess and given a recovery from 08:00 to
                // 10:00 today, then saved; the stored status is checked by its reference id.
                CMDataGridView lvGrid = Grid(lvForm, "dgvBreakDownIndentDetails");
                FormDriver.Click(lvForm, "btnGetDataBreakDownIndent");
                int lvRow = Row(lvGrid, "BreakDownIndentId", 701);
                Assert.True(Edit(lvGrid, lvRow, "Selection", true));
                Assert.True(Edit(lvGrid, lvRow, "RecoveryStatusCaption", "InProcess"));
                Assert.True(Edit(lvGrid, lvRow, "StartDateTime", pvToday.AddHours(8)));
                Assert.True(Edit(lvGrid, lvRow, "EndDateTime", pvToday.AddHours(10)));
                int lvDocumentNo = Save(lvForm);
                Assert.True(lvDocumentNo > 0, string.Join(" | ", FormDriver.Messages));
                Assert.Equal("InProcess", Scalar("SELECT D.RecoveryStatus FROM PrevCareAndRecDetails D JOIN PrevCareAndRec P ON P.PrevCareAndRecId = D.PrevCareAndRecId " +
                    "WHERE P.DocumentNo = @p0 AND D.TableName = 'BreakdownIndent' AND D.ReferenceId = 701", lvDocumentNo));

                // A second new entry loads the indents again. Indent 701 now shows the saved
                // InProcess with 10:00 as its last action, and a start at 09:00, before that time,
                // is refused.
                FormDriver.Click(lvForm, "btnAdd");
                FormDriver.Click(lvForm, "btnGetDataBreakDownIndent");
                lvRow = Row(lvGrid, "BreakDownIndentId", 701);
                Assert.Equal("InProcess", Cell(lvGrid, lvRow, "LastAction"));
                Assert.Equal(pvToday.AddHours(10), Cell(lvGrid, lvRow, "LastActionDatetime"));
                Assert.True(Edit(lvGrid, lvRow, "Selection", true));
                Assert.False(Edit(lvGrid, lvRow, "StartDateTime", pvToday.AddHours(9)));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }
        [Fact]
        public void EquipmentCareDueIsFilteredReadAndBringsItsItems()
        {
            Form lvForm = NewEntry();
            try
            {
                // The default filter lists LD-01 but not DG-01, and LD-01 shows only care 724.
                // Once rbtnTillTodayDue is checked, DG-01 appears and LD-01 also offers the
                // overdue care 726.
                CMDataGridView lvCare = Grid(lvForm, "dgvEquipmentCareDetails"), lvEquipment = Grid(lvForm, "dgvEquipmentDetails");
                ShowTab(lvForm, "tabpgEquipmentCareDetails");
                FormDriver.Click(lvForm, "btnGetDataEquipmentCareDetails");
                Func<string[]> lvEquipmentCodes = () => FormDriver.Run(() => lvEquipment.Rows.Cast<DataGridViewRow>().Select(o => Convert.ToString(o.Cells["EquipmentCode"].Value)).ToArray());
                Assert.Contains("LD-01", lvEquipmentCodes());
                Assert.DoesNotContain("DG-01", lvEquipmentCodes());
                Enter(lvEquipment, Row(lvEquipment, "EquipmentCode", "LD-01"));
                Assert.Equal(new[] { "724" }, Cares(lvCare));
                FormDriver.Run(() => FormDriver.Find<RadioButton>(lvForm, "rbtnTillTodayDue").Checked = true);
                Assert.Contains("DG-01", lvEquipmentCodes());
                Enter(lvEquipment, Row(lvEquipment, "EquipmentCode", "LD-01"));
                int lvRow = Row(lvCare, "EquipmentCareId", 726);
                // Care 726 is filled in while LD-01 is current, and the test then moves to DG-01
                // without clearing it.
                Assert.True(Edit(lvCare, lvRow, "Selection", true));
                Assert.True(Edit(lvCare, lvRow, "ActionTaken", 5m));
                Assert.True(Edit(lvCare, lvRow, "StartDateTime", pvToday.AddHours(10)));
                Assert.True(Edit(lvCare, lvRow, "EndDateTime", pvToday.AddHours(11)));

                Enter(lvEquipment, Row(lvEquipment, "EquipmentCode", "DG-01"));
                Assert.Equal(new[] { "722" }, Cares(lvCare));
                Assert.True(Edit(lvCare, 0, "Selection", true));
                // An action of 50 shows a current reading of 5450. With ResetEquipment the reading
                // is just the 50, and clearing it brings back 5450, the value saved below.
                Assert.True(Edit(lvCare, 0, "ActionTaken", 50m));
                Assert.Equal(5450m, Convert.ToDecimal(Cell(lvCare, 0, "CurrentReading")));
                Assert.True(Edit(lvCare, 0, "ResetEquipment", true));
                Assert.Equal(50m, Convert.ToDecimal(Cell(lvCare, 0, "CurrentReading")));
                Assert.True(Edit(lvCare, 0, "ResetEquipment", false));
                Assert.True(Edit(lvCare, 0, "StartDateTime", pvToday.AddHours(7)));
                Assert.True(Edit(lvCare, 0, "EndDateTime", pvToday.AddHours(9)));
                // The next action date is the end time plus 30 days: 09:00 today becomes 09:00
                // thirty days on.
                Assert.Equal(pvToday.AddHours(9).AddDays(30), Cell(lvCare, 0, "NextActionDate"));
                Assert.True(Edit(lvCare, 0, "RecoveryStatusCaption", "Completed"));

                // The stock issue tab lists the items the selected care brings, here V-Belt B42
                // first.
                ShowTab(lvForm, "tabpgStockIssue");
                CMDataGridView lvItems = Grid(lvForm, "dgvDetailGrid");
                Assert.Equal("V-Belt B42", Cell(lvItems, 0, "ItemName"));
                int lvDocumentNo = Save(lvForm);
                Assert.True(lvDocumentNo > 0, string.Join(" | ", FormDriver.Messages));
                // The care line is joined through its stock issue line to its batch row, so one
                // query checks the reading, the next action date, the issued quantity and the
                // batch's godown.
                DataTable lvLine = DataAccess.GetDataTable("SELECT D.CurrentReading, D.NextActionDate, S.Quantity, B.GodownMasterId FROM PrevCareAndRecDetails D " +
                    "JOIN PrevCareAndRec P ON P.PrevCareAndRecId = D.PrevCareAndRecId JOIN PrevCareAndRecStockIssueDetails S ON S.PrevCareAndRecDetailsId = D.PrevCareAndRecDetailsId " +
                    "JOIN PrevCareAndRecStockIssueBatchDetails B ON B.PrevCareAndRecStockIssueDetailsId = S.PrevCareAndRecStockIssueDetailsId " +
                    "WHERE P.DocumentNo = @p0 AND D.TableName = 'EquipmentCare' AND D.ReferenceId = 722", lvDocumentNo);
                Assert.Equal(5450m, Convert.ToDecimal(lvLine.Rows[0][0]));
                Assert.Equal(pvToday.AddHours(9).AddDays(30), lvLine.Rows[0][1]);
                Assert.Equal(2m, Convert.ToDecimal(lvLine.Rows[0][2]));
                Assert.Equal(2m, Convert.ToDecimal(lvLine.Rows[0][3]));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void ParameterWiseReadingGetsItsNextActionDate()
        {
            Form lvForm = NewEntry();
            try
            {
                CMDataGridView lvPending = Grid(lvForm, "dgvEquipmentOrParameterPending"), lvLines = Grid(lvForm, "dgvEquipmentOrParameter");
                ShowTab(lvForm, "tabpgEquipmentOrParameterWise");
                FormDriver.Run(() => FormDriver.Find<RadioButton>(lvForm, "rbtnParameterWiseEquipment").Checked = true);
                // In parameter-wise mode the pending grid lists parameters; entering Hook Load
                // Test fills the line grid, where parameter 714 is edited.
                FormDriver.Click(lvForm, "btnGetDataEquipmentOrParameterWise");
                Enter(lvPending, Row(lvPending, "ParameterName", "Hook Load Test"));
                int lvRow = Row(lvLines, "EquipmentParameterId", 714);
                Assert.True(Edit(lvLines, lvRow, "CurrentReading", 27m));
                // A reading of 27 is copied into ActionTaken.
                Assert.Equal(27m, Convert.ToDecimal(Cell(lvLines, lvRow, "ActionTaken")));
                Assert.True(Edit(lvLines, lvRow, "StartDateTime", pvToday.AddHours(6)));
                Assert.True(Edit(lvLines, lvRow, "EndDateTime", pvToday.AddHours(7)));
                // The expected next date is the end plus 30 days, 12 hours and 30 minutes: 07:00
                // today becomes 19:30 thirty days on, both on screen and in the saved line.
                DateTime lvNext = pvToday.AddHours(7).AddDays(30).AddHours(12).AddMinutes(30);
                Assert.Equal(lvNext, Cell(lvLines, lvRow, "NextActionDate"));
                Assert.True(Edit(lvLines, lvRow, "RecoveryStatusCaption", "Completed"));
                int lvDocumentNo = Save(lvForm);
                Assert.True(lvDocumentNo > 0, string.Join(" | ", FormDriver.Messages));
                DataTable lvLine = DataAccess.GetDataTable("SELECT D.TableName, D.CurrentReading, D.NextActionDate FROM PrevCareAndRecDetails D JOIN PrevCareAndRec P ON P.PrevCareAndRecId = D.PrevCareAndRecId " +
                    "WHERE P.DocumentNo = @p0 AND D.EquipmentParameterId = 714", lvDocumentNo);
                // Lines of this mode are saved with the table name ParameterWise.
                Assert.Equal("ParameterWise", lvLine.Rows[0][0]);
                Assert.Equal(27m, Convert.ToDecimal(lvLine.Rows[0][1]));
                Assert.Equal(lvNext, lvLine.Rows[0][2]);
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void StockIssueTakesBatchesFromStockAndTheGrossAmountFollows()
        {
            Form lvForm = NewEntry();
            try
            {
                CMDataGridView lvCare = Grid(lvForm, "dgvEquipmentCareDetails"), lvEquipment = Grid(lvForm, "dgvEquipmentDetails");
                ShowTab(lvForm, "tabpgEquipmentCareDetails");
                FormDriver.Click(lvForm, "btnGetDataEquipmentCareDetails");
                Enter(lvEquipment, Row(lvEquipment, "EquipmentCode", "EX-01"));
                // Care 721 of EX-01 is completed so that its items appear on the stock issue tab.
                Assert.True(Edit(lvCare, 0, "Selection", true));
                Assert.True(Edit(lvCare, 0, "ActionTaken", 40m));
                Assert.True(Edit(lvCare, 0, "StartDateTime", pvToday.AddHours(7)));
                Assert.True(Edit(lvCare, 0, "EndDateTime", pvToday.AddHours(8)));
                Assert.True(Edit(lvCare, 0, "RecoveryStatusCaption", "Completed"));

                ShowTab(lvForm, "tabpgStockIssue");
                CMDataGridView lvItems = Grid(lvForm, "dgvDetailGrid"), lvBatches = Grid(lvForm, "dgvBatchSelectedGrid");
                Enter(lvItems, Row(lvItems, "ItemCode", "HO-68"));
                // Only HO-2611 at 10 is entered at first. The stock control is validated by
                // calling its protected OnValidating, as leaving it would, and it cancels with a
                // message naming Hydraulic Oil 68 until HO-2612 also gets 2.
                Assert.True(Edit(lvBatches, Row(lvBatches, "BatchNo", "HO-2611"), "Quantity", 10m));
                Control lvStock = FormDriver.Find<CMStockDetails>(lvForm, "srStockIssue");
                Func<bool> lvLeaveStock = () => FormDriver.Run(() =>
                {
                    CancelEventArgs lvArgs = new CancelEventArgs();
                    typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lvStock, new object[] { lvArgs });
                    return !lvArgs.Cancel;
                });
                FormDriver.Messages.Clear();
                Assert.False(lvLeaveStock());
                Assert.Contains(FormDriver.Messages, o => o.Contains("Hydraulic Oil 68"));
                Assert.True(Edit(lvBatches, Row(lvBatches, "BatchNo", "HO-2612"), "Quantity", 2m));
                Enter(lvItems, Row(lvItems, "ItemCode", "AF-110"));
                Assert.True(Edit(lvBatches, Row(lvBatches, "BatchNo", "AF-2609"), "Quantity", 1m));
                FormDriver.OnDialog = FormDriver.PickRow("EP2 Grease");
                // Editing ItemName in the new row opens the item lookup, which the handler set
                // above answers by picking EP2 Grease; the null only clears the typed text.
                Edit(lvItems, FormDriver.Run(() => lvItems.NewRowIndex), "ItemName", null);
                Assert.True(Edit(lvItems, Row(lvItems, "ItemCode", "GR-EP2"), "Quantity", 3m));
                Assert.True(Edit(lvBatches, Row(lvBatches, "BatchNo", "GR-2610"), "Quantity", 3m));
                // With the grease at 3 and its batch at 3 the stock control accepts. Focus then
                // moves to the tab control before the finance tab is shown.
                Assert.True(lvLeaveStock(), string.Join(" | ", FormDriver.Messages));
                FormDriver.Run(() => FormDriver.Find<TabControl>(lvForm, "tabctrlTransactionTabs").Focus());
                ShowTab(lvForm, "tabpgFinanceEffect");
                // The finance tab balances the issue, with debit and credit both at 4070.00, the
                // gross amount checked after the save.
                Assert.Equal("Debit: 4070.00    Credit: 4070.00", FormDriver.Run(() => FormDriver.Find<Label>(lvForm, "lblFinanceTotals").Text));

                int lvDocumentNo = Save(lvForm);
                Assert.True(lvDocumentNo > 0, string.Join(" | ", FormDriver.Messages));
                Assert.Equal(4070m, Convert.ToDecimal(Scalar("SELECT GrossAmount FROM PrevCareAndRec WHERE DocumentNo = @p0", lvDocumentNo)));
                // Item 52's line points at care 721, and four batch rows are stored, one for each
                // batch given a quantity: HO-2611, HO-2612, AF-2609 and GR-2610.
                Assert.Equal(721m, Scalar("SELECT D.ReferenceId FROM PrevCareAndRecStockIssueDetails S JOIN PrevCareAndRecDetails D ON D.PrevCareAndRecDetailsId = S.PrevCareAndRecDetailsId " +
                    "JOIN PrevCareAndRec P ON P.PrevCareAndRecId = D.PrevCareAndRecId WHERE P.DocumentNo = @p0 AND S.ItemMasterId = 52", lvDocumentNo));
                Assert.Equal(4m, Convert.ToDecimal(Scalar("SELECT COUNT(1) FROM PrevCareAndRecStockIssueBatchDetails B JOIN PrevCareAndRec P ON P.PrevCareAndRecId = B.PrevCareAndRecId WHERE P.DocumentNo = @p0", lvDocumentNo)));
                Assert.Equal(30m, Convert.ToDecimal(Scalar("SELECT Quantity FROM ItemBatchStock WHERE ItemBatchStockId = 741")));
                Assert.Equal(58m, Convert.ToDecimal(Scalar("SELECT Quantity FROM ItemBatchStock WHERE ItemBatchStockId = 742")));

                // btnRetrieve reloads the saved number still in txtDocNo. After btnEdit and
                // entering the care row, the grease line is deleted and the entry is saved under
                // the same number, with every message mentioning that number.
                FormDriver.Click(lvForm, "btnRetrieve");
                Assert.True(FormDriver.Click(lvForm, "btnEdit"));
                ShowTab(lvForm, "tabpgEquipmentCareDetails");
                Enter(lvCare, 0);
                ShowTab(lvForm, "tabpgStockIssue");
                FormDriver.DeleteRow(lvItems, Row(lvItems, "ItemCode", "GR-EP2"));
                Assert.Equal(lvDocumentNo, Save(lvForm));
                Assert.DoesNotContain(FormDriver.Messages, o => !o.Contains(lvDocumentNo.ToString()));
                // Without the grease the gross falls from 4070 to 3110, and batch stock 743 ends
                // at 23.
                Assert.Equal(3110m, Convert.ToDecimal(Scalar("SELECT GrossAmount FROM PrevCareAndRec WHERE DocumentNo = @p0", lvDocumentNo)));
                Assert.Equal(23m, Convert.ToDecimal(Scalar("SELECT Quantity FROM ItemBatchStock WHERE ItemBatchStockId = 743")));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void RetrieveShowsTheFourTabsAsSaved()
        {
            Form lvForm = NewEntry();
            try
            {
                // Pending parameters are loaded and the stock tab is shown first, so that after
                // btnRefresh the retrieve of document 1 must replace that state on every tab.
                CMDataGridView lvIndents = Grid(lvForm, "dgvBreakDownIndentDetails"), lvCare = Grid(lvForm, "dgvEquipmentCareDetails"), lvLines = Grid(lvForm, "dgvEquipmentOrParameter");
                CMDataGridView lvPending = Grid(lvForm, "dgvEquipmentOrParameterPending");
                ShowTab(lvForm, "tabpgEquipmentOrParameterWise");
                FormDriver.Run(() => FormDriver.Find<RadioButton>(lvForm, "rbtnParameterWiseEquipment").Checked = true);
                FormDriver.Click(lvForm, "btnGetDataEquipmentOrParameterWise");
                Enter(lvPending, Row(lvPending, "ParameterName", "Hook Load Test"));
                ShowTab(lvForm, "tabpgStockIssue");
                FormDriver.Click(lvForm, "btnRefresh");
                FormDriver.Run(() => FormDriver.Find<TextBox>(lvForm, "txtDocNo").Text = "1");
                FormDriver.Click(lvForm, "btnRetrieve");
                // Document 1's header, indent 703, care 725 and parameter 717 come back as saved,
                // and the mode radio returns to equipment-wise.
                Assert.Equal("Ravi Kumar", FormDriver.Find<CMTextBox>(lvForm, "txtServiceEngineer").Text);
                Assert.Equal("InProcess", Cell(lvIndents, Row(lvIndents, "BreakDownIndentId", 703), "RecoveryStatusCaption"));
                ShowTab(lvForm, "tabpgEquipmentCareDetails");
                Assert.Equal(820m, Convert.ToDecimal(Cell(lvCare, Row(lvCare, "EquipmentCareId", 725), "CurrentReading")));
                ShowTab(lvForm, "tabpgEquipmentOrParameterWise");
                Assert.Equal(35m, Convert.ToDecimal(Cell(lvLines, Row(lvLines, "EquipmentParameterId", 717), "CurrentReading")));
                Assert.True(FormDriver.Run(() => FormDriver.Find<RadioButton>(lvForm, "rbtnEquipmentWiseParameter").Checked));
                ShowTab(lvForm, "tabpgEquipmentCareDetails");
                // Entering care 725 shows its stock issue: 2 of GR-EP2 from batch GR-2610.
                Enter(lvCare, Row(lvCare, "EquipmentCareId", 725));
                ShowTab(lvForm, "tabpgStockIssue");
                CMDataGridView lvItems = Grid(lvForm, "dgvDetailGrid"), lvBatches = Grid(lvForm, "dgvBatchSelectedGrid");
                Assert.Equal(2m, Convert.ToDecimal(Cell(lvItems, Row(lvItems, "ItemCode", "GR-EP2"), "Quantity")));
                Assert.Equal(2m, Convert.ToDecimal(Cell(lvBatches, Row(lvBatches, "BatchNo", "GR-2610"), "Quantity")));
                // The finance effect rows are read from the form's table as account, side and
                // amount; the two expected lines balance at 640.00.
                Assert.Equal(new[] { "34 Debit 640.00", "35 Credit 640.00" }, FormDriver.Run(() => ((tmpltTransaction)lvForm).FinanceEffect.AsEnumerable().Select(o => o["AccountMasterId"] + " " + o["CreditDebit"] + " " + o["Amount"]).ToArray()));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void EditSavesTheChangeAndKeepsTheEntryAsItWas()
        {
            // Document 3 holds indent 704. The edit changes its status to Completed and sets the
            // first user-defined field, and the save keeps number 3.
            Form lvForm = Retrieve(3);
            try
            {
                CMDataGridView lvIndents = Grid(lvForm, "dgvBreakDownIndentDetails");
                Assert.True(FormDriver.Click(lvForm, "btnEdit"));
                Assert.True(Edit(lvIndents, Row(lvIndents, "BreakDownIndentId", 704), "RecoveryStatusCaption", "Completed"));
                ShowTab(lvForm, "tabpgUserDefinedFields");
                Assert.True(Edit(FormDriver.Find<CMDataGridView>(lvForm, "dgvUserDefinedFields"), 0, "Value", "Night call-out"));
                Assert.Equal(3, Save(lvForm));
                // Detail 765 has the new status, while the trace row of header 753 holds InProcess
                // and the user-defined value in its XML.
                Assert.Equal("Completed", Scalar("SELECT RecoveryStatus FROM PrevCareAndRecDetails WHERE PrevCareAndRecDetailsId = 765"));
                string lvTrace = Convert.ToString(Scalar("SELECT TraceData FROM TraceInformation WHERE FormId = 104 AND TableName = 'PrevCareAndRec' AND UniqueId = 753"));
                Assert.Contains("InProcess", lvTrace);
                Assert.Contains("<Value>Night call-out</Value>", lvTrace);
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void DeleteIsRefusedAfterALaterReadingOfTheEquipment()
        {
            // Document 1 can't be deleted: a box says the next reading has been taken, since
            // document 2 read EX-02 later, and header 751 remains.
            Form lvForm = Retrieve(1);
            try
            {
                FormDriver.Messages.Clear();
                FormDriver.Click(lvForm, "btnDelete");
                Assert.Contains(FormDriver.Messages, o => o.Contains("next reading has been taken"));
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(1) FROM PrevCareAndRec WHERE PrevCareAndRecId = 751")));

                FormDriver.Click(lvForm, "btnRefresh");
                FormDriver.Run(() => FormDriver.Find<TextBox>(lvForm, "txtDocNo").Text = "2");
                FormDriver.Click(lvForm, "btnRetrieve");
                FormDriver.Messages.Clear();
                // Document 2 has no later reading, so its delete, confirmed by the default Yes
                // reply, removes header 752 and its details.
                Assert.True(FormDriver.Click(lvForm, "btnDelete"));
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(1) FROM PrevCareAndRec WHERE PrevCareAndRecId = 752")));
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(1) FROM PrevCareAndRecDetails WHERE PrevCareAndRecId = 752")));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void SaveIsRefusedForBlankOrWrongDatesStatusOrBatches()
        {
            Form lvForm = NewEntry();
            try
            {
                CMDataGridView lvIndents = Grid(lvForm, "dgvBreakDownIndentDetails");
                // A save with nothing loaded is refused.
                Assert.Equal(0, Save(lvForm));
                FormDriver.Click(lvForm, "btnGetDataBreakDownIndent");
                int lvRow = Row(lvIndents, "BreakDownIndentId", 702);
                // Dates can't be typed into an unselected row. After selection, a blank start is
                // refused with help text only and no message box.
                Assert.False(Edit(lvIndents, lvRow, "StartDateTime", pvToday.AddHours(8)));
                Assert.True(Edit(lvIndents, lvRow, "Selection", true));
                string lvBlankStart = ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "Start DateTime");
                FormDriver.Messages.Clear();
                Assert.False(Edit(lvIndents, lvRow, "StartDateTime", string.Empty));
                Assert.Equal(lvBlankStart, Help(lvIndents));
                Assert.Empty(FormDriver.Messages);
                Assert.True(Edit(lvIndents, lvRow, "RecoveryStatusCaption", "InProcess"));
                // The help line is cleared, so the refused save must set it again: saving an
                // InProcess row checks the blank start once more.
                FormDriver.Run(() => ((CMDataGridViewDescriptive)lvIndents.Parent.Parent).HelpText = string.Empty);
                Assert.Equal(0, Save(lvForm));
                Assert.Equal(lvBlankStart, Help(lvIndents));
                // With status None the start is still checked: tomorrow and yesterday at 13:00 are
                // refused, and today at 08:00 is accepted. The end must be later than the start
                // and must not be blank.
                Assert.True(Edit(lvIndents, lvRow, "RecoveryStatusCaption", "None"));
                Assert.False(Edit(lvIndents, lvRow, "StartDateTime", pvToday.AddDays(1).AddHours(8)));
                Assert.False(Edit(lvIndents, lvRow, "StartDateTime", pvToday.AddDays(-1).AddHours(13)));
                Assert.True(Edit(lvIndents, lvRow, "StartDateTime", pvToday.AddHours(8)));
                Assert.False(Edit(lvIndents, lvRow, "EndDateTime", pvToday.AddHours(7)));
                Assert.False(Edit(lvIndents, lvRow, "EndDateTime", string.Empty));
                Assert.True(Edit(lvIndents, lvRow, "EndDateTime", pvToday.AddHours(9)));
                int lvLastAction = Row(lvIndents, "BreakDownIndentId", 703);
                Assert.True(Edit(lvIndents, lvLastAction, "Selection", true));
                // Indent 703 refuses a start at 15:00 three days back and is then unselected, so
                // it takes no part in the saves below.
                Assert.False(Edit(lvIndents, lvLastAction, "StartDateTime", pvToday.AddDays(-3).AddHours(15)));
                Assert.True(Edit(lvIndents, lvLastAction, "Selection", false));
                int lvLastMonth = Row(lvIndents, "BreakDownIndentId", 705);
                // Indent 705 broke ten days before the first of this month, at 14:00, which lies
                // in last month whatever today is. A start six hours earlier is refused with
                // MaxEqualsValidation, and one hour later is accepted without a message box.
                DateTime lvBreakDown = pvToday.AddDays(1 - pvToday.Day).AddDays(-10).AddHours(14);
                Assert.True(Edit(lvIndents, lvLastMonth, "Selection", true));
                FormDriver.Messages.Clear();
                Assert.False(Edit(lvIndents, lvLastMonth, "StartDateTime", lvBreakDown.AddHours(-6)));
                Assert.Equal(ResourceAccessor.GetString("MaxEqualsValidation").Replace("<P1>", "Start Date Time").Replace("<P2>", "Break Down Date Time"), Help(lvIndents));
                Assert.True(Edit(lvIndents, lvLastMonth, "StartDateTime", lvBreakDown.AddHours(1)));
                Assert.Empty(FormDriver.Messages);
                Assert.True(Edit(lvIndents, lvLastMonth, "Selection", false));
                // The save is still refused here, and 702 is put back to InProcess for the care
                // checks that follow.
                Assert.Equal(0, Save(lvForm));

                Assert.True(Edit(lvIndents, lvRow, "RecoveryStatusCaption", "InProcess"));
                CMDataGridView lvCare = Grid(lvForm, "dgvEquipmentCareDetails"), lvEquipment = Grid(lvForm, "dgvEquipmentDetails");
                ShowTab(lvForm, "tabpgEquipmentCareDetails");
                FormDriver.Run(() => FormDriver.Find<RadioButton>(lvForm, "rbtnTillTodayDue").Checked = true);
                FormDriver.Click(lvForm, "btnGetDataEquipmentCareDetails");
                Enter(lvEquipment, Row(lvEquipment, "EquipmentCode", "LD-01"));
                Assert.True(Edit(lvCare, 0, "Selection", true));
                Assert.Equal(0, Save(lvForm));
                // A selected care with no reading is refused with the help text for ParameterMode
                // 'A'; once a reading and a start are given, the missing end is reported. The
                // refused saves leave the care list as it was, still 724 and 726.
                Assert.Equal(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "While ParameterMode is 'A' then Reading"), Help(lvCare));
                Assert.True(Edit(lvCare, 0, "ActionTaken", 5m));
                Assert.True(Edit(lvCare, 0, "StartDateTime", pvToday.AddHours(7)));
                Assert.Equal(0, Save(lvForm));
                Assert.Equal(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "End DateTime"), Help(lvCare));
                Assert.Equal(new[] { "724", "726" }, Cares(lvCare));
                Assert.True(Edit(lvCare, 0, "EndDateTime", pvToday.AddHours(8)));
                Assert.True(Edit(lvCare, 1, "Selection", true));
                Assert.True(Edit(lvCare, 1, "ActionTaken", 5m));
                // Care 726, given times 25 days back, fails the check against the equipment's
                // start-using date, again in help text only.
                Assert.True(Edit(lvCare, 1, "StartDateTime", pvToday.AddDays(-25).AddHours(7)));
                Assert.True(Edit(lvCare, 1, "EndDateTime", pvToday.AddDays(-25).AddHours(8)));
                Assert.Equal(0, Save(lvForm));
                Assert.StartsWith("Start Date Time should be greater then or equal to Equipment Start Using From Date", Help(lvCare));
                Assert.Empty(FormDriver.Messages);
                Assert.Equal(new[] { "724", "726" }, Cares(lvCare));
                // With 726 unselected, the save is refused by a message box naming EP2 Grease.
                // None of the refused saves stored a detail for indent 702 or care 724.
                Assert.True(Edit(lvCare, 1, "Selection", false));
                Assert.Equal(0, Save(lvForm));
                Assert.Contains(FormDriver.Messages, o => o.Contains("EP2 Grease"));
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(1) FROM PrevCareAndRecDetails WHERE (TableName = 'BreakdownIndent' AND ReferenceId = 702) OR (TableName = 'EquipmentCare' AND ReferenceId = 724)")));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }
    }
}
