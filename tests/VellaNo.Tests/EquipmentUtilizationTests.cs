/*
 * Drives the equipment utilization screen through FormDriver and checks what a user would see and
 * what the database then holds. Each test opens the screen, starts a new entry, picks equipment in
 * lookup dialogs and types cells, then clicks toolbar buttons. Results are read from the help line
 * under the grid, from the message boxes FormDriver answered, or with DataAccess queries.
 * SaveTwoRows is the shared setup: it saves an entry of its own and returns the new document
 * number, which later steps retrieve by typing it into txtDocNo. Rows reads the saved detail lines
 * back for company, branch and category 1, in serial order.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using Xunit;

namespace VellaNo.Tests
{
    /// <summary>
    /// The equipment utilization screen, driven as a user would; each test makes the entries it needs.
    /// </summary>
    public class EquipmentUtilizationTests
    {
        #region Helpers
        /// <summary>
        /// Taken once, when the class is first used, and formatted with the invariant culture so
        /// the typed cell text is the same on any machine; tests append a time such as " 08:00" to
        /// it.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        /// <summary>
        /// Open clears the collected messages, sets the reply to Yes and drops any dialog handler
        /// before it shows the screen, so nothing carries over from an earlier test; btnAdd then
        /// starts a new, empty entry.
        /// </summary>
        static Form NewEntry()
        {
            Form lvForm = FormDriver.Open("EquipmentUtilization");
            FormDriver.Click(lvForm, "btnAdd");
            return lvForm;
        }

        /// <summary>
        /// The named control wraps the grid and its help line. Find searches nested controls, and
        /// indexing [0] throws when the control is absent, which fails the test.
        /// </summary>
        static CMDataGridView Grid(Form form)
        {
            return ((CMDataGridViewDescriptive)form.Controls.Find("dgvEquipmentUtilization", true)[0]).DataGridView;
        }

        /// <summary>
        /// Read on the UI thread through Run. The screen reports most validation failures in this
        /// help line rather than in a message box, so tests compare it with resource strings.
        /// </summary>
        static string HelpText(Form form)
        {
            return FormDriver.Run(() => ((CMDataGridViewDescriptive)form.Controls.Find("dgvEquipmentUtilization", true)[0]).HelpText);
        }

        /// <summary>Picks an equipment in the lookup of a row (the new row at the end).</summary>
        static void PickEquipment(Form form, int row, string equipmentName)
        {
            // The handler must be set before the edit starts, because beginning an edit in
            // EquipmentName opens a modal lookup. FormDriver's timer answers that lookup with
            // PickRow, which selects the row holding the name and accepts it. Run returns only
            // when no modal dialog is left, so the cell holds the pick on return.
            FormDriver.OnDialog = FormDriver.PickRow(equipmentName);
            FormDriver.Run(() =>
            {
                CMDataGridView lvGrid = Grid(form);
                lvGrid.CurrentCell = lvGrid["EquipmentName", row];
                lvGrid.BeginEdit(true);
            });
        }

        /// <summary>Types a value into a cell; false when the edit is refused.</summary>
        static bool Edit(Form form, int row, string column, string value)
        {
            // Focus comes first so the grid treats the edit as a user's. BeginEdit fails, or gives
            // no editing control, on a locked or read-only cell; that is the false the lock tests
            // look for. NotifyCurrentCellDirty makes the typed text count as a change, and EndEdit
            // then returns false when cell validation cancels the commit.
            return FormDriver.Run(() =>
            {
                CMDataGridView lvGrid = Grid(form);
                lvGrid.Focus();
                lvGrid.CurrentCell = lvGrid[column, row];
                if (!lvGrid.BeginEdit(true) || lvGrid.EditingControl == null)
                    return false;
                lvGrid.EditingControl.Text = value;
                lvGrid.NotifyCurrentCellDirty(true);
                return lvGrid.EndEdit();
            });
        }

        /// <summary>Moves to another row, as the user leaving a row (the row is validated).</summary>
        static void LeaveRow(Form form, int row)
        {
            // Setting the current cell on another row makes the grid validate the row being left,
            // which is when some checks run instead of at save.
            FormDriver.Run(() => { Grid(form).CurrentCell = Grid(form)["Remarks", row]; });
        }

        static void Retrieve(Form form, int documentNo)
        {
            // The number is typed with the invariant culture before btnRetrieve loads that
            // document into the screen.
            FormDriver.Run(() => { form.Controls.Find("txtDocNo", true)[0].Text = documentNo.ToString(CultureInfo.InvariantCulture); });
            FormDriver.Click(form, "btnRetrieve");
        }

        /// <summary>Saves an entry of two rows (excavator by hours, generator by output) and returns its document number.</summary>
        static int SaveTwoRows(Form form)
        {
            // Row 0 gets times from 08:00 to 12:30 on today's date, 4 skilled hours and an
            // operator in a user-defined column; row 1 gets only an output quantity of 250. Row 1
            // is available for the pick because the grid adds a new row once row 0 has values.
            PickEquipment(form, 0, "Excavator JCB 220");
            Edit(form, 0, "StartDateTime", Today + " 08:00");
            Edit(form, 0, "EndDateTime", Today + " 12:30");
            Edit(form, 0, "ManPowerSkilledHour", "4");
            Edit(form, 0, "UDF_Operator_353", "Mohan");
            PickEquipment(form, 1, "Diesel Generator 125 kVA");
            Edit(form, 1, "OutputQuantity", "250");
            // Cleared so the check below sees only what the save produced.
            FormDriver.Messages.Clear();
            FormDriver.Click(form, "btnSave");
            int lvDocumentNo = FormDriver.Run(() => int.Parse(form.Controls.Find("txtDocNo", true)[0].Text));
            // The collected messages plus the help text, with empty strings dropped, must be
            // exactly the one saved message, so any validation text or extra box fails SaveTwoRows
            // itself.
            Assert.Equal(new[] { "Document No. " + lvDocumentNo + " saved." }, FormDriver.Messages.Concat(new[] { HelpText(form) }).Where(o => o.Length > 0));
            return lvDocumentNo;
        }

        static DataTable Rows(int documentNo)
        {
            // The LEFT JOIN keeps detail lines that have no user-defined row, which then give a
            // null operator; @p0 is bound to the document number.
            return DataAccess.GetDataTable("SELECT EUD.*, EUDU.UDF_Operator_353 FROM EquipmentUtilizationDetails EUD INNER JOIN EquipmentUtilization EU ON EU.EquipmentUtilizationId = EUD.EquipmentUtilizationId " +
                "LEFT JOIN EquipmentUtilizationDetailsUDF EUDU ON EUDU.EquipmentUtilizationDetailsId = EUD.EquipmentUtilizationDetailsId " +
                "WHERE EU.DocumentNo = @p0 AND EU.CompanyMasterId = 1 AND EU.BranchGodownMasterId = 1 AND EU.CategoryMasterId = 1 ORDER BY EUD.SerialNo", documentNo);
        }
        #endregion

        [Fact]
        public void StartWithoutAKnownScreenNamePrintsTheNamesAndFails()
        {
            // Console.Error is swapped so the names Main writes can be checked. It is restored in
            // finally even when the assert fails, so later output goes to the real stream.
            StringWriter lvError = new StringWriter();
            TextWriter lvOld = Console.Error;
            Console.SetError(lvError);
            try
            {
                Assert.Equal(1, Program.Main(new[] { "NoSuchScreen" }));
            }
            finally
            {
                Console.SetError(lvOld);
            }
            Assert.Contains("EquipmentUtilization", lvError.ToString());
        }

        [Fact]
        public void NewEntryPicksEquipmentOfTheHeaderAndSavesUnderADocumentNumber()
        {
            Form lvForm = NewEntry();
            // The lookup handler records the EquipmentName of every row the lookup offers and
            // cancels the lookup, which leaves row 0 empty for SaveTwoRows.
            string[] lvOffered = null;
            FormDriver.OnDialog = o => { lvOffered = FormDriver.AllControls(o).OfType<DataGridView>().First().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EquipmentName"].Value.ToString()).ToArray(); return DialogResult.Cancel; };
            FormDriver.Run(() => { Grid(lvForm).CurrentCell = Grid(lvForm)["EquipmentName", 0]; Grid(lvForm).BeginEdit(true); });
            Assert.NotNull(lvOffered);
            Assert.Contains("Excavator JCB 220", lvOffered);
            Assert.DoesNotContain("Excavator Tata 210", lvOffered);
            Assert.DoesNotContain("Wheel Loader 3 cum", lvOffered);

            int lvDocumentNo = SaveTwoRows(lvForm);
            FormDriver.Close(lvForm);

            DataTable lvRows = Rows(lvDocumentNo);
            Assert.Equal(2, lvRows.Rows.Count);
            // Boxed values compare by type, so the expected numbers are decimal literals matching
            // the decimal columns. 12.5 hours after midnight is the 12:30 typed in SaveTwoRows.
            Assert.Equal(221m, lvRows.Rows[0]["EquipmentMasterId"]);
            Assert.Equal(DateTime.Today.AddHours(12.5), lvRows.Rows[0]["EndDateTime"]);
            Assert.Equal(4m, lvRows.Rows[0]["ManPowerSkilledHour"]);
            Assert.Equal("Mohan", lvRows.Rows[0]["UDF_Operator_353"]);
            Assert.Equal(250m, lvRows.Rows[1]["OutputQuantity"]);
        }

        [Fact]
        public void RetrieveShowsTheRowsLockedUntilEdit()
        {
            Form lvForm = NewEntry();
            int lvDocumentNo = SaveTwoRows(lvForm);
            Retrieve(lvForm, lvDocumentNo);

            Assert.Equal(2, FormDriver.Run(() => Grid(lvForm).Rows.Count));
            // A retrieved entry is read-only: its two rows show, but cell edits and the branch
            // combo are blocked until btnEdit is clicked, after which the same edit succeeds.
            Assert.False(Edit(lvForm, 0, "ManPowerSkilledHour", "6"));
            Assert.False(FormDriver.Run(() => lvForm.Controls.Find("cboBranch", true)[0].Enabled));
            Assert.True(FormDriver.Click(lvForm, "btnEdit"));
            Assert.True(Edit(lvForm, 0, "ManPowerSkilledHour", "6"));
            FormDriver.Close(lvForm);
        }

        [Fact]
        public void EditChangesAddsAndDeletesRowsAndKeepsTheOldEntryInTheAudit()
        {
            Form lvForm = NewEntry();
            int lvDocumentNo = SaveTwoRows(lvForm);
            // The second line's id is read before editing so the test can check afterwards that
            // saving removed its row from the table.
            decimal lvDeletedId = Convert.ToDecimal(Rows(lvDocumentNo).Rows[1]["EquipmentUtilizationDetailsId"]);
            Retrieve(lvForm, lvDocumentNo);
            FormDriver.Click(lvForm, "btnEdit");

            Edit(lvForm, 0, "ManPowerSkilledHour", "7");
            // Row 1 is deleted, and the crane is picked into the row that then takes its place,
            // with an output of 12.
            FormDriver.DeleteRow(Grid(lvForm), 1);
            PickEquipment(lvForm, 1, "Mobile Crane 25T");
            Edit(lvForm, 1, "OutputQuantity", "12");
            FormDriver.Click(lvForm, "btnSave");
            Retrieve(lvForm, lvDocumentNo);
            string[] lvShown = FormDriver.Run(() => Grid(lvForm).Rows.Cast<DataGridViewRow>().Select(o => o.Cells["EquipmentName"].Value + "/" + o.Cells["ManPowerSkilledHour"].Value).ToArray());
            FormDriver.Close(lvForm);

            // Decimals display with two places, so ".00" is stripped before comparing; the crane
            // row has no skilled hours, which shows as 0.
            Assert.Equal(new[] { "Excavator JCB 220/7", "Mobile Crane 25T/0" }, lvShown.Select(o => o.Replace(".00", "")).ToArray());
            Assert.Equal(0, Convert.ToInt32(DataAccess.ExecuteScalar("SELECT COUNT(1) FROM EquipmentUtilizationDetails WHERE EquipmentUtilizationDetailsId = @p0", lvDeletedId)));
            // The trace row is joined to the header by UniqueId, and it must still hold the
            // document number and the generator line that the edit deleted.
            string lvTrace = Convert.ToString(DataAccess.ExecuteScalar("SELECT TI.TraceData FROM TraceInformation TI INNER JOIN EquipmentUtilization EU ON EU.EquipmentUtilizationId = TI.UniqueId " +
                "WHERE TI.TableName = 'EquipmentUtilization' AND EU.DocumentNo = @p0 AND EU.CompanyMasterId = 1 AND EU.BranchGodownMasterId = 1 AND EU.CategoryMasterId = 1", lvDocumentNo));
            Assert.Contains("DocumentNo=" + lvDocumentNo, lvTrace);
            Assert.Contains("Diesel Generator 125 kVA", lvTrace);
        }

        [Fact]
        public void DeleteRemovesTheEntry()
        {
            Form lvForm = NewEntry();
            int lvDocumentNo = SaveTwoRows(lvForm);
            Retrieve(lvForm, lvDocumentNo);
            // Yes answers the delete confirmation box.
            FormDriver.Reply = DialogResult.Yes;
            Assert.True(FormDriver.Click(lvForm, "btnDelete"));
            FormDriver.Close(lvForm);

            Assert.Equal(0, Rows(lvDocumentNo).Rows.Count);
            Assert.Equal(0, Convert.ToInt32(DataAccess.ExecuteScalar("SELECT COUNT(1) FROM EquipmentUtilization WHERE DocumentNo = @p0 AND CompanyMasterId = 1 AND BranchGodownMasterId = 1 AND CategoryMasterId = 1", lvDocumentNo)));
        }

        [Fact]
        public void RowTakenByAnInvoiceCannotBeEditedOrDeletedNorItsEntry()
        {
            Form lvForm = NewEntry();
            int lvDocumentNo = SaveTwoRows(lvForm);
            // Sets InvoiceDone on the first line directly in the table before the entry is
            // retrieved.
            DataAccess.ExecuteNonQuery("UPDATE EquipmentUtilizationDetails SET InvoiceDone = 1 WHERE EquipmentUtilizationDetailsId = @p0", Rows(lvDocumentNo).Rows[0]["EquipmentUtilizationDetailsId"]);
            Retrieve(lvForm, lvDocumentNo);

            FormDriver.Click(lvForm, "btnDelete");
            // Delete must not report success for an entry with an invoiced line; the message
            // checked is the resource text with <P1> replaced by the number.
            Assert.DoesNotContain(ResourceAccessor.GetString("DeleteSuccess").Replace("<P1>", lvDocumentNo.ToString()), FormDriver.Messages);
            FormDriver.Click(lvForm, "btnEdit");
            // The invoiced row refuses edits with the FurtherTransactionRestriction help text and
            // stays after a delete key press, while row 1 can still be edited. The saved values
            // confirm that row 0 kept its 4 hours.
            Assert.False(Edit(lvForm, 0, "ManPowerSkilledHour", "9"));
            Assert.Equal(ResourceAccessor.GetString("FurtherTransactionRestriction"), HelpText(lvForm));
            FormDriver.DeleteRow(Grid(lvForm), 0);
            Assert.Equal(2, FormDriver.Run(() => Grid(lvForm).Rows.Cast<DataGridViewRow>().Count(o => !o.IsNewRow)));
            Assert.True(Edit(lvForm, 1, "OutputQuantity", "260"));
            FormDriver.Click(lvForm, "btnSave");
            FormDriver.Close(lvForm);

            DataTable lvRows = Rows(lvDocumentNo);
            Assert.Equal(2, lvRows.Rows.Count);
            Assert.Equal(4m, lvRows.Rows[0]["ManPowerSkilledHour"]);
            Assert.Equal(260m, lvRows.Rows[1]["OutputQuantity"]);
        }

        [Fact]
        public void RefusesRowsWithoutOutputOrTimesWrongTimesLongHoursAndNothingToSave()
        {
            Form lvForm = NewEntry();
            // Each step adds one fault and checks the help text for it: nothing to save, a row
            // with neither output nor both times, an end before the start, an end on a later day
            // than the document date, and more than 255 unskilled hours.
            FormDriver.Click(lvForm, "btnSave");
            Assert.Equal(ResourceAccessor.GetString("NoDataSaveValidation"), HelpText(lvForm));

            PickEquipment(lvForm, 0, "Mobile Crane 25T");
            FormDriver.Click(lvForm, "btnSave");
            Assert.Equal(ResourceAccessor.GetString("ValidateEither").Replace("<P1>", " Output Quantity").Replace("<P2>", "Start and End Date."), HelpText(lvForm));

            Edit(lvForm, 0, "StartDateTime", Today + " 10:00");
            Edit(lvForm, 0, "EndDateTime", Today + " 09:00");
            FormDriver.Click(lvForm, "btnSave");
            Assert.Equal(ResourceAccessor.GetString("MaxValidation").Replace("<P1>", "End Date Time").Replace("<P2>", "Start Date Time"), HelpText(lvForm));

            Edit(lvForm, 0, "EndDateTime", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " 09:00");
            // The later-day end is caught when the row is left, not only on save.
            LeaveRow(lvForm, 1);
            Assert.Equal(ResourceAccessor.GetString("MinValidation").Replace("<P1>", "End DateTime").Replace("<P2>", "Document Date"), HelpText(lvForm));

            Assert.False(Edit(lvForm, 0, "ManPowerUnskilledHour", "256"));
            // The refused 256 puts the limit 255 into the message, with <P1> and <P2> filled in as
            // the screen fills them.
            Assert.Equal(ResourceAccessor.GetString("MinValidation").Replace("<P1>", " hour").Replace("<P2>", "255"), HelpText(lvForm));
            FormDriver.Close(lvForm);
            Assert.DoesNotContain(FormDriver.Messages, o => o.EndsWith(" saved."));
        }

        [Fact]
        public void OptionsAndAttachmentsWork()
        {
            Form lvForm = NewEntry();
            int lvDocumentNo = SaveTwoRows(lvForm);
            // The options dialog's first row is set to 1 and accepted; the query then expects that
            // option stored as "1" under the screen's form id.
            FormDriver.OnDialog = o =>
            {
                DataGridView lvOptions = FormDriver.AllControls(o).OfType<DataGridView>().First();
                lvOptions.CurrentCell = lvOptions.Rows[0].Cells["OptionValue"];
                lvOptions.BeginEdit(true);
                lvOptions.EditingControl.Text = "1";
                lvOptions.NotifyCurrentCellDirty(true);
                o.AcceptButton.PerformClick();
                return DialogResult.OK;
            };
            FormDriver.Click(lvForm, "btnOptions");
            Assert.Equal("1", DataAccess.ExecuteScalar("SELECT OptionValue FROM FormOptions WHERE FormId = 101 AND OptionName = 'Print After Save'"));

            Retrieve(lvForm, lvDocumentNo);
            // The document number in the temp file name keeps the files of different entries
            // apart.
            string lvFile = Path.Combine(Path.GetTempPath(), "utilization-log-" + lvDocumentNo + ".txt");
            File.WriteAllText(lvFile, "log sheet");
            Func<Form, DialogResult> lvChooseFile = FormDriver.ChooseFile(lvFile);
            // One handler answers two nested dialogs. In the multimedia explorer it clicks Add...,
            // which opens a file dialog while the handler is still inside PerformClick. FormDriver
            // answers that dialog too, through ChooseFile, which types the path and opens it; the
            // explorer is then cancelled.
            FormDriver.OnDialog = o =>
            {
                if (o is winfMultimediaExplorer)
                {
                    FormDriver.AllControls(o).OfType<Button>().First(b => b.Text == "&Add...").PerformClick();
                    return DialogResult.Cancel;
                }
                return lvChooseFile(o);
            };
            Assert.True(FormDriver.Click(lvForm, "btnAttachments"));
            FormDriver.Close(lvForm);

            // Exactly one attachment row with the file's name must belong to this document.
            Assert.Equal(1, Convert.ToInt32(DataAccess.ExecuteScalar("SELECT COUNT(1) FROM Attachment A INNER JOIN EquipmentUtilization EU ON EU.EquipmentUtilizationId = A.DocumentId " +
                "WHERE A.FormId = 101 AND A.FileName = @p0 AND EU.DocumentNo = @p1", Path.GetFileName(lvFile), lvDocumentNo)));
        }
    }
}
