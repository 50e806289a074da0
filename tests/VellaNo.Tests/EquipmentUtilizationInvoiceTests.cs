/*
 * Drives the equipment utilization invoice form against seeded utilization entry 2 and invoice 1,
 * and checks the saved invoice and its detail, finance and payment term rows with SQL. NewEntry
 * opens the form in add mode. Pick and AddEquipment answer lookup dialogs through
 * FormDriver.OnDialog, and Edit changes one grid cell as a user would. SaveApexInvoice chains
 * these into one priced invoice that most tests build on. A test that saves deletes its invoice in
 * finally, but only when the id is above 551, the seeded invoice, so a failed save never removes
 * seed data. FormDriver.Messages is cleared before the step whose messages a test checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using Xunit;

namespace VellaNo.Tests
{
    /// <summary>
    /// The equipment utilization invoice screen, driven as a user would, against the seed rows: utilization entry 2
    /// (rows 542, 543 of the excavator, 544 of the crane for Apex; 545 of the crane for Bharat) and invoice 1.
    /// </summary>
    public class EquipmentUtilizationInvoiceTests
    {
        #region Helpers
        static Form NewEntry()
        {
            Form lvForm = FormDriver.Open("EquipmentUtilizationInvoice");
            // Add puts the form in new-document mode, so every caller starts from an empty
            // invoice.
            FormDriver.Click(lvForm, "btnAdd");
            return lvForm;
        }

        static CMDataGridView Grid(Form form, string name)
        {
            // Each grid of the screen sits inside a descriptive grid control; name picks
            // dgvEquipmentDetails or dgvUtilizationDetails.
            return FormDriver.Find<CMDataGridViewDescriptive>(form, name).DataGridView;
        }

        /// <summary>Picks a row in a lookup box and leaves it.</summary>
        static void Pick(Form form, string textBox, string text)
        {
            // The handler must be set before ShowSearch opens the dialog.
            FormDriver.OnDialog = FormDriver.PickRow(text);
            FormDriver.Run(() =>
            {
                // Controls.Find with true also searches nested containers such as tab pages, and
                // First throws when the name is wrong.
                CMTextBox lvBox = (CMTextBox)form.Controls.Find(textBox, true).First();
                lvBox.ShowSearch();
                // OnValidating is protected, so reflection calls it with a fresh CancelEventArgs.
                // This runs the box's validation the way leaving the box would.
                typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lvBox, new object[] { new CancelEventArgs() });
            });
        }

        /// <summary>Adds an equipment row through its lookup: the party's pending rows of it come.</summary>
        static void AddEquipment(Form form, string equipmentName)
        {
            // ShowSearch on the EquipmentName cell of NewRowIndex opens the lookup for the empty
            // row at the bottom of the grid.
            FormDriver.OnDialog = FormDriver.PickRow(equipmentName);
            FormDriver.Run(() =>
            {
                CMDataGridView lvGrid = Grid(form, "dgvEquipmentDetails");
                lvGrid.ShowSearch(lvGrid.Columns["EquipmentName"].Index, lvGrid.NewRowIndex);
            });
        }

        /// <summary>Edits a cell of the utilization row of a utilization details id as a user would; false when the edit is refused.</summary>
        static bool Edit(Form form, decimal utilizationDetailsId, string column, object value)
        {
            return FormDriver.Run(() =>
            {
                CMDataGridView lvGrid = Grid(form, "dgvUtilizationDetails");
                // Rows are found by EquipmentUtilizationDetailsId rather than by position, and
                // First throws if that row was not loaded.
                lvGrid.CurrentCell = lvGrid.Rows.Cast<DataGridViewRow>().First(o => Convert.ToDecimal(o.Cells["EquipmentUtilizationDetailsId"].Value) == utilizationDetailsId).Cells[column];
                // BeginEdit gives false for a cell that refuses editing, and the helper then
                // returns false without changing anything.
                if (!lvGrid.BeginEdit(true))
                    return false;
                // There are three cases. A combo gets SelectedItem, so the value must match an
                // item exactly. A text editor gets the text. A cell with no editing control, such
                // as a check box, takes the formatted value directly and is marked dirty so that
                // EndEdit commits it.
                if (lvGrid.EditingControl is ComboBox)
                    ((ComboBox)lvGrid.EditingControl).SelectedItem = value;
                else if (lvGrid.EditingControl != null)
                    lvGrid.EditingControl.Text = Convert.ToString(value);
                else
                {
                    ((IDataGridViewEditingCell)lvGrid.CurrentCell).EditingCellFormattedValue = value;
                    lvGrid.NotifyCurrentCellDirty(true);
                }
                // EndEdit returns false when validation rejects the value, and the error then sits
                // on CurrentCell.ErrorText, which RefusalsSaveNothing reads.
                return lvGrid.EndEdit();
            });
        }

        static void ShowTab(Form form, string tabPage)
        {
            FormDriver.Run(() =>
            {
                TabControl lvTabs = (TabControl)form.Controls.Find("tabctrlTransactionTabs", true).First();
                // Tabs are chosen by page name; the terms test switches to the terms tab to reach
                // its button.
                lvTabs.SelectedTab = lvTabs.TabPages[tabPage];
            });
        }

        static DataTable Query(string sql, params object[] values)
        {
            // The queries here bind their single value as @p0.
            return DataAccess.GetDataTable(sql, values);
        }

        /// <summary>Saves a new invoice of Apex for rows 542 (270 minutes, 10% discount) and 543 (75 minutes, 100 discount typed last) at 500 an hour, GST 18%.</summary>
        static decimal SaveApexInvoice(Form form)
        {
            // The party is picked first, so AddEquipment brings that party's rows.
            Pick(form, "txtPartyName", "Apex Constructions");
            AddEquipment(form, "Excavator JCB 220");
            Edit(form, 542, "Selection", true);
            // The expected figures trace as follows. Row 542's 270 minutes bill as 5 hours: 5 ×
            // 500 = 2500, less 10% = 2250. Row 543's 75 minutes bill as 2 hours: 1000, less the
            // 100 typed = 900. The gross is 3150, and GST 18% makes the net 3717.
            Edit(form, 542, "Rate", 500);
            Edit(form, 542, "RatePer", "Hours");
            Edit(form, 542, "DiscountRate", 10);
            Edit(form, 543, "Selection", true);
            Edit(form, 543, "Rate", 500);
            Edit(form, 543, "RatePer", "Hours");
            // For 543 the discount is typed as an amount rather than a rate.
            Edit(form, 543, "DiscountAmount", 100);
            Pick(form, "txtTransactionType", "GST 18%");
            // Cleared so the caller sees only the messages from this save.
            FormDriver.Messages.Clear();
            FormDriver.Click(form, "btnSave");
            // The new invoice is taken as the highest id. If the save failed, this is the seeded
            // 551, which the callers' guards leave alone.
            return Convert.ToDecimal(DataAccess.ExecuteScalar("SELECT MAX(EquipmentUtilizationInvoiceId) FROM EquipmentUtilizationInvoice"));
        }
        #endregion

        [Fact]
        public void NewInvoiceBillsThePartysPendingRows()
        {
            Form lvForm = NewEntry();
            // Starts at 0 so the guard in finally skips Delete when saving never returned.
            decimal lvId = 0;
            try
            {
                lvId = SaveApexInvoice(lvForm);
                DataRow lvInvoice = Query("SELECT * FROM EquipmentUtilizationInvoice WHERE EquipmentUtilizationInvoiceId = @p0", lvId).Rows[0];
                // The saved party id is 11, the same id the pending-rows and finance checks below
                // use.
                Assert.Equal(11m, lvInvoice["PartyAccountMasterId"]);
                Assert.Equal(1m, lvInvoice["TransporterMasterId"]);
                Assert.Equal(3150m, lvInvoice["GrossAmount"]);
                Assert.Equal(3717m, lvInvoice["NetAmount"]);
                // The save message must name the new document number.
                Assert.Contains(FormDriver.Messages, o => o.Contains(lvInvoice["DocumentNo"].ToString()));
                // One detail row per utilization row, ordered by SerialNo, giving amount, rate
                // unit and billed hours.
                Assert.Equal(new[] { "2250.00 Hours 5.000", "900.00 Hours 2.000" }, Query("SELECT Amount, RatePer, Quantity FROM EquipmentUtilizationInvoiceDetails WHERE EquipmentUtilizationInvoiceId = @p0 ORDER BY SerialNo", lvId)
                    .AsEnumerable().Select(o => o[0] + " " + o[1] + " " + o[2]));
                // The operator UDF value of row 543 is carried onto its invoice detail.
                Assert.Equal("Kiran", Query("SELECT UDF_Operator_354 FROM EquipmentUtilizationInvoiceDetailsUDF U INNER JOIN EquipmentUtilizationInvoiceDetails D ON D.EquipmentUtilizationInvoiceDetailsId = U.EquipmentUtilizationInvoiceDetailsId WHERE D.EquipmentUtilizationDetailsId = 543").Rows[0][0]);
                // The party account is credited the net 3717, account 501 is debited the gross
                // 3150, and the payment term carries the net.
                Assert.Equal(3717m, DataAccess.ExecuteScalar("SELECT Amount FROM EquipmentUtilizationInvoiceFinanceDetails WHERE EquipmentUtilizationInvoiceId = @p0 AND AccountMasterId = 11 AND CreditDebit = 'Credit'", lvId));
                Assert.Equal(3150m, DataAccess.ExecuteScalar("SELECT Amount FROM EquipmentUtilizationInvoiceFinanceDetails WHERE EquipmentUtilizationInvoiceId = @p0 AND AccountMasterId = 501 AND CreditDebit = 'Debit'", lvId));
                Assert.Equal(3717m, DataAccess.ExecuteScalar("SELECT Amount FROM EquipmentUtilizationInvoicePaymentTerm WHERE EquipmentUtilizationInvoiceId = @p0", lvId));
                // With both Apex rows of entry 2 billed, no pending rows remain for party 11.
                Assert.Equal(0, BLLEquipmentUtilizationInvoiceDetails.EquipmentUtilizationDetailsPendingGet(221, DateTime.Today, "", 11, 102).Rows.Count);

                // Entry 2 now has invoiced rows, so deleting it must be refused with a message
                // containing "Invoice Done".
                Form lvUtilization = FormDriver.Open("EquipmentUtilization");
                FormDriver.Run(() => FormDriver.Find<CMTextBox>(lvUtilization, "txtDocNo").Text = "2");
                FormDriver.Click(lvUtilization, "btnRetrieve");
                FormDriver.Messages.Clear();
                FormDriver.Click(lvUtilization, "btnDelete");
                FormDriver.Close(lvUtilization);
                Assert.Contains(FormDriver.Messages, o => o.Contains("Invoice Done"));
            }
            finally
            {
                FormDriver.Close(lvForm);
                if (lvId > 551)
                    BLLEquipmentUtilizationInvoice.Delete(lvId);
            }
        }
    
        [Fact]
        public void NewInvoiceIsSavedOnAFormWithoutFinanceEffect()
        {
            // Moves finance effect row 91 from form 102 to 101, so this screen saves with no
            // finance effect; finally puts it back even when an assert fails.
            DataAccess.ExecuteNonQuery("UPDATE FinancialEffectFormWise SET FormId = 101 WHERE FinancialEffectFormWiseId = 91");
            Form lvForm = null;
            decimal lvId = 0;
            try
            {
                lvForm = NewEntry();
                lvId = SaveApexInvoice(lvForm);
                // The messages become the assert text, so a refused save shows why no invoice was
                // stored.
                Assert.True(lvId > 551, string.Join(" | ", FormDriver.Messages));
                Assert.Equal(3717m, DataAccess.ExecuteScalar("SELECT NetAmount FROM EquipmentUtilizationInvoice WHERE EquipmentUtilizationInvoiceId = @p0", lvId));
                // Every message must end with " saved.", so no error was shown during the save or
                // after the retrieve.
                Assert.DoesNotContain(FormDriver.Messages, o => !o.EndsWith(" saved."));
                // Retrieve uses the number still in the box, and the tax structure must again show
                // the net of 3717.
                FormDriver.Click(lvForm, "btnRetrieve");
                Assert.Equal(3717m, FormDriver.Run(() => FormDriver.Find<CMTaxStructure>(lvForm, "ttTaxStructure").NetAmount));
                Assert.DoesNotContain(FormDriver.Messages, o => !o.EndsWith(" saved."));
            }
            finally
            {
                DataAccess.ExecuteNonQuery("UPDATE FinancialEffectFormWise SET FormId = 102 WHERE FinancialEffectFormWiseId = 91");
                if (lvForm != null)
                    FormDriver.Close(lvForm);
                if (lvId > 551)
                    BLLEquipmentUtilizationInvoice.Delete(lvId);
            }
        }

        [Fact]
        public void RetrieveShowsTheInvoiceAsSaved()
        {
            Form lvForm = FormDriver.Open("EquipmentUtilizationInvoice");
            try
            {
                // Document 1 is the seeded invoice 551.
                FormDriver.Run(() => FormDriver.Find<CMTextBox>(lvForm, "txtDocNo").Text = "1");
                FormDriver.Click(lvForm, "btnRetrieve");
                FormDriver.Run(() =>
                {
                    tmpltTransaction lvScreen = (tmpltTransaction)lvForm;
                    Assert.Equal("Apex Constructions", FormDriver.Find<CMTextBox>(lvForm, "txtPartyName").Text);
                    // The single row of 8000 plus 18% makes 9440.
                    Assert.Equal(9440m, FormDriver.Find<CMTaxStructure>(lvForm, "ttTaxStructure").NetAmount);
                    Assert.Equal(new[] { "8000.00 Hours Mohan" }, Grid(lvForm, "dgvUtilizationDetails").Rows.Cast<DataGridViewRow>()
                        .Select(o => string.Format("{0:0.00} {1} {2}", o.Cells["Amount"].Value, o.Cells["RatePer"].Value, o.Cells["UDF_Operator_354"].Value)));
                    // The finance effect held by the form must equal the stored rows, with both
                    // sides sorted by account id.
                    Assert.Equal(Query("SELECT AccountMasterId, CreditDebit, Amount FROM EquipmentUtilizationInvoiceFinanceDetails WHERE EquipmentUtilizationInvoiceId = 551 ORDER BY 1")
                        .AsEnumerable().Select(o => o[0] + " " + o[1] + " " + o[2]), lvScreen.FinanceEffect.AsEnumerable().OrderBy(o => o["AccountMasterId"]).Select(o => o["AccountMasterId"] + " " + o["CreditDebit"] + " " + o["Amount"]));
                    DataRow lvTerm = FormDriver.Find<CMPaymentTerms>(lvForm, "ptPaymentTerms").GridSource.Rows[0];
                    Assert.Equal("Invoice 9440.00", lvTerm["EventName"] + " " + lvTerm["Amount"]);
                });
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void EditUnselectedRowLeavesTheInvoice()
        {
            Form lvForm = NewEntry();
            decimal lvId = 0;
            try
            {
                lvId = SaveApexInvoice(lvForm);
                // Retrieve uses the number the save left in the box, and Edit then opens the
                // invoice for change.
                FormDriver.Click(lvForm, "btnRetrieve");
                FormDriver.Click(lvForm, "btnEdit");
                // Unticking 543 drops it from the invoice, leaving a gross of 2250 and a net of
                // 2250 × 1.18 = 2655.
                Edit(lvForm, 543, "Selection", false);
                FormDriver.Click(lvForm, "btnSave");
                Assert.Equal(new object[] { 2250m, 2655m, 1m }, Query("SELECT GrossAmount, NetAmount, TransporterMasterId FROM EquipmentUtilizationInvoice WHERE EquipmentUtilizationInvoiceId = @p0", lvId).Rows[0].ItemArray);
                Assert.Equal(542m, DataAccess.ExecuteScalar("SELECT EquipmentUtilizationDetailsId FROM EquipmentUtilizationInvoiceDetails WHERE EquipmentUtilizationInvoiceId = @p0", lvId));
                Assert.Equal(2655m, DataAccess.ExecuteScalar("SELECT Amount FROM EquipmentUtilizationInvoiceFinanceDetails WHERE EquipmentUtilizationInvoiceId = @p0 AND CreditDebit = 'Credit'", lvId));
                Assert.Equal(2655m, DataAccess.ExecuteScalar("SELECT Amount FROM EquipmentUtilizationInvoicePaymentTerm WHERE EquipmentUtilizationInvoiceId = @p0", lvId));
                // Row 543 is pending again for the party.
                Assert.Equal(543m, BLLEquipmentUtilizationInvoiceDetails.EquipmentUtilizationDetailsPendingGet(221, DateTime.Today, "", 11, 102).Rows[0]["EquipmentUtilizationDetailsId"]);
                // One trace row under form id 102 for this invoice.
                Assert.Equal(1L, DataAccess.ExecuteScalar("SELECT COUNT(1) FROM TraceInformation WHERE FormId = 102 AND UniqueId = @p0", lvId));
            }
            finally
            {
                FormDriver.Close(lvForm);
                if (lvId > 551)
                    BLLEquipmentUtilizationInvoice.Delete(lvId);
            }
        }

        [Fact]
        public void DeleteMakesTheRowsPendingAgain()
        {
            Form lvForm = NewEntry();
            decimal lvId = 0;
            try
            {
                lvId = SaveApexInvoice(lvForm);
                FormDriver.Click(lvForm, "btnRetrieve");
                // Deleting the invoice frees both rows, so two are pending again.
                FormDriver.Click(lvForm, "btnDelete");
                Assert.Equal(0L, DataAccess.ExecuteScalar("SELECT COUNT(1) FROM EquipmentUtilizationInvoice WHERE EquipmentUtilizationInvoiceId = @p0", lvId));
                Assert.Equal(2, BLLEquipmentUtilizationInvoiceDetails.EquipmentUtilizationDetailsPendingGet(221, DateTime.Today, "", 11, 102).Rows.Count);
            }
            finally
            {
                FormDriver.Close(lvForm);
                if (lvId > 551)
                    BLLEquipmentUtilizationInvoice.Delete(lvId);
            }
        }

        [Fact]
        public void TermsOfTheUtilizationEntryFillTheInvoice()
        {
            Form lvForm = NewEntry();
            decimal lvId = 0;
            try
            {
                Pick(lvForm, "txtPartyName", "Apex Constructions");
                AddEquipment(lvForm, "Excavator JCB 220");
                Edit(lvForm, 542, "Selection", true);
                // Any dialog raised by the terms view is accepted with OK.
                FormDriver.OnDialog = o => DialogResult.OK;
                ShowTab(lvForm, "tabpgTermsandCondition");
                // The save after this must store both term texts of the utilization entry in
                // Terms1 and Terms2.
                FormDriver.Click(lvForm, "btnTermsAndConditionView");
                // Switches back to the general tab before editing the grid.
                ShowTab(lvForm, "tabpgGeneralDetails");
                Edit(lvForm, 542, "Rate", 500);
                Edit(lvForm, 542, "RatePer", "Hours");
                FormDriver.Click(lvForm, "btnSave");
                lvId = Convert.ToDecimal(DataAccess.ExecuteScalar("SELECT MAX(EquipmentUtilizationInvoiceId) FROM EquipmentUtilizationInvoice"));
                DataRow lvTerms = Query("SELECT Terms1, Terms2 FROM EquipmentUtilizationInvoice WHERE EquipmentUtilizationInvoiceId = @p0", lvId).Rows[0];
                Assert.Contains("Operator and fuel by the hirer.", lvTerms[0].ToString());
                Assert.Contains("Minimum billing of one hour a day.", lvTerms[1].ToString());
            }
            finally
            {
                FormDriver.Close(lvForm);
                if (lvId > 551)
                    BLLEquipmentUtilizationInvoice.Delete(lvId);
            }
        }

        [Fact]
        public void RowOpenedInAnotherWindowIsRefused()
        {
            Form lvUtilization = FormDriver.Open("EquipmentUtilization");
            Form lvForm = null;
            try
            {
                // Entry 2 opened for edit in a second window holds its rows.
                FormDriver.Run(() => FormDriver.Find<CMTextBox>(lvUtilization, "txtDocNo").Text = "2");
                FormDriver.Click(lvUtilization, "btnRetrieve");
                FormDriver.Click(lvUtilization, "btnEdit");
                lvForm = NewEntry();
                Pick(lvForm, "txtPartyName", "Apex Constructions");
                AddEquipment(lvForm, "Excavator JCB 220");
                FormDriver.Messages.Clear();
                // Ticking 542 is refused while the entry is open elsewhere, and the message
                // mentions the other window.
                Assert.False(Edit(lvForm, 542, "Selection", true));
                Assert.Contains(FormDriver.Messages, o => o.Contains("another window (admin"));
                // The hold is the other window's session id stamped on utilization 541.
                Assert.Equal(((tmpltTransaction)lvUtilization).LoginDetailsTransactionId, DataAccess.ExecuteScalar("SELECT LoginDetailsTransactionId FROM EquipmentUtilization WHERE EquipmentUtilizationId = 541"));
            }
            finally
            {
                if (lvForm != null)
                    FormDriver.Close(lvForm);
                FormDriver.Close(lvUtilization);
            }
        }

        [Fact]
        public void RefusalsSaveNothing()
        {
            // Kept boxed so it compares with the later count, which has the same type.
            object lvCount = DataAccess.ExecuteScalar("SELECT COUNT(1) FROM EquipmentUtilizationInvoice");
            Form lvForm = NewEntry();
            decimal lvId = 0;
            try
            {
                // Saving with no party puts an error on the party box, which the test reads from
                // CMTextBox's private oErrorProvider.
                FormDriver.Click(lvForm, "btnSave");
                CMTextBox lvParty = FormDriver.Find<CMTextBox>(lvForm, "txtPartyName");
                Assert.Equal("Party Name is compulsory.", FormDriver.Run(() => ((ErrorProvider)typeof(CMTextBox).GetField("oErrorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lvParty)).GetError(lvParty)));

                Pick(lvForm, "txtPartyName", "Apex Constructions");
                // The crane row 544 is loaded but not ticked, so there is nothing to save.
                AddEquipment(lvForm, "Mobile Crane 25T");
                FormDriver.Click(lvForm, "btnSave");
                Assert.Contains("There is no data to save.", FormDriver.Messages);

                Edit(lvForm, 544, "Selection", true);
                // Hours is refused for row 544 with an error naming OutputQuantity, and CancelEdit
                // drops the rejected value before the next edit.
                Assert.False(Edit(lvForm, 544, "RatePer", "Hours"));
                Assert.Contains("OutputQuantity", FormDriver.Run(() => Grid(lvForm, "dgvUtilizationDetails").CurrentCell.ErrorText));
                FormDriver.Run(() => Grid(lvForm, "dgvUtilizationDetails").CancelEdit());

                Edit(lvForm, 544, "Rate", 100);
                // Per-output pricing is accepted. The paid amount of the payment term is then set
                // above the gross, so the save is refused.
                Edit(lvForm, 544, "RatePer", "PerOutPut");
                FormDriver.Run(() => FormDriver.Find<CMPaymentTerms>(lvForm, "ptPaymentTerms").GridSource.Rows[0]["PaidAmount"] = 99999m);
                FormDriver.Messages.Clear();
                FormDriver.Click(lvForm, "btnSave");
                Assert.Contains("GrossAmount should be greater than PaidAmount.", FormDriver.Messages);

                // Refresh followed by Add starts a clean document for the next case.
                FormDriver.Click(lvForm, "btnRefresh");
                FormDriver.Click(lvForm, "btnAdd");
                Pick(lvForm, "txtPartyName", "Bharat Infra Projects");
                AddEquipment(lvForm, "Mobile Crane 25T");
                Edit(lvForm, 545, "Selection", true);
                Edit(lvForm, 545, "Rate", 100);
                Edit(lvForm, 545, "RatePer", "Hours");
                Pick(lvForm, "txtTransactionType", "GST 18%");
                FormDriver.Messages.Clear();
                FormDriver.Click(lvForm, "btnSave");
                // For Bharat, the GST save is refused with a message starting with GSTNo.
                Assert.Contains(FormDriver.Messages, o => o.StartsWith("GSTNo"));

                FormDriver.Click(lvForm, "btnRefresh");
                FormDriver.Click(lvForm, "btnAdd");
                Pick(lvForm, "txtPartyName", "Apex Constructions");
                AddEquipment(lvForm, "Excavator JCB 220");
                Edit(lvForm, 542, "Selection", true);
                // 5 hours at 5000 makes a gross of 25000. Without a TDS transaction type the save
                // is refused, and the count stays the same.
                Edit(lvForm, 542, "Rate", 5000);
                Edit(lvForm, 542, "RatePer", "Hours");
                Pick(lvForm, "txtTransactionType", "GST 18%");
                FormDriver.Click(lvForm, "btnSave");
                Assert.Contains("Apex Constructions is liable to TDS above 30000.00 a year: choose a transaction type with TDS.", FormDriver.Messages);
                Assert.Equal(lvCount, DataAccess.ExecuteScalar("SELECT COUNT(1) FROM EquipmentUtilizationInvoice"));
                // With TDS the net is 25000 + 18% GST of 4500 − 2% TDS of 500 = 29000.
                Pick(lvForm, "txtTransactionType", "GST 18% less TDS 2%");
                FormDriver.Click(lvForm, "btnSave");
                lvId = Convert.ToDecimal(DataAccess.ExecuteScalar("SELECT MAX(EquipmentUtilizationInvoiceId) FROM EquipmentUtilizationInvoice"));
                Assert.Equal(29000m, DataAccess.ExecuteScalar("SELECT NetAmount FROM EquipmentUtilizationInvoice WHERE EquipmentUtilizationInvoiceId = @p0", lvId));
            }
            finally
            {
                FormDriver.Close(lvForm);
                if (lvId > 551)
                    BLLEquipmentUtilizationInvoice.Delete(lvId);
            }
        }
}
}
