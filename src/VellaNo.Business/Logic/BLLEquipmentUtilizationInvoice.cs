/*
 * Reads, saves and deletes equipment utilization invoices, which bill detail rows of utilization
 * entries. Both save paths work in one transaction: the header row first, then SaveEntryRows for
 * the billed rows, their UDF rows, the equipment list, ledger rows and payment terms, then the
 * header UDF and, on update, the trace record. The InvoiceDone flag on EquipmentUtilizationDetails
 * is the state shared with utilization entries. Saving sets it to 1 for every row the invoice
 * bills, and unselecting rows or deleting the invoice sets it back to 0, which returns those rows
 * to the pending list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Stubs.SqlServer;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Business logic of the equipment utilization invoice document.
    /// </summary>
    public static class BLLEquipmentUtilizationInvoice
    {
        #region Public Methods

        /// <summary>
        /// Gets the invoice of a document number with its party and transaction type; an entity with id 0 when there is none.
        /// </summary>
        public static EquipmentUtilizationInvoice GetObject(int documentNo, decimal companyMasterId, decimal branchGodownMasterId, decimal categoryMasterId, decimal yearId, short formId)
        {
            // When the lookup gives null, ?? supplies a fresh entity; the inner join means an
            // invoice whose party account row is missing is not found either.
            EquipmentUtilizationInvoice oEquipmentUtilizationInvoice = DataAccess.GetObject<EquipmentUtilizationInvoice>(null,
                "SELECT EUI.*, AM.AccountName AS PartyAccountName, ISNULL(TM.TransactionName, '') AS TransactionName FROM EquipmentUtilizationInvoice EUI WITH(NOLOCK) " +
                "INNER JOIN AccountMaster AM WITH(NOLOCK) ON AM.AccountMasterId = EUI.PartyAccountMasterId LEFT JOIN TaxMaster TM WITH(NOLOCK) ON TM.TaxMasterId = EUI.TaxMasterId " +
                "WHERE EUI.DocumentNo = @p0 AND EUI.CompanyMasterId = @p1 AND EUI.BranchGodownMasterId = @p2 AND EUI.CategoryMasterId = @p3 AND EUI.YearId = @p4",
                documentNo, companyMasterId, branchGodownMasterId, categoryMasterId, yearId) ?? new EquipmentUtilizationInvoice();
            // UDF values are read only for a found invoice; a new entity keeps whatever
            // UserDefinedFields it was constructed with.
            if (oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId > 0)
                oEquipmentUtilizationInvoice.UserDefinedFields = DataAccess.ReadUdf(null, "EquipmentUtilizationInvoice", oEquipmentUtilizationInvoice.EquipmentUtilizationInvoiceId);
            return oEquipmentUtilizationInvoice;
        }

        /// <summary>
        /// Inserts a new invoice with its selected utilization rows, ledger rows and payment terms, marking the rows invoiced;
        /// returns whether its document number was taken already (a new one was given).
        /// </summary>
        public static bool InsertOrUpdate(EquipmentUtilizationInvoice equipmentUtilizationInvoice, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, DataTable utilizationDetails,
            bool autoDocumentNo, DataTable financeEffect, object costCenterWiseFinance, DataTable paymentTerms, byte transactionStage, int referenceId, object fixedAssetAllocation, short formId)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // The number is taken in the same transaction as the header insert, and its flag
                // reaches the caller only after Commit.
                bool lvExists = DataAccess.TakeDocumentNo(lvDb, "EquipmentUtilizationInvoice", equipmentUtilizationInvoice, autoDocumentNo);
                // This is the local HeaderValues, which adds the invoice's party, tax, transporter
                // and amount columns to the shared header set; the new id is stored on the entity
                // for every later step.
                equipmentUtilizationInvoice.EquipmentUtilizationInvoiceId = DataAccess.Insert(lvDb, "EquipmentUtilizationInvoice", "EquipmentUtilizationInvoiceId", HeaderValues(equipmentUtilizationInvoice));
                SaveEntryRows(lvDb, equipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, utilizationDetails, financeEffect, paymentTerms, transactionStage);
                DataAccess.SaveUdf(lvDb, "EquipmentUtilizationInvoice", equipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, equipmentUtilizationInvoice, mode);
                lvDb.Commit();
                return lvExists;
            }
        }

        /// <summary>
        /// Updates an invoice: the rows unselected (ids in <paramref name="deletedIds"/>) leave it and are pending again; the
        /// audit record keeps the invoice as it was.
        /// </summary>
        public static void InsertOrUpdate(EquipmentUtilizationInvoice equipmentUtilizationInvoice, GlobalRepository.Mode mode, GlobalRepository.FormMode formMode, EquipmentUtilizationInvoice traceInformation,
            short formId, DataTable utilizationDetails, DataSet traceDetails, string deletedIds, object setupRow, DataTable financeEffect, object costCenterWiseFinance, DataTable paymentTerms,
            byte transactionStage, int referenceId, object fixedAssetAllocation)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                DataAccess.Update(lvDb, "EquipmentUtilizationInvoice", "EquipmentUtilizationInvoiceId", equipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, HeaderValues(equipmentUtilizationInvoice));
                // deletedIds holds invoice detail ids, comma separated, placed straight into both
                // statements; null or empty skips both.
                if (!string.IsNullOrEmpty(deletedIds))
                {
                    // The flag must be reset before the delete, since the subquery finds the
                    // utilization rows through the invoice rows that the next statement removes.
                    lvDb.ExecuteNonQuery("UPDATE EquipmentUtilizationDetails SET InvoiceDone = 0 WHERE EquipmentUtilizationDetailsId IN (SELECT EquipmentUtilizationDetailsId " +
                        "FROM EquipmentUtilizationInvoiceDetails WHERE EquipmentUtilizationInvoiceDetailsId IN (" + deletedIds + "))");
                    lvDb.ExecuteNonQuery("DELETE FROM EquipmentUtilizationInvoiceDetails WHERE EquipmentUtilizationInvoiceDetailsId IN (" + deletedIds + ")");
                }
                // SaveEntryRows runs after the removal, so its flag update and equipment list see
                // only the rows still billed.
                SaveEntryRows(lvDb, equipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, utilizationDetails, financeEffect, paymentTerms, transactionStage);
                DataAccess.SaveUdf(lvDb, "EquipmentUtilizationInvoice", equipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, equipmentUtilizationInvoice, mode);
                // The trace record is written from the caller's copy of the invoice as it was,
                // inside the same transaction.
                DataAccess.SaveTrace(lvDb, formId, "EquipmentUtilizationInvoice", equipmentUtilizationInvoice.EquipmentUtilizationInvoiceId, traceInformation, traceDetails);
                lvDb.Commit();
            }
        }

        /// <summary>
        /// Deletes an invoice with its rows; its utilization rows are pending again.
        /// </summary>
        public static void Delete(decimal equipmentUtilizationInvoiceId)
        {
            using (SqlServerConnection lvDb = new SqlServerConnection())
            {
                lvDb.BeginTransaction();
                // The flag is reset first, while the invoice rows still point at their utilization
                // rows; then the UDF row and the header go, all committed together.
                lvDb.ExecuteNonQuery("UPDATE EquipmentUtilizationDetails SET InvoiceDone = 0 WHERE EquipmentUtilizationDetailsId IN (SELECT EquipmentUtilizationDetailsId " +
                    "FROM EquipmentUtilizationInvoiceDetails WHERE EquipmentUtilizationInvoiceId = @p0)", equipmentUtilizationInvoiceId);
                lvDb.ExecuteNonQuery("DELETE FROM EquipmentUtilizationInvoiceUDF WHERE EquipmentUtilizationInvoiceId = @p0", equipmentUtilizationInvoiceId);
                lvDb.ExecuteNonQuery("DELETE FROM EquipmentUtilizationInvoice WHERE EquipmentUtilizationInvoiceId = @p0", equipmentUtilizationInvoiceId);
                lvDb.Commit();
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The header columns with the invoice's own.
        /// </summary>
        private static Dictionary<string, object> HeaderValues(EquipmentUtilizationInvoice equipmentUtilizationInvoice)
        {
            // Starts from the shared header columns; Add throws ArgumentException if that set
            // already holds any of the six keys added below.
            Dictionary<string, object> lvValues = DataAccess.HeaderValues(equipmentUtilizationInvoice);
            lvValues.Add("PartyAccountMasterId", equipmentUtilizationInvoice.PartyAccountMasterId);
            lvValues.Add("TaxMasterId", equipmentUtilizationInvoice.TaxMasterId);
            lvValues.Add("TransporterMasterId", equipmentUtilizationInvoice.TransporterMasterId);
            lvValues.Add("TransporterName", equipmentUtilizationInvoice.TransporterName);
            lvValues.Add("GrossAmount", equipmentUtilizationInvoice.GrossAmount);
            lvValues.Add("NetAmount", equipmentUtilizationInvoice.NetAmount);
            return lvValues;
        }

        /// <summary>
        /// Saves the selected utilization rows (their UDF_ columns to the rows' UDF table) and marks them invoiced, lists the
        /// equipment billed, and writes the ledger rows and the payment terms anew.
        /// </summary>
        private static void SaveEntryRows(SqlServerConnection db, decimal equipmentUtilizationInvoiceId, DataTable utilizationDetails, DataTable financeEffect, DataTable paymentTerms, byte transactionStage)
        {
            // Serials restart at 1 in the DataTable's row order, and the equipment list below is
            // ordered by them.
            int lvSerialNo = 0;
            foreach (DataRow lvRow in utilizationDetails.Rows)
            {
                // RatePer is stored as text: ToString turns DBNull into an empty string, so a
                // missing RatePer is saved as "" rather than NULL.
                Dictionary<string, object> lvValues = new Dictionary<string, object>
                {
                    { "EquipmentUtilizationInvoiceId", equipmentUtilizationInvoiceId }, { "SerialNo", ++lvSerialNo },
                    { "EquipmentMasterId", lvRow["EquipmentMasterId"] }, { "EquipmentUtilizationId", lvRow["EquipmentUtilizationId"] },
                    { "EquipmentUtilizationDetailsId", lvRow["EquipmentUtilizationDetailsId"] }, { "Rate", lvRow["Rate"] }, { "RatePer", lvRow["RatePer"].ToString() },
                    { "RatePerQuantity", lvRow["RatePerQuantity"] }, { "Quantity", lvRow["Quantity"] }, { "DiscountRate", lvRow["DiscountRate"] },
                    { "DiscountAmount", lvRow["DiscountAmount"] }, { "Amount", lvRow["Amount"] }
                };
                // The id column must hold a number: pending rows come with 0 and are inserted,
                // while rows loaded from a saved invoice carry their id and are updated.
                decimal lvDetailsId = Convert.ToDecimal(lvRow["EquipmentUtilizationInvoiceDetailsId"]);
                if (lvDetailsId > 0)
                    DataAccess.Update(db, "EquipmentUtilizationInvoiceDetails", "EquipmentUtilizationInvoiceDetailsId", lvDetailsId, lvValues);
                else
                    lvDetailsId = DataAccess.Insert(db, "EquipmentUtilizationInvoiceDetails", "EquipmentUtilizationInvoiceDetailsId", lvValues);

                Dictionary<string, object> lvUdfValues = utilizationDetails.Columns.Cast<DataColumn>().Where(o => o.ColumnName.StartsWith("UDF_")).ToDictionary(o => o.ColumnName, o => lvRow[o]);
                // The UDF row is replaced on every save, even when there are no UDF_ columns, in
                // which case the new row holds only the detail id.
                db.ExecuteNonQuery("DELETE FROM EquipmentUtilizationInvoiceDetailsUDF WHERE EquipmentUtilizationInvoiceDetailsId = @p0", lvDetailsId);
                lvUdfValues.Add("EquipmentUtilizationInvoiceDetailsId", lvDetailsId);
                DataAccess.Insert(db, "EquipmentUtilizationInvoiceDetailsUDF", "EquipmentUtilizationInvoiceDetailsUDFId", lvUdfValues);
            }
            // After the loop, every utilization row this invoice bills, old or new, is flagged
            // InvoiceDone = 1, which hides it from the pending query and keeps the utilization
            // update from deleting it.
            db.ExecuteNonQuery("UPDATE EquipmentUtilizationDetails SET InvoiceDone = 1 WHERE EquipmentUtilizationDetailsId IN (SELECT EquipmentUtilizationDetailsId " +
                "FROM EquipmentUtilizationInvoiceDetails WHERE EquipmentUtilizationInvoiceId = @p0)", equipmentUtilizationInvoiceId);
            // The equipment list is rebuilt with one row per distinct EquipmentMasterId, numbered
            // by its earliest serial; e.g. rows 1 A, 2 B, 3 A give MIN serials A=1 and B=2, so A
            // is numbered 1 and B 2.
            db.ExecuteNonQuery("DELETE FROM EquipmentUtilizationInvoiceEquipmentDetails WHERE EquipmentUtilizationInvoiceId = @p0", equipmentUtilizationInvoiceId);
            db.ExecuteNonQuery("INSERT INTO EquipmentUtilizationInvoiceEquipmentDetails (EquipmentUtilizationInvoiceId, SerialNo, EquipmentMasterId) " +
                "SELECT @p0, ROW_NUMBER() OVER (ORDER BY MIN(SerialNo)), EquipmentMasterId FROM EquipmentUtilizationInvoiceDetails WHERE EquipmentUtilizationInvoiceId = @p0 GROUP BY EquipmentMasterId",
                equipmentUtilizationInvoiceId);

            // Ledger rows are deleted and written again from financeEffect, so only the latest
            // save's rows remain.
            db.ExecuteNonQuery("DELETE FROM EquipmentUtilizationInvoiceFinanceDetails WHERE EquipmentUtilizationInvoiceId = @p0", equipmentUtilizationInvoiceId);
            DataAccess.SaveFinanceDetails(db, "EquipmentUtilizationInvoice", equipmentUtilizationInvoiceId, financeEffect);

            // Payment terms are replaced as well: a null table leaves the invoice with none.
            db.ExecuteNonQuery("DELETE FROM EquipmentUtilizationInvoicePaymentTerm WHERE EquipmentUtilizationInvoiceId = @p0", equipmentUtilizationInvoiceId);
            if (paymentTerms != null)
                foreach (DataRow lvTerm in paymentTerms.Rows)
                    if (lvTerm.RowState != DataRowState.Deleted)
                        DataAccess.Insert(db, "EquipmentUtilizationInvoicePaymentTerm", "EquipmentUtilizationInvoicePaymentTermId", new Dictionary<string, object>
                        {
                            { "EquipmentUtilizationInvoiceId", equipmentUtilizationInvoiceId }, { "TransactionStage", (short)transactionStage },
                            { "PaymentTermMasterId", lvTerm["PaymentTermMasterId"] }, { "EventName", lvTerm["EventName"].ToString() }, { "Percentage", lvTerm["Percentage"] },
                            { "CreditDays", lvTerm["CreditDays"] }, { "Amount", lvTerm["Amount"] }, { "PaidAmount", lvTerm["PaidAmount"] }
                        });
        }

        #endregion Private Methods
    }
}
