/*
 * Drives the equipment transfer form through FormDriver as a user would, and checks each outcome
 * with direct SQL against the seeded database. The helpers chain into one path. AddAndGo starts a
 * new document and loads equipment rows through the search dialog, PickInCombo and PickInSearch
 * change grid cells, and SaveToNorthSite or Retrieve saves or reloads a document by number.
 * FormDriver.OnDialog must be set before the action that opens a dialog, because that handler is
 * what answers it. Tests that save first call Reset on their equipment ids so that transfers from
 * earlier runs do not change the counts, and each test closes its form at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Controls;
using Xunit;

namespace VellaNo.Tests
{
    /// <summary>
    /// The equipment transfer screen, driven as a user would, checked against the database.
    /// </summary>
    public class EquipmentTransferTests
    {
        #region Helpers
        /// <summary>
        /// Deletes the transfers (other than the seeded ones) of the equipment, latest first, which puts it back where the seed has it.
        /// </summary>
        static void Reset(string equipmentIds)
        {
            // The ids are joined straight into the SQL text, so callers pass a comma list such as
            // "303, 304". GROUP BY yields each transfer once even when it holds several of the
            // listed equipment. Descending ids delete the latest first, because deleting an
            // earlier transfer of equipment that was moved again later is refused, as
            // RowTransferredAgainLaterCannotBeChanged shows.
            foreach (DataRow lvRow in DataAccess.GetDataTable("SELECT EquipmentTransferId FROM EquipmentTransferDetails WHERE EquipmentTransferId NOT IN (311, 314) AND EquipmentMasterId IN (" +
                equipmentIds + ") GROUP BY EquipmentTransferId ORDER BY EquipmentTransferId DESC").Rows)
                BLLEquipmentTransfer.Delete(Convert.ToDecimal(lvRow[0]));
        }

        static object Scalar(string sql)
        {
            // Returns the raw boxed value, so asserts compare it with literals of the type the
            // provider gives back, such as 2L for counts and 203m for ids; a boxed int would not
            // equal a boxed long.
            return DataAccess.ExecuteScalar(sql);
        }

        static CMDataGridView Grid(Form form)
        {
            // The transfer rows live in the inner grid of the descriptive grid control named
            // dgvEquipmentTransferDetails.
            return FormDriver.Find<CMDataGridViewDescriptive>(form, "dgvEquipmentTransferDetails").DataGridView;
        }

        static int Row(CMDataGridView grid, string equipmentCode)
        {
            // First throws when no row carries the code, which fails the test at once instead of
            // going on with a wrong row index.
            return FormDriver.Run(() => grid.Rows.Cast<DataGridViewRow>().First(o => Convert.ToString(o.Cells["EquipmentCode"].Value) == equipmentCode).Index);
        }

        static void WaitFor(Func<bool> condition)
        {
            // Polls up to 50 times, 100 ms apart, about five seconds in all. On timeout it returns
            // quietly, and the assert that follows reports the failure.
            for (int i = 0; i < 50 && !FormDriver.Run(condition); i++)
                Thread.Sleep(100);
        }

        /// <summary>
        /// Picks a name in a combo cell (Location, EquipmentGroup) and leaves the cell.
        /// </summary>
        static void PickInCombo(CMDataGridView grid, string column, int row, string value)
        {
            FormDriver.Run(() =>
            {
                // Making the cell current before BeginEdit is what puts its combo box in
                // EditingControl.
                grid.CurrentCell = grid[column, row];
                grid.BeginEdit(true);
                ComboBox lvCombo = (ComboBox)grid.EditingControl;
                // FindStringExact gives -1 for a name not in the list, and setting -1 clears the
                // selection instead of throwing.
                lvCombo.SelectedIndex = lvCombo.FindStringExact(value);
                // EndEdit commits the pick to the cell value, as leaving the cell would.
                grid.EndEdit();
            });
        }

        /// <summary>
        /// Picks a master in a lookup cell (BranchName, DivisionName) through its search.
        /// </summary>
        static void PickInSearch(CMDataGridView grid, string column, int row, string value)
        {
            // The handler must be in place before BeginEdit opens the lookup's search dialog;
            // PickRow answers that dialog with the row named value.
            FormDriver.OnDialog = FormDriver.PickRow(value);
            FormDriver.Run(() =>
            {
                grid.CurrentCell = grid[column, row];
                grid.BeginEdit(true);
            });
            // Waits until the cell shows the picked name, so the caller never reads a cell the
            // search has not filled yet.
            WaitFor(() => Convert.ToString(grid[column, row].Value) == value);
        }

        /// <summary>
        /// Add, the document date, the equipment picked in its search (the codes offered are returned) and Go.
        /// </summary>
        static string[] AddAndGo(Form form, DateTime documentDate, params string[] equipmentCodes)
        {
            // Stays null when no search dialog opens, and callers then get null back.
            string[] lvOffered = null;
            FormDriver.Click(form, "btnAdd");
            FormDriver.Run(() => FormDriver.Find<DateTimePicker>(form, "dtpDocDate").Value = documentDate);
            CMTextBox lvtxtEquipment = FormDriver.Find<CMTextBox>(form, "txtEquipmentName");
            // The handler records every code the search offers, then selects only the rows whose
            // codes were asked for, so a code that is not offered is simply not picked. Returning
            // OK accepts the selection.
            FormDriver.OnDialog = lvDialog =>
            {
                DataGridView lvResult = ((winfSearch)lvDialog).dgvResult;
                lvOffered = lvResult.Rows.Cast<DataGridViewRow>().Select(o => Convert.ToString(o.Cells["EquipmentCode"].Value)).ToArray();
                lvResult.ClearSelection();
                foreach (DataGridViewRow lvRow in lvResult.Rows)
                    lvRow.Selected = equipmentCodes.Contains(Convert.ToString(lvRow.Cells["EquipmentCode"].Value));
                return DialogResult.OK;
            };
            FormDriver.Run(() =>
            {
                // The text box becomes the active control before ShowSearch opens its dialog.
                form.ActiveControl = lvtxtEquipment;
                lvtxtEquipment.ShowSearch();
            });
            // Go loads the picked equipment as rows of the transfer grid.
            FormDriver.Click(form, "cmbtnGo");
            return lvOffered;
        }

        /// <summary>
        /// Saves a new transfer of the equipment, each moved to North Site; returns its document number.
        /// </summary>
        static int SaveToNorthSite(Form form, params string[] equipmentCodes)
        {
            // Each code gets Location North Site, so every row is changed and therefore saved.
            AddAndGo(form, DateTime.Today, equipmentCodes);
            CMDataGridView lvGrid = Grid(form);
            foreach (string lvCode in equipmentCodes)
                PickInCombo(lvGrid, "Location", Row(lvGrid, lvCode), "North Site");
            FormDriver.Click(form, "btnSave");
            // After a save the form shows the new document number in txtDocNo, and the tests pass
            // that number to Retrieve.
            return Convert.ToInt32(FormDriver.Find<CMTextBox>(form, "txtDocNo").Text);
        }

        static void Retrieve(Form form, int documentNo)
        {
            // Typing the number and clicking Retrieve loads that document, the same way a user
            // would.
            FormDriver.Run(() => FormDriver.Find<CMTextBox>(form, "txtDocNo").Text = documentNo.ToString());
            FormDriver.Click(form, "btnRetrieve");
        }
        #endregion

        [Fact]
        public void NewTransferSavesTheChangedRowsAndMovesTheEquipment()
        {
            // Reset keeps the seeded transfers 311 and 314, so only transfers made by earlier runs
            // are removed.
            Reset("301, 302, 303");
            Form lvForm = FormDriver.Open("EquipmentTransfer");
            try
            {
                // The offered list must hold PM-01 and none of the four codes checked below.
                string[] lvOffered = AddAndGo(lvForm, new DateTime(2026, 7, 15), "PM-01", "CM-01", "CP-01");
                Assert.Contains("PM-01", lvOffered);
                Assert.DoesNotContain("BH-01", lvOffered);
                Assert.DoesNotContain("WL-01", lvOffered);
                Assert.DoesNotContain("FL-01", lvOffered);
                Assert.DoesNotContain("EX-02", lvOffered);
                CMDataGridView lvGrid = Grid(lvForm);
                // Three rows, one for each picked code.
                Assert.Equal(3, FormDriver.Run(() => lvGrid.Rows.Count));
                // Together the two combo columns must list every row of LocationMaster and
                // EquipmentGroupMaster; the test sums the two DataTable sources and compares that
                // with the two table counts.
                Assert.Equal(Convert.ToInt32(Scalar("SELECT (SELECT COUNT(1) FROM LocationMaster) + (SELECT COUNT(1) FROM EquipmentGroupMaster)")), FormDriver.Run(() => ((DataTable)((CMDataGridViewCMComboBoxColumn)lvGrid.Columns["Location"]).DataSource).Rows.Count +
                    ((DataTable)((CMDataGridViewCMComboBoxColumn)lvGrid.Columns["EquipmentGroup"]).DataSource).Rows.Count));

                // PM-01 gets a new location, and CM-01 a new branch and division through the
                // lookups. CP-01 is left unchanged.
                PickInCombo(lvGrid, "Location", Row(lvGrid, "PM-01"), "Workshop");
                PickInSearch(lvGrid, "BranchName", Row(lvGrid, "CM-01"), "North Plant");
                PickInSearch(lvGrid, "DivisionName", Row(lvGrid, "CM-01"), "Production");
                // Both changed rows must have their Check cell ticked.
                Assert.True(FormDriver.Run(() => (bool)lvGrid["Check", Row(lvGrid, "PM-01")].Value && (bool)lvGrid["Check", Row(lvGrid, "CM-01")].Value));
                FormDriver.Click(lvForm, "btnSave");

                // Only the two changed rows are stored; the seeded transfers are excluded from the
                // count.
                Assert.Equal(2L, Scalar("SELECT COUNT(1) FROM EquipmentTransferDetails WHERE EquipmentMasterId IN (301, 302, 303) AND EquipmentTransferId NOT IN (311, 314)"));
                // Saving also writes the new values onto the equipment master rows.
                Assert.Equal(203m, Scalar("SELECT LocationMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 301"));
                Assert.Equal("2 2 201", Scalar("SELECT BranchGodownMasterId || ' ' || DivisionMasterId || ' ' || LocationMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 302"));
                // Equipment 303 was not touched in the grid, so it keeps its branch value of 1.
                Assert.Equal(1m, Scalar("SELECT BranchGodownMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 303"));

                // Add followed by Go with no equipment must leave the grid empty, so no rows of
                // the saved document remain.
                FormDriver.Click(lvForm, "btnAdd");
                FormDriver.Click(lvForm, "cmbtnGo");
                Assert.Equal(0, FormDriver.Run(() => lvGrid.Rows.Count));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void RetrieveShowsTheTransfer()
        {
            Form lvForm = FormDriver.Open("EquipmentTransfer");
            try
            {
                // Document 1 is the seeded transfer that holds WL-01 and FL-01.
                Retrieve(lvForm, 1);
                CMDataGridView lvGrid = Grid(lvForm);
                Assert.Equal(2, FormDriver.Run(() => lvGrid.Rows.Count));
                int lvWelding = Row(lvGrid, "WL-01"), lvForklift = Row(lvGrid, "FL-01");
                // Each row shows the old value beside the new one, here "Main Yard > Workshop" for
                // location.
                Assert.Equal("Main Yard > Workshop", FormDriver.Run(() => lvGrid["PreviousLocation", lvWelding].Value + " > " + lvGrid["Location", lvWelding].Value));
                Assert.Equal("Engineering > Production", FormDriver.Run(() => lvGrid["PreviousDivisionName", lvForklift].Value + " > " + lvGrid["DivisionName", lvForklift].Value));
                // The document's user defined field value comes back as the first row of
                // UserDefinedFields.
                Assert.Equal("Shifted for the plant extension", FormDriver.Run(() => ((tmpltTransaction)lvForm).UserDefinedFields.Rows[0]["Value"]));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void EditUndoesOneRowAndChangesAnother()
        {
            Reset("303, 304");
            Form lvForm = FormDriver.Open("EquipmentTransfer");
            try
            {
                // Saves a fresh transfer that moves both to North Site, then reopens it for edit.
                int lvDocumentNo = SaveToNorthSite(lvForm, "CP-01", "RL-01");
                Retrieve(lvForm, lvDocumentNo);
                Assert.True(FormDriver.Click(lvForm, "btnEdit"));
                CMDataGridView lvGrid = Grid(lvForm);
                // Setting RL-01 back to Main Yard undoes its change, so after the edit only CP-01
                // stays in the document.
                PickInCombo(lvGrid, "Location", Row(lvGrid, "RL-01"), "Main Yard");
                PickInCombo(lvGrid, "EquipmentGroup", Row(lvGrid, "CP-01"), "Cranes");
                FormDriver.Click(lvForm, "btnSave");

                // One detail row is left in the document.
                Assert.Equal(1L, Scalar("SELECT COUNT(1) FROM EquipmentTransferDetails ETD INNER JOIN EquipmentTransfer ET ON ET.EquipmentTransferId = ETD.EquipmentTransferId WHERE ET.DocumentNo = " + lvDocumentNo));
                // Equipment 304 returns to location 201, while 303 keeps the North Site location
                // and takes the new group.
                Assert.Equal(201m, Scalar("SELECT LocationMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 304"));
                Assert.Equal("202 212", Scalar("SELECT LocationMasterId || ' ' || EquipmentGroupMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 303"));
                // The trace table holds one row for this transfer after both saves.
                Assert.Equal(1L, Scalar("SELECT COUNT(1) FROM TraceInformation TI INNER JOIN EquipmentTransfer ET ON ET.EquipmentTransferId = TI.UniqueId WHERE TI.TableName = 'EquipmentTransfer' AND ET.DocumentNo = " + lvDocumentNo));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void DeleteMovesTheEquipmentBack()
        {
            Reset("308");
            Form lvForm = FormDriver.Open("EquipmentTransfer");
            try
            {
                // TP-01 is moved to North Site, which the assert reads as location 202 on
                // equipment 308.
                int lvDocumentNo = SaveToNorthSite(lvForm, "TP-01");
                Assert.Equal(202m, Scalar("SELECT LocationMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 308"));
                Retrieve(lvForm, lvDocumentNo);
                Assert.True(FormDriver.Click(lvForm, "btnDelete"));

                // Delete puts the location back to 201 and removes the document.
                Assert.Equal(201m, Scalar("SELECT LocationMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 308"));
                Assert.Equal(0L, Scalar("SELECT COUNT(1) FROM EquipmentTransfer WHERE DocumentNo = " + lvDocumentNo));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void RowTransferredAgainLaterCannotBeChanged()
        {
            Form lvForm = FormDriver.Open("EquipmentTransfer");
            try
            {
                Retrieve(lvForm, 1);
                // Messages is cleared so the assert sees only what Delete shows.
                FormDriver.Messages.Clear();
                // In seeded document 1, equipment was moved again by a later transfer, so the
                // delete must be refused with exactly this message.
                Assert.True(FormDriver.Click(lvForm, "btnDelete"));
                Assert.Equal(new[] { "Equipment has been transfered again in a further date, so this document can not be deleted." }, FormDriver.Messages);
                Assert.True(FormDriver.Click(lvForm, "btnEdit"));
                CMDataGridView lvGrid = Grid(lvForm);
                int lvWelding = Row(lvGrid, "WL-01");
                // The lambda yields null, which fails StartsWith, if the Check cell enters edit
                // mode or WL-01's Location stays editable. Only a refused row gives back the
                // cell's error text.
                string lvError = FormDriver.Run(() =>
                {
                    lvGrid.CurrentCell = lvGrid["Check", lvWelding];
                    lvGrid.BeginEdit(true);
                    return lvGrid.IsCurrentCellInEditMode || !lvGrid["Location", lvWelding].ReadOnly ? null : lvGrid.CurrentCell.ErrorText;
                });
                Assert.StartsWith("You can not change the value", lvError);
                // Detail row 312 keeps its stored location.
                Assert.Equal(203m, Scalar("SELECT LocationMasterId FROM EquipmentTransferDetails WHERE EquipmentTransferDetailsId = 312"));
                // FL-01 is not held that way, so its group can still be changed and saved.
                PickInCombo(lvGrid, "EquipmentGroup", Row(lvGrid, "FL-01"), "Cranes");
                FormDriver.Click(lvForm, "btnSave");
                // One query reads the location of equipment 306 and the group of 307, joined into
                // one string.
                Assert.Equal("202 212", Scalar("SELECT (SELECT LocationMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 306) || ' ' || EquipmentGroupMasterId FROM EquipmentMaster WHERE EquipmentMasterId = 307"));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void GoWithoutEquipmentAndSaveWithoutChangeAreRefused()
        {
            Form lvForm = FormDriver.Open("EquipmentTransfer");
            try
            {
                // Counted before any click, to prove later that nothing was saved.
                long lvTransfers = (long)Scalar("SELECT COUNT(1) FROM EquipmentTransfer");
                FormDriver.Click(lvForm, "btnAdd");
                FormDriver.Click(lvForm, "cmbtnGo");
                CMTextBox lvtxtEquipment = FormDriver.Find<CMTextBox>(lvForm, "txtEquipmentName");
                // CMTextBox keeps its ErrorProvider in the private field oErrorProvider, which is
                // read by reflection to get the message shown beside the box.
                ErrorProvider lvError = (ErrorProvider)typeof(CMTextBox).GetField("oErrorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lvtxtEquipment);
                Assert.Equal("Equipment Name can not be blank.", FormDriver.Run(() => lvError.GetError(lvtxtEquipment)));

                // EX-01 is loaded but no cell is changed, so the save has nothing to store.
                AddAndGo(lvForm, DateTime.Today, "EX-01");
                FormDriver.Messages.Clear();
                FormDriver.Click(lvForm, "btnSave");
                Assert.Equal(new[] { "No record found." }, FormDriver.Messages);
                Assert.Equal(lvTransfers, Scalar("SELECT COUNT(1) FROM EquipmentTransfer"));
            }
            finally
            {
                FormDriver.Close(lvForm);
            }
        }

        [Fact]
        public void ClosingRecordsTheCloseAndFreesTheLocks()
        {
            Form lvForm = FormDriver.Open("EquipmentTransfer");
            // The id of the session the form was opened under.
            decimal lvSession = ((tmpltTransaction)lvForm).LoginDetailsTransactionId;
            Retrieve(lvForm, 2);
            Assert.True(FormDriver.Click(lvForm, "btnEdit"));
            // Opening transfer 314 for edit stamps this session id on it, which holds the document
            // for this window.
            Assert.Equal(lvSession, Scalar("SELECT LoginDetailsTransactionId FROM EquipmentTransfer WHERE EquipmentTransferId = 314"));

            // Closing clears the stamp to 0 and sets ClosedOn on the session row.
            FormDriver.Close(lvForm);
            Assert.Equal(0m, Scalar("SELECT LoginDetailsTransactionId FROM EquipmentTransfer WHERE EquipmentTransferId = 314"));
            Assert.Equal(true, Scalar("SELECT ClosedOn IS NOT NULL FROM LoginDetailsTransaction WHERE LoginDetailsTransactionId = " + lvSession));
        }
    }
}
