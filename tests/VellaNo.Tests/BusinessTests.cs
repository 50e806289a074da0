/*
 * Tests run the business layer against the database through SqlServerConnection, whose Rewrite
 * turns the T-SQL in the queries into PostgreSQL. Tests that write rows build them with SaveEntry
 * and delete them in a finally block, so a failed assertion still leaves the tables as found. The
 * UDF test instead begins a transaction it never commits, and SqlServerConnection.Dispose rolls it
 * back. The tests share no fields and depend on no run order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Stubs.SqlServer;
using Xunit;

namespace VellaNo.Tests
{
    /// <summary>
    /// The business core against the database: the screens' own queries, the record lock, UDF strings, expressions.
    /// </summary>
    public class BusinessTests
    {
        /// <summary>
        /// Saves a preventive care entry of the given date with one detail row; returns its id.
        /// </summary>
        static decimal SaveEntry(SqlServerConnection db, DateTime documentDate, decimal referenceId, DateTime endDateTime)
        {
            // The header carries fixed master ids of 1 and document number 9000; only the date
            // changes between calls.
            PrevCareAndRec lvEntry = new PrevCareAndRec { DocumentNo = 9000, DocumentDate = documentDate, CompanyMasterId = 1, BranchGodownMasterId = 1,
                DivisionMasterId = 1, CategoryMasterId = 1, CurrencyMasterId = 1, YearId = 1, CompanyConversion = 1, BranchConversion = 1 };
            decimal lvId = DataAccess.Insert(db, "PrevCareAndRec", "PrevCareAndRecId", DataAccess.HeaderValues(lvEntry));
            // Each entry gets one detail row for equipment 990001 and parameter 990002, starting
            // two hours before endDateTime.
            DataAccess.Insert(db, "PrevCareAndRecDetails", "PrevCareAndRecDetailsId", new Dictionary<string, object> { { "PrevCareAndRecId", lvId },
                { "TableName", "BreakdownIndent" }, { "ReferenceId", referenceId }, { "EquipmentMasterId", 990001m }, { "EquipmentParameterId", 990002m },
                { "StartDateTime", endDateTime.AddHours(-2) }, { "EndDateTime", endDateTime } });
            return lvId;
        }

        [Fact]
        public void ScreenQueriesGiveTheirValues()
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                decimal lvFirst = SaveEntry(lvDb, new DateTime(2026, 3, 10, 8, 0, 0), 990003m, new DateTime(2026, 3, 10, 17, 30, 0));
                // This entry's document date (12 Mar 09:00) is later than its detail's end (11 Mar
                // 12:00), so the CASE below picks the document date for it.
                decimal lvSecond = SaveEntry(lvDb, new DateTime(2026, 3, 12, 9, 0, 0), 990003m, new DateTime(2026, 3, 11, 12, 0, 0));
                try
                {
                    string lvsMax = "SELECT MAX( CASE WHEN PCAR.DocumentDate > PCARD.EndDateTime THEN PCAR.DocumentDate ELSE PCARD.EndDateTime END ) " +
                        "FROM PrevCareAndRecDetails PCARD WITH(NOLOCK) INNER JOIN PrevCareAndRec PCAR WITH(NOLOCK) ON PCAR.PrevCareAndRecId = PCARD.PrevCareAndRecId " +
                        "WHERE PCARD.ReferenceId = 990003 AND PCARD.TableName = 'BreakdownIndent' AND PCARD.PrevCareAndRecId <> ";
                    // With the second entry excluded, only the first row counts: 10 Mar 08:00
                    // against 17:30 gives 17:30.
                    Assert.Equal(new DateTime(2026, 3, 10, 17, 30, 0), BLLGlobalFunction.ExecuteQuery(lvsMax + lvSecond, GlobalRepository.Execute.ExecuteScaler));
                    // "<> 0" keeps both rows: 17:30 on 10 Mar against 09:00 on 12 Mar gives 12 Mar
                    // 09:00.
                    Assert.Equal(new DateTime(2026, 3, 12, 9, 0, 0), BLLGlobalFunction.ExecuteQuery(lvsMax + "0", GlobalRepository.Execute.ExecuteScaler));

                    // Counts detail rows of the same equipment in entries with a higher id than
                    // entry {0}.
                    string lvsCount = " SELECT COUNT(1) FROM PrevCareAndRecDetails PCD INNER JOIN PrevCareAndRecDetails PCD1 ON PCD1.EquipmentMasterId = PCD.EquipmentMasterId" +
                        " WHERE PCD.PrevCareAndRecId = {0} AND PCD.PrevCareAndRecId < PCD1.PrevCareAndRecId";
                    // The second entry was saved later, and the test expects it to have the higher
                    // id, so the first entry counts 1 and the second counts 0.
                    Assert.Equal(1, Convert.ToInt16(BLLGlobalFunction.ExecuteQuery(string.Format(lvsCount, lvFirst), GlobalRepository.Execute.Scaler)));
                    Assert.Equal(0, Convert.ToInt16(BLLGlobalFunction.ExecuteQuery(string.Format(lvsCount, lvSecond), GlobalRepository.Execute.Scaler)));

                    object lvoFirstDetail = BLLGlobalFunction.GetFieldValue("PrevCareAndRecDetailsId", "PrevCareAndRecDetails", "PrevCareAndRecId = " + lvFirst, false);
                    // Only the second entry's detail should have both parameter 990002 and an id
                    // above the first detail's.
                    Assert.Equal(1, Convert.ToInt16(BLLGlobalFunction.GetFieldValue("COUNT(1)", "PrevCareAndRecDetails",
                        "EquipmentParameterId = 990002 AND PrevCareAndRecDetailsId > " + lvoFirstDetail, false)));
                    // With true, GetFieldValue is expected to return the whole result as a
                    // DataTable rather than one value.
                    DataTable lvdtAccount = (DataTable)BLLGlobalFunction.GetFieldValue("AM.*", "AccountMaster AM", "AM.AccountMasterId = 11", true, null);
                    Assert.Equal("Apex Constructions", lvdtAccount.Rows[0]["AccountName"]);
                }
                finally
                {
                    // Only the headers are deleted here; the ids are bound as @p0 and @p1.
                    lvDb.ExecuteNonQuery("DELETE FROM PrevCareAndRec WHERE PrevCareAndRecId IN (@p0, @p1)", lvFirst, lvSecond);
                }
            }
        }

        [Fact]
        public void RecordLockHoldsAgainstAnotherLoginUntilCleared()
        {
            decimal lvEntry;
            // The entry is saved without a transaction and its connection is closed before the
            // lock calls use their own.
            using (SqlServerConnection lvDb = new SqlServerConnection())
                lvEntry = SaveEntry(lvDb, new DateTime(2026, 4, 1), 990004m, new DateTime(2026, 4, 1, 10, 0, 0));
            try
            {
                decimal lvFirstLogin = BLLGlobalFunction.InsertorUpdateInLoginDetailsTransaction(104, 0, GlobalRepository.FormAction.Open);
                // Two logins on form 104 from the same session stand in for two users.
                decimal lvSecondLogin = BLLGlobalFunction.InsertorUpdateInLoginDetailsTransaction(104, 0, GlobalRepository.FormAction.Open);
                // An empty string means the claim succeeded, and the next line checks that the row
                // now holds the first login's id.
                Assert.Equal(string.Empty, BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("PrevCareAndRec", lvEntry.ToString(), lvFirstLogin, 1, 104));
                Assert.Equal(lvFirstLogin, Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("LoginDetailsTransactionId", "PrevCareAndRec", "PrevCareAndRecId = " + lvEntry, false)));

                // The second login is refused and gets the holder as "user (machine)".
                string lvHolder = BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("PrevCareAndRec", lvEntry.ToString(), lvSecondLogin, 1);
                Assert.Equal(SessionInformation.UserName + " (" + Environment.MachineName + ")", lvHolder);

                // The table list is comma separated, so one call can release rows in several
                // tables.
                BLLGlobalFunction.ClearLoginDetailsTransactionId("PrevCareAndRec, BreakDownIndent", lvFirstLogin);
                Assert.Equal(string.Empty, BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("PrevCareAndRec", lvEntry.ToString(), lvSecondLogin, 1));
                // The test expects that closing a login also frees rows it holds, so the first
                // login can claim the row again.
                BLLGlobalFunction.InsertorUpdateInLoginDetailsTransaction(104, lvSecondLogin, GlobalRepository.FormAction.Close);
                Assert.Equal(string.Empty, BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId("PrevCareAndRec", lvEntry.ToString(), lvFirstLogin, 1));
            }
            finally
            {
                DataAccess.ExecuteNonQuery("DELETE FROM PrevCareAndRec WHERE PrevCareAndRecId = @p0", lvEntry);
            }
        }

        [Fact]
        public void UdfStringsSaveAndReadBack()
        {
            // Form 102 needs at least two UDF rows, in the order Remarks then PONo.
            DataTable lvdtUdf = BLLUserDefFields.Get(102);
            lvdtUdf.Rows[0]["Value"] = "Site's crane";
            lvdtUdf.Rows[1]["Value"] = "PO-77";
            EquipmentUtilizationInvoice lvInvoice = new EquipmentUtilizationInvoice();
            lvInvoice.UDFColumnNames = "EquipmentUtilizationInvoiceId," + BLLGlobalFunction.GetUdfColumnForHeader(lvdtUdf);
            lvInvoice.UDFString = BLLGlobalFunction.GetUdfString(lvdtUdf, GlobalRepository.Mode.Insert);
            Assert.Equal("EquipmentUtilizationInvoiceId,UDF_Remarks,UDF_PONo", lvInvoice.UDFColumnNames);
            // Insert mode gives a value list, with the apostrophe doubled as in SQL ("Site's"
            // becomes 'Site''s').
            Assert.Equal("'Site''s crane', 'PO-77'", lvInvoice.UDFString);
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                DataAccess.SaveUdf(lvDb, "EquipmentUtilizationInvoice", 990005m, lvInvoice, GlobalRepository.Mode.Insert);
                lvdtUdf.Rows[1]["Value"] = DBNull.Value;
                lvInvoice.UDFString = BLLGlobalFunction.GetUdfString(lvdtUdf, GlobalRepository.Mode.Update);
                // Update mode gives "column = value" pairs, and DBNull becomes NULL.
                Assert.Equal("UDF_Remarks = 'Site''s crane', UDF_PONo = NULL", lvInvoice.UDFString);
                // The table changes after UDFString was built, so the save below still writes the
                // old text; the read-back at 433 shows SaveUdf uses UDFString, not the table.
                lvdtUdf.Rows[0]["Value"] = "Changed";
                DataAccess.SaveUdf(lvDb, "EquipmentUtilizationInvoice", 990005m, lvInvoice, GlobalRepository.Mode.Update);

                // The saved row is copied back into the Value column of the UDF table.
                BLLUserDefFields.IterateUdfValue(lvdtUdf, DataAccess.ReadUdf(lvDb, "EquipmentUtilizationInvoice", 990005m));
                Assert.Equal("Site's crane", lvdtUdf.Rows[0]["Value"]);
                Assert.Equal(DBNull.Value, lvdtUdf.Rows[1]["Value"]);
            }
        }

        [Fact]
        public void ExpressionsComeOffForLoadAndGoBack()
        {
            DataTable lvdtItems = new DataTable();
            lvdtItems.Columns.Add("Quantity", typeof(decimal));
            lvdtItems.Columns.Add("Rate", typeof(decimal));
            lvdtItems.Columns.Add("Amount", typeof(decimal), "Quantity * Rate");
            // The expressions are taken off before Load, because a computed column cannot take
            // values from the reader.
            Hashtable lvhtExpression = GlobalRepository.GetExpressions(lvdtItems.Columns);
            // PostgreSQL accepts a SELECT with no FROM clause; the loaded Amount of 0 is only a
            // placeholder.
            lvdtItems.Load(DataAccess.GetDataTable("SELECT 2.0 AS Quantity, 5.5 AS Rate, 0 AS Amount").CreateDataReader());
            GlobalRepository.SetExpressions(lvhtExpression, lvdtItems.Columns);
            Assert.Equal("Quantity * Rate", lvdtItems.Columns["Amount"].Expression);
            // Restoring the expression recomputes Amount as 2.0 × 5.5 = 11, replacing the loaded
            // 0.
            Assert.Equal(11m, lvdtItems.Rows[0]["Amount"]);
        }
    }
}
